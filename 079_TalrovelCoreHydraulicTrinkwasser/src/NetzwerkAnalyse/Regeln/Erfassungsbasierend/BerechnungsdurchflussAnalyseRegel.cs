/*
 * Sorts the consumers of one medium's pipe sections into three groups by how their design flow
 * came about: a value entered at the part, a flow that matches the standard table for the consumer
 * variant, or a flow from the manufacturer's product assignment. Execute filters the sections,
 * asks TryGetBerechnungsMethode for each consumer's label, groups the consumers by that label and
 * colours each group through GetColor. The label strings serve both as group names and as keys for
 * the colour lookup, so both sides must use the same three fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal abstract class BerechnungsdurchflussAnalyseRegel : ErfassungsAnalyseRegel
    {
        /// <summary>
        /// Set by each subclass. Execute keeps only sections of this medium, and for mixing
        /// consumers Warm selects the hot-water tap point while any other value selects the cold
        /// one.
        /// </summary>
        protected abstract Medium Medium { get; }

        /// <summary>
        /// The three labels are read from resources once per instance and double as group names and
        /// colour keys; GetColor matches them by string equality.
        /// </summary>
        private string _festgelegterWert = Resources.l_Festgelegter_Wert;

        private string _nachDin = Resources.BerechnungsdurchflussAnalyseRegel_Nach_DIN;

        private string _nachHersteller = Resources.BerechnungsdurchflussAnalyseRegel_Nach_Hersteller;

        /// <summary>
        /// Invoked on every product lookup instead of being stored as a result, so each lookup sees
        /// the product data current at that moment.
        /// </summary>
        private readonly Func<IProductData> _productDataFunc;
        private readonly INormVolumenstromRepository _normVolumenstromRepository;
        /// <summary>
        /// Colours are fixed per label, so a group's colour never depends on how many groups exist
        /// or on their order.
        /// </summary>
        private readonly Color _farbeFestgelegt = Colors.Red;
        private readonly Color _farbeDin = Colors.LawnGreen;
        private readonly Color _farbeHersteller = Colors.Blue;

        protected BerechnungsdurchflussAnalyseRegel(string name, string description,
            Func<IEnumerable<Teilstrecke>> getTeilstrecken,
            Func<IImmutableOptions> optionsGetter, Func<IProductData> productDataFunc, INormVolumenstromRepository normVolumenstromRepository) : base(
            name, description,
            getTeilstrecken, optionsGetter)
        {
            _productDataFunc = productDataFunc;
            _normVolumenstromRepository = normVolumenstromRepository;
        }

        public override RohrnetzAnalyseResult Execute()
        {
            var teilstrecken = GetTeilstrecken().Where(ts => ts.Medium == Medium);
            var bauteile = GetBauteile(teilstrecken);

            // Consumers for which TryGetBerechnungsMethode yields null are dropped: those with an
            // explicit zero flow, and any consumer that is neither a mixing nor a single consumer.
            // The rest are grouped by label and the groups are sorted by name, so at most three
            // items result.
            var berechnungsMethoden = bauteile.OfType<IVerbraucher>()
                .Select(verbraucher => new
                {
                    verbraucher,
                    methode = TryGetBerechnungsMethode(verbraucher)
                })
                .Where(a => a.methode != default)
                .GroupBy(a => a.methode, a => a.verbraucher)
                .Select(ErzeugeAnalyseGruppe).OrderBy(g => g.Name).ToArray();

            return new RohrnetzAnalyseResult { Items = berechnungsMethoden };
        }

        /// <summary>
        /// Returns the label for one consumer, or null to leave it out. A flow stored at the tap
        /// point takes precedence: a non-zero value means it was entered at the part, and zero
        /// means ignore. Only when no flow is stored are the product assignment flow and the
        /// standard flow compared. For example, product 0.15 with standard 0.15 gives the standard
        /// label, while product 0.15 with standard 0.07 gives the manufacturer label.
        /// </summary>
        private string TryGetBerechnungsMethode(IVerbraucher verbraucher)
        {
            Volumenstrom? volumenstrom;
            // wenn in einer Aufzahlung ist die Abfrage für den Volumenstrom anders zu stellen. Es darf nicht einfach auf default(VS) geprüft werden. 

            switch (verbraucher)
            {
                case IMischVerbraucher mi:
                    volumenstrom = Medium == Medium.PWH
                        ? mi.Merkmale.PwhZapfStelle.Volumenstrom
                        : mi.Merkmale.PwcZapfStelle.Volumenstrom;
                    break;

                case IEinzelVerbraucher e:
                    volumenstrom = e.Merkmale.ZapfStelle.Volumenstrom;
                    break;

                default:
                    return default;
            }

            if (volumenstrom != default)
            {
                // Wenn als Bauform Dauerdurchfluss bzw. Dauerdurchfluss/Widerstand gewählt ist, dann einen null-Wert
                // zurückgeben um dies bei der Analyse zu ignorieren.
                if (volumenstrom == Volumenstrom.Zero)
                    return default;

                // falls der Volumenstrom einen Wert beinhaltet, wurde dieser manuell am Bauteil geändert
                return _festgelegterWert;
            }

            // In der Analyse wird standardmäßig die letzte Datenzuweisung genommen. Dies bedeutet, dass 
            // im Sinne dieser Analyse sowohl DIN-Zuweisungen als auch Spartenzuweisungen berücksichtigt werden sollen. 
            var volumenstromAusDatenZuweisung = BerechneVolumenstromAusProduktZuweisung(verbraucher, Medium);

            // manuelle Zuweisung anhand des Beiblattes - Für den direkten Vergleich: Entspricht die vom Produkt
            // geforderte Volumenstrommethode der gültigen DIN Norm?
            var volumenstromNachDin = TryGetBerechnungsdurchflussNachDin(verbraucher);
            // Any mismatch, including a missing standard entry, falls through to the manufacturer
            // label.
            if (volumenstromAusDatenZuweisung is { } a && volumenstromNachDin is { } b && a == b)
                return _nachDin;
            return _nachHersteller;
        }

        /// <summary>
        /// The item's name is the label itself, so the colour follows from the same string.
        /// </summary>
        private AnalyseErgebnisItem ErzeugeAnalyseGruppe(IGrouping<string, IVerbraucher> arg)
        {
            return new AnalyseErgebnisItem
            {
                Name = arg.Key,
                ObjectIds = arg.Select(t => t.ObjectId),
                Color = GetColor(arg.Key),
            };
        }

        /// <summary>
        /// Returns null for a string that is none of the three labels; Execute only produces these
        /// labels, so every group gets a colour.
        /// </summary>
        private Color? GetColor(string methode)
        {
            if (methode == _festgelegterWert)
                return _farbeFestgelegt;
            if (methode == _nachDin)
                return _farbeDin;
            if (methode == _nachHersteller)
                return _farbeHersteller;
            return default;
        }

        /// <summary>
        /// Yields zero when no tap fitting can be resolved. Otherwise it delegates to the shared
        /// extension with the consumer variant, the standard repository, the option whether
        /// standard flows are to be used and the main part. The cast throws InvalidCastException
        /// when the options are not drinking-water options.
        /// </summary>
        private Volumenstrom BerechneVolumenstromAusProduktZuweisung(IVerbraucher verbraucher, Medium medium)
        {
            var entnahmeArmatur = TryGetEntnahmeArmatur(verbraucher);
            if (entnahmeArmatur == null)
                return Volumenstrom.Zero;

            var trinkwasserOptionen = (TrinkwasserOptionen)Options;

            return VerbraucherExtensions.GetVolumenstromAusProduktZuweisung(entnahmeArmatur, medium,
                verbraucher.Merkmale.VerbraucherVariante, _normVolumenstromRepository,
                trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden,
                verbraucher.HauptBauteil);
        }

        /// <summary>
        /// Returns null when no product is assigned or the repository reports it as not found; any
        /// other exception from the lookup propagates up to Execute.
        /// </summary>
        private IEntnahmeArmatur TryGetEntnahmeArmatur(IVerbraucher verbraucher)
        {
            var datanormLink = verbraucher.AusgelegterArtikel;
            if (datanormLink == null)
                return default;

            IEntnahmeArmatur produkt = null;
            try
            {
                produkt = _productDataFunc().TechnischeDatenRepository.GetProdukt<IEntnahmeArmatur>(datanormLink);
            }
            catch (ProduktNotFoundException)
            {
                /* Produkt konnte nicht ermittelt werden.*/
            }

            return produkt;
        }

        /// <summary>
        /// Looks up the standard entry by the text that ToString gives for the variant, and returns
        /// null when the repository finds none.
        /// </summary>
        private Volumenstrom? TryGetBerechnungsdurchflussNachDin(IVerbraucher verbraucher)
        {
            var normvolumenstrom =
                _normVolumenstromRepository.TryGetVolumenstromUndFließdruck(verbraucher.Merkmale.VerbraucherVariante
                    .ToString());
            return normvolumenstrom?.BerechnungsDurchfluss;
        }
    }
}
