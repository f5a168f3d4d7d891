/*
 * Defines tree nodes: each holds a child list and descriptive strings, and three subclasses add
 * only a distinct type. Children is a List<object>, so its entries have no type limit.
 */
using System.Xml.Schema;
using System.Collections.Generic;

namespace JalteTo
{
    public class GenericNode
    {
        // Logic tree definition.
        public List<object> Children { get; set; }

        // Strings to describe the node.
        public string Name { get; set; }
        public string ShortDesc { get; set; }
        public string LongDesc { get; set; }
        public string Positives { get; set; }
        public string Negatives { get; set; }
        public string Notes { get; set; }

        public string Reason { get; set; }
        public double Pct { get; set; }

        // Constructors
        public GenericNode()
        {
            // Strings start empty and Children starts as an empty list, so a new node can be read
            // without null checks, though setters still accept null.
            Children = new List<object>();
            Name = "";
            ShortDesc = "";
            LongDesc = "";
            Positives = "";
            Negatives = "";
            Notes = "";
            Reason = "";
            // Pct starts at 100.0, and nothing here limits its range.
            Pct = 100.0;
        }
    }
    public class CircleNode : GenericNode
    {
        public CircleNode() { }
    }

    public class DecisionNode : GenericNode
    {
        public DecisionNode() { }
    }

    public class ResultNode : GenericNode
    {
        public ResultNode() { }
    }
}
