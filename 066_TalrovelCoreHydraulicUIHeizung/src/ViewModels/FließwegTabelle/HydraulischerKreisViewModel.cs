/*
 * Presents one hydraulic heating circuit as a flow path row, taking its sections, medium, id,
 * running number and pump pressure into the base view model. The display texts for power, mass
 * flow and supply/return temperature are built once in the constructor from the circuit's last
 * supply section and first return section. Room, building and article texts are computed on each
 * read from the thermal consumer found on the last supply section and from the material
 * repository. Result rows per section are created only when SetTeilstreckenErgebnisViewModels is
 * called.
 */
namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
    using Talrovel.Core.Hydraulic.Heizung.Model;
    using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
    using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using Talrovel.Material.Articles.Contract;
    using System;
    using Talrovel.Core.Material.Extensions;
    using System.Linq;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;

    public class HydraulischerKreisViewModel : HeizungsFließwegViewModel
    {
        private readonly HeizungsTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// First thermal consumer on the last supply section, or null when there is none; Merkmale,
        /// Bezeichnung, the OKS reference and Kurztext1Und2 then yield null or "-".
        /// </summary>
        private readonly IThermischerVerbraucher _thermischerVerbraucher;

        public string Leistung { get; }
        public string Massenstrom { get; }
        /// <summary>
        /// Supply temperature, " / ", then return temperature; a null temperature leaves its side
        /// empty, so the separator is always present.
        /// </summary>
        public string SystemTemperatur { get;  }

        public IThermischerVerbraucherMerkmale Merkmale { get; }
        
        public IHydraulischerKreis HydraulischerKreis { get; }

        public HydraulischerAbschnittViewModel ÜbergabeAbschnitt { get; }

        /// <summary>
        /// The medium passed to the base comes from the last section, so an empty section list
        /// makes Last() throw. Pump pressure is the given pump's pressure difference, with the
        /// circuit's own PumpenDruck used when pump is null.
        /// </summary>
        public HydraulischerKreisViewModel(int? netzNummer, IHydraulischerKreis hydraulischerKreis, HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            Pumpe pumpe, HydraulischerAbschnittViewModel übergabeAbschnitt, IRaumRepository raumRepository, IMaterialRepository materialRepository)
            : base(hydraulischerKreis.Teilstrecken, hydraulischerKreis.Teilstrecken.Last().Medium, hydraulischerKreis.Id, hydraulischerKreis.LaufendeNummer,
                pumpe?.PumpenDruckdifferenz ?? hydraulischerKreis.PumpenDruck, netzNummer, raumRepository)
        {
            HydraulischerKreis = hydraulischerKreis;
            ÜbergabeAbschnitt = übergabeAbschnitt;
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
            _materialRepository = materialRepository;
            _thermischerVerbraucher = hydraulischerKreis.LetzteVorlaufTeilstrecke.Bauteile.OfType<IThermischerVerbraucher>().FirstOrDefault();
            Merkmale = _thermischerVerbraucher?.Merkmale;
            // Power and mass flow both come from the design case of the last supply section, which
            // is the one that holds the consumer.
            var heizungsDaten = hydraulischerKreis.LetzteVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten();
            Leistung = heizungsDaten.Leistung.GetGlobalDisplayStringInW();
            Massenstrom = heizungsDaten.Massenstrom.GetGlobalDisplayStringInKgH();
            // Concatenating a null operand yields an empty part rather than an exception, giving "
            // / " when both temperatures are missing.
            SystemTemperatur = hydraulischerKreis.LetzteVorlaufTeilstrecke.FluidTemperatur?.GetGlobalDisplayStringInGradC() + " / "
                               + hydraulischerKreis.ErsteRücklaufTeilstrecke.FluidTemperatur?.GetGlobalDisplayStringInGradC();
        }

        /// <summary>
        /// The consumer serves as the OKS reference component and may be null.
        /// </summary>
        protected override IRohrnetzBauteil GetOksReferenzBauteil() => _thermischerVerbraucher;

        /// <summary>
        /// Shows "-" when no room information exists.
        /// </summary>
        public string RaumNummerUndName => RaumInfo != null ? RaumInfo?.Raum.FormattedId + " - " + RaumInfo?.Raum.Name : "-";

        public string GebäudeNummerUndName
        {
            get
            {
                // With an empty building name the text is building id and storey name; otherwise
                // the name is prefixed. Both fall back to "-" without room information.
                return RaumInfo?.Gebäude.Name == string.Empty ? RaumInfo != null ?
                    RaumInfo?.Gebäude.FormattedId + " - " + RaumInfo?.Geschoss.Name : "-" :
                      RaumInfo != null ? RaumInfo?.Gebäude.Name + " " + RaumInfo?.Gebäude.FormattedId + " - " + RaumInfo?.Geschoss.Name : "-";
            }
        }

        public string Kurztext1Und2
        {
            get
            {
                // Returns the article's two short texts on separate lines, or "-" on both lines
                // when no consumer or no designed article is found. The article lookup runs up to
                // three times per read.
                return _thermischerVerbraucher != null && TryGetArticle(_thermischerVerbraucher.HauptBauteil) != null ? TryGetArticle(_thermischerVerbraucher.HauptBauteil)?.ShortText1 + Environment.NewLine + TryGetArticle(_thermischerVerbraucher.HauptBauteil)?.ShortText2 : "-" + Environment.NewLine + "-";
            }
        }

        /// <summary>
        /// Null when the last supply section holds no thermal consumer.
        /// </summary>
        public string Bezeichnung => _thermischerVerbraucher?.BauteilId;

        public override void SetTeilstreckenErgebnisViewModels()
        {
            // Builds one result view model per section of the hydraulic circuit, replacing any
            // earlier set.
            TeilstreckenViewModels = HydraulischerKreis.Teilstrecken.Select(teilstrecke => new HeizungsTeilstreckeErgebnisViewModel(teilstrecke, _teilstreckenBauteilViewModelFactory)).ToArray();
        }

        private IArticle TryGetArticle(IRohrnetzBauteil verbraucher)
        {
            // Returns null when the component is null or has no designed article, so the
            // repository is not queried.
            if (verbraucher?.AusgelegterArtikel == null)
            {
                return null;
            }
            // The designed article is converted to an article link before lookup, and the
            // repository result is returned as is.
            return _materialRepository.TryGetArticle(verbraucher.AusgelegterArtikel.ToArticleLink());
        }
    }
}
