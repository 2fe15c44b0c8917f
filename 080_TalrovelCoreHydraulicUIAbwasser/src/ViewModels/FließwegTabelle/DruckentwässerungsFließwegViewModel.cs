/*
 * Presents one pressure-drainage flow path in the datasheet by reading values from an
 * IDruckentwässerungsFließweg. The constructor passes the path's segments in flow direction, the
 * medium of its first segment and its system number to the base, and keeps the path for later
 * reads. Pressures and flows are computed on first read and cached in nullable fields. The flow
 * deviation and both ratios are derived from those cached values on each read, and roof details
 * and article texts come from the first roof drainage object.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle
{
    using System.Linq;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.Abwasser.Extensions;
    using Talrovel.Core.Hydraulic.Abwasser.Model;
    using Talrovel.Core.Hydraulic.Fluid.Extensions;
    using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
    using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Extensions;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using Talrovel.Material.Articles.Contract;

    /// <summary>
    /// ViewModel für Druckentwässerungsfließwegdaten im Datenblatt
    /// </summary>
    public class DruckentwässerungsFließwegViewModel : AbwasserFließwegViewModel
    {
        private readonly IDruckentwässerungsFließweg _fließweg;
        /// <summary>
        /// Lazy caches for the computed pressures and flows; a null result is not stored, so such a
        /// value is computed again on every read.
        /// </summary>
        private Druck? _sollFließdruck;
        private Druck? _istFließdruck;
        private Volumenstrom? _sollVolumenstrom;
        private Volumenstrom? _anlaufVolumenstrom;
        private Volumenstrom? _istVolumenstrom;

        public DruckentwässerungsFließwegViewModel(
            DruckentwässerungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            IDruckentwässerungsFließweg fließweg,
            AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions,
            IMaterialRepository materialRepository,
            IRaumRepository raumRepository)
            : base(
                teilstreckenBauteilViewModelFactory,
                fließweg.TeilstreckenInFließrichtung(),
                fließweg.Teilstrecken.First().Medium,
                fließweg.Abwassersystem.Nummer,
                fließweg.FließwegId,
                fließweg.LaufendeNummer,
                abwasserTeilstreckenOptions,
                materialRepository,
                raumRepository)
        {
            _fließweg = fließweg;
        }

        public override Druck? VerfügbarerDruck => _fließweg.VerfügbarerDruck;
        public override Druck? VerfügbarerAnlaufDruck => _fließweg.AnlaufDruck;
        public override Länge? AnlaufHöhenDifferenz => _fließweg.AnlaufHöhenDifferenz;

        public DruckVerlust DruckVerlustAusRohrreibung => _fließweg.GetRohrreibungsDruckverlust();
        public DruckVerlust DruckVerlustAusEinzelwiderstand => _fließweg.GetZDruckverlust();

        /// <summary>
        /// Computed on first access through the path's calculation methods and then served from the
        /// field.
        /// </summary>
        public override Druck? SollFließdruck => _sollFließdruck ?? (_sollFließdruck = _fließweg.BerechneSollFließdruck());
        public override Druck? IstFließdruck => _istFließdruck ?? (_istFließdruck = _fließweg.BerechneIstFließdruck());
        /// <summary>
        /// The target, start-up and actual flows are all taken from the design case of the first
        /// segment in flow direction.
        /// </summary>
        public override Volumenstrom? SollVolumenstrom => _sollVolumenstrom ?? (_sollVolumenstrom = _fließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom);
        public override Volumenstrom? AnlaufVolumenstrom => _anlaufVolumenstrom ?? (_anlaufVolumenstrom = _fließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsAnlaufDaten().Volumenstrom);
        public override Volumenstrom? IstVolumenstrom => _istVolumenstrom ?? (_istVolumenstrom = _fließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsIstDaten().Volumenstrom);
        public override Volumenstrom? VolumenstromAbweichung
        {
            get
            {
                // Without both flows no difference can be formed, so the deviation is null.
                if (SollVolumenstrom == null || IstVolumenstrom == null)
                {
                    return null;
                }
                // Positive when more flows than required: target 2.0 l/s and actual 2.5 l/s give
                // +0.5 l/s.
                return IstVolumenstrom.Value - SollVolumenstrom.Value;
            }
        }

        public override Verhältnis? AnteilIstZuSollVolumenstrom
        {
            // Actual as a percentage of target, built from the deviation: with target 2.0 l/s and
            // deviation +0.5 l/s, 0.5 / 2.0 * 100 + 100 gives 125 %. The HasValue checks also
            // cover VolumenstromAbweichung, which is non-null under the same condition.
            get => (!SollVolumenstrom.HasValue || !IstVolumenstrom.HasValue) ? (Verhältnis?)null :
                    Verhältnis.FromProzent(VolumenstromAbweichung.Value / SollVolumenstrom.Value * 100 + 100);
        }

        /// <summary>
        /// The share minus Verhältnis.Eins, so 125 % becomes 25 % when Eins is the whole ratio;
        /// null whenever the share is null.
        /// </summary>
        public override Verhältnis? AbweichungIstZuSollVolumenstrom => AnteilIstZuSollVolumenstrom != null ?
            AnteilIstZuSollVolumenstrom - Verhältnis.Eins :
            (Verhältnis?)null;

        public Länge GeodätischeHöhendifferenz => _fließweg.GetGeodätischeHöhendifferenz();

        public string ToolTipEinzelwiderstand => Resources.AwFwDatenblatt_Tooltip_Druckverlust_aus_Einzelwiderstand;
        public string ToolTipRohrreibung => Resources.AwFwDatenblatt_Tooltip_Druckverlust_aus_Rohrreibung;
        public string ToolTipVerfügbarerDruck => Resources.AwFwDatenblatt_Tooltip_verfügbarer_Druck;
        public string ToolTipRelativeGeodätischeHöhe => Resources.AwFwDatenblatt_Tooltip_relative_geodätische_Höhe;
        public string ToolTipVolumenstromabweichung => Resources.AwFwDatenblatt_Tooltip_Differenz_Ist_Soll;
        public string ToolTipIstVolumenstrom => Resources.AwFwDatenblatt_Tooltip_Ist_Volumenstrom;
        public string ToolTipSollVolumenstrom => Resources.AwFwDatenblatt_Tooltip_Soll_Volumenstrom;
        public string ToolTipProdukt => Resources.AwFwDatenblatt_Tooltip_Dachablaufprodukt;
        public string ToolTipDachflächenbezeichnung => Resources.AwFwDatenblatt_Tooltip_Dachflächenbezeichnung;

        /// <summary>
        /// Like the neighbouring properties this gives null when the path has no roof drainage
        /// object.
        /// </summary>
        public string VerbraucherDescription => DachEntwässerungsObjekt?.DisplayName;
        public string Produkt => DachEntwässerungsObjekt?.Produkt?.Produktname;
        public string ToolTipVolumenstromabweichungProzent => Resources.AwFwDatenblatt_Tooltip_Volumenstromabweichung;

        public string Kurztext1 => TryGetArticle()?.ShortText1;
        public string Kurztext2 => TryGetArticle()?.ShortText2;

        public Fläche? ZuEntwässerndeFläche
        {
            get
            {
                // Only the first drainage object among the components is examined; if it is not a
                // roof drainage object, the area is null even when a roof drainage object follows
                // later.
                Fläche? wert = null;
                var entwässerungsObjekt = Bauteile.OfType<IEntwässerungsObjekt>().FirstOrDefault();
                if (entwässerungsObjekt is DachEntwässerungsObjekt dachEntwässerungsObjekt)
                {
                    wert = dachEntwässerungsObjekt.ZuEntwässerndeFläche;
                }
                return wert;
            }
        }


        private IArticle TryGetArticle()
        {
            // Gives null without a roof drainage object or without a designed article.
            if (DachEntwässerungsObjekt?.AusgelegterArtikel == null)
            {
                return null;
            }
            // Each read of DachEntwässerungsObjekt repeats the component search, so the link is
            // read after the null check.
            var articleLink = DachEntwässerungsObjekt.AusgelegterArtikel;
            // Kurztext1 and Kurztext2 each call this method, so every read performs its own
            // repository lookup.
            return MaterialRepository.TryGetArticle(articleLink.ToArticleLink());
        }
    }
}
