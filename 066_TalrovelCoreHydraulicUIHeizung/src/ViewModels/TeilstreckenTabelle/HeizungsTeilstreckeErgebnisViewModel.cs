/*
 * Builds one row of the section result table from a FluidTeilstrecke. The constructor takes the
 * heating result data from the section's design case once, and the result properties read from
 * that object. The row picks an icon based on the section's medium and wraps rows of this type
 * into the heating result collection.
 */
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Ui.Wpf.Graphics;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle
{
    public class HeizungsTeilstreckeErgebnisViewModel : HydraulikTeilstreckeErgebnisViewModel
    {
        /// <summary>
        /// Fetched once in the constructor; every result property reads from this reference instead
        /// of querying the design case again.
        /// </summary>
        private readonly HeizungsTeilstreckenErgebnis _heizungsTeilstreckenErgebnis;

        /// <summary>
        /// The section and its design case both go to the base, so the section must not be null.
        /// </summary>
        public HeizungsTeilstreckeErgebnisViewModel(FluidTeilstrecke teilstrecke, HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory) : base(teilstrecke, teilstrecke.AuslegungsFall, teilstreckenBauteilViewModelFactory)
        {
            _heizungsTeilstreckenErgebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();
        }

        /// <summary>
        /// Builds a new image on every read, because the getter calls GetLeitungsartImage each
        /// time.
        /// </summary>
        public override ImageSource LeitungsartImage => GetLeitungsartImage();

        private ImageSource GetLeitungsartImage()
        {
            string imagePath = "";
            // Maps each heating or cooling medium to its own icon. For example, KaltwasserRücklauf
            // gives Images/KälteRücklauf.png, while Unspecified and every other medium fall back
            // to Images/Vorlauf.png.
            switch (Teilstrecke.Medium)
            {
                case Medium.HeizwasserVorlauf:
                    imagePath = "Images/HeizungsVorlauf.png";
                    break;
                case Medium.HeizwasserRücklauf:
                    imagePath = "Images/HeizungsRücklauf.png";
                    break;
                case Medium.EinrohrLeitung:
                    imagePath = "Images/EinrohrHeizung.png";
                    break;
                case Medium.KaltwasserVorlauf:
                    imagePath = "Images/KälteVorlauf.png";
                    break;
                case Medium.KaltwasserRücklauf:
                    imagePath = "Images/KälteRücklauf.png";
                    break;
                default:
                    imagePath = "Images/Vorlauf.png";
                    break;
            }
            return ImageHelper.CreateBitmapImageFromResource(this, imagePath);
        }

        public Massenstrom Massenstrom => _heizungsTeilstreckenErgebnis.Massenstrom;

        /// <summary>
        /// A missing volume flow is shown as zero instead of an empty cell.
        /// </summary>
        public Volumenstrom Volumenstrom => _heizungsTeilstreckenErgebnis.Volumenstrom ?? Volumenstrom.Zero;

        public Leistung Leistung => _heizungsTeilstreckenErgebnis.Leistung;

        public StrömungsGeschwindigkeit MittlereFließgeschwindigkeit => _heizungsTeilstreckenErgebnis.MittlereFließGeschwindigkeit;

        public RWert Rohrreibungsdruckgefälle => _heizungsTeilstreckenErgebnis.Rwert;

        public DruckVerlust DruckverlustAusRohrreibung => _heizungsTeilstreckenErgebnis.DruckVerlustAusRohrreibung;

        /// <summary>
        /// Computed through GetZetaWert on every read rather than taken from a stored field.
        /// </summary>
        public ZetaWert SummeDerWiderstandsbeiwerte => _heizungsTeilstreckenErgebnis.GetZetaWert();

        public DruckVerlust DruckVerlustAusEinzelwiderständenMitZetaWert => _heizungsTeilstreckenErgebnis.DruckVerlustAusEinzelwiderständenMitZetaWert;

        public DruckVerlust DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert => _heizungsTeilstreckenErgebnis.DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert;

        /// <summary>
        /// Also computed on each read through GetDruckVerlust, while the zeta-only and combined
        /// zeta values above are read as stored properties.
        /// </summary>
        public DruckVerlust DruckverlustAusRohrreibungUndEinzelwiderständen => _heizungsTeilstreckenErgebnis.GetDruckVerlust();

        public double Rohrreibungszahl => _heizungsTeilstreckenErgebnis.LambdaRohr;

        public double? Reynoldszahl => _heizungsTeilstreckenErgebnis.Reynoldszahl;

        public HeizungsNetzabschnitt HeizungsNetzabschnitt => _heizungsTeilstreckenErgebnis.HeizungsNetzabschnitt;

        /// <summary>
        /// Display text produced from the network-section value on each read.
        /// </summary>
        public string HeizungsNetzabschnittDisplayName => HeizungsNetzabschnitt.GetDisplayValue();

        public override Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle.ITeilstreckeErgebnisViewModelCollection ErzeugeErgebnisViewModelCollection(IEnumerable<Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle.TeilstreckeErgebnisViewModel> viewModels)
        {
            // Cast is deferred, so a row of another type only throws InvalidCastException when the
            // collection's constructor enumerates the sequence.
            var typedViewModels = viewModels.Cast<HeizungsTeilstreckeErgebnisViewModel>();
            return new HeizungsTeilstreckeErgebnisViewModelCollection(typedViewModels);
        }
    }
}
