/*
 * Loads the embedded flowchart XML resources into the XmlDocument fields, runs each through its
 * type-specific Process method, and binds most of them to XmlDataProviders found in the window's
 * resources. ReadInXMLFiles drives the loading, and each reader swallows its own exceptions, so a
 * missing resource or failed bind never stops the others. ReadInAFile and the three Process*Node
 * methods turn a node-list XML stream into a tree of CircleNode, DecisionNode and ResultNode
 * objects. The two Generate methods write DetailResults and border values onto XenApp 6.5 result
 * nodes, based on c_EI flags and the U_* controls.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Xml;
using System.Windows;
using System.Windows.Data;

namespace JalteTo
{
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Each document loaded by a ReadIn method below stays null until its load succeeds, and stays
    /// null if that load throws.
    /// </summary>
    public System.Xml.XmlDocument PhysicalPC_XmlDoc;
    public System.Xml.XmlDocument Notebook1_XmlDoc;
    public System.Xml.XmlDocument Notebook2_XmlDoc;
    public System.Xml.XmlDocument VDIPersistent_XmlDoc;
    public System.Xml.XmlDocument VDIPooled_XmlDoc;
    public System.Xml.XmlDocument RDSH_XmlDoc;
    public System.Xml.XmlDocument XenApp65_XmlDoc;
    public System.Xml.XmlDocument XenApp75_XmlDoc;
    public System.Xml.XmlDocument DetailResults_XmlDoc;

    /// <summary>
    /// Passed to every UpdateNodeAttrib and UpdateNodeAttrib_BorderColor call below as the
    /// node-type and attribute selectors.
    /// </summary>
    public TreeNodeType TNT = new TreeNodeType();
    public TreeNodeAtt TNA = new TreeNodeAtt();

    /// <summary>
    /// Existing-infrastructure flags (SCCM2012, SCCM2007, AppV4, OtherESD) that decide the detail
    /// lists and border values in the Generate methods.
    /// </summary>
    private Sel_ExistingInfrastructure c_EI = new Sel_ExistingInfrastructure();

    private bool InitializationComplete = false;

    /// <summary>
    /// Fetches the executing assembly once and hands it to every reader; because each reader
    /// catches its own errors, one failed resource leaves only its own field null.
    /// </summary>
    private void ReadInXMLFiles()
    {
      Assembly assy = System.Reflection.Assembly.GetExecutingAssembly();

      this.ReadInPhysicalPC(assy);
      this.ReadInVDIPersistent(assy);
      this.ReadInVDIPooled(assy);
      this.ReadInRDSH(assy);
      this.ReadInXenApp65(assy);
      this.ReadInXenApp75(assy);
      this.ReadInDetailResults(assy);
    }

    /// <summary>
    /// The document is processed before it is handed to the data provider, so the binding sees the
    /// processed tree. A missing resource yields a null stream, XmlReader.Create then throws, and
    /// the field stays null. If "PhysicalPcSource" is absent or not an XmlDataProvider, the as-cast
    /// gives null and the assignment throws; the document is still stored and processed but never
    /// bound.
    /// </summary>
    private void ReadInPhysicalPC(Assembly assy)
    {
      Stream s;

      try
      {
        s = assy.GetManifestResourceStream("JalteTo.FlowCharts.PhysicalPC.xml");
        this.PhysicalPC_XmlDoc = this.ReadInXmlFile(s);
        this.ProcessPrimaryPC(this.PhysicalPC_XmlDoc);

        XmlDataProvider source = TryFindResource("PhysicalPcSource") as XmlDataProvider;
        source.Document = this.PhysicalPC_XmlDoc;
      }

      catch
      {
      }
    }

    /// <summary>
    /// Same load, process and bind steps as ReadInPhysicalPC, using the VDIPersistent resource and
    /// the "VDIPersistentSource" provider.
    /// </summary>
    private void ReadInVDIPersistent(Assembly assy)
    {
      Stream s;

      try
      {
        s = assy.GetManifestResourceStream("JalteTo.FlowCharts.VDIPersistent.xml");
        this.VDIPersistent_XmlDoc = this.ReadInXmlFile(s);
        this.ProcessVDIPersistent(this.VDIPersistent_XmlDoc);

        XmlDataProvider source = TryFindResource("VDIPersistentSource") as XmlDataProvider;
        source.Document = this.VDIPersistent_XmlDoc;
      }

      catch
      {
      }
    }

    /// <summary>
    /// Same steps as ReadInPhysicalPC for the VDIPooled resource, bound through "VDIPooledSource".
    /// </summary>
    private void ReadInVDIPooled(Assembly assy)
    {
      Stream s;

      try
      {
        s = assy.GetManifestResourceStream("JalteTo.FlowCharts.VDIPooled.xml");
        this.VDIPooled_XmlDoc = this.ReadInXmlFile(s);
        this.ProcessVDIPooled(this.VDIPooled_XmlDoc);

        XmlDataProvider source = TryFindResource("VDIPooledSource") as XmlDataProvider;
        source.Document = this.VDIPooled_XmlDoc;
      }

      catch
      {
      }
    }

    /// <summary>
    /// Same steps as ReadInPhysicalPC for the RDSH resource, bound through "RDSHSource".
    /// </summary>
    private void ReadInRDSH(Assembly assy)
    {
      Stream s;

      try
      {
        s = assy.GetManifestResourceStream("JalteTo.FlowCharts.RDSH.xml");
        this.RDSH_XmlDoc = this.ReadInXmlFile(s);
        this.ProcessRDSH(this.RDSH_XmlDoc);

        XmlDataProvider source = TryFindResource("RDSHSource") as XmlDataProvider;
        source.Document = this.RDSH_XmlDoc;
      }

      catch
      {
      }
    }

    /// <summary>
    /// Same steps as ReadInPhysicalPC for the XenApp65 resource, bound through "XenApp65Source".
    /// </summary>
    private void ReadInXenApp65(Assembly assy)
    {
      Stream s;

      try
      {
        s = assy.GetManifestResourceStream("JalteTo.FlowCharts.XenApp65.xml");
        this.XenApp65_XmlDoc = this.ReadInXmlFile(s);
        this.ProcessXenApp65(this.XenApp65_XmlDoc);

        XmlDataProvider source = TryFindResource("XenApp65Source") as XmlDataProvider;
        source.Document = this.XenApp65_XmlDoc;
      }

      catch
      {
      }
    }

    /// <summary>
    /// Same steps as ReadInPhysicalPC for the XenApp75 resource, bound through "XenApp75Source".
    /// </summary>
    private void ReadInXenApp75(Assembly assy)
    {
      Stream s;

      try
      {
        s = assy.GetManifestResourceStream("JalteTo.FlowCharts.XenApp75.xml");
        this.XenApp75_XmlDoc = this.ReadInXmlFile(s);
        this.ProcessXenApp75(this.XenApp75_XmlDoc);

        XmlDataProvider source = TryFindResource("XenApp75Source") as XmlDataProvider;
        source.Document = this.XenApp75_XmlDoc;
      }

      catch
      {
      }
    }

    /// <summary>
    /// Unlike the other readers, this one binds no XmlDataProvider; the document is only kept in
    /// DetailResults_XmlDoc.
    /// </summary>
    private void ReadInDetailResults(Assembly assy)
    {
      Stream s;

      try
      {
        s = assy.GetManifestResourceStream("JalteTo.FlowCharts.DetailResults.xml");
        this.DetailResults_XmlDoc = this.ReadInXmlFile(s);
        this.ProcessXenApp75(this.DetailResults_XmlDoc);
      }

      catch
      {
      }
    }

    /// <summary>
    /// Loads the whole stream into a new document in one pass. A null stream or malformed XML
    /// throws out of here to the caller, which in the ReadIn methods is caught and ignored.
    /// </summary>
    public XmlDocument ReadInXmlFile(Stream fs)
    {
      XmlReader wR = XmlReader.Create(fs);
      XmlDocument myDoc = new XmlDocument();

      myDoc.Load(wR);

      wR.Close();

      return myDoc;
    }

    /// <summary>
    /// The collection is cleared first, so a null stream leaves it empty, and a parse error
    /// part-way through leaves only the root nodes added before the error. Only node elements
    /// reached at this level become roots. For example, &lt;NodeList&gt;&lt;CircleNode
    /// Name="A"&gt;&lt;Children&gt;&lt;ResultNode
    /// Name="B"/&gt;&lt;/Children&gt;&lt;/CircleNode&gt;&lt;/NodeList&gt; yields one root A holding
    /// child B.
    /// </summary>
    public void ReadInAFile(ObservableCollection<GenericNode> coll, Stream fs)
    {
      coll.Clear();

      try
      {
        if (fs != null)
        {
          try
          {
            using (XmlReader wR = XmlReader.Create(fs))
            {
              while (wR.Read())
              {
                switch (wR.NodeType)
                {
                  case XmlNodeType.Element:
                    // Upper-casing makes the element names case-insensitive; NODELIST is only a
                    // wrapper and adds nothing.
                    switch (wR.Name.ToUpper())
                    {
                      case "NODELIST":
                        break;

                      case "CIRCLENODE":
                        {
                          // The nested call reads the subtree to its end, so this loop resumes
                          // after the element and does not add its descendants again as roots.
                          CircleNode cN = ProcessCircleNode(wR.ReadSubtree());
                          coll.Add(cN);
                          break;
                        }
                      case "DECISIONNODE":
                        {
                          DecisionNode dN = ProcessDecisionNode(wR.ReadSubtree());
                          coll.Add(dN);
                          break;
                        }
                      case "RESULTNODE":
                        {
                          ResultNode rN = ProcessResultNode(wR.ReadSubtree());
                          coll.Add(rN);
                          break;
                        }
                    }
                    break;
                }
              }
            }
          }
          catch
          {
          }
        }
      }
      catch
      {
      }
    }


    /// <summary>
    /// Process a Circle Node
    /// </summary>

    private CircleNode ProcessCircleNode(XmlReader xR)
    {
      CircleNode newNode = new CircleNode();

      // A fresh subtree reader stands before the node's element, so it is moved onto it first.
      // Each attribute is read on its own so one failing read leaves the others set; an absent
      // attribute gives null, and a missing or unparsable Pct leaves the default.
      xR.MoveToContent();
      if (xR.HasAttributes)
      {
        try { newNode.Name = xR.GetAttribute("Name"); }
        catch { }

        try { newNode.ShortDesc = xR.GetAttribute("ShortDesc"); }
        catch { }

        try { newNode.LongDesc = xR.GetAttribute("LongDesc"); }
        catch { }

        try { newNode.Positives = xR.GetAttribute("Positives"); }
        catch { }

        try { newNode.Negatives = xR.GetAttribute("Negatives"); }
        catch { }

        try { newNode.Notes = xR.GetAttribute("Notes"); }
        catch { }

        try { newNode.Reason = xR.GetAttribute("Reason"); }
        catch { }

        // Double.Parse uses the current culture's number format, so the decimal separator written
        // in Pct must match it.
        try { newNode.Pct = Double.Parse(xR.GetAttribute("Pct")); }
        catch { }
      }

      // The loop starts inside the node's own element; node elements count only within CHILDREN.
      Boolean AttributesRead = true;

      while (xR.Read())
      {
        switch (xR.NodeType)
        {
          case XmlNodeType.Element:
            switch (xR.Name.ToUpper())
            {
              case "NODELIST":
                break;

              case "CHILDREN":
                // The flag is cleared at the first CHILDREN element and never set back, so node
                // elements met before it are skipped and any met after it in this subtree are
                // added as children.
                AttributesRead = false;
                break;

              case "CIRCLENODE":
                {
                  if (!AttributesRead)
                  {
                    // Recursion gives each nested node its own subtree reader, so grandchildren
                    // are attached by the child's own call and not by this loop.
                    CircleNode cN = ProcessCircleNode(xR.ReadSubtree());
                    newNode.Children.Add(cN);
                  }
                  break;
                }
              case "DECISIONNODE":
                {
                  if (!AttributesRead)
                  {
                    DecisionNode dN = ProcessDecisionNode(xR.ReadSubtree());
                    newNode.Children.Add(dN);
                  }
                  break;
                }
              case "RESULTNODE":
                {
                  if (!AttributesRead)
                  {
                    ResultNode rN = ProcessResultNode(xR.ReadSubtree());
                    newNode.Children.Add(rN);
                  }
                  break;
                }
            }
            break;
        }
      }

      return (newNode);
    }


    /// <summary>
    /// Process a Decision Node
    /// </summary>

    private DecisionNode ProcessDecisionNode(XmlReader xR)
    {
      DecisionNode newNode = new DecisionNode();

      // Moves the fresh subtree reader from its initial position onto the node's element so the
      // attributes can be read.
      xR.MoveToContent();
      if (xR.HasAttributes)
      {
        try { newNode.Name = xR.GetAttribute("Name"); }
        catch { }

        try { newNode.ShortDesc = xR.GetAttribute("ShortDesc"); }
        catch { }

        try { newNode.LongDesc = xR.GetAttribute("LongDesc"); }
        catch { }

        try { newNode.Positives = xR.GetAttribute("Positives"); }
        catch { }

        try { newNode.Negatives = xR.GetAttribute("Negatives"); }
        catch { }

        try { newNode.Notes = xR.GetAttribute("Notes"); }
        catch { }

        try { newNode.Reason = xR.GetAttribute("Reason"); }
        catch { }

        try { newNode.Pct = Double.Parse(xR.GetAttribute("Pct")); }
        catch { }
      }

      Boolean AttributesRead = true;

      while (xR.Read())
      {
        switch (xR.NodeType)
        {
          case XmlNodeType.Element:
            switch (xR.Name.ToUpper())
            {
              case "NODELIST":
                break;

              case "CHILDREN":
                // From here on, nested node elements count as children; before it they are
                // ignored.
                AttributesRead = false;
                break;

              case "CIRCLENODE":
                {
                  if (!AttributesRead)
                  {
                    CircleNode cN = ProcessCircleNode(xR.ReadSubtree());
                    newNode.Children.Add(cN);
                  }
                  break;
                }
              case "DECISIONNODE":
                {
                  if (!AttributesRead)
                  {
                    DecisionNode dN = ProcessDecisionNode(xR.ReadSubtree());
                    newNode.Children.Add(dN);
                  }
                  break;
                }
              case "RESULTNODE":
                {
                  if (!AttributesRead)
                  {
                    ResultNode rN = ProcessResultNode(xR.ReadSubtree());
                    newNode.Children.Add(rN);
                  }
                  break;
                }
            }
            break;
        }
      }

      return (newNode);
    }


    /// <summary>
    /// Process a Result Node
    /// </summary>

    private ResultNode ProcessResultNode(XmlReader xR)
    {
      ResultNode newNode = new ResultNode();

      xR.MoveToContent();
      if (xR.HasAttributes)
      {
        try { newNode.Name = xR.GetAttribute("Name"); }
        catch { }

        try { newNode.ShortDesc = xR.GetAttribute("ShortDesc"); }
        catch { }

        try { newNode.LongDesc = xR.GetAttribute("LongDesc"); }
        catch { }

        try { newNode.Positives = xR.GetAttribute("Positives"); }
        catch { }

        try { newNode.Negatives = xR.GetAttribute("Negatives"); }
        catch { }

        try { newNode.Notes = xR.GetAttribute("Notes"); }
        catch { }

        try { newNode.Reason = xR.GetAttribute("Reason"); }
        catch { }

        // A missing Pct passes null to Double.Parse, which throws; the catch keeps the default
        // value.
        try { newNode.Pct = Double.Parse(xR.GetAttribute("Pct")); }
        catch { }
      }

      Boolean AttributesRead = true;

      while (xR.Read())
      {
        switch (xR.NodeType)
        {
          case XmlNodeType.Element:
            switch (xR.Name.ToUpper())
            {
              case "NODELIST":
                break;

              case "CHILDREN":
                // Same one-way switch as in the other two node parsers.
                AttributesRead = false;
                break;

              case "CIRCLENODE":
                {
                  if (!AttributesRead)
                  {
                    CircleNode cN = ProcessCircleNode(xR.ReadSubtree());
                    newNode.Children.Add(cN);
                  }
                  break;
                }
              case "DECISIONNODE":
                {
                  if (!AttributesRead)
                  {
                    DecisionNode dN = ProcessDecisionNode(xR.ReadSubtree());
                    newNode.Children.Add(dN);
                  }
                  break;
                }
              case "RESULTNODE":
                {
                  if (!AttributesRead)
                  {
                    ResultNode rN = ProcessResultNode(xR.ReadSubtree());
                    newNode.Children.Add(rN);
                  }
                  break;
                }
            }
            break;
        }
      }

      return (newNode);
    }



    /// <summary>
    /// Builds a comma-separated list of detail numbers, always starting with "10", for the SCCM2012
    /// result node, then sets fixed lists on the other result nodes. For example, with SCCM2012
    /// off, SCCM2007 on, published apps checked, published desktop unchecked and PVS storage, the
    /// list is "10,11,12,54,62". With SCCM2012 on, desktop checked and other storage, it is
    /// "10,13".
    /// </summary>
    public void GenerateXenApp65PrimaryDeploymetDetailResults(XmlDocument xmlDoc)
    {
      List<int> l = new List<int>();

      if (!(this.c_EI.SCCM2012))
      {
        l.Add(11);

        if (this.c_EI.SCCM2007)
        {
          l.Add(12);
        }
      }

      // IsChecked is nullable, so 54 is chosen only when apps is exactly true and desktop exactly
      // false; a null desktop state falls to 13.
      if ((this.U_PubApps65.IsChecked == true) && (this.U_PubDesktop65.IsChecked == false))
      {
        l.Add(54);
      }

      else
      {
        l.Add(13);
      }

      // Compares the content object with the PVS label string, so U_Storage65.Content must not be
      // null here or Equals throws.
      if(this.U_Storage65.Content.Equals(this.StorageTypesToString(StorageType.PVS)))
      {
        l.Add(62);
      }

      string s = "10";

      foreach (int i in l)
      {
        s = s + "," + i.ToString();
      }

      // The joined string replaces the DetailResults attribute of the result node whose name
      // matches the SCCM2012 label.
      this.UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), this.TNA.DetailResults, s);

      // With PVS storage, 62 is appended to each of these four nodes, matching the 62 added to the
      // SCCM2012 list above.
      if (this.U_Storage65.Content.Equals(this.StorageTypesToString(MainWindow.StorageType.PVS)))
      {
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), this.TNA.DetailResults, "61,62");
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.ESD), this.TNA.DetailResults, "61,62");
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.AVS), this.TNA.DetailResults, "19,62");
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.AVSS), this.TNA.DetailResults, "20,62");
      }

      else
      {
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), this.TNA.DetailResults, "61"); 
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.ESD), this.TNA.DetailResults, "61");
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.AVS), this.TNA.DetailResults, "19");
        UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.AVSS), this.TNA.DetailResults, "20");
      }

      // These two nodes get the same detail numbers whatever the selections.
      UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.PS), this.TNA.DetailResults, "21");
      UpdateNodeAttrib(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.IMAGE), this.TNA.DetailResults, "22");
    }



    /// <summary>
    /// Picks a value for each of seven result nodes from the first matching flag, in the order
    /// SCCM2012, AppV4, SCCM2007, OtherESD, and falls back to the final else branch. The values go
    /// to UpdateNodeAttrib_BorderColor. For example, with AppV4 and SCCM2007 on and SCCM2012 off,
    /// the values are 2012 = 0, 2007 = 33, esd = 0, appv = 100, avss = 33, ps = 33.
    /// </summary>
    public void GenerateXenApp65DeploymentBorders(XmlDocument xmlDoc, String ConnectedChoice)
    {
      // A local struct must be fully assigned before use, so every branch below sets all five of
      // its fields, and v_ps and v_image are set after the branches.
      visualstates vs;

      if(c_EI.SCCM2012)
      {
        vs.v_2012 = 50;
        vs.v_2007 = 0;
        vs.v_esd = 0;

        // Under SCCM2012, AppV4 only raises v_appv from 50 to 100; the other flags are not
        // consulted in this branch.
        if(c_EI.AppV4)
        {
          vs.v_appv = 100;
        }
        else
        {
          vs.v_appv = 50;
        }

        vs.v_avss = 50;
      }

      else if(c_EI.AppV4)
      {
        vs.v_2012 = 0;

        // In the AppV4 branch, SCCM2007 and OtherESD each add 33 independently and can both be on.
        if(c_EI.SCCM2007)
        {
          vs.v_2007 = 33;
        }
        else
        {
          vs.v_2007 = 0;
        }

        if(c_EI.OtherESD)
        {
          vs.v_esd = 33;
        }
        else
        {
          vs.v_esd = 0;
        }

        vs.v_appv = 100;
        vs.v_avss = 33;
      }

      else if(c_EI.SCCM2007)
      {
        vs.v_2012 = 0;
        vs.v_2007 = 50;
        vs.v_esd = 0;
        vs.v_appv = 100;
        vs.v_avss = 50;
      }

      else if(c_EI.OtherESD)
      {
        vs.v_2012 = 0;
        vs.v_2007 = 0;
        vs.v_esd = 50;
        vs.v_appv = 100;
        vs.v_avss = 50;
      }

      else
      {
        vs.v_2012 = 0;
        vs.v_2007 = 0;
        vs.v_esd = 0;
        vs.v_appv = 100;
        vs.v_avss = 50;
      }

      vs.v_ps = 33;

      // The image node gets 33 with PVS storage and 10 otherwise; the same null-Content rule
      // applies as in the detail-results method.
      if (this.U_Storage65.Content.Equals(StorageTypesToString(StorageType.PVS)))
      {
        vs.v_image = 33;
      }

      else
      {
        vs.v_image = 10;
      }
      
      // Each result node is found by its PossibleInfraTypeToString label and given the value
      // chosen above.
      this.UpdateNodeAttrib_BorderColor(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.SCCM2012), vs.v_2012);
      this.UpdateNodeAttrib_BorderColor(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.SCCM2007), vs.v_2007);
      this.UpdateNodeAttrib_BorderColor(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.ESD), vs.v_esd);
      this.UpdateNodeAttrib_BorderColor(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.AVS), vs.v_appv);
      this.UpdateNodeAttrib_BorderColor(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.AVSS), vs.v_avss);
      this.UpdateNodeAttrib_BorderColor(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.PS), vs.v_ps);
      this.UpdateNodeAttrib_BorderColor(xmlDoc, this.TNT.ResultNode, this.PossibleInfraTypeToString(PossibleInfraTypes.IMAGE), vs.v_image);
    }
  }
}
