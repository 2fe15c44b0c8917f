namespace Talrovel.Common.PinkPersistence.Helper
{
    using System.IO;
    using XML;

    /// <summary>
    /// Diese Klasse bietet GraphViz-Funktionalität fuer serialisierte Objekte.
    /// </summary>
    public static class GraphViz
    {
        /// <summary>
        /// Speichert die serialisierte PinkObjectList als GraphViz-Graph.
        /// </summary>
        /// <param name="pinkObjectList">Objekt, welches gespeichert werden soll.</param>
        /// <param name="filename">Dateiname der Datei</param>
        public static void SaveAsGraph(pinkObjectList pinkObjectList, string filename)
        {
            // File.CreateText overwrites an existing file of the same name.
            using (var writer = File.CreateText(filename))
            {
                writer.WriteLine("digraph G {");
                foreach (var pinkObject in pinkObjectList.@object)
                {
                    WriteObject(writer, pinkObject);
                }
                writer.WriteLine("}");
            }
        }
        /// <summary>
        /// Erstellt einen GraphViz Eintrag für ein Element.
        /// </summary>
        /// <param name="writer">Der zu verwendende TextWriter.</param>
        /// <param name="pinkObj">Element für welchen ein GraphViz Eintrag erstellt werden soll.</param>
        private static void WriteObject(StreamWriter writer, pinkObject pinkObj)
        {
            // Objects without an id produce no node and no edges.
            if (!string.IsNullOrEmpty(pinkObj.id))
            {
                writer.WriteLine("  \"" + pinkObj.id + "\"  [label=\"" + pinkObj.id + ": " + pinkObj.type + "\"]");
                foreach (var field in pinkObj.field)
                {
                    if (!string.IsNullOrEmpty(field.reference))
                    {
                        // A direct reference becomes an unlabelled edge; a collection field gives
                        // one edge per referenced item, labelled with the field id.
                        writer.WriteLine("  \"" + pinkObj.id + "\" -> \"" + field.reference + "\"");
                    }
                    else if (field.field != null)
                    {
                        foreach (var item in field.field)
                        {
                            if (!string.IsNullOrEmpty(item.reference))
                            {
                                writer.WriteLine("  \"" + pinkObj.id + "\" -> \"" + item.reference + "\" [label=\"" +
                                                 field.id +
                                                 "\"]");
                            }
                        }
                    }
                }
            }
        }
    }
}
