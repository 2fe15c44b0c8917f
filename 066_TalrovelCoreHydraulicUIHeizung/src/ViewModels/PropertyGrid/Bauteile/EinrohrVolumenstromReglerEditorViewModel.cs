/*
 * Edits an EinrohrVolumenstromRegler, adding a user return temperature to the base flow-regulator
 * editor. The entry is clamped to a range in degrees Celsius and stored in the regulator's
 * Merkmale. The base editor is handed the regulator's VolumenstromReglerSegment as its model,
 * while the Merkmale still come from the regulator itself.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Temperatur = Talrovel.Common.Domaintypes.Thermodynamik.Temperatur;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class EinrohrVolumenstromReglerEditorViewModel : VolumenstromReglerEditorViewModel
    {
        [Display(Name = "Rücklauftemperatur", GroupName = "Technische Daten", Order = 3)]
        public virtual Temperatur? RücklaufTemperaturCurrentValue
        {
            get => Merkmale.FestgelegteRücklaufTemperatur;
            set
            {
                // When editing is disabled the entry is dropped, but OnSetProperty still runs so
                // the grid refreshes to the stored value.
                if (RücklaufTemperaturIsEnabled)
                {
                    Temperatur? tempInGradCool = null;
                    if (value != null)
                    {
                        // With the default limits of 0 and 100, an entry of 120 °C is stored as
                        // 100 °C and -5 °C as 0 °C. A null entry stays null and clears the user
                        // value.
                        if (value < Temperatur.FromGradC(MinRücklaufTempInGradC))
                        {
                            tempInGradCool = Temperatur.FromGradC(MinRücklaufTempInGradC);
                        }
                        else if (value > Temperatur.FromGradC(MaxRücklaufTempInGradC))
                        {
                            tempInGradCool = Temperatur.FromGradC(MaxRücklaufTempInGradC);
                        }
                        else
                        {
                            tempInGradCool = value;
                        }
                    }

                    Merkmale.FestgelegteRücklaufTemperatur = tempInGradCool;
                }

                OnSetProperty(nameof(RücklaufTemperaturCurrentValue), false);
            }
        }

        /// <summary>
        /// These are public mutable fields, so the range can be changed per instance before values
        /// are entered.
        /// </summary>
        public double MinRücklaufTempInGradC = 0;
        public double MaxRücklaufTempInGradC = 100;

        public bool RücklaufTemperaturIsUserValue => Merkmale.FestgelegteRücklaufTemperatur.HasValue;

        public virtual bool RücklaufTemperaturIsEnabled => true;

        public virtual bool RücklaufTemperaturIsExternalValue => false;

        /// <summary>
        /// Base-class members that use Model see the segment, not the regulator; Merkmale below
        /// therefore casts base.Model to reach the regulator.
        /// </summary>
        public override IRohrnetzBauteil Model => ((EinrohrVolumenstromRegler) base.Model).VolumenstromReglerSegment;

        public EinrohrVolumenstromReglerMerkmale Merkmale => ((EinrohrVolumenstromRegler) base.Model).Merkmale;
    }
}
