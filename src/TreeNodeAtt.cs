/*
 * Holds attribute names for node descriptions as readonly instance fields whose values equal their
 * field names, so reading one needs a TreeNodeAtt instance.
 */
using System.Xml.Schema;

namespace JalteTo
{
    public class TreeNodeAtt
    {
        // Attributes of node descriptions
        public readonly string Name = "Name";
        public readonly string Id = "Id";
        public readonly string BorderColor = "BorderColor";
        public readonly string ShortDesc = "ShortDesc";
        public readonly string LongDesc = "LongDesc";
        public readonly string Positives = "Positives";
        public readonly string Negatives = "Negatives";
        public readonly string Notes = "Notes";
        public readonly string DetailResults = "DetailResults";
    }
}
