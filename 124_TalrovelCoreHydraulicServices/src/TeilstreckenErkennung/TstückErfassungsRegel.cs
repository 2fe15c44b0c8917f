/*
 * Inserts generated T-pieces at nodes where three connectors meet and removes generated ones no
 * longer joining three components. Execute deletes stale pieces before creating missing ones, then
 * calls DeleteUnusedNodes, and only afterwards lets every T-piece determine its branch, so that
 * step sees the final set.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung
{
    public class TstückErfassungsRegel : ITstückErfassungsRegel
    {
        #region Methods

        /// <summary>
        /// Overridable so a derived rule can supply its own Tstück subtype.
        /// </summary>
        protected virtual Tstück CreateTstück()
        {
            return new Tstück();
        }

        public void Execute(IMutablePipeNetwork network)
        {
            GeneriereTstücke(network);
            BestimmeTstückAbzweige(network);
        }

        internal void GeneriereTstücke(IMutablePipeNetwork network)
        {
            LöscheNichtMehrBenötigteTstücke(network);

            ErzeugeFehlendeTstücke(network);

            network.DeleteUnusedNodes();
        }

        private void BestimmeTstückAbzweige(IPipeNetwork network)
        {
            foreach (var tstück in network.Bauteile
                         .OfType<Tstück>())
            {
                tstück.BestimmeAbzweig();
            }
        }

        private void ErzeugeFehlendeTstücke(IMutablePipeNetwork network)
        {
            // ToArray snapshots the nodes because the loop adds objects and reconnects connectors.
            foreach (var verzweigung in network.Nodes
                         .Where(node => node.Anschlüsse.Count() == 3)
                         .ToArray())
            {
                var anschlüsse = verzweigung.Anschlüsse.ToArray();

                foreach (var anschluss in anschlüsse)
                {
                    anschluss.Disconnect();
                }

                var tstück = CreateTstück();
                // Example: connectors of components R1, R2 and R3 give "tst-R1-R2-R3".
                tstück.ObjectId = "tst-" + string.Join("-", anschlüsse.Select(a=>a.Einbauteil.HauptBauteil.ObjectId));
                // Only flagged pieces are ever deleted by LöscheNichtMehrBenötigteTstücke.
                tstück.IstGeneriertesBauteil = true;
                network.AddObject(tstück, new[]
                {
                    verzweigung.NodeId + "_1",
                    verzweigung.NodeId + "_2",
                    verzweigung.NodeId + "_3"
                });

                foreach (var a in tstück.Anschlüsse)
                {
                    a.Node.Position = verzweigung.Position;
                    a.Node.Medium = Medium.Hauptleitung;
                }

                // Pairs by index: former connector i joins the T-piece's node i and segment i
                // takes its medium.
                var i = 0;
                var segments = tstück.Einbauteile.ToArray();
                foreach (var a in anschlüsse)
                {
                    a.ConnectTo(tstück.Anschlüsse[i].Node);
                    segments[i].Medium = a.Medium;
                    i++;
                }
            }

        }

        private void LöscheNichtMehrBenötigteTstücke(IMutablePipeNetwork network)
        {
            var tstücke = network.Bauteile.OfType<Tstück>().Where(bauteil =>
                bauteil.IstGeneriertesBauteil && !(bauteil.AngeschlosseneBauteile.Count() == 3)).ToArray();

            foreach (var tstück in tstücke)
            {
                network.RemoveBauteil(tstück);
            }
        }

        #endregion
    }
}
