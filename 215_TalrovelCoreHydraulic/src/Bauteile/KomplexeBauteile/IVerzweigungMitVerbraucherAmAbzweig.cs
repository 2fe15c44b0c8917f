/*
 * Contract for a branching fitting with a consumer on its branch, exposing that segment and the
 * single-resistance codes for branch and through flow.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
    public interface IVerzweigungMitVerbraucherAmAbzweig
    {
        VerzweigungsSegment VerbraucherSegment { get; }

        EinzelwiderstandsKurzzeichen AbgangsEinzelwiderstandsKurzzeichen { get; }
        EinzelwiderstandsKurzzeichen DurchgangsEinzelwiderstandsKurzzeichen { get; }
    }
}
