/*
 * Builds the persistent VDI result by setting attributes on named nodes of an XmlDocument and by
 * removing result nodes that do not apply. ProcessVDIPersistent first writes a starting detail
 * list for each deployment-infrastructure result node through
 * GeneratePersistentPrimaryDeploymetDetailResults. It then rates those nodes' borders through
 * GeneratePersistentPrimaryDeploymentBorders, and only after that applies the text and lists
 * picked from the Deploy With selection and the c_EI fields. With the undecided selection every
 * infrastructure node stays and gets pros, cons or notes; with any other matched selection the
 * chosen node gets its list and the other infrastructure nodes, NONE included, are removed. The
 * SCS Mode, Stream Config, No Launch, Launch and Full Load nodes are set the same way on every
 * path.
 */
using System.Xml;

namespace JalteTo
{
    public partial class MainWindow
    {
        /// <summary>
        /// Writes in a fixed order: circle node, default lists, border ratings, SCS Mode, the
        /// selection branch, then the launch nodes. The selection is read from
        /// U_DeployWithVDIPersistent.Content and compared with each DeployWithOption string in
        /// turn, and the first match wins. If nothing matches, no branch runs, so the
        /// infrastructure nodes keep only the default lists and border ratings written before the
        /// branches. Every c_EI test uses == true, so any other value falls through to the next
        /// case.
        /// </summary>
        private void ProcessVDIPersistent(XmlDocument xmlDoc)
        {
            /*
             * Since this is a really simple case where we just want to stream a persistent 
             *  application, we don't have to ask much of the third category questions
             */

            UpdateNodeAttrib(xmlDoc, TNT.CircleNode, "Persistent VDI", TNA.DetailResults, "101");

            //now we need to generate the detailresults for the Primary Deployment buttons
            GeneratePersistentPrimaryDeploymetDetailResults(xmlDoc);

            // The ratings depend only on the c_EI fields and the connected choice, which is fixed
            // here to the Always string. The border method reads that choice only when none of
            // SCCM2012, AppV4, SCCM2007 or OtherESD is true. In that case Always is not Rarely, so
            // SCCM2012 is rated 10 rather than 0.
            GeneratePersistentPrimaryDeploymentBorders(xmlDoc, ConnectedOptionsToString(ConnectedOptions.Always));

            //Add correct message about Stream/SCS
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.BorderColor, "Result_50");
            // Together with the border style set just above, these values are fixed. Nothing later
            // in the method touches this node, so SCS Mode reads the same whatever the Deploy With
            // choice or the c_EI fields.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Enabled");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "24,47,48,49,68");

