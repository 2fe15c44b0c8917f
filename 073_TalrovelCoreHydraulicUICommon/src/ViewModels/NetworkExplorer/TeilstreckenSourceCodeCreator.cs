/*
 * Lets the user pick a .cs file and writes into it a C# method that rebuilds the given
 * Teilstrecken as test objects. Sections are sorted by TeilstreckenNummer and each one becomes a
 * "var tsN = new ...(...)" statement. A HashSet shared across the loop records the sections
 * already emitted, so a later statement can reuse a node of an earlier variable through
 * startNode/endNode arguments. The emission order therefore decides which sections get node links.
 * The method ends by returning an array of all variables. Nothing is written if the dialog is not
 * confirmed.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer
{
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal class TeilstreckenSourceCodeCreator
    {
        /// <summary>
        /// Separates lines inside one generated statement; File.WriteAllLines adds its own
        /// separator between list entries.
        /// </summary>
        private const string Newline = "\r\n";

        public void Execute(IEnumerable<Teilstrecke> teilstrecken)
        {
            var saveFileDialog = new SaveFileDialog { Title = "Teilstrecken als Source-Code speichern", Filter = "Teilstrecken (*.cs)|*.cs" };

            // ShowDialog returns bool?, so both cancel (false) and null stop here without writing.
            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            var filename = saveFileDialog.FileName;

            // Ascending order means a section can only link to nodes of lower-numbered sections.
            // ToArray keeps both loops in CreateCodeFromModel from enumerating the input twice.
            var alleTeilstrecken = teilstrecken.OrderBy(ts => ts.Merkmale.TeilstreckenNummer).ToArray();

            CreateCodeFromModel(filename, alleTeilstrecken);
        }

        private void CreateCodeFromModel(string filename, Teilstrecke[] alleTeilstrecken)
        {
            // Only a method is written, with no class or usings; the tab indentation fits a method
            // placed inside a class.
            var lines = new List<string>
            {
                "\t\tpublic static IEnumerable<Teilstrecke> ErzeugeTeilstrecken()",
                "\t\t{",
            };

            // Filled by GeneriereCodeZumErzeugenVonTeilstrecke as each section is handled;
            // ErmittleStartUndEndNodeInfos only looks at sections already in this set.
            var bereitsErzeugteTeilstrecken = new HashSet<Teilstrecke>();

            foreach (var teilstrecke in alleTeilstrecken)
            {
                var generiereCodeZumErzeugenVonTeilstrecke = this.GeneriereCodeZumErzeugenVonTeilstrecke(teilstrecke, bereitsErzeugteTeilstrecken);
                lines.Add("\t\t\t" + generiereCodeZumErzeugenVonTeilstrecke);
            }

            lines.Add("");
            lines.Add("\t\t\treturn new []");
            lines.Add("\t\t\t{");
            foreach (var teilstrecke in alleTeilstrecken)
            {
                // Uses the same "ts" + number pattern as GetVariablenNamen and the declaration, so
                // the returned names match the declared variables.
                var tsVariablenName = $"ts{teilstrecke.Merkmale.TeilstreckenNummer}";

                lines.Add("\t\t\t\t" + tsVariablenName + ",");
            }

            lines.Add("\t\t\t};");
            lines.Add("\t\t}");

            File.WriteAllLines(filename, lines);
        }

        private string GeneriereCodeZumErzeugenVonTeilstrecke(Teilstrecke teilstrecke, HashSet<Teilstrecke> bereitsErzeugteTeilstrecken)
        {
            // Runs before the section is added to the set, so it never links to itself; the first
            // section always gets empty node infos.
            this.ErmittleStartUndEndNodeInfos(teilstrecke, bereitsErzeugteTeilstrecken, out var startNodeInfo, out var endNodeInfo);

            // VonStartNachEnde is left out as the default, so only other directions add a named argument, e.g.
            // ", fließrichtung: Fließrichtung.X".
            string fließrichtungKennung = teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonStartNachEnde ? string.Empty : $", fließrichtung: Fließrichtung.{teilstrecke.AuslegungsFall.Fließrichtung}";

            // For example, section 7 with two relevant parts gives "7(desc1;desc2)"; with no
            // relevant parts it stays "7".
            var tsName = teilstrecke.Merkmale.TeilstreckenNummer.ToString();
            var einbauteile = this.GetRelevanteEinbauteile(teilstrecke).ToArray();
            if (einbauteile.Any())
            {
                tsName += $"({string.Join(";", einbauteile.Select(eb => this.GetEinbauteilDescription(eb, teilstrecke)))})";
            }

            bereitsErzeugteTeilstrecken.Add(teilstrecke);

            var variablenName = $"ts{teilstrecke.Merkmale.TeilstreckenNummer}";
            var klassenname = "TestTeilstrecke";
            var zeichnungsinfos = string.Empty;
            var typ = teilstrecke.Merkmale.TeilstreckenTyp;
            const string eins = "\t\t\t\t";
            // If the type is none of the three kinds, the class stays TestTeilstrecke, but the
            // drawing-type initializer is still appended.
            if (typ is { } val)
            {
                if (val.IsTrinkwasser())
                {
                    klassenname = $"TrinkwasserTestTeilstrecke";
                }
                else if (val.IsHeizung())
                {
                    klassenname = $"HeizungsTestTeilstrecke";
                }
                else if (val.IsAbwasser())
                {
                    klassenname = $"AbwasserTestTeilstrecke";
                }

                // The doubled braces are literal braces, giving an object initializer such as "{
                // Merkmale = { TeilstreckenTypAusZeichnung = X } }" on its own line after the
                // constructor call.
                zeichnungsinfos = Newline + eins + $"{{ Merkmale = {{ TeilstreckenTypAusZeichnung = {typ.Value.WertAlsString} }} }}";
            }

            // The einbauteile argument is always an empty array; installed parts show up only as
            // text inside teilstreckenId.
            string teilstreckenInfo = $"var {variablenName} = new {klassenname}(" + Newline +
                                      $"{eins}einbauteile: new Einbauteil[] {{ }}, medium: Medium.{teilstrecke.Medium},{Newline}" +
                                      eins + $"teilstreckenId: \"{tsName}\"";

            if (!string.IsNullOrWhiteSpace(startNodeInfo) || !string.IsNullOrWhiteSpace(endNodeInfo) || !string.IsNullOrWhiteSpace(fließrichtungKennung))
            {
                // With only a direction, ", fließrichtung: ..." stays on the same line. Otherwise
                // the node infos start a new line: for example ",\r\n\t\t\t\tstartNode:
                // ts3.EndNode, endNode: ts5.StartNode" followed by the direction, if there is one.
                teilstreckenInfo += string.IsNullOrWhiteSpace(startNodeInfo) && string.IsNullOrWhiteSpace(endNodeInfo) ? fließrichtungKennung : $",{Newline}{eins}{startNodeInfo}{endNodeInfo}{fließrichtungKennung}";
            }

            teilstreckenInfo += ")";

            if (!string.IsNullOrWhiteSpace(zeichnungsinfos))
            {
                teilstreckenInfo += zeichnungsinfos;
            }

            // The trailing Newline plus the separator from WriteAllLines leave a blank line after
            // each statement.
            teilstreckenInfo += $";{Newline}";

            return teilstreckenInfo;
        }

        private string GetEinbauteilDescription(Einbauteil einbauteil, Teilstrecke teilstrecke)
        {
            // Parts whose description depends on the design case describe themselves for the
            // section's flow direction; all others fall back to their runtime type name.
            if (einbauteil is Talrovel.Core.Hydraulic.Bauteile.Einbauteile.IIstBauteilMitAuslegungsAbhängigerBeschreibung description)
            {
                return description.GetBeschreibung(teilstrecke.AuslegungsFall.Fließrichtung);
            }

            return einbauteil.GetType().Name;
        }

        private void ErmittleStartUndEndNodeInfos(Teilstrecke teilstrecke, HashSet<Teilstrecke> bereitsErzeugteTeilstrecken, out string startNodeInfo, out string endNodeInfo)
        {
            startNodeInfo = string.Empty;
            endNodeInfo = string.Empty;

            // The first already emitted neighbour at the start node wins. Whether that neighbour
            // meets this node with its EndNode or its StartNode decides which property the
            // argument references.
            foreach (var teilstreckeAnStartNode in teilstrecke.StartNode.Teilstrecken)
            {
                if (bereitsErzeugteTeilstrecken.Contains(teilstreckeAnStartNode))
                {
                    if (ReferenceEquals(teilstreckeAnStartNode.EndNode, teilstrecke.StartNode))
                    {
                        startNodeInfo = "startNode: " + this.GetVariablenNamen(teilstreckeAnStartNode) + ".EndNode";
                    }
                    else
                    {
                        startNodeInfo = "startNode: " + this.GetVariablenNamen(teilstreckeAnStartNode) + ".StartNode";
                    }

                    break;
                }
            }

            foreach (var teilstreckeAnEndNode in teilstrecke.EndNode.Teilstrecken)
            {
                if (bereitsErzeugteTeilstrecken.Contains(teilstreckeAnEndNode))
                {
                    // Adds ", " only when a start argument exists, so an end argument alone has no
                    // leading comma.
                    if (!string.IsNullOrEmpty(startNodeInfo))
                    {
                        endNodeInfo += ", ";
                    }

                    if (ReferenceEquals(teilstreckeAnEndNode.EndNode, teilstrecke.EndNode))
                    {
                        endNodeInfo += "endNode: " + this.GetVariablenNamen(teilstreckeAnEndNode) + ".EndNode";
                    }
                    else
                    {
                        endNodeInfo += "endNode: " + this.GetVariablenNamen(teilstreckeAnEndNode) + ".StartNode";
                    }
                    break;
                }
            }
        }

        private string GetVariablenNamen(Teilstrecke teilstrecke)
        {
            return $"ts{teilstrecke.Merkmale.TeilstreckenNummer}";
        }

        private IEnumerable<Einbauteil> GetRelevanteEinbauteile(Teilstrecke teilstrecke)
        {
            // Parts whose main part is generated, and MultiWinkelBauteil parts, never appear in
            // the description.
            Einbauteil[] einbauteile = teilstrecke.Einbauteile.Where(eb => eb.HauptBauteil.IstGeneriertesBauteil is false && eb is not Talrovel.Core.Hydraulic.Bauteile.Einbauteile.MultiWinkelBauteil).ToArray();

            Einbauteil[] relevanteEinbauteile = einbauteile.Where(b => b is not Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment).ToArray();

            // First fallback: if only pipe segments remain, TeilstreckenTrenner parts are taken
            // instead.
            if (!relevanteEinbauteile.Any())
            {
                relevanteEinbauteile = einbauteile.OfType<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.TeilstreckenTrenner>().Cast<Einbauteil>().ToArray();
            }

            // Last fallback: the first pipe segment is used. The result is empty only if no part
            // passed the first filter.
            if (!relevanteEinbauteile.Any())
            {
                relevanteEinbauteile = einbauteile.OfType<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment>().Take(1).Cast<Einbauteil>().ToArray();
            }

            return relevanteEinbauteile;
        }
    }
}
