/*
 * Describes a pipe network component tied to an IFettAbscheider product and
 * FettAbscheiderMerkmale. It has nullable, settable flow values, a water volume, a factor, and a
 * display name for the FettAbflussQs type. It also has a method to assign a product and one to
 * obtain a Produktfolge from a given provider.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider
{
    public interface IFettAbscheiderBauteil : IRohrnetzBauteil
    {
        FettAbscheiderMerkmale Merkmale { get; }

        IFettAbscheider Produkt { get; }

        Volumenstrom? NominalSize { get; set; }

        Volumenstrom? FettAbflussQs { get; set; }

        string FettAbflussQsTypeDisplayName { get; set; }

        Volumenstrom? FettAbflussNutzung { get; set; }

        Volumen? WasserVolumenJeEssenNutzung { get; set; }

        double? StoßbelastungsFaktorNutzung { get; set; }

        Produktfolge TryGetProduktfolge(IProduktfolgeProvider produktfolgeProvider);

        void SetProdukt(IProdukt produkt);
    }
}
