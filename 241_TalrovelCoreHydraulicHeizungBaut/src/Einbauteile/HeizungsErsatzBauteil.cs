/*
 * Replacement component built on HeizungsFilter whose pressure loss can be pinned by a Kv value
 * kept in its own Merkmale type. BerechneDruckverlust uses HydraulicCalculator with
 * FestgelegterKvWert when one is set, and otherwise defers to the filter's product-based result.
 * HeizungsErsatzBauteilMerkmale raises a change notification only when that value actually
 * changes.
 */
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Physics.Hydraulics;

using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Ersatzbauteil)]
public class HeizungsErsatzBauteil : HeizungsFilter
{
    public override string[] TypNamen => new[] { Resources.BauteilTyp_Ersatzbauteil };

    /// <summary>
    /// Hides the base Merkmale and casts it. Assigning any other BauteilMerkmale type through the
    /// base would make this getter throw.
    /// </summary>
    public new HeizungsErsatzBauteilMerkmale Merkmale { get => (HeizungsErsatzBauteilMerkmale)base.Merkmale; set => base.Merkmale = value; }

    public HeizungsErsatzBauteil()
    {
        // Replaces the base Merkmale so that the cast in the Merkmale property succeeds.
        Merkmale = new HeizungsErsatzBauteilMerkmale();
    }

    public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom,
        double? regelDifferenz = default)
    {
        if (Merkmale.FestgelegterKvWert != null)
        { 
            return HydraulicCalculator.BerechneDruckverlust(Merkmale.FestgelegterKvWert.Value, auslegungsVolumenstrom);
        }

        // regelDifferenz is not forwarded, so the base call always gets its default.
        return base.BerechneDruckverlust(auslegungsVolumenstrom);
    }
}

    [Serializable]
    public class HeizungsErsatzBauteilMerkmale : BauteilMerkmale
    {
        private KvWert? _festgelegterKvWert;
        public KvWert? FestgelegterKvWert
        {
            get => _festgelegterKvWert;
            set
            {
                // The equality check keeps a repeated assignment of the same value from firing
                // OnPropertyChanged.
                if (_festgelegterKvWert != value)
                {
                    _festgelegterKvWert = value;
                    OnPropertyChanged(nameof (FestgelegterKvWert));
                }
            }
        }
    }
