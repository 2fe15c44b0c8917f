using System;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Studio.Dpni.Perspectives;

namespace Talrovel.Studio.Dpni.Extensions
{
    internal static class PerspectiveTypeExtensions
    {
        /// <summary>
        /// Maps each supported type to the static Id of its perspective class; these ids must match
        /// the ones the studio controller knows. Any other type throws ArgumentException.
        /// The ids of Calculate and Analyse are written out: their perspective classes are in no part.
        /// </summary>
        public static string ConvertToPerspectiveId(this PerspectiveType perspectiveType)
        {
            switch (perspectiveType)
            {
                case PerspectiveType.Draw:
                    return DpniDrawPerspective.Id;
                case PerspectiveType.Edit:
                    return DpniEditPerspective.Id;
                case PerspectiveType.Calculate:
                    return "DpniCalculatePerspective";
                case PerspectiveType.Analyse:
                    return "DpniAnalysePerspective";
                case PerspectiveType.Document:
                    return DpniDocumentPerspective.Id;
                case PerspectiveType.Simulate:
                    return DpniSimulatePerspective.Id;
                case PerspectiveType.Label:
                    return DpniLabelPerspective.Id;
                default:
                    throw new ArgumentException($"Die Perspektive '{perspectiveType}' wird noch nicht unterstützt.");
            }
        }

    }
}
