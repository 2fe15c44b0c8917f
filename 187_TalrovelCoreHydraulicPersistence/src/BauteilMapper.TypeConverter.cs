using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Persistence
{
    public abstract partial class BauteilMapper
    {
        /// <summary>
        /// Unit values are stored as doubles in their SI base unit (Länge in m, Temperatur in °C,
        /// Verhältnis as a fraction, Wärmeleitfähigkeit in W/(m K)); enums and section types as strings.
        /// </summary>
        private void CreateTypeConverter()
        {
            Converters.RegisterTypeConverter(new ValueTypeConverter<Länge, double>(v => v.InSiBasisEinheiten, v => new Länge(v)));
            Converters.RegisterTypeConverter(new ValueTypeConverter<Temperatur, double>(v => v.InGradC, Temperatur.FromGradC));
            Converters.RegisterTypeConverter(new ValueTypeConverter<Verhältnis, double>(v => v.InSiBasisEinheiten, Verhältnis.FromBasiseinheit));
            Converters.RegisterTypeConverter(new ValueTypeConverter<Wärmeleitfähigkeit, double>(v => v.InWattProMeterKelvin, Wärmeleitfähigkeit.FromWattProMeterUndKelvin));
            Converters.RegisterTypeConverter(new ValueTypeConverter<TeilstreckenTyp, string>(TeilstreckenTyp.ConvertToString, TeilstreckenTyp.ConvertFromString));
            Converters.RegisterTypeConverter(new ValueTypeConverter<DämmstoffBerechnungsArt, string>(
                v => v.ToString(),
                v => (DämmstoffBerechnungsArt)Enum.Parse(typeof(DämmstoffBerechnungsArt), v)));
            // the other unit values the component maps store (a draw-off point's flow and minimum flow pressure, ...)
            SiConverter<Volumenstrom>(); SiConverter<Druck>(); SiConverter<DruckVerlust>(); SiConverter<Leistung>();
            SiConverter<Volumen>(); SiConverter<KvWert>(); SiConverter<ZetaWert>(); SiConverter<TemperaturDifferenz>();
        }

        private void SiConverter<T>() where T : struct, IInSiBasisEinheitenConvertible =>
            Converters.RegisterTypeConverter(new ValueTypeConverter<T, double>(v => v.InSiBasisEinheiten, v => (T)default(T).FromSiBasisEinheiten(v)));
    }
}
