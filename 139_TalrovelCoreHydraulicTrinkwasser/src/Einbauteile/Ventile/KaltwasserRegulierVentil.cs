/*
 * Models a regulating valve that also serves as a flushing valve, keeping its flushing settings in
 * a KaltwasserRegulierVentilMerkmale. Pressure loss has two entry points. One is keyed by
 * BetriebsFall: it counts only during flushing and then calls the inherited calculation directly.
 * The other is an override keyed by a gespült flag: it reports zero when flushed and otherwise
 * defers to the base class.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser,componentKind.TrinkwasserKaltwasserRegulierVentil)]
    public class KaltwasserRegulierVentil 
        : AutomatischesRegulierVentil
        ,ISpülventil
    {
        /// <summary>
        /// Hides the base Merkmale behind a typed view. The getter casts, so if another Merkmale
        /// type is assigned through the base property, this getter throws InvalidCastException.
        /// </summary>
        public new KaltwasserRegulierVentilMerkmale Merkmale
        {
            get { return (KaltwasserRegulierVentilMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public DruckVerlust BerechneDruckverlust(
           BetriebsFall betriebsFall,
           Volumenstrom auslegungsVolumenstrom,
           double? regelDifferenz = null)
        {
            // Any mode other than Gespült or Spülend contributes no loss. For example, normal
            // operation yields DruckVerlust.Zero whatever the flow.
            if (betriebsFall != BetriebsFall.Gespült &&
                betriebsFall != BetriebsFall.Spülend)
            {
                return DruckVerlust.Zero;
            }

            // The base call is non-virtual, so the zero shortcut in the override below is not
            // applied on this path.
            return base.BerechneDruckverlust(auslegungsVolumenstrom, true);
        }

        public override DruckVerlust BerechneDruckverlust(
                    Volumenstrom auslegungsVolumenstrom,
                    bool gespült)
        {
            // The flushed state short-circuits to zero, and the flow value is not read.
            if (gespült)
            {
                return DruckVerlust.Zero;
            }

            return base.BerechneDruckverlust(auslegungsVolumenstrom, false);
        }

        public override string[] TypNamen =>
            new string[] { Properties.Resources.BauteilTyp_Kaltwasser_Regulierventil };

        public KaltwasserRegulierVentil()
        {
            // Runs after the base constructors and replaces whatever Merkmale they set. The new
            // object's constructor creates a SpülventilMerkmale, so GetRegelungsMerkmale has a
            // value right after construction.
            Merkmale = new KaltwasserRegulierVentilMerkmale();
        }
        /// <summary>
        /// Returns the nested flushing settings, not the whole Merkmale object.
        /// </summary>
        public RegelungsMerkmale GetRegelungsMerkmale()
        {
            return Merkmale.SpülventilMerkmale;
        }
    }
}
