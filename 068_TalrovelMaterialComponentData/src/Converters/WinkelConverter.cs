/*
 * Turns a two-connection fitting into a Winkel, passing its zeta value, an angle derived from its
 * resistance symbol, and its connections.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.ComponentData.Converters
{
    internal class WinkelConverter : ComponentConverter<IFormstückMit2Anschlüssen>
    {
        protected override ComponentBase ConvertInternal(DatanormLink datanormLink, IFormstückMit2Anschlüssen produkt)
        {
            // Only W45 and W90 are recognised; every other symbol leaves the angle at 0.
            var freiwinkel = 0;

            if (produkt.EinzelwiderstandsKurzzeichen == EinzelwiderstandsKurzzeichen.W45)
                freiwinkel = 45;

            if (produkt.EinzelwiderstandsKurzzeichen == EinzelwiderstandsKurzzeichen.W90)
                freiwinkel = 90;

            return new Winkel(datanormLink, produkt.ZetaWert.Value, freiwinkel, produkt.GetAnschlüsse());
        }
    }
}
