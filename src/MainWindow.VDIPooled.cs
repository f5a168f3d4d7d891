/*
 * Fills an in-memory XML decision tree with the results for a pooled VDI choice, editing node
 * attributes in place and removing nodes that no longer apply. The method first makes the updates
 * shared by every outcome: the circle node's detail results, the generated non-persistent borders
 * and detail results, and the SCS Mode result. It then branches on the text shown in the
 * deploy-with control. When no tool is chosen, it writes positives and negatives picked from the
 * existing-infrastructure flags in c_EI and sets detail results on six infrastructure result
 * nodes. When a tool is chosen, it keeps only that tool's result node and removes the others.
 * Streaming-configuration results are set last, whichever branch ran.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace JalteTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns nothing and changes xmlDoc in place, reading only U_DeployWithVDIPooled.Content
        /// and the c_EI flags. If Content matches none of the options tested below, only the shared
        /// updates at the start and the streaming updates at the end are made: no infrastructure
        /// node is updated or removed.
        /// </summary>
        private void ProcessVDIPooled(XmlDocument xmlDoc)
        {
            // These are for selecting Pooled  VDI
            UpdateNodeAttrib(xmlDoc, TNT.CircleNode, "Pooled_VDI", TNA.DetailResults, "102");
            // Runs before any branch, so these generated borders and detail results apply whether
            // or not a deployment tool has been picked.
            GenerateNonPersistentPrimaryDeploymentBorders(xmlDoc);
            GenerateNonPersistentPrimaryDeploymetDetailResults(xmlDoc);


            // The SCS Mode result node gets three attributes: a border color key, a short
            // description and a detail list. Detail values are comma-separated id lists;
            // "24,47,67,48,49,68" names six ids.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.BorderColor, "Result_100");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Enabled");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "24,47,67,48,49,68");


            // Content is compared with Equals against the string DeployWithOptionToString returns
            // for each option. The tests run in order and the first match wins, so at most one
            // branch runs.
            if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                // This is the recommmended approach - let's supply the contextual, customized content

                if (c_EI.SCCM2012 == true)
                {
                    // App-V 4.6 or App-V 5
                    if (c_EI.AppV4 == true)
                    {
                        // Assume SCCM2012
                        // App-V createfs and other are avaible and SCCM2012 does excellent deployment
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives,        "The App-V server is an excellent choice.\nMakes the end-user experience individualized.");
                    }
                    else   // no App-V existing infrastrcture
                    {
                        // With SCCM 2012 but no App-V 4, the App-V Server node gets a negative as
                        // well as a positive. The App-V 4 case above writes no negative.
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives,        "The App-V server is  a better choice than SCCM for pooled virtual desktops.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives,        "It is another set of servers, databases, and management.");
                    }
                    // These AVSS notes sit outside the inner if, so they are written under SCCM
                    // 2012 whether App-V 4 is present or not.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    // This negative matches the AVSS negative in every other branch of this chain,
                    // so every undecided outcome ends up with the same AVSS drawback.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                }
                else if (c_EI.AppV4 == true)
                {
                    // no SCCM but we do have App-V4 --> prefer App-V4 on its own.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives,        "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    // Reached only when SCCM 2012 is not flagged. Here App-V Server gets a
                    // positive but no negative.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives,                "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives,                "AVSS is a free tool and support is limited.");
                }
                else if (c_EI.SCCM2007 == true)
                {
                    // No App-V 4.6
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives,         "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    // SCCM 2007 with no App-V gets the same App-V Server and AVSS notes as the ESD
                    // branch below. Only the ESD branch adds a note on its own result node.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives,         "It is another set of servers, databases, and management.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives,                 "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives,                 "AVSS is a free tool and support is limited.");
                }
                else if (c_EI.OtherESD == true)
                {
                    // no SCCM or App-V but we do have another ESD in place
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives,         "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    // The App-V Server and AVSS notes here match the SCCM 2007 branch word for
                    // word. That keeps both outcomes alike apart from the extra Other ESD note
                    // below.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives,         "It is another set of servers, databases, and management.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives,                 "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives,                 "AVSS is a free tool and support is limited.");
                    // Only this branch writes to the Other ESD result node.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Positives,            "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
                }
                else
                {
                    // Reached only when SCCM 2012, App-V 4, SCCM 2007 and Other ESD are all false.
                    // The flags are tested in that order, so with both SCCM 2012 and Other ESD
                    // true the first branch runs and the Other ESD note is never written.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives,         "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives,                 "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives,                 "AVSS is a free tool and support is limited.");
                    // Only this fallback writes positives to the PowerShell Scripts node.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Positives,   "Since you have nothing in place today, rolling your own deployment using the Client PowerShell API might appeal to you.");
                }

                // SCCM 2012 is parallel to App-V Server and therefore has results for both sets of prefs

                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "50");
                // SCCM 2012, SCCM 2007 and ESD share detail id "50", AVS uses "51", AVSS "52" and
                // PS "46". The undecided path removes no node, and IMAGE and NONE are left as they
                // are.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "50");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "50");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.DetailResults, "51");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.DetailResults, "52");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.DetailResults, "46");
           
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                // Each tool branch sets the chosen node's detail results to the same id the
                // undecided path uses, then removes the other seven of the eight infrastructure
                // types. For example, choosing SCCM 2012 leaves only the SCCM 2012 result node
                // with detail "50".
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "50");
                // RemoveNode is given the same node type and name strings as UpdateNodeAttrib, so
                // the names produced by PossibleInfraTypeToString must match the ones used to
                // update nodes.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                // Same pattern for SCCM 2007: it keeps detail "50", the id it shares with SCCM
                // 2012 and ESD, and drops the SCCM 2012 node.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "50");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                // ESD keeps id "50", so only which node survives tells the three "50" outcomes
                // apart.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "50");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
               
            } 
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {

                // The AV5 option maps to the AVS infrastructure node, id "51". This is the one
                // branch where the option name and the infrastructure name differ.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.DetailResults, "51");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
                 
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {

                // The AVSS choice keeps the AVSS node with id "52" and removes AVS, so the App-V
                // Server and AVSS results never appear together here.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.DetailResults, "52");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                // PowerShell keeps id "46". Its node is removed in every other tool branch, and
                // only the undecided fallback adds positives to it.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.DetailResults, "46");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                // IMAGE and NONE are removed in every tool branch but never updated in this
                // method.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
      
            }

            // Runs after every branch. The Stream Config decision node and the No Launch result
            // both list id "53", while Launch and Full Load each get a single id of their own.
            UpdateNodeAttrib(xmlDoc, TNT.DecisionNode, "Stream Config", TNA.DetailResults, "1,35,53");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "No Launch", TNA.DetailResults, "32,53");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Launch", TNA.DetailResults, "33");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Full Load", TNA.DetailResults, "34");

        // we do not have to ask connection broker or cop-out options since that applies alike for pooled virtual and streaming* 
        }
    }
}
