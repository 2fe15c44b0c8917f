/*
 * Describes a pipe network component that reports a minimum connection nominal size as an int and
 * its assigned IProdukt.
 */
using Talrovel.Material.TechnicalData;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface IEntwässerungsObjekt : IRohrnetzBauteil
    {
        int MindestAnschlussNennweite { get; }

        IProdukt Produkt { get; }
    }
}
