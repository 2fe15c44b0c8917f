/*
 * Property-grid editor for a drinking-water pipe section. It supplies the pipe-sequence provider
 * through an injected factory and offers only the drinking-water section types that are valid for
 * the medium. It also shows read-only flushing and circulation results and edits the number of
 * sleeves and the ambient temperature. The ambient temperature falls back to the default option
 * for the section type when the user has not set one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Teilstrecken
{
    public class TrinkwasserTeilstreckeEditorViewModel : FluidTeilstreckeEditorViewModel
    {
        /// <summary>
        /// Injected by the grid; each call to GetRohrfolgeProvider invokes it again.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<TrinkwasserRohrfolgeProvider> RohrfolgeProviderFactory { get; set; }

        protected override IRohrfolgeProvider GetRohrfolgeProvider()
        {
            return RohrfolgeProviderFactory();
        }

        /// <summary>
        /// Iterates every value of the drinking-water section-type enum in declaration order and
        /// keeps only those the validator accepts for the given medium; the list may be empty.
        /// </summary>
        protected override IEnumerable<TeilstreckenTyp> GetAvailableTeilstreckenTypen(Medium medium)
        {
            var result = new List<TeilstreckenTyp>();

            foreach (var teilstreckenTypValue in Enum.GetValues(typeof(TeilstreckenTyp.Trinkwasser))
            )
            {
                var teilstreckenTyp =
                    TeilstreckenTyp.FromEnumValue((Enum)teilstreckenTypValue);

                if (!TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(teilstreckenTyp,
                    medium))
                {
                    continue;
                }

                result.Add(teilstreckenTyp);
            }

            return result;
        }

        /// <summary>
        /// Read-only result; an unknown flushing state is shown as not flushed.
        /// </summary>
        [Display(
            Name = nameof(TrinkwasserTeilstreckeEditorViewModel) + "_" + nameof(IstGespült) + "_Gespült",
            ResourceType = typeof(Resources),
            GroupName = nameof(StartBauteilPwEditorViewModel) + "_GroupName_Thermische_Daten",
            Order = 110)]
        [IstErgebnisProperty]
        public bool IstGespült => Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült ?? false;

        [Display(Name = nameof(TrinkwasserTeilstreckeEditorViewModel) + "_Verbindungen",
            ResourceType = typeof(Resources),
            GroupName = nameof(TrinkwasserTeilstreckeEditorViewModel) + "_GroupName_Geometrische_Daten",
            Order = 40)]
        public int? FestgelegteAnzahlMuffenCurrentValue
        {
            get => Merkmale.FestgelegteAnzahlMuffen;
            // Negative counts are stored as null, which clears the user value; null also fails the
            // pattern and is stored unchanged.
            set
            {
                if (value is < 0)
                {
                    value = null;
                }

                Merkmale.FestgelegteAnzahlMuffen = value;
                OnSetProperty(nameof(FestgelegteAnzahlMuffenCurrentValue));
            }
        }

        /// <summary>
        /// True only while a count is stored on the section.
        /// </summary>
        public bool FestgelegteAnzahlMuffenIsUserValue => Merkmale.FestgelegteAnzahlMuffen != null;

        /// <summary>
        /// Read-only result taken directly from the section.
        /// </summary>
        [Display(Name = nameof(TrinkwasserTeilstreckeEditorViewModel) + "_" + nameof(IstZirkulierend) + "_Zirkulierend",
            ResourceType = typeof(Resources),
            GroupName = nameof(StartBauteilPwEditorViewModel) + "_GroupName_Thermische_Daten",
            Order = 100)]
        [IstErgebnisProperty]
        public bool IstZirkulierend => Teilstrecke.IstZirkulierend;

        [Display(Name = nameof(TrinkwasserTeilstreckeEditorViewModel) + "_" + nameof(UmgebungsTemperaturCurrentValue) + "_Umgebungstemperatur",
            ResourceType = typeof(Resources),
            GroupName = nameof(StartBauteilPwEditorViewModel) + "_GroupName_Thermische_Daten",
            Order = 10)]
        public Temperatur? UmgebungsTemperaturCurrentValue
        {
            // A user temperature wins; otherwise the default of the option for the section type
            // and medium is used, and it stays null if the type or medium is unspecified or no
            // such option is found.
            get
            {
                if (Merkmale.FestgelegteUmgebungsTemperatur != null)
                {
                    return Merkmale.FestgelegteUmgebungsTemperatur;
                }

                if (Merkmale.TeilstreckenTyp is null || Teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Unspecified)
                {
                    return null;
                }

                var teilstreckeSpezifischeOption = TryGetTeilstreckenTypSpezifischeOption((TeilstreckenTyp)Merkmale.TeilstreckenTyp, Teilstrecke.Medium);

                return teilstreckeSpezifischeOption?.DefaultUmgebungsTemperatur;
            }
            set
            {
                Merkmale.FestgelegteUmgebungsTemperatur = value;
                OnSetProperty(nameof(UmgebungsTemperaturCurrentValue));
            }
        }

        /// <summary>
        /// True only while the user has set a temperature; the getter's fallback is not counted.
        /// </summary>
        public bool UmgebungsTemperaturIsUserValue => Merkmale.FestgelegteUmgebungsTemperatur.HasValue;
    }
}
