/*
 * Holds four independent boolean flags for existing infrastructure. The constructor sets all of
 * them to false, so a new instance starts with nothing selected.
 */
namespace JalteTo
{
    public class Sel_ExistingInfrastructure
    {

        public bool OtherESD { get; set; }
        public bool SCCM2007 { get; set; }
        public bool SCCM2012 { get; set; }
        public bool AppV4 { get; set; }

        public Sel_ExistingInfrastructure()
        {
            OtherESD = false;
            SCCM2007 = false;
            SCCM2012 = false;
            AppV4 = false;
        }

    }   //--> Class

}       //----> Namespace
