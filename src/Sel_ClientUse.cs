/*
 * Holds the client-use selections as six independent boolean flags. The constructor switches every
 * one of them on, so each option starts out selected on a new instance.
 */
using System.Windows;

namespace JalteTo
{
    public class Sel_ClientUse
    {
        public bool PhysicalPC { get; set; }
        public bool VdiPersistent { get; set; }
        public bool VdiPooled { get; set; }
        public bool RDSessionHost { get; set; }
        public bool XenApp65 { get; set; }
        public bool XenApp7 { get; set; }

        public Sel_ClientUse()
        {
            PhysicalPC = true;
            RDSessionHost = true;
            VdiPersistent = true;
            VdiPooled = true;
            XenApp65 = true;
            XenApp7 = true;


        }   //---> Constructor
    }       //-----> Class
}           //--------> Namespace
