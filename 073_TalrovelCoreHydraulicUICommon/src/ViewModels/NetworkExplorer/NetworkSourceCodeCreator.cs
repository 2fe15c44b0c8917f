/*
 * Lets the user pick a .cs file and writes into it a C# method that rebuilds the sections' network
 * on a TestNetzwerk. The method has one AddObject call per part, with each connection given as a
 * position and medium.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Microsoft.Win32;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer
{
    internal static class NetworkSourceCodeCreator
    {
        public static void Execute(IEnumerable<Teilstrecke> teilstrecken)
        {
            var saveFileDialog = new SaveFileDialog
            {
                Title = "Netzwerk als Sourcecode speichern",
                Filter = "Pipenetwork (*.cs)|*.cs",
            };
            // ShowDialog returns null or false when the dialog is cancelled, and both cases mean
            // nothing is written.
            if (!saveFileDialog.ShowDialog().GetValueOrDefault())
                return;

            var filename = saveFileDialog.FileName;

            var sortierteTeilstrecken = teilstrecken.OrderBy(ts => ts.Merkmale.TeilstreckenNummer).ToArray();
            CreateCodeFromModel(filename, sortierteTeilstrecken);
        }

        private static void CreateCodeFromModel(string filename, IEnumerable<Teilstrecke> sortierteTeilstrecken)
        {
            var lines = new List<string>
            {
                "\tpublic static IMutablePipeNetwork GenerateNetwork()",
                "\t{",
                "\t\tvar network = new TestNetzwerk();",
                "",
            };

            // A part shared by several sections is written once, in the order of its first
            // section. Generated parts are skipped.
            var bauteile = sortierteTeilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray();
            foreach (var bauteil in bauteile)
            {
                if (bauteil.IstGeneriertesBauteil)
                    continue;

                string anschlüsse = string.Join(",", bauteil.Anschlüsse.Select(a => GetNodeId(a.Node)));

                // For example, a part of type T with two connections becomes one line that adds
                // new T() followed by two PointWithMedium expressions.
                lines.Add($"\t\tnetwork.AddObject(new {bauteil.GetType().Name}(), " + string.Join(", ", anschlüsse) + " );");
            }

            lines.Add("");
            lines.Add("\t\treturn network;");
            lines.Add("\t}");

            // Creates or overwrites the file. The text holds only the method, without usings or an
            // enclosing class.
            File.WriteAllLines(filename, lines);
        }

        private static string GetNodeId(NetworkNode node)
        {
            // Invariant culture keeps the decimal point, so X = 1.5 is written as 1.5 rather than
            // 1,5 under a German culture.
            return string.Format(CultureInfo.InvariantCulture, "new PointWithMedium({0}, {1}, {2}, Medium.{3})", node.Position.Value.X, node.Position.Value.Y, node.Position.Value.Z, node.Medium);
        }
    }
}
