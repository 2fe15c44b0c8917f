/*
 * Solution with the fixed id "AktiviereVerbrühungsschutzPrüfung", whose id list holds just the
 * given handle.
 */
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Implementation.Solutions
{
    public class SetzeVerbrühungsschutzSolution : IdListSolution
    {
        public SetzeVerbrühungsschutzSolution(string handle) :
            base("AktiviereVerbrühungsschutzPrüfung", new[] { handle})
        {
        }
    }
}
