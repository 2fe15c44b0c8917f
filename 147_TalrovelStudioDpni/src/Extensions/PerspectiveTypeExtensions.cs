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
        /// The ids are written out: Calculate and Analyse have no class in any part, the others wait for 086's
        /// LayerSettingsActivationBehavior.
        /// </summary>
        public static string ConvertToPerspectiveId(this PerspectiveType perspectiveType)
        {
            switch (perspectiveType)
            {
                case PerspectiveType.Draw:
                    return "DpniDrawPerspective";
                case PerspectiveType.Edit:
                    return "DpniEditPerspective";
                case PerspectiveType.Calculate:
                    return "DpniCalculatePerspective";
                case PerspectiveType.Analyse:
                    return "DpniAnalysePerspective";
                case PerspectiveType.Document:
                    return "DpniDocumentPerspective";
                case PerspectiveType.Simulate:
                    return "DpniSimulatePerspective";
                case PerspectiveType.Label:
                    return "DpniLabelPerspective";
                default:
                    throw new ArgumentException($"Die Perspektive '{perspectiveType}' wird noch nicht unterstützt.");
            }
        }

    }
}
