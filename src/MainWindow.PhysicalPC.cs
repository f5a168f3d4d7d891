/*
 * Annotates an XML decision document for the physical-PC delivery scenario using the current text
 * of three UI labels and the flags on c_EI. ProcessPrimaryPC first writes attributes that every
 * case shares. It then branches on the chosen delivery method. When the method is undecided, it
 * adds positives, negatives and detail lists to several candidate result nodes. When a method is
 * chosen, it annotates that one node and removes the other candidates. Next it works out an
 * AutoLoad level from the disk and connectivity labels, writes the AutoLoad node, and sets fixed
 * detail lists. The three converters give the display strings that are matched against label
 * Content and passed to UpdateNodeAttrib and RemoveNode as node names, so each string must exactly
 * match both the UI text and the document.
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
        /// Writes every physical-PC result into xmlDoc in place and returns nothing. The outcome
        /// depends on U_DeployWithPhysicalPC, U_ConnectedPhysicalPC and U_DiskPhysicalPC, each
        /// compared as exact strings, and on the c_EI flags SCCM2012, SCCM2007, AppV4 and OtherESD.
        /// The steps run in a fixed order: shared setup, then the delivery-method branch, then the
        /// AutoLoad selection, then the stream and launch details. Once a delivery method is
        /// chosen, the unchosen candidate nodes are removed, so that branch must run on a document
        /// that still contains them.
        /// </summary>
        private void ProcessPrimaryPC(XmlDocument xmlDoc)
        {
            // Sets the "Physical PCs" circle node's detail list before the helper calls below,
            // which work from the same document.
            UpdateNodeAttrib(xmlDoc, TNT.CircleNode, "Physical PCs", TNA.DetailResults, "100");
            GeneratePersistentPrimaryDeploymetDetailResults(xmlDoc);
            // The connectivity label's Content is passed on as a string through an "as" cast, so a
            // Content value that is not a string arrives as null.
            GeneratePersistentPrimaryDeploymentBorders(xmlDoc, U_ConnectedPhysicalPC.Content as string);

            // The "SCS Mode" result gets the same detail list whatever was chosen, so it is
            // written before any branching.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "24,25");

            // Content is compared with the converter's sentence by Equals, so the match is exact
            // and case-sensitive. If the label holds text that matches none of the six branches,
            // no candidate node is annotated or removed.
            if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                // In the undecided case, the existing-infrastructure flags are checked in a fixed
                // order: SCCM2012, then AppV4, then SCCM2007, then OtherESD, and finally the
                // fallback with nothing in place. Only the first true flag picks the branch. For
                // example, with SCCM2012 and SCCM2007 both true, only the modern-SCCM text is
                // written and the SCCM 2007-2010 node gets no positives here.
                if (c_EI.SCCM2012)
                {
                    // With modern SCCM already present, the AppV4 flag only changes the wording.
                    // When AppV4 is false, the App-V Server node also gets a negative.
                    if (c_EI.AppV4)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.Positives, "Since you already have a modern SCCM in place, it may make sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is also an excellent choice when your organization wants control over both the packaging and delivery.");
                    }
                    else
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.Positives, "Since you already have a modern SCCM in place and don't use the App-V Server today, it probably makes sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is also a good choice when your organization wants control over both the packaging and delivery.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Negatives, "It is another set of servers, databases, and management.");
                    }

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");
                }
                else if (c_EI.AppV4)
                {
                    // The SCCM 2012+ detail list depends on whether an older SCCM exists. With it
                    // the list is "16,23,12", and without it "16,23,10,11". The same pair of lists
                    // is chosen the same way in the explicit SCCM 2012 branch below.
                    if (c_EI.SCCM2007)
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");
                    else
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery."); // This is different than the non-AV4 state

                    // This branch runs only when SCCM2012 is false and AppV4 is true, but SCCM2007
                    // and OtherESD are each checked on their own. Both nodes can therefore get
                    // positives in the same run.
                    if (c_EI.SCCM2007)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Negatives, "When you upgrade SCCM, you'll have to address these apps again.");
                    }
                    
                    // The ESD node gets only a positive here, with no negative.
                    if (c_EI.OtherESD)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");                        
                    }

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want."); // This is different than the latter options
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");
                }
                else if (c_EI.SCCM2007)
                {
                    // Same SCCM 2012+ detail list as the AppV4-with-SCCM2007 case.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery."); // This is different than the first option
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Negatives, "It is another set of servers, databases, and management.");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");
                    // The SCCM 2007-2010 node gets a positive but no negative in this branch,
                    // unlike the AppV4 branch above.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementation in place it might make sense to use SCCM for App-V also.");
                }
                else if (c_EI.OtherESD)
                {
                    // With only another ESD in place, the SCCM 2012+ list is the one used when no
                    // older SCCM exists.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery."); // This is different than the first option
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Negatives, "It is another set of servers, databases, and management.");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
                } 
                else
                {
                    // Fallback with no existing infrastructure flag set. A Rarely Connected user
                    // adds 15 to the SCCM 2012+ detail list, giving "16,23,10,11,15"; Always or
                    // Usually gives "16,23,10,11".
                    if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11,15");
                    else
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");

                    // Only this fallback adds a note to the SCCM 2012+ node.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.Notes, "Implementing SCCM will be a major project if you have nothing in place today.");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery."); // This is different than the first option
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");

                    // The PowerShell Scripts node gets a positive only in this fallback.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.Positives, "Since you have nothing in place today, rolling your own deployment using the Client PowerShell API might appeal to you.");
                    // The "On your own" node gets a border value of 100 only in this fallback.
                    UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE), 100);
                }

                // Runs after whichever infrastructure branch was taken. It adds the
                // rarely-connected negative to the three delivery-system candidates.
                if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                {
                    // These literals are the same strings PossibleInfraTypeToString returns for
                    // SCCM2012, SCCM2007 and ESD, so the converter text and these names must
                    // change together.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Negatives, "A user that rarely checks in is typically a poor candidate for SCCM delivery in general.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Negatives, "A user that rarely checks in is typically a poor candidate for SCCM delivery in general.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Negatives, "A user that rarely checks in is typically a poor candidate for SCCM delivery in general.");
                }
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                // When SCCM 2012 is the chosen method, only the SCCM 2012+ node is annotated. The
                // flag order matches the undecided branch, but when modern SCCM is absent only
                // detail lists are written here, with no positives.
                if (c_EI.SCCM2012)
                {
                    // With modern SCCM and App-V 4 both present, 37 is added to the detail list,
                    // giving "16,37"; without App-V 4 it is "16" alone.
                    if(c_EI.AppV4)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.Positives, "Since you already have a modern SCCM in place, it can make sense to use SCCM for App-V 5 virtual apps also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,37");
                    }
                    else
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.Positives, "Since you already have a modern SCCM in place and don't use the App-V Server today, it probably makes sense to use SCCM for App-V 5 virtual apps also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16");
                    }
                }
                else if (c_EI.AppV4)
                {
                    if (c_EI.SCCM2007)
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");
                    else
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                }
                else if(c_EI.SCCM2007) 
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");
                else if(c_EI.OtherESD) 
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                else if(U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely))) 
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11,15");
                else 
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");

                // The rarely-connected negative is added only to the chosen SCCM 2012+ node, not
                // to the three nodes that the undecided branch covers.
                if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.Negatives, "A user that rarely checks in is typically a poor candidate for SCCM delivery in general.");
                }
                // Removes every other candidate, leaving SCCM 2012+ as the single result for this
                // method. The six delivery-choice branches each remove all seven candidate names
                // except their own.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {

                // When SCCM 2007/2010 is the chosen method, App-V 4 is checked first. Whether an
                // SCCM 2007 exists then decides between "37,38" with positive and negative text,
                // or "39" alone.
                if (c_EI.AppV4)
                {
                    if (c_EI.SCCM2007)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementation in place it might make sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Negatives, "When you upgrade SCCM, you'll have to address these apps again.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "37,38");
                    }
                    else
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "39");
                }
                else if (c_EI.SCCM2007)
                {
                    // Without App-V 4, an existing SCCM 2007 gives the same detail list and
                    // positive as above, but no upgrade negative.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementation in place it might make sense to use SCCM for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "37,38");
                }
                else if (c_EI.OtherESD)
                {
                    // An existing ESD is described on the SCCM 2007-2010 node, because that is the
                    // only node kept in this branch. It adds 40 to the fallback list "39".
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an ESD implementation in place it might make sense to use it for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "39,40");
                }
                else
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "39");
                }

                // Same rarely-connected negative as the other chosen-method branches, applied to
                // this branch's node.
                if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Negatives, "A user that rarely checks in is typically a poor candidate for SCCM delivery in general.");
                }
                // Clears all candidates other than SCCM 2007-2010.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                // When an ESD is chosen, an existing ESD gives "40"; without one, 41 comes first,
                // giving "41,40".
                if (c_EI.OtherESD)
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "40");
                else
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "41,40");

                // The ESD branch reuses the SCCM-worded rarely-connected text as its negative.
                if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.Negatives, "A user that rarely checks in is typically a poor candidate for SCCM delivery in general.");
                }
                // Leaves only the Other ESD candidate.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                // Choosing the App-V 5 Server sets a fixed detail list, with no dependence on c_EI
                // or connectivity, and keeps only the App-V Server node.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.DetailResults, "42,43");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                // Choosing AVSS sets a fixed list and keeps only the AVSS node. Connectivity and
                // existing infrastructure are not considered.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.DetailResults, "44,45");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                // Choosing PowerShell keeps only the PowerShell Scripts node, with a one-entry
                // detail list.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.DetailResults, "46");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }

            // Holds 0, 1 or 2 and picks one of three attribute sets below. It starts at 0, so a
            // disk label that matches none of the three strings falls through to the Off set.
            int AutoLoad = 0;

            // The disk strings are plain literals rather than converter output, so they must match
            // the label text exactly. Rarely connected raises the level by one step on limited
            // disk. For example, "Some Limited Disk Space" with Rarely Connected gives 2, and with
            // Usually Connected gives 1. "All Limited Disk Space" gives 1 when rarely connected
            // and 0 otherwise.
            if (U_DiskPhysicalPC.Content.Equals("Plenty of Disk Space"))
                AutoLoad = 2;
            else if (U_DiskPhysicalPC.Content.Equals("Some Limited Disk Space"))
            {
                if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                    AutoLoad = 2;
                else
                    AutoLoad = 1;
            }
            else if (U_DiskPhysicalPC.Content.Equals("All Limited Disk Space"))
            {
                if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                    AutoLoad = 1;
                else
                    AutoLoad = 0;
            }

            // Each level writes the same seven AutoLoad attributes, with different values for the
            // detail list, border, descriptions, positives, negatives and notes. Only the second
            // entry of the detail list differs: 29, 30 or 31.
            if (AutoLoad == 2)
            {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.DetailResults, "26,29,27,28"); 
                // Level 2 is the only one that uses the Result_50 border; levels 1 and 0 use
                // Result_100.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_50");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "All (2)");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load all published applications, in the background, after publising is complete.");

                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Best User experience.\nPrepares for offline use.\nDoes not slow down publishing.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with packages the user might never use.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
            }
            else if (AutoLoad == 1)
            {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.DetailResults, "26,30,27,28");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "Used (1)");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load 100% of any application, in the background, after the user launches it for the first time.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Good User experience.\nPrepares regularly used apps for offline use.\nDoes not slow down publishing");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with package portions that the user might never use.\nDoes nothing to speed up initial launch.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
            }
            else if (AutoLoad == 0)
            {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.DetailResults, "26,31,27,28");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "Off (0)");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will disable all automatic background loading into the cache.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Minimizes cache usage when low on disk space.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Does nothing to speed up initial launch.\nDoes nothing to prepare for offline use.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
            }

            // This targets a decision node, not a result node. Always Connected gives "1,35".
            // Usually or Rarely Connected adds 36.
            if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Always)))
                UpdateNodeAttrib(xmlDoc, TNT.DecisionNode, "Stream Config", TNA.DetailResults, "1,35");
            else
                UpdateNodeAttrib(xmlDoc, TNT.DecisionNode, "Stream Config", TNA.DetailResults, "1,35,36");

            // The three launch-option results get fixed detail lists whatever the inputs were.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "No Launch", TNA.DetailResults, "32");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Launch", TNA.DetailResults, "33");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Full Load", TNA.DetailResults, "34");
        }

        /// <summary>
        /// Maps a candidate infrastructure type to the name passed to UpdateNodeAttrib and
        /// RemoveNode. NONE and any value not listed both return "On your own", so an unlisted
        /// value acts on the same node as NONE.
        /// </summary>
        public string PossibleInfraTypeToString(PossibleInfraTypes type)
        {
            switch (type)
            {
                case PossibleInfraTypes.SCCM2012:
                    return "SCCM 2012+";
                case PossibleInfraTypes.SCCM2007:
                    return "SCCM 2007-2010";
                case PossibleInfraTypes.ESD:
                    return "Other ESD";
                case PossibleInfraTypes.AVS:
                    return "App-V Server";
                case PossibleInfraTypes.AVSS:
                    return "AVSS";
                case PossibleInfraTypes.PS:
                    return "PowerShell Scripts";
                case PossibleInfraTypes.IMAGE:
                    return "Image";
                case PossibleInfraTypes.NONE:
                default:
                    return "On your own";
            }
        }

        /// <summary>
        /// Gives the sentence that U_DeployWithPhysicalPC must show exactly for ProcessPrimaryPC to
        /// select a branch. PS shares the default label, so any value not listed returns the
        /// PowerShell sentence.
        /// </summary>
        public static string DeployWithOptionToString(DeployWithOption type)
        {
            switch (type)
            {
                case DeployWithOption.UNDECIDED:
                    return "I have not decided how to deliver";
                case DeployWithOption.SCCM2012:
                    return "I will use SCCM 2012+";
                case DeployWithOption.SCCM2007:
                    return "I will use SCCM 2007/2010";
                case DeployWithOption.ESD:
                    return "I will use other ESD";
                case DeployWithOption.AV5:
                    return "I will use App-V 5 Server";
                case DeployWithOption.AVSS:
                    return "I will use AVSS";
                case DeployWithOption.PS:
                default:
                    return "I will use PowerShell scripts";
            }
        }

        /// <summary>
        /// Gives the connectivity label text that ProcessPrimaryPC compares against. Rarely also
        /// serves as the default, so any value not listed returns "Rarely Connected".
        /// </summary>
        public static string ConnectedOptionsToString(ConnectedOptions type)
        {
            switch (type)
            {
                case ConnectedOptions.Always:
                    return "Always Connected";
                case ConnectedOptions.Usually:
                    return "Usually Connected";
                case ConnectedOptions.Rarely:
                default:
                    return "Rarely Connected";
            }
        }          
    }
}
