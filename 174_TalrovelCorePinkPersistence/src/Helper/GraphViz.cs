/*
 * Writes a pinkObjectList as a GraphViz DOT digraph. Each object with an id becomes a node
 * labelled "id: type". Each reference becomes an edge: a field's own reference gives an unlabelled
 * edge, and a subfield's reference gives an edge labelled with the parent field's id. Objects
 * without an id produce no node and no edges.
 */
using System.IO;
using Talrovel.Core.PinkPersistence.Helper;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.Helper
{
    public static class GraphViz
    {
        public static void SaveAsGraph(pinkObjectList pinkObjectList, string filename)
        {
            // File.CreateText replaces any existing file at this path.
            using (var writer = File.CreateText(filename))
            {
                writer.WriteLine("digraph G {");
                foreach (var pinkObj in pinkObjectList.@object)
                    WriteObject(writer, pinkObj);
                writer.WriteLine("}");
            }
        }

        private static void WriteObject(StreamWriter writer, pinkObject pinkObj)
        {
            if (!string.IsNullOrEmpty(pinkObj.id))
            {
                writer.WriteLine($"  \"{pinkObj.id}\"  [label=\"{pinkObj.id}: {pinkObj.type}\"]");
                foreach (var field in pinkObj.field)
                {
                    // Example: object "3" whose field "items" holds subfields that reference "5"
                    // writes "3" -> "5" [label="items"]. Plain value fields produce no output at
                    // all.
                    if (!string.IsNullOrEmpty(field.reference))
                        writer.WriteLine($"  \"{pinkObj.id}\" -> \"{field.reference}\"");
                    else if (field.field != null)
                        foreach (var subField in field.field)
                            if (!string.IsNullOrEmpty(subField.reference))
                                writer.WriteLine($"  \"{pinkObj.id}\" -> \"{subField.reference}\" [label=\"{field.id}\"]");
                }
            }
        }
    }
}
