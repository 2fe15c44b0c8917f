#region Using_Directives


#endregion // Using_Directives

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using Common.Domaintypes;
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;
    using Common.Physics.Fluids;

    using Core.PipeNetwork.Model.Bauteile;


    /// <summary>
    /// Schnittstelle für alle Übergabestationen.
    /// </summary>
    public interface IÜbergabeStation : IRohrnetzBauteil
    {
        /// <summary>
        /// Nullable peak flow, so callers must handle a station without a value.
        /// </summary>
        Volumenstrom? Spitzendurchfluss { get; }

        Leistung? Leistung { get; set; }

        IProdukt Produkt { get; }

        Temperatur? PwhTemperatur { get; }

        bool HatZirkulation { get; }

        /// <summary>
        /// Return temperature has a setter, while FestgelegteHeizungsRücklaufTemperatur below is
        /// read-only.
        /// </summary>
        Temperatur? RücklaufTemperatur { get; set; }

        Temperatur? FestgelegteHeizungsRücklaufTemperatur { get; }

        /// <summary>
        /// Try the calculation of the primary massflow.
        /// </summary>
        /// <param name="fluid">the fluid of the heater circuit</param>
        /// <param name="vorlaufTemperatur">the supply temperature of the heater circuit</param>
        /// <param name="pwhTemperatur">the temperature of the potable hot water</param>
        /// <param name="pwcEintrittsTemperatur">the inlet temperature of the potable cold water</param>
        /// <param name="sekundärVolumenstrom">the secondary volume flow</param>
        /// <returns>null or massflow </returns>
        Massenstrom? TryCalcPrimärMassenstrom(IFluid fluid, Temperatur vorlaufTemperatur, Temperatur pwhTemperatur, Temperatur pwcEintrittsTemperatur, Volumenstrom sekundärVolumenstrom);
    }
}
