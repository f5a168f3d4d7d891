/*
 * Handles the storage toggle and the flowchart detail panes of MainWindow, and declares the enums
 * and struct used for infrastructure choices. Each check of the storage button moves its label one
 * step around a ring of six storage types and then rereads the XenApp pages once initialization is
 * done. Six flowchart trees share one selection routine. It reads the selected XML node's Name and
 * DetailResults attributes, looks up each listed detail node in DetailResults_XmlDoc and writes
 * its lines as paragraphs into that tree's own rich text box. The label and box are shown only
 * when at least one detail node was found.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Xml.XPath;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Media.Animation;

using System.Timers;
using System.Drawing.Imaging;
using System.Windows.Interop;

namespace JalteTo
{
    partial class MainWindow : Window
    {

///////////////////////////////////////////////////////
///
///     INTERFACE
///
///////////////////////////////////////////////////////

        private void U_Storage75_Checked(object sender, RoutedEventArgs e)
        {
            // Each check advances the label around the fixed ring Local, DAS, NAS, SAN, PVS, MCS
            // and back to Local. A label matching none of these stays as it is.
            if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.Local)))
            {
                //Move to DAS
                U_Storage75.Content = StorageTypesToString(StorageType.DAS);

            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.DAS)))
            {
                //Move to NAS
                U_Storage75.Content = StorageTypesToString(StorageType.NAS);

            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.NAS)))
            {
                //Move to SAN
                U_Storage75.Content = StorageTypesToString(StorageType.SAN);

            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.SAN)))
            {
                //Move to  PVS
                U_Storage75.Content = StorageTypesToString(StorageType.PVS);

            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.PVS)))
            {
                //Move to  MCS
                U_Storage75.Content = StorageTypesToString(StorageType.MCS);
            }
            else if (U_Storage75.Content.Equals(StorageTypesToString(StorageType.MCS)))
            {
                //Move to Local
                U_Storage75.Content = StorageTypesToString(StorageType.Local);
            }

            //Make the update to the page
            if (InitializationComplete)
                ReadInXenApp65(Assembly.GetExecutingAssembly());


             // The 6.5 and 7.5 pages are both reread after the label changes, each only once
             // InitializationComplete is set, so a check before then only changes the label.
             if (InitializationComplete)
                 ReadInXenApp75(Assembly.GetExecutingAssembly());

      }

private void U_PubDesktop75_Checked(object sender, RoutedEventArgs e)
{
    // Either publishing toggle rereads only the 7.5 page, and only after InitializationComplete is
    // set.
    if (InitializationComplete)
        ReadInXenApp75(Assembly.GetExecutingAssembly());
}


private void U_PubApps75_Checked(object sender, RoutedEventArgs e)
{
    if (InitializationComplete)
        ReadInXenApp75(Assembly.GetExecutingAssembly());
}





///////////////////////////////////////////////////////
///
///     TAB SELECTION
///
///////////////////////////////////////////////////////

        private void TV_Flowchart1_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The trees hold XmlNode items, and each handler passes the selection together with
            // its own tab's label and rich text box to the shared routine.
            XmlNode x = (XmlNode)(sender as TreeView).SelectedItem;
            TV_Flowchart_Selected(x, DetailLabel_1, DetailResults_1);
        }
        private void TV_Flowchart2_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            XmlNode x = (XmlNode)(sender as TreeView).SelectedItem;
            TV_Flowchart_Selected(x, DetailLabel_2, DetailResults_2);
        }
        private void TV_Flowchart3_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            XmlNode x = (XmlNode)(sender as TreeView).SelectedItem;
            TV_Flowchart_Selected(x, DetailLabel_3, DetailResults_3);
        }
        private void TV_Flowchart4_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            XmlNode x = (XmlNode)(sender as TreeView).SelectedItem;
            TV_Flowchart_Selected(x, DetailLabel_4, DetailResults_4);
        }
        private void TV_Flowchart5_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            XmlNode x = (XmlNode)(sender as TreeView).SelectedItem;
            TV_Flowchart_Selected(x, DetailLabel_5, DetailResults_5);
        }
        private void TV_Flowchart6_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            XmlNode x = (XmlNode)(sender as TreeView).SelectedItem;
            TV_Flowchart_Selected(x, DetailLabel_6, DetailResults_6);
        }




        /// <summary>
        /// Fills one tab's detail pane from the selected node and then shows or hides both controls
        /// together.
        /// </summary>
        private void TV_Flowchart_Selected(XmlNode x, Label DetailLabel, RichTextBox DetailResults)
        {

            // Set only when at least one listed detail node is found; the visibility at the end
            // depends on this flag alone.
            bool result_emitted = false;
            try
            {
                //DETAIL PANE LABELS
                XmlAttribute x2 = x.Attributes["Name"];
                if (x2 != null)
                {
                    // For example, Name="Storage" gives the heading "Detail for Storage:".
                    DetailLabel.Content = "Detail for " + x2.Value + ":";

                }
                else
                {
                    DetailLabel.Content = "Detail:";
                }

                XmlAttribute x3 = x.Attributes["DetailResults"];
                if (x3 != null)
                {
                    FlowDocument cur_paragraph_content = new FlowDocument();

                    cur_paragraph_content.LineHeight = 3;

                    string full_list = x3.Value;
                    // Ids are split on commas without trimming, so "a,b" looks up "a" then "b" in
                    // that order, while "a, b" looks up " b" with its leading space.
                    string[] part_list = full_list.Split(',');

                    XmlNode x4;
                    Paragraph cur_paragraph;

                    //Split lines into paragraphs!
                    foreach (string cur_key in part_list)
                    {
                        // Ids with no matching DetailNode are skipped silently and add nothing to
                        // the document.
                        x4 = LocateNodeById(DetailResults_XmlDoc, "DetailNode", cur_key);
                        if (x4 != null)
                        {

                            //Split the inner text by lines
                            string full_paragraph = x4.InnerText;
                            // Each line of the node's text becomes its own paragraph, so text
                            // containing two newlines yields three paragraphs.
                            string[] cur_paragraph_lines = full_paragraph.Split('\n');

                            //Enter lines properly in the Flow Document
                            foreach (string cur_line in cur_paragraph_lines)
                            {
                                cur_paragraph = new Paragraph();
                                cur_paragraph.Inlines.Add(new Run(cur_line));
                                cur_paragraph_content.Blocks.Add(cur_paragraph);
                            }

                            result_emitted = true;
                        }
                    }

                    // The box's document is replaced only when the DetailResults attribute exists.
                    // Without it the earlier content stays in the box, which is then hidden below.
                    DetailResults.Document = cur_paragraph_content;
                }
            }
            catch
            {
                // Any failure, including a null selection, is swallowed here. If it occurs before
                // a node is found, the pane ends up hidden.
                ;
            }

            if (result_emitted)
            {
                DetailResults.Visibility = System.Windows.Visibility.Visible;
                DetailLabel.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                DetailResults.Visibility = System.Windows.Visibility.Hidden;
                DetailLabel.Visibility = System.Windows.Visibility.Hidden;
            }
        }



///////////////////////////////////////////////////////
///
///     Flavor of Infrastructure Overview
///
///////////////////////////////////////////////////////

public enum PossibleInfraTypes
{
    /// <summary>
    /// NONE is the last member, so a default or zero value of this enum is SCCM2012, not NONE.
    /// </summary>
    SCCM2012,
    SCCM2007,
    ESD,
    AVS,
    AVSS,
    PS,
    IMAGE,
    NONE
}               //---->   PossibleInfraTypes


        public enum DeployWithOption
{
    /// <summary>
    /// UNDECIDED is the first member, so a default or zero value of this enum is UNDECIDED.
    /// </summary>
    UNDECIDED,
    SCCM2012,
    SCCM2007,
    ESD,
    AV5,
    AVSS,
    PS

}               //---->   DeployWithOption



///////////////////////////////////////////////////////
///
///     Detailed storage considerations
///
///////////////////////////////////////////////////////

public enum StorageType
{
    /// <summary>
    /// Members are declared in the same order as the storage button's ring, with MCS wrapping back
    /// to Local.
    /// </summary>
    Local,
    DAS,
    NAS,
    SAN,
    PVS,
    MCS
}              // ->     StorageType




////////////////////////////////////////////////////////////////////////////
///
///
///     Routines related to tracking metrics of what options are active when
///
///
////////////////////////////////////////////////////////////////////////////

        public enum ConnectedOptions
        {
            /// <summary>
            /// The values rank from Always (0) to Rarely (2).
            /// </summary>
            Always,
            Usually,
            Rarely
        }

        /// <summary>
        /// Seven independent integer counters with no behavior of their own. Being a struct, it is
        /// copied on assignment.
        /// </summary>
        public struct visualstates
        {
            public int v_2012;
            public int v_2007;
            public int v_esd;
            public int v_appv;
            public int v_avss;
            public int v_ps;
            public int v_image;
        }


    }   //---------------------------> MainWindow
}   //---------------------------------->    JalteTo
