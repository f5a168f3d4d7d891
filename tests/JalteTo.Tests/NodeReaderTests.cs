/*
 * Compiles four methods from MainWindow.ReadIn.cs with Roslyn, together with GenericNode.cs, into
 * a standalone NodeReader class loaded from memory, then runs ReadInAFile on PhysicalPC.xml. Types
 * in that assembly are reachable only by reflection, so the test builds the collection and reads
 * node properties that way. Flatten turns the result into one line per node, parent before
 * children. That list must equal, line by line, the chart's nodes in document order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Xunit;

namespace JalteTo.Tests
{
    /// <summary>
    /// ReadInAFile and its three node parsers stand in the window class, which needs WPF. The test
    /// compiles those four methods as they stand in src/, with GenericNode.cs, into a class of their
    /// own, and reads a chart through them.
    /// </summary>
    public class NodeReaderTests
    {
        /// <summary>
        /// Every method bearing one of these names is copied, overloads included.
        /// </summary>
        static readonly string[] Methods = { "ReadInAFile", "ProcessCircleNode", "ProcessDecisionNode", "ProcessResultNode" };

        static Assembly CompileReader()
        {
            SyntaxNode window = CSharpSyntaxTree.ParseText(File.ReadAllText(Path.Combine(ChartDataTests.Src, "MainWindow.ReadIn.cs"))).GetRoot();
            // ToFullString keeps leading trivia such as comments and attributes with each method.
            string methods = string.Concat(window.DescendantNodes().OfType<MethodDeclarationSyntax>()
                .Where(m => Methods.Contains(m.Identifier.Text)).Select(m => m.ToFullString()));
            // The usings are fixed here, so a copied method that needs another namespace fails to
            // compile and the assert below shows the diagnostics.
            string reader = "using System; using System.IO; using System.Collections.ObjectModel; using System.Xml;\n" +
                "namespace JalteTo { public class NodeReader {\n" + methods + "\n} }";

            // The runtime's list of trusted framework assembly paths gives the compilation the
            // same references the tests run on.
            var references = ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator)
                .Select(path => MetadataReference.CreateFromFile(path));
            var compilation = CSharpCompilation.Create("NodeReader",
                new[] { CSharpSyntaxTree.ParseText(reader), CSharpSyntaxTree.ParseText(File.ReadAllText(Path.Combine(ChartDataTests.Src, "GenericNode.cs"))) },
                references, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));

            using (MemoryStream image = new MemoryStream())
            {
                var emitted = compilation.Emit(image);
                Assert.True(emitted.Success, string.Join("\n", emitted.Diagnostics));
                // Each call loads a new copy of the compiled assembly.
                return Assembly.Load(image.ToArray());
            }
        }

        static IEnumerable<string> Flatten(IEnumerable nodes)
        {
            foreach (object node in nodes)
            {
                Type type = node.GetType();
                // Builds "Type Name: ShortDesc Pct"; GetProperty returns null if a property is
                // renamed, and GetValue on that null throws.
                yield return type.Name + " " + type.GetProperty("Name").GetValue(node) + ": " + type.GetProperty("ShortDesc").GetValue(node) + " " + type.GetProperty("Pct").GetValue(node);
                // Recursing after yielding the node gives a depth-first pre-order, the same order
                // as XML document order.
                foreach (string child in Flatten((IEnumerable)type.GetProperty("Children").GetValue(node)))
                {
                    yield return child;
                }
            }
        }

        [Fact]
        public void ReadInAFileBuildsTheChartsTreeWithEveryNodesAttributes()
        {
            Assembly reader = CompileReader();
            // The element type must be the compiled GenericNode, since ReadInAFile's parameter
            // type comes from the emitted assembly.
            IList nodes = (IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(reader.GetType("JalteTo.GenericNode")));
            object nodeReader = Activator.CreateInstance(reader.GetType("JalteTo.NodeReader"));
            string chart = Path.Combine(ChartDataTests.Src, "FlowCharts", "PhysicalPC.xml");
            using (Stream s = File.OpenRead(chart))
            {
                // An exception thrown inside ReadInAFile reaches the test wrapped in
                // TargetInvocationException.
                nodeReader.GetType().GetMethod("ReadInAFile").Invoke(nodeReader, new object[] { nodes, s });
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(chart);
            // The charts give no Pct, so each node keeps the full share it starts with.
            var expected = doc.SelectNodes("//CircleNode|//DecisionNode|//ResultNode").Cast<XmlElement>()
                .Select(e => e.LocalName + " " + e.GetAttribute("Name") + ": " + e.GetAttribute("ShortDesc") + " 100");
            Assert.Equal(expected, Flatten(nodes));
        }
    }
}
