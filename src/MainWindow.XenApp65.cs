/*
 * Fills in attributes of nodes in an XmlDocument that describe results for XenApp deployments. The
 * values come from the current state of toggle buttons and check boxes together with the c_EI
 * flags. Every write goes through UpdateNodeAttrib, which finds the first element of a given tag
 * whose Name attribute matches and then sets or adds one attribute; when no element matches it
 * does nothing. ProcessXenApp65 writes some nodes twice, first with short values and then with
 * fuller text, so the later writes win. It also removes the AutoLoad node in some storage cases,
 * and after that any update aimed at that node has no effect.
 */
using System.Collections.Generic;
using System.Windows;
using System.Xml;

namespace JalteTo {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// Builds the comma-separated DetailResults list for the node named after SCCM2012 and sets
        /// fixed lists on the nodes named after the other infrastructure types. The storage test
        /// reads U_Storage75 and the publishing test reads U_PubApps75 and U_PubDesktop75, so the
        /// result depends only on those controls and the c_EI flags. It only updates attributes,
        /// and UpdateNodeAttrib skips any node that is absent from xmlDoc without error.
        /// </summary>
        public void GenerateXenApp75PrimaryDeploymetDetailResults(XmlDocument xmlDoc) {
            // Entries to append after the fixed leading 10, kept in insertion order so the output
            // order is stable.
            List<int> intList = new List<int>();

            // 11 and 12 are added only when SCCM2012 is false, and 12 also needs SCCM2007, so with
            // SCCM2012 true neither appears whatever SCCM2007 holds.
            if (!c_EI.SCCM2012) {
                intList.Add(11);
                if (c_EI.SCCM2007) { intList.Add(12); }
            }

            // IsChecked is a nullable bool, so a null apps box counts as unchecked and a null
            // desktop box does not count as false. Only apps checked with desktop explicitly
            // unchecked gives 54; every other combination gives 13.
            if (U_PubApps75.IsChecked == true && U_PubDesktop75.IsChecked == false) { intList.Add(54); } else { intList.Add(13); }
            // Content is compared to the exact display string from StorageTypesToString, so
            // editing that string changes this match too.
            if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.PVS))) { intList.Add(62); }

            // Example: SCCM2012 false, SCCM2007 true, apps only and PVS storage give
            // "10,11,12,54,62"; SCCM2012 true with both publishing types and local storage gives
            // "10,13".
            string resultStr = "10";
            foreach (int val in intList) {
                resultStr += "," + val.ToString();
            }


            // The built list is stored on the result node whose name is the SCCM2012
            // infrastructure string.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), TNA.DetailResults, resultStr);

            // With PVS storage, 62 is appended to each of these four fixed lists, matching the 62
            // added to the SCCM2012 list above.
            if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.PVS))) {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "61,62");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "61,62");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.DetailResults, "19,62");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.DetailResults, "20,62");
            } else {
                // Without PVS the same four nodes keep only their base entry.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), TNA.DetailResults, "61");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.ESD), TNA.DetailResults, "61");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVS), TNA.DetailResults, "19");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.AVSS), TNA.DetailResults, "20");
            }
            // These two lists do not depend on the storage or publishing choices.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.PS), TNA.DetailResults, "21");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, PossibleInfraTypeToString(PossibleInfraTypes.IMAGE), TNA.DetailResults, "22");
        }

        /// <summary>
        /// Applies the XenApp 6.5 selections to xmlDoc in a fixed sequence. It writes the circle
        /// and deployment-detail nodes, runs a first pass that colors SCS Mode and Global
        /// Publishing, and writes the fixed detail lists. It then writes positives and negatives
        /// text chosen by the c_EI flags, and runs a second storage pass that rewrites SCS Mode and
        /// publishing text and may remove AutoLoad. Later writes overwrite earlier ones on the same
        /// attribute, so moving the second storage pass ahead of the first would change the final
        /// border colors and short descriptions.
        /// </summary>
        private void ProcessXenApp65(XmlDocument xmlDoc) {
            // The circle node named XenApp 6.* gets detail 104 on every call.
            UpdateNodeAttrib(xmlDoc, TNT.CircleNode, "XenApp 6.*", TNA.DetailResults, "104");

            // Both helpers receive the same document; the borders call always passes the Always
            // connection option string.
            GenerateXenApp65PrimaryDeploymetDetailResults(xmlDoc);
            GenerateXenApp65DeploymentBorders(xmlDoc, ConnectedOptionsToString(ConnectedOptions.Always));

            // First storage pass: local or DAS storage gives border 33 and detail 63, PVS gives
            // 100 and 66, and any other value, such as NAS or SAN, gives 50 and 64. The second
            // pass never writes the SCS Mode border or details, so these values are kept; it only
            // adds ShortDesc and Notes.
            if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.Local)) || (U_Storage65.Content.Equals(StorageTypesToString(StorageType.DAS)))) {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 33);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "63");
            } else if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.PVS))) {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 100);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "66");
            } else {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 50);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "64");
            }

            // The second storage pass overwrites the Global Publishing border and ShortDesc in
            // every branch. Only the DetailResults value from this block, 65 or 58, is kept.
            if (U_PubApps65.IsChecked == true && U_PubDesktop65.IsChecked == false) {
                // UpdateNodeAttrib_BorderColor produces the same Result_ form as the literal
                // Result_ strings written later, so both routes set the same kind of BorderColor
                // value.
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "Global Publishing", 100);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.DetailResults, "65");
            } else {
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "Global Publishing", 50);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.DetailResults, "58");
            }

            // When the second storage pass removes the AutoLoad node, this value is discarded
            // along with it.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.DetailResults, "59");
            // Stream Config is looked up among decision nodes, not result nodes, because the tag
            // passed is DecisionNode.
            UpdateNodeAttrib(xmlDoc, TNT.DecisionNode, "Stream Config", TNA.DetailResults, "1,35");

            // These three detail lists are fixed for every input.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "No Launch", TNA.DetailResults, "32");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Launch", TNA.DetailResults, "33");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Full Load", TNA.DetailResults, "34");

            // The c_EI flags are tested in priority order: SCCM2012, AppV4, SCCM2007, OtherESD,
            // then none. Only the first true flag picks a branch, except that the AppV4 branch
            // also checks SCCM2007 and OtherESD on its own.
            if (c_EI.SCCM2012) {
                // Within SCCM2012, AppV4 changes only the wording; when AppV4 is false the App-V
                // Server node also gets a Negatives text.
                if (c_EI.AppV4) {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Positives, "Since you already have a modern SCCM in place, it might make sense to use SCCM for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Notes, "Probably only works with Global Publishing of apps.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is also an excellent choice when your organization wants control over both the packaging and delivery.");
                } else {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Positives, "Since you already have a modern SCCM in place and don't use the App-V Server today, it probably makes sense to use SCCM for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Notes, "Probably only works with Global Publishing of apps.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is also a good choice when your organization wants control over both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                }
                // The AVSS text is written the same way for both SCCM2012 sub-cases.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
            } else if (c_EI.AppV4) {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                // SCCM2007 and OtherESD are checked independently here, so both nodes can receive
                // Positives in one run.
                if (c_EI.SCCM2007) {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to use SCCM for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Negatives, "When you upgrade SCCM, you'll have to address these apps again.");
                }
                if (c_EI.OtherESD) {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
                }
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
            } else if (c_EI.SCCM2007) {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to use SCCM for App-V also.");
            } else if (c_EI.OtherESD) {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Positives, "Since you already have an ESD Implementation in place it might make sense to use it for App-V also.");
            } else {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over both the packaging and delivery.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Positives, "Since you have nothing in place today, rolling your own deployment using the Client PowerShell API might appeal to you.");
            }

            // These notes are written for every flag combination.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Notes, "Global Publishing via PowerShell as part of build scripts can be a simple solution.");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Image", TNA.Notes, "Global Publishing via PowerShell as part of image build scripts can be a simple solution.");

            // Second storage pass. Local or DAS keeps AutoLoad and fills its text; NAS or SAN, and
            // any other storage value such as PVS, report SCS Mode enabled and remove AutoLoad.
            // Within each storage case the publishing boxes are tested in the order both, desktop
            // only, apps only, then neither, with a null IsChecked treated as unchecked.
            if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.Local)) || (U_Storage65.Content.Equals(StorageTypesToString(StorageType.DAS)))) {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Disabled.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.Notes, "AutoLoad or Precaching of apps suggested.");

                // Both checked and desktop only write identical values: AutoLoad at Result_100 and
                // Global Publishing at Result_33 with ShortDesc Some.
                if (U_PubDesktop65.IsChecked == true && U_PubApps65.IsChecked == true) {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "All (2)");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load 100% of any application, in the background.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Good User experience.\nDoes not slow down publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with package portions that the user might never use.\nDoes nothing to speed up initial launch.");
                    // Empty strings are written rather than skipped, so the attribute ends up
                    // present and blank.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "This setting will automatically completely load all published applications, in the background, after publising is complete.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience.\nPrepares for additional user use.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else if (U_PubDesktop65.IsChecked == true) {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "All (2)");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load 100% of any application, in the background.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Good User experience.\nDoes not slow down publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with package portions that the user might never use.\nDoes nothing to speed up initial launch.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "This setting will automatically completely load all published applications, in the background, after publising is complete.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience.\nPrepares for additional user use.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else if (U_PubApps65.IsChecked == true) {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "All (2)");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load 100% of any application, in the background.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Good User experience.\nDoes not slow down publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with package portions that the user might never use.\nDoes nothing to speed up initial launch.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Decision");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "?");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load 100% of any application, in the background.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "Please select Publishing type(s).");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Decision");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "?");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "Please select Publishing type(s)");
                }

            } else if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.NAS)) || U_Storage65.Content.Equals(StorageTypesToString(StorageType.SAN))) {
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Enabled.");

                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.Notes, "AutoLoad setting is ignored (disabled) with SCS Mode enabled.");

                if (U_PubDesktop65.IsChecked == true && U_PubApps65.IsChecked == true) {
                    // RemoveNode drops the first AutoLoad result node from the document. Later
                    // UpdateNodeAttrib calls on that name then do nothing unless another node with
                    // the same name exists.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended only for common applications.\nOther apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else if (U_PubDesktop65.IsChecked == true) {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended only for common applications.\nOther apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else if (U_PubApps65.IsChecked == true) {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else {
                    // With no publishing type chosen AutoLoad is still removed, and only Global
                    // Publishing carries the prompt.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Decision");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "?");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "Please select Publishing type(s)");
                }

            } else {
                // Every other storage value, including PVS, writes the same SCS Mode text,
                // AutoLoad removal and Global Publishing values as the NAS or SAN branch.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Enabled.");

                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.Notes, "AutoLoad setting is ignored (disabled) with SCS Mode enabled.");

                if (U_PubDesktop65.IsChecked == true && U_PubApps65.IsChecked == true) {
                    // AutoLoad is removed before the Global Publishing text is written; the two
                    // touch different nodes, so their relative order does not change the result.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended only for common applications.\nOther apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else if (U_PubDesktop65.IsChecked == true) {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended only for common applications.\nOther apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else if (U_PubApps65.IsChecked == true) {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                } else {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Decision");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "?");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "Please select Publishing type(s)");
                }
            }
        }


    }
}
