using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung
{
    /// <summary>
    /// Zuständig für das ermitteln von Teilstrecken anhand eines <see cref="IPipeNetwork"/>
    /// </summary>
    /// <typeparam name="T">Typ der Teilstrecke</typeparam>
    /// <remarks>
    /// In Rohrnetzen können Bauteile, die nicht verbunden an ein Strang angeschlossen waren, Teilstreckigen-Enden in der Mitte einer Teilstrecke erzeugen:
    ///     1. Möglicherweise aufgrund eines fehlenden Anschluss aufgrund von zu hohem Geschwindigkeits-Grenzwert
    ///         Abhängig vom Standardmedium müssen "undefinierte" Anschlüsse ermittelt werden und zu einer der beiden (verbunden oder unverbunden) angeglichen werden
    ///     2. Pumpen
    ///     3. Pilzventile & KRM-Ventile <seealso cref="EinbauteilPositionOeffnungsVolumenstromService"/>
    ///     4. Vergrößerungs-Einbauteile
    ///         Standardmedium kann abweichend zu Membership in Tsen sein
    ///         -> Einbauteil und evtl nachfolgende Tsen zusammenführen, oder davorliegende Tsen zusammenführen
    /// </remarks>
    public class TeilstreckenErkennungsRegel<T> where T : Teilstrecke
    {
        private readonly TeilstreckenVisitor<T> _teilstreckenVisitor;
        private readonly IMessageCollection _messageCollection;

        public TeilstreckenErkennungsRegel(TeilstreckenVisitor<T> teilstreckenVisitor, IMessageCollection messageCollection)
        {
            _teilstreckenVisitor = teilstreckenVisitor;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Erkennt Teilstrecken anhand der <see cref="ISubNetzwerkNavigationsParameter"/> die in <paramref name="navigationsParameter"/> enthalten sind
        /// </summary>
        /// <param name="netzwerk">Zu untersuchendes <see cref="IPipeNetwork"/></param>
        /// <param name="navigationsParameter"><see cref="INetzwerkNavigationsParameter"/> die für die Untersuchungen genutzt wird</param>
        /// <returns>Liste von erkannten <typeparamref name="T"/></returns>
        public virtual IEnumerable<T> ErkenneTeilstrecken(IPipeNetwork netzwerk, INetzwerkNavigationsParameter navigationsParameter)
        {
            using (_messageCollection.CreateLoggingBlock(GetType().Name))
            {
                // Results from the sub-networks are merged by id, so a section reached from
                // several sub-networks appears only once.
                IEnumerable<T> alleTeilstrecken = new T[0];
                // The visitor keeps state between calls and must be cleared before each detection
                // run.
                _teilstreckenVisitor.Clear();

                foreach (var subNetzwerkNavigationsParameter in navigationsParameter.SubNetzwerkNavigationsParameter)
                {
                    var filter = subNetzwerkNavigationsParameter.AnschlussErmittlungsFilter;

                    // Start fittings are taken from unconnected components too, so isolated parts
                    // also produce sections.
                    var anfangsAnschlüsse = filter.GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(netzwerk);

                    var netzwerkNavigator = subNetzwerkNavigationsParameter.NetworkNavigator;
                    var teilstrecken = _teilstreckenVisitor.ErkenneTeilstrecken(netzwerk, netzwerkNavigator, anfangsAnschlüsse).ToArray();

                    alleTeilstrecken = alleTeilstrecken.Union(teilstrecken, TeilstreckenByIdComparer<T>.Instance).ToArray();
                }

                // A section counts as unconnected when neither end node touches another section
                // and every component is generated or has only undefined-medium fittings.
                var unverbundeneTeilstrecken = alleTeilstrecken.Where(ts =>
                        ts.StartNode.Teilstrecken.Count() == 1
                        && ts.EndNode.Teilstrecken.Count() == 1
                        && ts.Bauteile.All(b => b.IstGeneriertesBauteil || b.Anschlüsse.All(a => a.Medium == Medium.Undefiniert)))
                    .ToArray();

                // Connected sections come first and unconnected ones last; the ones later handled
                // by the correction rule keep this order.
                var nichtVerbundeneTeilstreckenMitFlüssigkeit = alleTeilstrecken.Except(unverbundeneTeilstrecken).Concat(unverbundeneTeilstrecken);

                return nichtVerbundeneTeilstreckenMitFlüssigkeit.ToArray();
            }
        }
    }
}
