/*
 * Edits a heating pipe section in the property grid. It gets the Rohrfolge provider from an
 * injected factory and limits the selectable section types to the Heizung values that are valid
 * for the section's medium. Editable values are stored as user overrides in Merkmale, each with an
 * IsUserValue flag that is true only while an override is stored. Setters write to Merkmale first
 * and then report the change through OnSetProperty with the property's own name.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Rohrfolgen;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Teilstrecken
{
    public class HeizungsTeilstreckeEditorViewModel : FluidTeilstreckeEditorViewModel
    {
        /// <summary>
        /// Injected through the grid-dependency attribute and must be set before
        /// GetRohrfolgeProvider runs. Each call invokes the factory again.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<HeizungsRohrfolgeProvider> RohrfolgeProviderFactory { get; set; }

        protected override IRohrfolgeProvider GetRohrfolgeProvider()
        {
            return RohrfolgeProviderFactory.Invoke();
        }

        /// <summary>
        /// Walks every value of the TeilstreckenTyp.Heizung enum, converts it, and keeps only the
        /// types that the validator accepts for the given medium. The list is empty if none
        /// qualify, and its order follows Enum.GetValues, which is ascending by underlying value.
        /// </summary>
        protected override IEnumerable<TeilstreckenTyp> GetAvailableTeilstreckenTypen(Medium medium)
        {
            var teilstreckenTypen = new List<TeilstreckenTyp>();

            foreach (Enum value in Enum.GetValues(typeof(TeilstreckenTyp.Heizung)))
            {
                var typ = TeilstreckenTyp.FromEnumValue(value);
                if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(typ, medium))
                {
                    teilstreckenTypen.Add(typ);
                }
            }

            return teilstreckenTypen;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.HeizungsTeilstreckeEditorViewModel_Netzabschnitt),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.HeizungsTeilstreckeEditorViewModel_GroupName_Allgemein),
            Order = 35)]
        public string HeizungsNetzabschnitt
        {
            get
            {
                // Read from the design case's heating data on every access, so it tracks
                // recalculations without caching.
                var heizungsNetzabschnitt = this.Teilstrecke.AuslegungsFall.GetHeizungsDaten().HeizungsNetzabschnitt;

                return heizungsNetzabschnitt.GetDisplayValue();
            }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.HeizungsTeilstreckeEditorViewModel_Verbindungen),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.HeizungsTeilstreckeEditorViewModel_GroupName_Geometrische_Daten),
            Order = 40)]
        public int? FestgelegteAnzahlMuffenCurrentValue
        {
            get => this.Merkmale.FestgelegteAnzahlMuffen;
            set
            {
                // A negative count is stored as null, which clears the override. For example,
                // entering -3 stores null, and FestgelegteAnzahlMuffenIsUserValue becomes false.
                // Null itself passes through unchanged.
                if(value < 0)
                {
                    value = null;
                }

                this.Merkmale.FestgelegteAnzahlMuffen = value;
                this.OnSetProperty(nameof(FestgelegteAnzahlMuffenCurrentValue));
            }
        }

        /// <summary>
        /// True only while Merkmale holds an explicit muff count.
        /// </summary>
        public bool FestgelegteAnzahlMuffenIsUserValue => Merkmale.FestgelegteAnzahlMuffen.HasValue;

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.HeizungsTeilstreckeEditorViewModel_Zirkulierend),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.HeizungsTeilstreckeEditorViewModel_GroupName_Thermische_Daten),
            Order = 100)]
        [IstErgebnisProperty]
        public bool IstZirkulierend => Teilstrecke.IstZirkulierend;

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.HeizungsTeilstreckeEditorViewModel_Umgebungstemperatur),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.HeizungsTeilstreckeEditorViewModel_GroupName_Thermische_Daten),
            Order = 10)]
        public Temperatur? UmgebungsTemperaturCurrentValue
        {
            // Precedence is the user override first, then the default for the section type and
            // medium, and otherwise null.
            get
            {
                if(Merkmale.FestgelegteUmgebungsTemperatur.HasValue)
                {
                    return Merkmale.FestgelegteUmgebungsTemperatur;
                }

                // Without a section type or with an unspecified medium no default can be looked up.
                if (Merkmale.TeilstreckenTyp.HasValue && Teilstrecke.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.Unspecified)
                {
                    // Returns null when no option exists for this type and medium pair, and the
                    // getter then shows no temperature.
                    var teilstreckenTypSpezifischeOption =
                        TryGetTeilstreckenTypSpezifischeOption(Merkmale.TeilstreckenTyp.Value,
                            Teilstrecke.Medium);

                    if (teilstreckenTypSpezifischeOption == null)
                    {
                        return null;
                    }

                    return teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur;
                }

                return null;
            }
            set
            {
                // Assigning null removes the override, so the getter falls back to the
                // type-specific default.
                this.Merkmale.FestgelegteUmgebungsTemperatur = value;
                this.OnSetProperty(nameof(UmgebungsTemperaturCurrentValue));
            }
        }

        /// <summary>
        /// True only while a user temperature is stored, which is the same condition as the first
        /// branch of the getter.
        /// </summary>
        public bool UmgebungsTemperaturIsUserValue => Merkmale.FestgelegteUmgebungsTemperatur.HasValue;
    }
}
