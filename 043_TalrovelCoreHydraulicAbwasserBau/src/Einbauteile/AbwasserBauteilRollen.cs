using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// A component that starts a wastewater network from its outlet side (connecting sewer,
    /// emergency outlet, vacuum pump, start of a pressure drainage).
    /// </summary>
    public interface IAbwasserRoot : IRohrnetzBauteil
    {
    }

    /// <summary>
    /// A component that serves as a cleaning opening of the pipe (cleaning opening, shaft).
    /// </summary>
    public interface IBauteilHatFunktionEinerReinigungsÖffnung
    {
    }

    /// <summary>
    /// A component that secures the drainage against backwater.
    /// </summary>
    public interface IGegenRückstauSicherndesBauteil
    {
    }

    /// <summary>
    /// A drainage object whose wastewater carries grease and so loads a grease separator.
    /// </summary>
    public interface IFettVerbraucher : IEntwässerungsObjektMitAnschlussWert, IBauteilMitProdukt
    {
    }

    /// <summary>
    /// A wastewater component whose product is chosen after the nominal size of its section.
    /// </summary>
    public interface IAbwasserBauteilMitNennweitenAbhängigerDimensionierung : IBauteilMitZuDimensionierendemProdukt
    {
    }
}
