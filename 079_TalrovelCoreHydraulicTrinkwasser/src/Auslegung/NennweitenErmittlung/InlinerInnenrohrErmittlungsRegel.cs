/*
 * Picks the inliner's inner pipe from the pipe sequence for drinking-water circulation sections
 * with the given return medium. It takes the first pipe that the section yields for that sequence.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    public class InlinerInnenrohrErmittlungsRegel : IInlinerInnenrohrErmittlungsRegel
    {
        private readonly IProductData _productData;

        public InlinerInnenrohrErmittlungsRegel(IProductData productData)
        {
            _productData = productData;
        }

        public IRohr ErmittleInlinerInnenrohr(Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, Medium rücklaufMedium)
        {
            Produktfolge produktFolge = rohrfolgeErmittler.GetRohrfolge(TeilstreckenTyp.Trinkwasser.InlinerInnenrohr, rücklaufMedium);
            // First throws an InvalidOperationException when the section yields no pipe for this
            // sequence.
            return teilstrecke.GetRohre(_productData.TechnischeDatenRepository, produktFolge).First();
        }
    }
}
