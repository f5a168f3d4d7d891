using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Xunit;

namespace JalteTo.Tests
{
    /// <summary>
    /// Reads the window's code in src/ and the chart data in src/FlowCharts/, and fails where the data
    /// no longer answers the code. The window swallows these faults at run time: a chart stays empty,
    /// a write to a node goes nowhere, or a selected node shows no detail.
    /// </summary>
    public class ChartDataTests
    {
        /// <summary>
        /// Src is declared before Code because static initializers run in textual order and Code
        /// reads Src.
        /// </summary>
        internal static readonly string Src = FindSrc();
        static readonly string Code = string.Concat(Directory.GetFiles(Src, "*.cs").Select(File.ReadAllText));

        /// <summary>
        /// Walks up from the test's output folder until a folder holds src/JalteTo.csproj; if none
        /// does, Parent becomes null at the root and dir.FullName throws.
        /// </summary>
        static string FindSrc()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "src", "JalteTo.csproj")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "src");
        }

        static XmlDocument Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            // A missing or malformed file throws here, which is how the first test fails.
            doc.Load(Path.Combine(Src, "FlowCharts", file));
            return doc;
        }

        [Fact]
        public void EveryResourceTheCodeLoadsIsAWellFormedFile()
        {
            // A call naming "JalteTo.FlowCharts.PhysicalPC.xml" yields "PhysicalPC.xml", which
            // Load then reads from src/FlowCharts.
            string[] files = Regex.Matches(Code, @"GetManifestResourceStream\(""JalteTo\.FlowCharts\.([^""]+)""\)")
                .Select(m => m.Groups[1].Value).ToArray();

            // Without this, a pattern that matched nothing would let the loop pass with no file
            // read.
            Assert.NotEmpty(files);
            foreach (string file in files)
            {
                Load(file);
            }
        }

        [Fact]
        public void EveryNodeTheCodeAddressesStandsOnceUnderItsTypeInAChart()
        {
            int start = Code.IndexOf("PossibleInfraTypeToString(PossibleInfraTypes type)");
            // The slice runs from this signature up to DeployWithOptionToString's, so each return
            // literal inside it counts as a ResultNode name; if the second signature is absent,
            // IndexOf gives -1 and Substring throws.
            string mapper = Code.Substring(start, Code.IndexOf("DeployWithOptionToString(DeployWithOption type)", start) - start);
            var infraNames = Regex.Matches(mapper, @"return ""([^""]+)""").Select(m => ("ResultNode", m.Groups[1].Value)).ToList();
            // Fixing the count makes a mapper literal that is added or lost fail here.
            Assert.Equal(8, infraNames.Count);

            var addressed = Regex.Matches(Code, @"TNT\.(CircleNode|DecisionNode|ResultNode), ""([^""]+)""")
                .Select(m => (m.Groups[1].Value, m.Groups[2].Value)).Concat(infraNames).Distinct();

            // DetailResults.xml is left out; the last test reads it on its own for its DetailNode
            // ids.
            var charts = Directory.GetFiles(Path.Combine(Src, "FlowCharts"), "*.xml")
                .Where(f => !f.EndsWith("DetailResults.xml")).Select(f => Load(Path.GetFileName(f))).ToList();
            // held keeps one (tag, Name) list per chart, duplicates included, so the last assert
            // can count them.
            var held = charts.Select(chart => new[] { "CircleNode", "DecisionNode", "ResultNode" }
                .SelectMany(type => chart.GetElementsByTagName(type).Cast<XmlElement>().Select(e => (type, e.GetAttribute("Name"))))
                .ToList()).ToList();

            // A pair passes only if some chart holds that name under the same tag.
            var missing = addressed.Where(node => !held.Any(nodes => nodes.Contains(node))).ToList();
            Assert.Empty(missing);
            // LocateNode answers with the first match only, so a second node of the same name is never written.
            Assert.All(held, nodes => Assert.Equal(nodes.Count, nodes.Distinct().Count()));
        }

        [Fact]
        public void TheAdviceToUseAnExistingEsdGoesOnTheOtherEsdResult()
        {
            // The capture is the first argument's source text, quotes included, so only the two
            // spellings below pass.
            var targets = Regex.Matches(Code, @"TNT\.ResultNode, ([^,]+), TNA\.Positives, ""Since you already have an ESD Implementation")
                .Select(m => m.Groups[1].Value).Distinct().ToList();

            Assert.NotEmpty(targets);
            Assert.All(targets, target => Assert.Contains(target, new[] { "\"Other ESD\"", "PossibleInfraTypeToString(PossibleInfraTypes.ESD)" }));
        }

        [Fact]
        public void EveryDetailIdTheCodeWritesHasADetailNode()
        {
            // A list such as "3,7" after TNA.DetailResults gives "3" and "7"; the other two
            // patterns take any .Add of an integer literal and any assignment of a digit-only
            // string anywhere in src.
            var ids = Regex.Matches(Code, @"TNA\.DetailResults, ""([0-9,]+)""").SelectMany(m => m.Groups[1].Value.Split(','))
                .Concat(Regex.Matches(Code, @"\.Add\((\d+)\)").Select(m => m.Groups[1].Value))
                .Concat(Regex.Matches(Code, @"= ""(\d+)"";").Select(m => m.Groups[1].Value))
                .Distinct().ToList();
            var detailIds = Load("DetailResults.xml").GetElementsByTagName("DetailNode").Cast<XmlElement>().Select(e => e.GetAttribute("Id"));

            Assert.NotEmpty(ids);
            // Except leaves the ids that have no DetailNode.
            Assert.Empty(ids.Except(detailIds));
        }
    }
}
