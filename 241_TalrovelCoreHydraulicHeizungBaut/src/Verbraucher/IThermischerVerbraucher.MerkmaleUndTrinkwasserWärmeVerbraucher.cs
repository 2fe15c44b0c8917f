#region Using_Directives

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;


#endregion // Using_Directives

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    /// <summary>
    /// Schnittstelle für die Merkmale eines thermischen Verbrauchers.
    /// </summary>
    public interface IThermischerVerbraucherMerkmale
    {
        /// <summary>
        /// Null means no fixed supply temperature is set; the interface does not say what value is
        /// then used.
        /// </summary>
        Temperatur? FestgelegteVorlaufTemperatur { get; set; }

        Temperatur? FestgelegteRücklaufTemperatur { get; set; }

        Common.Domaintypes.Leistung? Leistung { get; set; }

        Common.Domaintypes.Geometrie.Volumen? FestgelegterInhalt { get; set; }
    }
}

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    /// <summary>
    /// Schnittstelle für den Zugriff auf die Merkmale des TWE Heizung
    /// </summary>
    public interface ITrinkwasserWärmeVerbraucher : IThermischerVerbraucher, IEndbauteil
    {
        /// <summary>
        /// Nullable: a heater may have no potable hot water temperature set.
        /// </summary>
        Temperatur? PwhTemperatur { get; set; }

        bool IsVorrangschaltung { get; }

        bool IsZentral { get; }

        /// <summary>
        /// Merkmale has a getter only, so the settings object can be changed but not replaced
        /// through this interface.
        /// </summary>
        TrinkwasserErwärmerHeizungMerkmale Merkmale { get; }
    }
}


namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    /// <summary>
    /// Schnittstelle für den Zugriff auf alle Merkmale des TWE Heizung
    /// </summary>
    public interface ITrinkwasserWärmeVerbraucherMitZirkulation : ITrinkwasserWärmeVerbraucher
    {
        /// <summary>
        /// Adds only the circulation flag; every other member comes from
        /// ITrinkwasserWärmeVerbraucher.
        /// </summary>
        bool HatZirkulation { get; }
    }
}

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{

    /// <summary>
    /// Schnittstelle für thermische Verbraucher der Gebäudeheizung.
    /// </summary>
    public interface ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung : ITrinkwasserWärmeVerbraucherMitZirkulation
    {
        /// <summary>
        /// Heating power is read-only here, unlike Leistung, which has a setter on
        /// IThermischerVerbraucherMerkmale.
        /// </summary>
        Common.Domaintypes.Leistung? HeizLeistung { get; }

        Temperatur? FestgelegteHeizungsRücklaufTemperatur { get; }
    }
}
