/*
 * Sets border values on seven result nodes of an XML document, based on the
 * existing-infrastructure flags in c_EI and the storage type shown in U_Storage75. It first fills
 * one visualstates value with a number for each node. SCCM 2012 takes priority over App-V 4, then
 * SCCM 2007, then other ESD. It then writes each number through UpdateNodeAttrib_BorderColor under
 * TNT.ResultNode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Windows.Controls.Primitives;

namespace JalteTo {
    public partial class MainWindow : Window {

        public void GenerateXenApp75DeploymentBorders(XmlDocument xmlDoc, String ConnectedChoice) {
            //Update all XenApp 7.5 Nodes as To How its original Infra Was
                
            //Set couple of value based on Existing Infra Selections
            visualstates v;
            
            // Only the first true flag picks a branch, so if SCCM2012 and AppV4 are both set,
            // v_appv is 100; SCCM2012 alone gives 50.
            if (c_EI.SCCM2012) {
                v.v_2012 = 33;
                v.v_2007 = 0;
                v.v_esd = 0;

                if (c_EI.AppV4)
                    v.v_appv = 100;
                else
                    v.v_appv = 50;

                v.v_avss = 50;

            } else if (c_EI.AppV4) {
                // This branch is reached only without SCCM 2012, so SCCM 2007 and other ESD can
                // each still get 33, while v_avss drops to 33.
                v.v_2012 = 0;

                if (c_EI.SCCM2007)
                    v.v_2007 = 33;
                else
                    v.v_2007 = 0;

                if (c_EI.OtherESD)
                    v.v_esd = 33;
                else
                    v.v_esd = 0;

                v.v_appv = 100;
                v.v_avss = 33;

            } else if (c_EI.SCCM2007) {
                v.v_2012 = 0;
                v.v_2007 = 33;
                v.v_esd = 0;
                v.v_appv = 100;
                v.v_avss = 50;

            } else if (c_EI.OtherESD) {
                v.v_2012 = 0;
                v.v_2007 = 0;
                v.v_esd = 33;
                v.v_appv = 100;
                v.v_avss = 50;

            } else {
                v.v_2012 = 0;
                v.v_2007 = 0;
                v.v_esd = 0;
                v.v_appv = 100;
                v.v_avss = 50;
            }

            v.v_ps = 33;

            // For PVS storage the image node gets 33; any other content gives 10.
            if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.PVS)))
                v.v_image = 33;
            else
                v.v_image = 10;


            //SCCM 2012
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), v.v_2012);
            //SCCM 2007
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), v.v_2007);
            //Other ESD
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), v.v_esd);
            //App-V 4.6
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), v.v_appv);
            //AppV-4.6 Virtualization Servers
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), v.v_avss);
            //Profile Servers
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), v.v_ps);
            //Image
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE), v.v_image);
        }
    }
}
