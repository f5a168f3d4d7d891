/*
 * Fills an XmlDocument of decision-tree nodes with results for the RD Session Host case and for a
 * non-persistent case, using UpdateNodeAttrib, UpdateNodeAttrib_BorderColor and RemoveNode on
 * nodes looked up by type and name. ProcessRDSH drives the RDSH case. It writes the circle node,
 * then detail codes and border values for the infrastructure result nodes, then the storage,
 * publishing and streaming nodes, and last it acts on the U_DeployWithRDSH selection. That
 * selection either adds advice text or deletes every infrastructure result node except the chosen
 * one. All choices are read from the c_EI flags and the window's U_ controls at call time, so
 * these must hold current values before any method here runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Controls;
using System.Windows.Documents;

namespace JalteTo
{
    public partial class MainWindow
    {
        /// <summary>
        /// Builds the DetailResults string for the SCCM 2012+ result node from the flags and the
        /// publishing checkboxes, and writes fixed codes to the other six infrastructure result
        /// nodes.
        /// </summary>
        public void GenerateRDSHPrimaryDeploymetDetailResults(XmlDocument xmlDoc)
        {
            // Collects the codes that follow the leading "10"; the order of the Add calls is the
            // order they appear in the final string.
            List<int> resultList = new List<int>();

            // When the SCCM2012 flag is set, both 11 and 12 are skipped, even if SCCM2007 is also
            // set. 12 is added only when SCCM2012 is false and SCCM2007 is true.
            if (c_EI.SCCM2012 == false)
            {
                resultList.Add(11);
                if (c_EI.SCCM2007 == true)
                    resultList.Add(12);
            }
            // IsChecked is a bool?, so a null apps box fails "== true" and a null desktop box
            // fails "== false". Only "apps checked and desktop unchecked" yields 54; every other
            // state, including null, yields 13.
            if (U_PubAppsRDSH.IsChecked == true && U_PubDesktopRDSH.IsChecked == false)
                resultList.Add(54);
            else
                resultList.Add(13);

            // Worked example: SCCM2012 false, SCCM2007 true, apps only gives "10,11,12,54".
            // SCCM2012 true with the desktop box checked gives "10,13". The string therefore
            // always holds at least two codes.
            String RawResultCodes = "10";
            foreach (int value in resultList)
                RawResultCodes = RawResultCodes + "," + value.ToString();

            // Only the SCCM 2012+ node gets the computed list; the other six get constant strings
            // whatever the flags are, with SCCM 2007 and ESD sharing "60".
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012), TNA.DetailResults, RawResultCodes);
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007), TNA.DetailResults, "60");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD), TNA.DetailResults, "60");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS), TNA.DetailResults, "19");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS), TNA.DetailResults, "20");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS), TNA.DetailResults, "21");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE), TNA.DetailResults, "22");
        }

        /// <summary>
        /// Chooses a border value for each of the seven infrastructure result nodes from the c_EI
        /// flags, then writes all seven.
        /// </summary>
        public void GenerateRDSHDeploymentBorders(XmlDocument xmlDoc, String ConnectedChoice)
        {
            // visualstates is declared without new, so the compiler requires every field read in
            // the calls below to be assigned on every path. Any new branch must set v_2012,
            // v_2007, v_esd, v_appv and v_avss; v_ps and v_image are set after the branches.
            visualstates borderStates;

            // The SCCM2012 flag takes priority over all others. Within it, only AppV4 has an
            // effect, raising v_appv from 50 to 100.
            if (c_EI.SCCM2012 == true)
            {
                borderStates.v_2012 = 50;
                borderStates.v_2007 = 0;
                borderStates.v_esd = 0;
                if (c_EI.AppV4 == true)
                    borderStates.v_appv = 100;
                else
                    borderStates.v_appv = 50;
                borderStates.v_avss = 50;
            }
            else 
            {
                // Without SCCM2012, AppV4 is tested before SCCM2007 and OtherESD. In this branch
                // SCCM2007 and OtherESD can both be 33 at once, while the later else-if branches
                // give 50 to only the first true flag. Example: AppV4, SCCM2007 and OtherESD all
                // true gives 0, 33, 33, 100, 33.
                if (c_EI.AppV4 == true)
                {
                    borderStates.v_2012 = 0;
                    if (c_EI.SCCM2007 == true)
                        borderStates.v_2007 = 33;
                    else
                        borderStates.v_2007 = 0;
                    if (c_EI.OtherESD == true)
                        borderStates.v_esd = 33;
                    else
                        borderStates.v_esd = 0;
                    borderStates.v_appv = 100;
                    borderStates.v_avss = 33;
                }
                else if (c_EI.SCCM2007 == true)
                {
                    borderStates.v_2012 = 0;
                    borderStates.v_2007 = 50;
                    borderStates.v_esd = 0;
                    borderStates.v_appv = 100;
                    borderStates.v_avss = 50;
                }
                else if (c_EI.OtherESD == true)
                {
                    borderStates.v_2012 = 0;
                    borderStates.v_2007 = 0;
                    borderStates.v_esd = 50;
                    borderStates.v_appv = 100;
                    borderStates.v_avss = 50;
                }
                else
                {
                    // With no flags set, only v_appv and v_avss are nonzero among these five
                    // fields.
                    borderStates.v_2012 = 0;
                    borderStates.v_2007 = 0;
                    borderStates.v_esd = 0;
                    borderStates.v_appv = 100;
                    borderStates.v_avss = 50;
                }
            }

            // Assigned after the branches, so PowerShell and Image get the same values for every
            // flag combination.
            borderStates.v_ps = 33;
            borderStates.v_image = 10;

            // Each call targets the result node whose name is the PossibleInfraTypeToString text
            // for that type; the calls are independent, so their order does not matter.
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012), borderStates.v_2012);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007), borderStates.v_2007);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD), borderStates.v_esd);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS), borderStates.v_appv);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS), borderStates.v_avss);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS), borderStates.v_ps);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE), borderStates.v_image);
        }

        /// <summary>
        /// The order is circle node, detail codes, borders, the fixed nodes, then the deploy-with
        /// branch. RemoveNode comes last so every earlier write has run before the unchosen
        /// infrastructure nodes are deleted.
        /// </summary>
        private void ProcessRDSH(XmlDocument xmlDoc)
        {
            UpdateNodeAttrib(xmlDoc, TNT.CircleNode, "RD Session Host", TNA.DetailResults, "103");

            GenerateRDSHPrimaryDeploymetDetailResults(xmlDoc);
            // The connected choice is fixed to ConnectedOptions.Always here rather than read from
            // a control.
            GenerateRDSHDeploymentBorders(xmlDoc, ConnectedOptionsToString(ConnectedOptions.Always));

            // Content.Equals is called on U_StorageRDSH.Content, so Content must be non-null or a
            // NullReferenceException is thrown. Local and DAS both give border 33 and code "55";
            // any other value gives 50 and "56".
            if (U_StorageRDSH.Content.Equals(StorageTypesToString(StorageType.Local))
                || U_StorageRDSH.Content.Equals(StorageTypesToString(StorageType.DAS)))
            {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 33);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "55");
            }
            else
            {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 50);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "56");
            }

            // This is the same apps-only test used for the SCCM 2012+ codes, so the results agree:
            // code 54 there pairs with 100/"Yes"/"57" here, and 13 pairs with 50/"Some"/"58".
            if (U_PubAppsRDSH.IsChecked == true && U_PubDesktopRDSH.IsChecked == false)
            {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "Global Publishing", 100);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.DetailResults, "57");
            }
            else
            {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "Global Publishing", 50);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.DetailResults, "58");
            }

            // These five nodes get fixed codes that do not depend on any choice. "Stream Config"
            // is a decision node rather than a result node and takes two codes.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.DetailResults, "59");
            UpdateNodeAttrib(xmlDoc, TNT.DecisionNode, "Stream Config", TNA.DetailResults, "1,35");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "No Launch", TNA.DetailResults, "32");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Launch", TNA.DetailResults, "33");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Full Load", TNA.DetailResults, "34");

            // Each branch compares U_DeployWithRDSH.Content with a DeployWithOptionToString text.
            // If it matches none of them, no advice is written, nothing is removed and every
            // infrastructure node stays.
            if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED))) 
            {
                // In the undecided case the flags are tested in the order SCCM2012, AppV4,
                // SCCM2007, OtherESD, and only the first matching block's text is written.
                if (c_EI.SCCM2012 == true)
                {
                    if (c_EI.AppV4 == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Positives, "Since you already have a modern SCCM in place, it might make sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Notes, "Probably only works with Global Publishing of apps.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is also an excellent choice when your organization wants control over both the packaging and delivery.");
                    }
                    else
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Positives, "Since you already have a modern SCCM in place and don't use the App-V Server today, it probably makes sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Notes, "Probably only works with Global Publishing of apps.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is also a good choice when your organization wants control over both the packaging and delivery.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                    }
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                }
                else if (c_EI.AppV4 == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    // Inside the AppV4 block, SCCM2007 and OtherESD are tested separately, so
                    // advice for both SCCM 2007-2010 and Other ESD can be written together.
                    if (c_EI.SCCM2007 == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Negatives, "When you upgrade SCCM, you'll have to address these apps again.");
                    }
                    if (c_EI.OtherESD == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
                    }
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                }
                else if (c_EI.SCCM2007 == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to use SCCM for App-V also.");
                }
                else if (c_EI.OtherESD == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
                }
                else
                {
                    // With no existing infrastructure flags set, this is the only path that writes
                    // Positives for the PowerShell Scripts node.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Positives, "Since you have nothing in place today, rolling your own deployment using the Client PowerShell API might appeal to you.");
                }
                // These two notes are written after every undecided block, so PowerShell Scripts
                // and Image always carry them in the undecided case.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Notes, "Global Publishing via PowerShell as part of build scripts can be a simple solution.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Image", TNA.Notes, "Global Publishing via PowerShell as part of image build scripts can be a simple solution.");
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                // Writes SCCM 2012+ advice without checking c_EI, then deletes every other
                // infrastructure node, including NONE.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Positives, "Since you already have a modern SCCM in place, it might make sense to use SCCM for App-V also.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Notes, "Probably only works with Global Publishing of apps.");

                // Each explicit choice removes all the types except its own: SCCM2012, SCCM2007,
                // ESD, AVS, AVSS, PS, IMAGE and NONE, minus the one kept.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                // Unlike the SCCM 2012 branch, this advice is written only when the SCCM2007 flag
                // is also set. Otherwise the node is kept but gets no Positives text here.
                if (c_EI.SCCM2007 == true)
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to use SCCM for App-V also.");

                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                // The ESD choice writes no text; it only removes the other nodes, leaving the ESD
                // node with whatever the earlier calls gave it.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                // The AV5 choice keeps the node for PossibleInfraTypes.AVS and removes the others.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is also a good choice when your organization wants control over both the packaging and delivery.");

                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                // The AVSS choice writes the same Positives and Negatives as the undecided
                // branches, then keeps only the AVSS node.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");

                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                // The PS choice writes only a note, no Positives or Negatives, and keeps only the
                // PowerShell Scripts node.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Notes, "Global Publishing via PowerShell as part of build scripts can be a simple solution.");

                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.NONE));
            }
        }

        /// <summary>
        /// Writes fixed detail codes for the seven infrastructure nodes with no flag checks. The
        /// AVS through IMAGE codes match the RDSH method; SCCM 2012, SCCM 2007 and ESD all get "50"
        /// here instead.
        /// </summary>
        public void GenerateNonPersistentPrimaryDeploymetDetailResults(XmlDocument xmlDoc)
        {
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012), TNA.DetailResults, "50");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007), TNA.DetailResults, "50");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD), TNA.DetailResults, "50");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS), TNA.DetailResults, "19");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS), TNA.DetailResults, "20");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS), TNA.DetailResults, "21");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE), TNA.DetailResults, "22");
        }

        /// <summary>
        /// Sets border values for the non-persistent case. The SCCM 2012, SCCM 2007 and ESD nodes
        /// are always 0, so the flags only move App-V, AVSS, PowerShell and Image.
        /// </summary>
        public void GenerateNonPersistentPrimaryDeploymentBorders(XmlDocument xmlDoc)
        {
            // As in the RDSH method, every branch must assign v_appv, v_avss, v_ps and v_image,
            // because the struct local is only partly assigned before the branches.
            visualstates borderStates;

            borderStates.v_2012 = 0;
            borderStates.v_2007 = 0;
            borderStates.v_esd = 0;

            // The flags are tested in priority order SCCM2012, AppV4, SCCM2007, OtherESD. Example:
            // only SCCM2007 set gives App-V 50, AVSS 50, PowerShell 10, Image 10.
            if (c_EI.SCCM2012 == true)
            {
                // Under SCCM2012, AppV4 only lifts App-V from 50 to 100; the AVSS, PowerShell and
                // Image values stay the same.
                if (c_EI.AppV4 == true)
                    borderStates.v_appv = 100;
                else
                    borderStates.v_appv = 50;
                borderStates.v_avss = 50;
                borderStates.v_ps = 10;
                borderStates.v_image = 10;
            }
            else if (c_EI.AppV4 == true)
            {
                // AppV4 without SCCM2012 is the only path where AVSS drops to 33 while App-V is
                // 100.
                borderStates.v_appv = 100;
                borderStates.v_avss = 33;
                borderStates.v_image = 10;
                borderStates.v_ps = 10;
                borderStates.v_image = 10;
            }
            else if (c_EI.SCCM2007 == true)
            {
                borderStates.v_appv = 50;
                borderStates.v_avss = 50;
                borderStates.v_ps = 10;
                borderStates.v_image = 10;
            }
            else if (c_EI.OtherESD == true)
            {
                borderStates.v_appv = 50;
                borderStates.v_avss = 50;
                borderStates.v_ps = 10;
                borderStates.v_image = 10;
            }
            else
            {
                // With no flags set, PowerShell gets 33, the only case where it is above 10.
                borderStates.v_appv = 50;
                borderStates.v_avss = 50;
                borderStates.v_ps = 33;
                borderStates.v_image = 10;
            }

            // Writes the seven values to the result nodes named by PossibleInfraTypeToString; the
            // three zero values are written too, not skipped.
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2012), borderStates.v_2012);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.SCCM2007), borderStates.v_2007);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.ESD), borderStates.v_esd);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVS), borderStates.v_appv);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.AVSS), borderStates.v_avss);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.PS), borderStates.v_ps);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(MainWindow.PossibleInfraTypes.IMAGE), borderStates.v_image);
        }
    }
}
