/*
 * Fills in attributes of the decision-tree nodes in an XmlDocument for the XenApp 7.* path, driven
 * by the content of U_Storage75, the check states of U_PubApps75 and U_PubDesktop75, and the c_EI
 * flags. ProcessXenApp75 is the only method here. It edits the document it is given in place,
 * through calls to UpdateNodeAttrib, UpdateNodeAttrib_BorderColor, RemoveNode and two Generate
 * helpers. The steps run in a fixed order: the XenApp circle node and deployment details, then
 * borders, then SCS and publishing scores, then fixed detail links, then delivery pros and cons
 * picked by the c_EI flags, and last the descriptions, picked again by storage and publishing.
 * Several nodes are written more than once, so the last section holds the final say for those
 * attributes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Net.NetworkInformation;


namespace JalteTo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns nothing; every result lands in the xmlDoc passed in, so the caller must use that
        /// same instance afterwards. Control state is read directly at call time, so the output
        /// reflects whatever the storage content and the two publishing boxes hold at that moment.
        /// The storage test is made twice, once for scoring and once for descriptions. A change to
        /// the storage cases has to be made in both places, or the SCS score and the SCS text can
        /// disagree.
        /// </summary>
        private void ProcessXenApp75(XmlDocument xmlDoc)
        {
            // Each UpdateNodeAttrib call passes the document, a node type, the node's name string,
            // the attribute to set and the new value, always as a string. Here the XenApp 7.*
            // circle node gets its DetailResults before any result node is touched.
            UpdateNodeAttrib(xmlDoc, TNT.CircleNode, "XenApp 7.*", TNA.DetailResults, "105");
            // Runs before all the per-node writes below. If this helper sets any of the same
            // attributes, the later, more specific calls in this method replace those values.
            GenerateXenApp75PrimaryDeploymetDetailResults(xmlDoc);

            // update other nodes

            GenerateXenApp75DeploymentBorders(xmlDoc, ConnectedOptionsToString(ConnectedOptions.Always));

            // SCS
            // update SCS node
            if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.Local)) || U_Storage75.Content.Equals(StorageTypesToString(StorageType.DAS)))
            {
                // Local and DAS storage share this branch. Content is compared with Equals against
                // the strings from StorageTypesToString, so when Content holds a string the match
                // is exact and case-sensitive. A null Content would throw at this call instead of
                // falling through. Both SCS Mode writes here use level 33 and DetailResults "63".
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 33);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "63");
            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.PVS)))
            {
                // PVS alone gets level 100 and DetailResults "66" for the SCS Mode node.
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 100);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "66");
            }
            else
            {
                // Every other storage value lands here with level 50 and "64". That covers NAS,
                // SAN, and any Content that matches none of the strings tested above. The
                // description section later splits NAS/SAN, PVS and the rest apart, but writes the
                // same SCS text for all three.
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "SCS Mode", 50);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.DetailResults, "64");
            }

            // Publishing
            if (U_PubApps75.IsChecked == true && U_PubDesktop75.IsChecked == false)
            {
                // IsChecked is a nullable bool, so the desktop box must be explicitly false, not
                // null, to enter this branch. For example, apps = true and desktop = false gives
                // border level 100, ShortDesc "Yes" and DetailResults "65".
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "Global Publishing", 100);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.DetailResults, "65");
            }
            else
            {
                // Any other combination comes here with level 50, "Some" and "58". That includes
                // both boxes checked, neither checked, or either box in the null state. Every
                // storage branch below writes the Global Publishing ShortDesc again after this
                // point. For neither box checked, that later write replaces "Some" with "?".
                UpdateNodeAttrib_BorderColor(xmlDoc, TNT.ResultNode, "Global Publishing", 50);
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.DetailResults, "58");
            }

            // AutoLoad
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.DetailResults, "59");

            // Stream Caching
            UpdateNodeAttrib(xmlDoc, TNT.DecisionNode, "Stream Config", TNA.DetailResults, "1,35");

            // App Launching
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "No Launch", TNA.DetailResults, "32");
            // The three launch result nodes get fixed DetailResults values, whatever the storage
            // or publishing choice.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Launch", TNA.DetailResults, "33");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Full Load", TNA.DetailResults, "34");

            // Delivery
            if (c_EI.SCCM2012)
            {
                // Reached only when c_EI.SCCM2012 is true. The outer chain tests SCCM2012, AppV4,
                // SCCM2007 and OtherESD in that order, and only the first true flag picks a
                // branch. So SCCM2012 and SCCM2007 both true lands here, and the SCCM 2007-2010
                // node gets no Positives at all. Inside, AppV4 only changes the wording and
                // whether App-V Server gets a Negatives entry.
                if (c_EI.AppV4)
                {
                    // With AppV4 also true, SCCM gets a hedged recommendation. App-V Server gets
                    // Positives but no Negatives text in this case.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Positives, "Since you already have a modern SCCM in place, it might make " +
                        "sense to use SCCM for App-V also.");
                    // The same Notes text is written in both inner cases of the SCCM2012 branch.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Notes, "Probably only works with Global Publishing of apps.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is also an excellent choice when your organization wants control over " +
                        "both the packaging and delivery.");
                }
                else
                {
                    // Without AppV4, SCCM is recommended more firmly, and App-V Server gets a
                    // Negatives entry a few calls below.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Positives, "Since you already have a modern SCCM in place and don't use the App-V Server today, it probably " +
                        "makes sense to use SCCM for App-V also.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2012+", TNA.Notes, "Probably only works with Global Publishing of apps.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is also a good choice when your organization wants control over " +
                        "both the packaging and delivery.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                }
                // The AVSS pros and cons follow the inner AppV4 test, so both inner cases set
                // them. This text uses \n to split it into two lines.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for " +
                    "user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
            }
            else if (c_EI.AppV4)
            {
                // Reached when AppV4 is true and SCCM2012 is false. App-V Server gets Positives
                // only; this branch writes no Negatives for it.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over " +
                    "both the packaging and delivery.");
                // Example: SCCM2012 false with AppV4, SCCM2007 and OtherESD all true fills
                // Positives on both the SCCM 2007-2010 and the Other ESD nodes.
                if (c_EI.SCCM2007)
                {
                    // SCCM2007 and OtherESD are separate ifs, not else-ifs, so both can run.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to " +
                        "use SCCM for App-V also.");
                    // The SCCM 2007-2010 node gets Negatives only on this AppV4 path. The
                    // SCCM2007-only branch below sets its Positives alone.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Negatives, "When you upgrade SCCM, you'll have to address these apps again.");
                }
                if (c_EI.OtherESD)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Positives, "Since you already have an ESD Implementation in place it might make " +
                        "sense to use it for App-V also.");
                }
                // These AVSS writes run after both inner ifs, so they happen whatever the SCCM2007
                // and OtherESD flags are.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for " +
                    "user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
            }
            else if (c_EI.SCCM2007)
            {
                // Reached when SCCM2007 is true and both SCCM2012 and AppV4 are false. An OtherESD
                // flag that is true at the same time is not looked at here, so Other ESD gets no
                // Positives.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over " +
                    "both the packaging and delivery.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                // This AVSS Positives string has no \n between its two sentences, unlike the one
                // written in the SCCM2012, AppV4 and no-flag branches.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for " +
                    "user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                // The SCCM2007 and OtherESD branches differ only in their last line.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCCM 2007-2010", TNA.Positives, "Since you already have an SCCM implementatin in place it might make sense to " +
                        "use SCCM for App-V also.");
            }
            else if (c_EI.OtherESD)
            {
                // Reached only when OtherESD is the only true flag among the four tested.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over " +
                    "both the packaging and delivery.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Negatives, "It is another set of servers, databases, and management.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.And it provides an option for " +
                    "user self-serviced apps if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Other ESD", TNA.Positives, "Since you already have an ESD Implementation in place it might make " +
                        "sense to use it for App-V also.");
            }
            else
            {
                // None of the four flags is true. This is the only branch that writes a Positives
                // entry for PowerShell Scripts.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "App-V Server", TNA.Positives, "The App-V server is an excellent choice when your organization wants control over " +
                    "both the packaging and delivery.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Positives, "AVSS is a simpler implementation than the servers.\nIt also provides an option for user self-serviced apps " +
                    "if you want.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AVSS", TNA.Negatives, "AVSS is a free tool and support is limited.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Positives, "Since you have nothing in place today, rolling your own " +
                    "deployment using the Client PowerShell API might appeal to you.");
            }
            // These two Notes follow the whole delivery chain, so they are written for every flag
            // combination.
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "PowerShell Scripts", TNA.Notes, "Global Publishing via PowerShell as part of build scripts can be a simple solution.");
            UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Image", TNA.Notes, "Global Publishing via PowerShell as part of image build scripts can be a simple solution.");

            //update the descriptions
            if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.Local)) || U_Storage75.Content.Equals(StorageTypesToString(StorageType.DAS)))
            {
                // Local or DAS storage: SCS is reported as disabled, and the AutoLoad node is
                // kept. Each publishing case below writes all six attributes (BorderColor,
                // ShortDesc, LongDesc, Positives, Negatives, Notes) of both AutoLoad and Global
                // Publishing.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Disabled.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.Notes, "AutoLoad or Precaching of apps suggested.");
                // Both boxes checked and desktop-only make identical writes. Apps-only keeps the
                // same AutoLoad values and differs only in the Global Publishing values.
                if (U_PubDesktop75.IsChecked == true && U_PubApps75.IsChecked == true)
                {
                    // BorderColor is written here as a named string ("Result_100", "Result_33" or
                    // "Decision"), not through UpdateNodeAttrib_BorderColor with a number as in
                    // the scoring section above.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "All (2)");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load " +
                        "100% of any application, in the background.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Good User experience.\nDoes not slow down publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with package portions that the " +
                        "user might never use.\nDoes nothing to speed up initial launch.");
                    // Empty strings are passed for attributes that have no text in this case, so
                    // every listed attribute of both nodes is written on this path.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
                    // With both boxes checked, Global Publishing gets Result_33 here, while the
                    // Publishing section above used level 50 for the same combination.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "This setting will automatically completely load all " +
                        "published applications, in the background, after publising is complete.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience.\nPrepares for additional user use.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubDesktop75.IsChecked == true)
                {
                    // Same writes as the both-checked case, so a change to one of these two blocks
                    // usually belongs in the other as well.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "All (2)");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load " +
                        "100% of any application, in the background.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Good User experience.\nDoes not slow down publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with package portions that the " +
                        "user might never use.\nDoes nothing to speed up initial launch.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "This setting will automatically completely load all " +
                        "published applications, in the background, after publising is complete.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience.\nPrepares for additional user use.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubApps75.IsChecked == true)
                {
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "All (2)");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load " +
                        "100% of any application, in the background.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Positives, "Good User experience.\nDoes not slow down publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Negatives, "Fills the cache with package portions that the " +
                        "user might never use.\nDoes nothing to speed up initial launch.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.Notes, "");
                    // Apps-only is the one Local/DAS case where Global Publishing gets Result_100
                    // and "Yes". It matches level 100 and "Yes" from the Publishing section, as
                    // long as the desktop box is false, not null.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else
                {
                    // Neither box checked, or a null state, gives both nodes the Decision border,
                    // "?" and a prompt to select publishing types. AutoLoad keeps its LongDesc
                    // text; Global Publishing's is cleared.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.BorderColor, "Decision");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.ShortDesc, "?");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "AutoLoad", TNA.LongDesc, "This setting will automatically completely load " +
                        "100% of any application, in the background.");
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
            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.NAS)) || U_Storage75.Content.Equals(StorageTypesToString(StorageType.SAN)))
            {
                // NAS or SAN: SCS is reported enabled. AutoLoad is removed in every publishing
                // case, after its DetailResults was already written in the AutoLoad step above.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Enabled.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.Notes, "AutoLoad setting is ignored (disabled) with SCS Mode enabled.");
                if (U_PubDesktop75.IsChecked == true && U_PubApps75.IsChecked == true)
                {
                    // Nothing after this call targets AutoLoad, so the removed node is not written
                    // to again.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    // Three literals joined with an embedded \n give a two-line LongDesc. The same
                    // text is used for desktop-only in this branch and in the PVS and fallback
                    // branches.
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in " +
                        "advance is recommended only for common applications.\n" +
                        "Other apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubDesktop75.IsChecked == true)
                {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in " +
                        "advance is recommended only for common applications.\n" +
                        "Other apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubApps75.IsChecked == true)
                {
                    // Apps-only gives Result_100 and "Yes", the same as the apps-only case for
                    // Local/DAS storage.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else
                {
                    // Unlike the Local/DAS case, only Global Publishing shows the select prompt
                    // here, because AutoLoad is removed first.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Decision");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "?");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "Please select Publishing type(s)");
                }
            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.PVS)))
            {
                // PVS writes the same description values as NAS/SAN. The two differ only in the
                // SCS Mode level and DetailResults set in the scoring section (100 and "66"
                // against 50 and "64").
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Enabled.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.Notes, "AutoLoad setting is ignored (disabled) with SCS Mode enabled.");
                if (U_PubDesktop75.IsChecked == true && U_PubApps75.IsChecked == true)
                {
                    // AutoLoad removal again comes first in each case, before any Global
                    // Publishing write.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in " +
                        "advance is recommended only for common applications.\n" +
                        "Other apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubDesktop75.IsChecked == true)
                {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in " +
                        "advance is recommended only for common applications.\n" +
                        "Other apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubApps75.IsChecked == true)
                {
                    // Apps-only case for PVS, identical to the NAS/SAN one.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else
                {
                    // No publishing type: only the Global Publishing prompt is set, as in the
                    // NAS/SAN branch.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Decision");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "?");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "Please select Publishing type(s)");
                }
            }
            else
            {
                // Any storage Content matched by none of the tests above comes here. It makes the
                // same writes as NAS/SAN and PVS, which mirrors the fallback in the scoring
                // section that also treats it as SCS enabled.
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.ShortDesc, "Enabled.");
                UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "SCS Mode", TNA.Notes, "AutoLoad setting is ignored (disabled) with SCS Mode enabled.");
                if (U_PubDesktop75.IsChecked == true && U_PubApps75.IsChecked == true)
                {
                    // AutoLoad is removed first here too, so all four non-Local/DAS publishing
                    // cases leave the document without that node.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in " +
                        "advance is recommended only for common applications.\n" +
                        "Other apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubDesktop75.IsChecked == true)
                {
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_33");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Some");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in " +
                        "advance is recommended only for common applications.\n" +
                        "Other apps should be pre-published to an administrative account that is logged in after publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else if (U_PubApps75.IsChecked == true)
                {
                    // Apps-only fallback case, identical to the NAS/SAN and PVS apps-only writes.
                    RemoveNode(xmlDoc, TNT.ResultNode, "AutoLoad");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.BorderColor, "Result_100");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.ShortDesc, "Yes");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.LongDesc, "Global Publishing of all virtual applications in advance is recommended.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Positives, "Best User experience by pre-publishing.");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Negatives, "");
                    UpdateNodeAttrib(xmlDoc, TNT.ResultNode, "Global Publishing", TNA.Notes, "");
                }
                else
                {
                    // Final case, reached with unmatched storage and no publishing box checked.
                    // Global Publishing is left in the Decision state with "?" and a prompt.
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
