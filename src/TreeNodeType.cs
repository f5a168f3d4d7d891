/*
 * Holds readonly strings naming the node list, the child collection and three node types, which
 * match the GenericNode subclass names.
 */
using System.Xml.Schema;

namespace JalteTo
{
    public class TreeNodeType
    {
        // Structure of node descriptions
        public readonly string nodelist = "nodelist";
        public readonly string Children = "Children";
        // Types of node
        public readonly string CircleNode = "CircleNode";
        public readonly string DecisionNode = "DecisionNode";
        public readonly string ResultNode = "ResultNode";
    }
}