            //depending on the Deploy With option, we need to do quite a bit of work here
            if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                // The undecided case keeps every infrastructure result node and adds pros, cons
                // and notes to them. The c_EI fields are tested in the same priority as in
                // GeneratePersistentPrimaryDeploymentBorders: SCCM2012, then AppV4, then SCCM2007,
                // then OtherESD. The text therefore matches the ratings chosen there; for example,
                // SCCM2012 and SCCM2007 both true lands in this first branch in both places.
                if (c_EI.SCCM2012 == true)
                {
                    // With SCCM2012 present, the SCCM2012 node keeps its default list, and only
                    // the wording for SCCM2012 and AVS changes with AppV4. AVS gets a negative
                    // only when AppV4 is not true, matching the border pass, which rates AVS 100
                    // with AppV4 and 50 without it.
                    if (c_EI.AppV4 == true)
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
                    // AVSS gets the same pro and con whichever way the AppV4 test went.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");

                }
                else if (c_EI.AppV4 == true)
                {
                    // Without SCCM2012, the SCCM2012 node's list is written again as the default
                    // 16,23 followed by 12 when SCCM2007 is present, or by 10 and 11 when it is
                    // not. The same rule repeats in the later SCCM2007, OtherESD and
                    // no-infrastructure branches and in the SCCM2012 Deploy With branch.
                    if (c_EI.SCCM2007 == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");
                    }
                    else
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                    }
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    // SCCM2007 and ESD text is added only when their own fields are true. In the
                    // border pass the same fields raise the SCCM2007 and ESD ratings from 0 to 33
                    // in this case.
                    if (c_EI.SCCM2007 == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Negatives, "When you upgrade SCCM, you'll have to address these apps again.");
                    }
                    if (c_EI.OtherESD == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
                    }
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");

                }
                else if (c_EI.SCCM2007 == true)
                {
                    // Reached only when SCCM2012 and AppV4 are not true. SCCM2007 gets a pro but
                    // no con here, while the AppV4 branch above also adds the upgrade con, and AVS
                    // gets a negative here.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Negatives, "It is another set of servers, databases, and management.");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers." +
                        "And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementation in place it might make sense to use SCCM for App-V also.");
                }
                else if (c_EI.OtherESD == true)
                {
                    // Reached only when SCCM2012, AppV4 and SCCM2007 are not true, so SCCM2012
                    // gets the 10,11 form of its list. ESD, which the border pass rates 50 in this
                    // case, gets a pro.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Negatives, "It is another set of servers, databases, and management.");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers." +
                        "And it provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
                }
                else
                {
                    // No tested field is true here. SCCM2012 also gets a note and PS gets a pro.
                    // In the border pass the same case rates PS 33, its highest value anywhere,
                    // and IMAGE 10.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.Notes, "Implementing SCCM will be a major project if you have nothing in place today.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");

                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.Negatives, "AVSS is a free tool and support is limited.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.Positives, "Since you have nothing in place today, rolling your own deployment using the Client PowerShell API might appeal to you.");
                    // This must run after GeneratePersistentPrimaryDeploymentBorders, because that
                    // pass does not rate the NONE node. Only this branch gives NONE a rating of 100.
                    UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE), 100);
                }
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                // Choosing SCCM2012 keeps only the SCCM2012 result node: its list is set from the
                // fields, and the seven other infrastructure nodes are removed below. With
                // SCCM2012 already present the list written has no 23: it is 16,37 when AppV4 is
                // also true and 16 alone otherwise.
                if (c_EI.SCCM2012 == true)
                {
                    if (c_EI.AppV4 == true)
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
                else if (c_EI.AppV4 == true)
                {
                    // Without SCCM2012 the lists follow the same rule as in the undecided branch:
                    // 16,23,12 when SCCM2007 is true, otherwise 16,23,10,11. For example, AppV4
                    // true with SCCM2007 false gives 16,23,10,11.
                    if (c_EI.SCCM2007 == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");
                    }
                    else
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                    }
                }
                else if (c_EI.SCCM2007 == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,12");
                }
                else if (c_EI.OtherESD == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                }
                else
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23,10,11");
                }
                // Removal comes after the chosen node is written. It takes out every other
                // infrastructure node, NONE included, so the result offers the chosen option
                // alone.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));

            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                // The SCCM2007 node is filled here, but its OtherESD text below is about ESD. It
                // is kept on this node because every other node is removed in this branch.
                if (c_EI.AppV4 == true)
                {
                    // Only the SCCM2007 node is filled here. Its list is 37,38 whenever SCCM2007
                    // is true, and the upgrade negative is added only when AppV4 is also true.
                    // Without SCCM2007 the list is 39, with 40 added only when OtherESD is true
                    // and AppV4 is not.
                    if (c_EI.SCCM2007 == true)
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementation in place it might make sense to use SCCM for App-V also.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Negatives, "When you upgrade SCCM, you'll have to address these apps again.");
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "37,38");
                    }
                    else
                    {
                        UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "39");
                    }
                }
                else if (c_EI.SCCM2007 == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an SCCM implementation in place it might make sense to use SCCM for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "37,38");
                }
                else if (c_EI.OtherESD == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.Positives, "Since you already have an ESD implementation in place it might make sense to use it for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "39,40");
                }
                else
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "39");
                }
                // As in the SCCM2012 branch, the seven other infrastructure nodes are removed
                // after the chosen node is written.
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));

            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                // The ESD list is 40 when OtherESD is true and 41,40 when it is not, so entry 41
                // appears only when no ESD exists. No other field is read in this branch.
                if (c_EI.OtherESD == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "40");
                }
                else
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "41,40");
                }
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));

            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                // Choosing AV5 gives the AVS node the fixed list 42,43 without reading any c_EI
                // field, then removes the seven other infrastructure nodes.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.DetailResults, "42,43");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                // Works like the AV5 branch, with AVSS kept and the fixed list 44,45.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.DetailResults, "44,45");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                // Works like the AV5 branch, with PS kept and the single entry 46.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.DetailResults, "46");
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE));
                RemoveNode(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.NONE));
            }




            /* 
             * We've got most of the text in the detail results of the decisiona nd result nodes
             * Just the detail results for the primary deploy buttons to go
             */

            //no launch final decision
            UpdateNodeAttrib(xmlDoc, TNT.DecisionNode, "Stream Config", TNA.DetailResults, "1,35,53");
            //no launch shortcut results detail results
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "No Launch", TNA.DetailResults, "32,53");
            //normal shortcut
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Launch", TNA.DetailResults, "33");
            //btn dloaded no shortcut
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Full Load", TNA.DetailResults, "34");
        }

        /// <summary>
        /// Writes a starting detail list for each of the seven infrastructure result nodes other
        /// than NONE. Every list is a fixed string, and no field is read. ProcessVDIPersistent
        /// calls this before its branches, which write SCCM2012's list again in several cases, so
        /// the branch lists are the ones written last. It sets only DetailResults; ratings, pros
        /// and cons come from the other calls.
        /// </summary>
        public void GeneratePersistentPrimaryDeploymetDetailResults(XmlDocument xmlDoc)
        {
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, "16,23");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "17,23");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "18");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.DetailResults, "19");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.DetailResults, "20");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.DetailResults, "21");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE), TNA.DetailResults, "22");
        }
        /// <summary>
        /// Picks a rating for each of seven infrastructure result nodes, then writes all seven as
        /// border values in one pass at the end. The first true field in the order SCCM2012, AppV4,
        /// SCCM2007, OtherESD decides the whole set, and ConnectedChoice is read only when none is
        /// true. For example, SCCM2012 true with AppV4 false gives SCCM2012 100, AVS 50, AVSS 50,
        /// PS 10, and 0 for SCCM2007, ESD and IMAGE. NONE is not rated here.
        /// </summary>
        public void GeneratePersistentPrimaryDeploymentBorders(XmlDocument xmlDoc, string ConnectedChoice)
        {
            // v is never created with new, so C# accepts the reads at the end only because every
            // branch assigns each of the seven fields. A new branch, or a changed one, must still
            // assign all of them.
            visualstates v;

            if (c_EI.SCCM2012 == true)
            {
                v.v_2012 = 100;
                v.v_2007 = 0;
                v.v_esd = 0;
                if (c_EI.AppV4 == true)
                {
                    v.v_appv = 100;
                }
                else
                {
                    v.v_appv = 50;
                }
                v.v_avss = 50;
                v.v_ps = 10;
                v.v_image = 0;
            }
            else if (c_EI.AppV4 == true)
            {
                // With AppV4 but no SCCM2012, AVS gets the top rating of 100, and SCCM2007 and ESD
                // get 33 only when their own fields are true. For example, SCCM2007 true and
                // OtherESD false gives SCCM2007 33, ESD 0, AVSS 33 and PS 10.
                v.v_2012 = 0;
                if (c_EI.SCCM2007 == true)
                {
                    v.v_2007 = 33;
                }
                else
                {
                    v.v_2007 = 0;
                }

                if (c_EI.OtherESD == true)
                {
                    v.v_esd = 33;
                }
                else
                {
                    v.v_esd = 0;
                }
                v.v_appv = 100;
                v.v_avss = 33;
                v.v_image = 10;
                v.v_ps = 10;
                v.v_image = 0;

            }
            else if (c_EI.SCCM2007 == true)
            {
                // SCCM2007 without SCCM2012 or AppV4: SCCM2007, AVS and AVSS share 50, and
                // SCCM2012 gets 10 rather than 0.
                v.v_2012 = 10;
                v.v_2007 = 50;
                v.v_esd = 0;
                v.v_appv = 50;
                v.v_avss = 50;
                v.v_ps = 10;
                v.v_image = 0;
            }
            else if (c_EI.OtherESD == true)
            {
                // OtherESD alone mirrors the previous case, with ESD at 50 in place of SCCM2007
                // and SCCM2012 at 0.
                v.v_2012 = 0;
                v.v_2007 = 0;
                v.v_esd = 50;
                v.v_appv = 50;
                v.v_avss = 50;
                v.v_ps = 10;
                v.v_image = 0;
            }
            else
            {
                // Only this case reads ConnectedChoice: the Rarely string rates SCCM2012 0, and
                // any other string rates it 10. A null ConnectedChoice would throw on this Equals
                // call, and only in this branch. ProcessVDIPersistent passes the Always string, so
                // from that caller SCCM2012 is 10 here.
                if (ConnectedChoice.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
                {
                    v.v_2012 = 0;
                }
                else
                {
                    v.v_2012 = 10;
                }
                v.v_2007 = 0;
                v.v_esd = 0;
                v.v_appv = 50;
                v.v_avss = 50;
                v.v_ps = 33;
                v.v_image = 10;
            }

            // The ratings are written only after a branch has set all of them, in a fixed node
            // order. Each is passed as an int to UpdateNodeAttrib_BorderColor, the same call
            // ProcessVDIPersistent uses for NONE.
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), v.v_2012);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), v.v_2007);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), v.v_esd);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), v.v_appv);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), v.v_avss);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), v.v_ps);
            UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE), v.v_image);

        }
    }
}
