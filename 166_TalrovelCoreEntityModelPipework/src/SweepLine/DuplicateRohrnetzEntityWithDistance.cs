using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
    /// <summary>
    /// One component found to duplicate another, with its distance to that one.
    /// </summary>
    public class DuplicateRohrnetzEntityWithDistance
    {
        #region Eigenschaften

        public RohrnetzEntity RohrnetzEntity { get; set; }

        /// <summary>
        /// Die Distanz von diesem Entity zu dem Punkt, als dessen Duplikat es erkannt wurde.
        /// </summary>
        public double Distance { get; set; }

        #endregion
    }
}
