using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme
{
    /// <summary>
    /// A trade's nominal diameter distribution chart: the pipe lengths of a design result per
    /// nominal diameter and medium.
    /// </summary>
    public interface INennweitenverteilungViewModel
    {
        /// <summary>
        /// Computes the chart from the design result; null empties it.
        /// </summary>
        void Update(IAuslegungsErgebnis auslegungsErgebnis);
    }
}
