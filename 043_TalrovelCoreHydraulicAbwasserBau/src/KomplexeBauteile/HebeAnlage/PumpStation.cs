/*
 * A pump-station variant of the lifting station that keeps a user-entered usable volume in its own
 * characteristics instead of taking it from the product. The constructor replaces the base's plain
 * characteristics with PumpStationMerkmale, which the typed Merkmale getter depends on. SetProdukt
 * turns off adapters on the external inlet after the base has applied the product.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Pumpstation)]
    public class PumpStation : AbwasserHebeAnlageBase
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Pumpstation };

        [ReadOnly(true)]
        public PumpStationMerkmale Merkmale
        {
            get => (PumpStationMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
        
        public PumpStation() : base()
        {
            // Replaces the plain BauteilMerkmale set by the base constructor; without this, the
            // cast in the Merkmale getter throws.
            Merkmale = new PumpStationMerkmale();
        }

        public override Volumen? NutzVolumen => Merkmale.Nutzvolumen;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Runs on every product change, including a null product.
            AbwasserEingang.Anschluss1.CanHaveAdapters = false;
        }
    }

    [Serializable]
    public class PumpStationMerkmale : BauteilMerkmale
    {
        private Volumen? _nutzvolumen;
        
        [UserValueProperty]
        public Volumen? Nutzvolumen
        {
            get => _nutzvolumen;
            set
            {
                // Raises PropertyChanged only when the value changes; assigning an equal value,
                // including null over null, raises nothing.
                if (_nutzvolumen != value)
                {
                    _nutzvolumen = value;
                    OnPropertyChanged(nameof(Nutzvolumen));
                }
            }
        }
    }
}
