/*
 * Holds the main window's shared plumbing: helpers that find XML elements by their Name or Id
 * attribute and set, add or remove attributes and nodes. It also has the layout code that sizes
 * controls to the window and zoom slider, and the handlers behind the window buttons and option
 * toggles. The constructor pushes the stored option flags into the check boxes, builds the output
 * from XML, shows the tabs that match the client-use flags, and only then sets
 * InitializationComplete. Toggle handlers cycle a control's Content through a fixed list of
 * strings and, once initialization is complete, re-run the matching ReadIn method. The Update
 * button instead reads all check boxes back into the flags and rebuilds everything.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows;
using System.Windows.Media.Animation;
namespace JalteTo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Client-use flags: set_UIOptions copies them into the C_ and V_ check boxes,
        /// get_UIOptions copies the boxes back, and set_tabs shows one tab per true flag.
        /// </summary>
        Sel_ClientUse               c_CU = new Sel_ClientUse();

        /// <summary>
        /// Maps a StorageType to the text used as toggle Content. The storage handlers and the
        /// XenApp result code compare Content against these exact strings, so editing one string
        /// changes both the cycle and the matching.
        /// </summary>
        public String StorageTypesToString(StorageType type)
        {
            switch (type)
            {
                case StorageType.Local: return "OS on Local Storage";
                case StorageType.DAS: return "OS on a DAS";
                case StorageType.NAS: return "OS on a NAS";
                case StorageType.SAN: return "OS on a SAN";
                case StorageType.PVS: return "OS via PVS";
                case StorageType.MCS: return "OS via MCS";
                // Values outside the six named cases fall back to the Local text, so they cycle
                // and match as local storage.
                default: return "OS on Local Storage";
            }
        }
        /// <summary>
        /// Single entry point for rebuilding the output, used by the constructor and the Update
        /// button.
        /// </summary>
        private void ImplementInputs()
        {
            ReadInXMLFiles();
        }
        /// <summary>
        /// Returns the first element, in document order, whose tag is ElementType and whose Name
        /// attribute equals Name exactly, with an ordinal, case-sensitive comparison. Elements
        /// without a Name attribute are skipped. It returns null both when nothing matches and when
        /// any exception occurs, so callers cannot tell a missing node from a failure. With
        /// duplicate names only the first is ever found, so the others are never updated.
        /// </summary>
        private XmlNode LocateNode(XmlDocument xmlDoc, String ElementType, String Name)
        {

            // Lookup failures never propagate: the empty catch below turns any exception into a
            // null result.
            try
            {
                // GetElementsByTagName searches all descendants of the document, so nesting depth
                // does not matter.
                XmlNodeList xElements = xmlDoc.GetElementsByTagName(ElementType);
                if (xElements != null)
                {
                    foreach (XmlNode xElement in xElements)
                    {
                        // Indexing Attributes by name gives null for a missing attribute, and that
                        // element is skipped.
                        XmlAttribute xAttrib = xElement.Attributes["Name"];
                        if (xAttrib != null)
                        {
                            if (xAttrib.Value.Equals(Name))
                            {
                                return xElement;
                            }
                        }
                    }
                }
            }

            catch { };

            // Reached when no element matched or the search threw.
            return null;

        }

        /// <summary>
        /// Same search as LocateNode but keyed on the Id attribute; the same first-match,
        /// null-on-miss and null-on-exception rules apply.
        /// </summary>
        private XmlNode LocateNodeById(XmlDocument xmlDoc, String ElementType, String Id)
        {

            try
            {
                XmlNodeList xElements = xmlDoc.GetElementsByTagName(ElementType);
                if (xElements != null)
                {
                    foreach (XmlNode xElement in xElements)
                    {
                        XmlAttribute xAttrib = xElement.Attributes["Id"];
                        if (xAttrib != null)
                        {
                            if (xAttrib.Value.Equals(Id))
                            {
                                return xElement;
                            }
                        }
                    }
                }
            }

            catch { };

            return null;

        }

        /// <summary>
        /// Sets one attribute on the element found by LocateNode and creates the attribute when it
        /// is missing; when no element matches, the call silently does nothing. Example: setting
        /// BorderColor to Result_33 on a node that has no BorderColor appends a new attribute, and
        /// a second call replaces its value rather than adding another.
        /// </summary>
        private void UpdateNodeAttrib(XmlDocument xmlDoc, String ElementType, String ElementName, String AttName, String AttValue)
        {
            XmlNode xElement = LocateNode(xmlDoc, ElementType, ElementName);
            if (xElement != null)
            {
                XmlAttribute xAttrib = xElement.Attributes[AttName];
                if (xAttrib != null)
                {
                    xAttrib.Value = AttValue;
                }
                else
                {
                    // The attribute is created from xmlDoc itself, because
                    // XmlAttributeCollection.Append rejects attributes owned by another document.
                    XmlAttribute xAttribNew = xmlDoc.CreateAttribute(AttName);
                    xAttribNew.Value = AttValue;
                    xElement.Attributes.Append(xAttribNew);
                }
            }
        }

        /// <summary>
        /// Id-based twin of UpdateNodeAttrib, with the same create-or-replace behavior and the same
        /// no-op when nothing matches.
        /// </summary>
        private void UpdateNodeAttribById(XmlDocument xmlDoc, String ElementType, String ElementId, String AttName, String AttValue)
        {
            XmlNode xElement = LocateNodeById(xmlDoc, ElementType, ElementId);
            if (xElement != null)
            {
                XmlAttribute xAttrib = xElement.Attributes[AttName];
                if (xAttrib != null)
                {
                    xAttrib.Value = AttValue;
                }
                else
                {
                    XmlAttribute xAttribNew = xmlDoc.CreateAttribute(AttName);
                    xAttribNew.Value = AttValue;
                    xElement.Attributes.Append(xAttribNew);
                }
            }
        }

        /// <summary>
        /// Removes the first element with the given tag and Name from its parent. If none matches
        /// nothing happens, and any exception is swallowed. After removal, a later lookup with the
        /// same name finds the next duplicate if there is one, or null.
        /// </summary>
        private void RemoveNode(XmlDocument xmlDoc, String ElementType, String ElementName)
        {

            try
            {
                XmlNode xElement = LocateNode(xmlDoc, ElementType, ElementName);
                if (xElement != null)
                {
                    xElement.ParentNode.RemoveChild(xElement);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Border colors are stored as the text Result_ followed by the number, so 33 becomes
        /// Result_33; other code writes the same form as literal strings.
        /// </summary>
        private void UpdateNodeAttrib_BorderColor(XmlDocument xmlDoc, String ElementType, String ElementName, int value)
        {
            UpdateNodeAttrib(xmlDoc, ElementType, ElementName, TNA.BorderColor, "Result_" + value.ToString());

        }
        /// <summary>
        /// Id-based variant producing the same Result_ text.
        /// </summary>
        private void UpdateNodeAttribByID_BorderColor(XmlDocument xmlDoc, String ElementType, String ElementId, int value)
        {
            UpdateNodeAttribById(xmlDoc, ElementType, ElementId, TNA.BorderColor, "Result_" + value.ToString());
        }

        /// <summary>
        /// Order matters: controls must exist before set_UIOptions writes to them, and the option
        /// flags must be in the check boxes before output is built. InitializationComplete is set
        /// last so that toggle handlers firing during startup skip their rebuilds.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            set_UIOptions();
            ImplementInputs();
            set_tabs();

            // Shows the version of the running assembly as text.
            AboutVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            
            // Handlers test this flag before calling their ReadIn methods.
            InitializationComplete = true;
        }
        /// <summary>
        /// Every window resize lays the controls out again for the new size.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AdjustStuff(e.NewSize.Height, e.NewSize.Width);
        }
        /// <summary>
        /// Positions the title-bar buttons by their left margin, measured back from the right edge,
        /// and sizes the tab control and content panels to the window. Content widths are divided
        /// by the zoom value, and every margin offset is clamped at zero. Any exception silently
        /// stops the remaining assignments, leaving those controls at their previous sizes.
        /// </summary>
        private void AdjustStuff(double height, double width)
        {
            try
            {
                MainCanvas.Height = height;
                MainCanvas.Width = width;

                // Example for a 1000-wide window: the slider margin is 680, and the Min, Mult,
                // Full and Close buttons get 885, 910, 935 and 960, each 25 apart.
                double tempWidth = (width - 200 - 120);
                if (tempWidth < 0) tempWidth = 0;
                ZoomSlider.Margin = new Thickness(tempWidth, 5, 0, 0);

                tempWidth = width - 20 - 95;
                if (tempWidth < 0) tempWidth = 0;
                MinButton.Margin = new Thickness(tempWidth, 5, 0, 0);

                tempWidth = width - 20 - 70;
                if (tempWidth < 0) tempWidth = 0;
                MultButton.Margin = new Thickness(tempWidth, 5, 0, 0);

                tempWidth = width - 20 - 45;
                if (tempWidth < 0) tempWidth = 0;
                FullButton.Margin = new Thickness(tempWidth, 5, 0, 0);

                tempWidth = width - 20 - 20;
                if (tempWidth < 0) tempWidth = 0;
                CloseButton.Margin = new Thickness(tempWidth, 5, 0, 0);

                // The service line sits 35 above the bottom edge and is 50 narrower than the
                // window.
                double ServiceY = height - 35;
                ServiceLine.Margin = new Thickness(20, ServiceY, 0, 0);
                ServiceLine.Width = width - 50;

                // Shared width for the tab control and the panels inside it, 15 less than the
                // window.
                double combo_and_text_width = width - 15;
                Tabctl.Width = (combo_and_text_width);
                Tabctl.Height = height - 35;
                Tabctl.Margin = new Thickness(0, 5, 0, 0);

                // Welcome Tab at Top
                //  -  Welcome_L3a
                //  -  Welcome_L3b
                //  -  Welcome_L3c
                Welcome_L3a.Width = (combo_and_text_width / ZoomSlider.Value);
                // Widths are divided by the zoom value, so a larger zoom gives a narrower panel.
                // With a 1000-wide window and zoom 2, combo_and_text_width is 985 and each Welcome
                // panel gets 492.5.
                Welcome_L3b.Width = (combo_and_text_width / ZoomSlider.Value);
                Welcome_L3c.Width = (combo_and_text_width / ZoomSlider.Value);

                // Results Tab at Top
                TV_Flowchart1.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                // Flowcharts and detail panels are 10 narrower before the zoom division: (985 -
                // 10) / 2 = 487.5 in the same example.
                TV_Flowchart2.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                TV_Flowchart3.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                TV_Flowchart4.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                TV_Flowchart5.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                TV_Flowchart6.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);

                DetailResults_1.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                DetailResults_2.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                DetailResults_3.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                DetailResults_4.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                DetailResults_5.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);
                DetailResults_6.Width = ((combo_and_text_width - 10) / ZoomSlider.Value);

                // About Tab at Top
                AboutGrid.Width = (combo_and_text_width / ZoomSlider.Value);

                // The About text fields give up 164 + 35 of the shared width before the zoom
                // division.
                double tempSpace = combo_and_text_width - 164 - 35;
                AboutVersion.Width = (tempSpace / ZoomSlider.Value);
                AboutTT.Width = (tempSpace / ZoomSlider.Value);
                AboutDesc.Width = (tempSpace / ZoomSlider.Value);
            }
            catch { }
        }

        /// <summary>
        /// Guides are visible only on tabs 2 through 7; tabs 0, 1 and 8 and any other index,
        /// including -1 for no selection, collapse them.
        /// </summary>
        private void Tabctl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (Tabctl.SelectedIndex)
            {
                case 0:
                case 1:
                case 8:
                default:
                    Guide1.Visibility = System.Windows.Visibility.Collapsed;
                    Guide2.Visibility = System.Windows.Visibility.Collapsed;
                    Guide3.Visibility = System.Windows.Visibility.Collapsed;
                    Guide4.Visibility = System.Windows.Visibility.Collapsed;
                    Guide5.Visibility = System.Windows.Visibility.Collapsed;
                    Guide6.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    Guide1.Visibility = System.Windows.Visibility.Visible;
                    Guide2.Visibility = System.Windows.Visibility.Visible;
                    Guide3.Visibility = System.Windows.Visibility.Visible;
                    Guide4.Visibility = System.Windows.Visibility.Visible;
                    Guide5.Visibility = System.Windows.Visibility.Visible;
                    Guide6.Visibility = System.Windows.Visibility.Visible;
                    break;
            }

        }
        /// <summary>
        /// Double-clicking the slider resets zoom to 1; when the value actually changes,
        /// ValueChanged runs the layout again.
        /// </summary>
        private void ZoomSlider_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ZoomSlider.Value = 1;
        }

        /// <summary>
        /// Uses the window's actual size, since no size event accompanies a zoom change.
        /// </summary>
        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            AdjustStuff(this.ActualHeight, this.ActualWidth);

        }

        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Returns the window from minimized or maximized to its normal size.
        /// </summary>
        private void MultButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Normal;
        }

        private void FullButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the check boxes into the flags first, so that the rebuild and the tab visibility
        /// both see the new selections.
        /// </summary>
        private void UpdateOutputs_Click(object sender, RoutedEventArgs e)
        {
            get_UIOptions();
            ImplementInputs();
            set_tabs();

        }
        /// <summary>
        /// Each tab is shown only when its client-use flag is true and is collapsed otherwise; the
        /// XenApp7 flag controls the T_XenApp75 tab.
        /// </summary>
        private void set_tabs()
        {
            if (c_CU.PhysicalPC == true)
            { T_PhysicalPC.Visibility = Visibility.Visible; }
            else
            { T_PhysicalPC.Visibility = Visibility.Collapsed; }

            if (c_CU.VdiPersistent == true)
            { T_VDIPersistent.Visibility = Visibility.Visible; }
            else
            { T_VDIPersistent.Visibility = Visibility.Collapsed; }

            if (c_CU.VdiPooled == true)
            { T_VDIPooled.Visibility = Visibility.Visible; }
            else
            { T_VDIPooled.Visibility = Visibility.Collapsed; }

            if (c_CU.RDSessionHost == true)
            { T_RDSH.Visibility = Visibility.Visible; }
            else
            { T_RDSH.Visibility = Visibility.Collapsed; }

            if (c_CU.XenApp65 == true)
            { T_XenApp65.Visibility = Visibility.Visible; }
            else
            { T_XenApp65.Visibility = Visibility.Collapsed; }

            if (c_CU.XenApp7 == true)
            { T_XenApp75.Visibility = Visibility.Visible; }
            else
            { T_XenApp75.Visibility = Visibility.Collapsed; }
        }

        /// <summary>
        /// Copies the current c_EI and c_CU flags into the S_, C_ and V_ check boxes; the inverse
        /// of get_UIOptions.
        /// </summary>
        private void set_UIOptions()
        {
            S_ESD.IsChecked = c_EI.OtherESD;
            S_2007.IsChecked = c_EI.SCCM2007;
            S_2012.IsChecked = c_EI.SCCM2012;
            S_AV4.IsChecked = c_EI.AppV4;

            C_Physical.IsChecked = c_CU.PhysicalPC;
            C_RDS.IsChecked = c_CU.RDSessionHost;
            C_XA65.IsChecked = c_CU.XenApp65;
            C_XA7.IsChecked = c_CU.XenApp7;
            V_Peristent.IsChecked = c_CU.VdiPersistent;
            V_Pooled.IsChecked = c_CU.VdiPooled;  
        }
        /// <summary>
        /// Reads every check box back into the flags. IsChecked.Value throws if a box holds null,
        /// so each box must be either checked or unchecked here.
        /// </summary>
        private void get_UIOptions()
        {
            c_EI.OtherESD = S_ESD.IsChecked.Value;
            c_EI.SCCM2007 = S_2007.IsChecked.Value;
            c_EI.SCCM2012 = S_2012.IsChecked.Value;
            c_EI.AppV4 = S_AV4.IsChecked.Value;

            c_CU.PhysicalPC     = C_Physical.IsChecked.Value;
            c_CU.RDSessionHost  = C_RDS.IsChecked.Value;
            c_CU.XenApp65       = C_XA65.IsChecked.Value;
            c_CU.XenApp7        = C_XA7.IsChecked.Value;
            c_CU.VdiPersistent  = V_Peristent.IsChecked.Value;
            c_CU.VdiPooled      = V_Pooled.IsChecked.Value; 
        }

        /// <summary>
        /// Cycles Always, Usually, Rarely, then back to Always; Content that matches none of these
        /// is left unchanged. The rebuild is skipped until the constructor has finished.
        /// </summary>
        private void U_ConnectedPhysicalPC_Checked(object sender, RoutedEventArgs e)
        {
            if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Always)))
            {
                U_ConnectedPhysicalPC.Content = ConnectedOptionsToString(ConnectedOptions.Usually);
            }
            else if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Usually)))
            {
                U_ConnectedPhysicalPC.Content = ConnectedOptionsToString(ConnectedOptions.Rarely);
            }
            else if (U_ConnectedPhysicalPC.Content.Equals(ConnectedOptionsToString(ConnectedOptions.Rarely)))
            {
                U_ConnectedPhysicalPC.Content = ConnectedOptionsToString(ConnectedOptions.Always);
            }
            // Only the physical PC section is rebuilt, through ReadInPhysicalPC with the executing
            // assembly.
            if (InitializationComplete) { ReadInPhysicalPC(System.Reflection.Assembly.GetExecutingAssembly()); }
        }
        /// <summary>
        /// Cycles through three fixed disk-space texts, compared and set as literal strings, then
        /// rebuilds the physical PC output.
        /// </summary>
        private void U_DiskSpacePhysicalPC_Checked(object sender, RoutedEventArgs e)
        {
            if (U_DiskPhysicalPC.Content.Equals("Plenty of Disk Space"))
            {
                U_DiskPhysicalPC.Content = "Some Limited Disk Space";
            }
            else if (U_DiskPhysicalPC.Content.Equals("Some Limited Disk Space"))
            {
                U_DiskPhysicalPC.Content = "All Limited Disk Space";
            }
            else if (U_DiskPhysicalPC.Content.Equals("All Limited Disk Space"))
            {
                U_DiskPhysicalPC.Content = "Plenty of Disk Space";
            }
            if (InitializationComplete) { ReadInPhysicalPC(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// Cycles the deployment choice through UNDECIDED, SCCM2012, SCCM2007, ESD, AV5, AVSS, PS
        /// and back to UNDECIDED. Each step matches the text from DeployWithOptionToString, so
        /// unknown Content stays as it is. The VDI, RDSH and XenApp handlers below use the same
        /// cycle and differ only in the control and the ReadIn method they call.
        /// </summary>
        private void U_DeployWithPhysicalPC_Checked(object sender, RoutedEventArgs e)
        {
            if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                U_DeployWithPhysicalPC.Content = DeployWithOptionToString(DeployWithOption.SCCM2012);
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                U_DeployWithPhysicalPC.Content = DeployWithOptionToString(DeployWithOption.SCCM2007);
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                U_DeployWithPhysicalPC.Content = DeployWithOptionToString(DeployWithOption.ESD);
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                U_DeployWithPhysicalPC.Content = DeployWithOptionToString(DeployWithOption.AV5);
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                U_DeployWithPhysicalPC.Content = DeployWithOptionToString(DeployWithOption.AVSS);
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                U_DeployWithPhysicalPC.Content = DeployWithOptionToString(DeployWithOption.PS);
            }
            else if (U_DeployWithPhysicalPC.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                U_DeployWithPhysicalPC.Content = DeployWithOptionToString(DeployWithOption.UNDECIDED);
            }
            if (InitializationComplete) { ReadInPhysicalPC(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// Same cycle as the physical PC handler, rebuilding the persistent VDI output.
        /// </summary>
        private void U_DeployWithVDIPersistent_Checked(object sender, RoutedEventArgs e)
        {
            if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                U_DeployWithVDIPersistent.Content = DeployWithOptionToString(DeployWithOption.SCCM2012);
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                U_DeployWithVDIPersistent.Content = DeployWithOptionToString(DeployWithOption.SCCM2007);
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                U_DeployWithVDIPersistent.Content = DeployWithOptionToString(DeployWithOption.ESD);
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                U_DeployWithVDIPersistent.Content = DeployWithOptionToString(DeployWithOption.AV5);
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                U_DeployWithVDIPersistent.Content = DeployWithOptionToString(DeployWithOption.AVSS);
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                U_DeployWithVDIPersistent.Content = DeployWithOptionToString(DeployWithOption.PS);
            }
            else if (U_DeployWithVDIPersistent.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                U_DeployWithVDIPersistent.Content = DeployWithOptionToString(DeployWithOption.UNDECIDED);
            }
            if (InitializationComplete) { ReadInVDIPersistent(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// Same cycle, rebuilding the pooled VDI output.
        /// </summary>
        private void U_DeployWithVDIPooled_Checked(object sender, RoutedEventArgs e)
        {
            if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                U_DeployWithVDIPooled.Content = DeployWithOptionToString(DeployWithOption.SCCM2012);
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                U_DeployWithVDIPooled.Content = DeployWithOptionToString(DeployWithOption.SCCM2007);
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                U_DeployWithVDIPooled.Content = DeployWithOptionToString(DeployWithOption.ESD);
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                U_DeployWithVDIPooled.Content = DeployWithOptionToString(DeployWithOption.AV5);
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                U_DeployWithVDIPooled.Content = DeployWithOptionToString(DeployWithOption.AVSS);
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                U_DeployWithVDIPooled.Content = DeployWithOptionToString(DeployWithOption.PS);
            }
            else if (U_DeployWithVDIPooled.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                U_DeployWithVDIPooled.Content = DeployWithOptionToString(DeployWithOption.UNDECIDED);
            }
            if (InitializationComplete) { ReadInVDIPooled(System.Reflection.Assembly.GetExecutingAssembly()); }
        }
        /// <summary>
        /// Same cycle, rebuilding the RDSH output.
        /// </summary>
        private void U_DeployWithRDSH_Checked(object sender, RoutedEventArgs e)
        {
            if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                U_DeployWithRDSH.Content = DeployWithOptionToString(DeployWithOption.SCCM2012);
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                U_DeployWithRDSH.Content = DeployWithOptionToString(DeployWithOption.SCCM2007);
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                U_DeployWithRDSH.Content = DeployWithOptionToString(DeployWithOption.ESD);
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                U_DeployWithRDSH.Content = DeployWithOptionToString(DeployWithOption.AV5);
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                U_DeployWithRDSH.Content = DeployWithOptionToString(DeployWithOption.AVSS);
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                U_DeployWithRDSH.Content = DeployWithOptionToString(DeployWithOption.PS);
            }
            else if (U_DeployWithRDSH.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                U_DeployWithRDSH.Content = DeployWithOptionToString(DeployWithOption.UNDECIDED);
            }
            if (InitializationComplete) { ReadInRDSH(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// Same cycle, rebuilding the XenApp 6.5 output.
        /// </summary>
        private void U_DeployWithXenApp65_Checked(object sender, RoutedEventArgs e)
        {
            if (U_DeployWithXenApp65.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                U_DeployWithXenApp65.Content = DeployWithOptionToString(DeployWithOption.SCCM2012);
            }
            else if (U_DeployWithXenApp65.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                U_DeployWithXenApp65.Content = DeployWithOptionToString(DeployWithOption.SCCM2007);
            }
            else if (U_DeployWithXenApp65.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                U_DeployWithXenApp65.Content = DeployWithOptionToString(DeployWithOption.ESD);
            }
            else if (U_DeployWithXenApp65.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                U_DeployWithXenApp65.Content = DeployWithOptionToString(DeployWithOption.AV5);
            }
            else if (U_DeployWithXenApp65.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                U_DeployWithXenApp65.Content = DeployWithOptionToString(DeployWithOption.AVSS);
            }
            else if (U_DeployWithXenApp65.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                U_DeployWithXenApp65.Content = DeployWithOptionToString(DeployWithOption.PS);
            }
            else if (U_DeployWithXenApp65.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                U_DeployWithXenApp65.Content = DeployWithOptionToString(DeployWithOption.UNDECIDED);
            }
            if (InitializationComplete) { ReadInXenApp65(System.Reflection.Assembly.GetExecutingAssembly()); }
        }
        /// <summary>
        /// Same cycle, rebuilding the XenApp 7.5 output.
        /// </summary>
        private void U_DeployWithXenApp75_Checked(object sender, RoutedEventArgs e)
        {
            if (U_DeployWithXenApp75.Content.Equals(DeployWithOptionToString(DeployWithOption.UNDECIDED)))
            {
                U_DeployWithXenApp75.Content = DeployWithOptionToString(DeployWithOption.SCCM2012);
            }
            else if (U_DeployWithXenApp75.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2012)))
            {
                U_DeployWithXenApp75.Content = DeployWithOptionToString(DeployWithOption.SCCM2007);
            }
            else if (U_DeployWithXenApp75.Content.Equals(DeployWithOptionToString(DeployWithOption.SCCM2007)))
            {
                U_DeployWithXenApp75.Content = DeployWithOptionToString(DeployWithOption.ESD);
            }
            else if (U_DeployWithXenApp75.Content.Equals(DeployWithOptionToString(DeployWithOption.ESD)))
            {
                U_DeployWithXenApp75.Content = DeployWithOptionToString(DeployWithOption.AV5);
            }
            else if (U_DeployWithXenApp75.Content.Equals(DeployWithOptionToString(DeployWithOption.AV5)))
            {
                U_DeployWithXenApp75.Content = DeployWithOptionToString(DeployWithOption.AVSS);
            }
            else if (U_DeployWithXenApp75.Content.Equals(DeployWithOptionToString(DeployWithOption.AVSS)))
            {
                U_DeployWithXenApp75.Content = DeployWithOptionToString(DeployWithOption.PS);
            }
            else if (U_DeployWithXenApp75.Content.Equals(DeployWithOptionToString(DeployWithOption.PS)))
            {
                U_DeployWithXenApp75.Content = DeployWithOptionToString(DeployWithOption.UNDECIDED);
            }
            if (InitializationComplete) { ReadInXenApp75(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// Changes no Content; it only triggers a rebuild of the XenApp 6.5 output.
        /// </summary>
        private void U_AUTOREBUILD65_Checked(object sender, RoutedEventArgs e)
        {
            if (InitializationComplete) { ReadInXenApp65(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// XenApp 7.5 counterpart of the handler above.
        /// </summary>
        private void U_AUTOREBUILD75_Checked(object sender, RoutedEventArgs e)
        {
            if (InitializationComplete) { ReadInXenApp75(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// RDSH storage cycles four values, Local, DAS, NAS, SAN and back to Local, without the PVS
        /// step used for XenApp 6.5.
        /// </summary>
        private void U_StorageRDSH_Checked(object sender, RoutedEventArgs e)
        {
            if (U_StorageRDSH.Content.Equals(StorageTypesToString(StorageType.Local)))
            {
                U_StorageRDSH.Content = StorageTypesToString(StorageType.DAS);
            }
            else if (U_StorageRDSH.Content.Equals(StorageTypesToString(StorageType.DAS)))
            {
                U_StorageRDSH.Content = StorageTypesToString(StorageType.NAS);
            }
            else if (U_StorageRDSH.Content.Equals(StorageTypesToString(StorageType.NAS)))
            {
                U_StorageRDSH.Content = StorageTypesToString(StorageType.SAN);
            }
            else if (U_StorageRDSH.Content.Equals(StorageTypesToString(StorageType.SAN)))
            {
                U_StorageRDSH.Content = StorageTypesToString(StorageType.Local);
            }

            if (InitializationComplete) { ReadInRDSH(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// The handler only triggers a rebuild of the RDSH output.
        /// </summary>
        private void U_PubDesktopRDSH_Checked(object sender, RoutedEventArgs e)
        {
            if (InitializationComplete) { ReadInRDSH(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        private void U_PubAppsRDSH_Checked(object sender, RoutedEventArgs e)
        {
            if (InitializationComplete) { ReadInRDSH(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// Cycles Local, DAS, NAS, SAN, PVS and back to Local; these are the strings
        /// ProcessXenApp65 compares U_Storage65 against.
        /// </summary>
        private void U_Storage65_Checked(object sender, RoutedEventArgs e)
        {
            if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.Local)))
            {
                U_Storage65.Content = StorageTypesToString(StorageType.DAS);
            }
            else if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.DAS)))
            {
                U_Storage65.Content = StorageTypesToString(StorageType.NAS);
            }
            else if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.NAS)))
            {
                U_Storage65.Content = StorageTypesToString(StorageType.SAN);
            }
            else if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.SAN)))
            {
                U_Storage65.Content = StorageTypesToString(StorageType.PVS);
            }
            else if (U_Storage65.Content.Equals(StorageTypesToString(StorageType.PVS)))
            {
                U_Storage65.Content = StorageTypesToString(StorageType.Local);
            }

            if (InitializationComplete) { ReadInXenApp65(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// ProcessXenApp65 reads this box's IsChecked in its publishing cases; the handler itself
        /// only triggers a rebuild.
        /// </summary>
        private void U_PubDesktop65_Checked(object sender, RoutedEventArgs e)
        {
            if (InitializationComplete) { ReadInXenApp65(System.Reflection.Assembly.GetExecutingAssembly()); }
        }

        private void U_PubApps65_Checked(object sender, RoutedEventArgs e)
        { 
            if (InitializationComplete) { ReadInXenApp65(System.Reflection.Assembly.GetExecutingAssembly()); }
        }
    }
}
