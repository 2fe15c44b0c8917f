using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation
{
    public interface IZeichnungsValidierungsService
    {
        /// <summary>
        /// Gibt alle validierungsregeln zurück
        /// </summary>
        IEnumerable<DrawingValidationRule> ValidationRules { get; }

        /// <summary>
        /// Validiert die gesamte Zeichnung auf Basis der Validierungsregeln
        /// </summary>
        /// <param name="cadEditor">Aktueller CAD Editor</param>
        /// <param name="aktivesGewerk">Aktives Gewerk, für das die Prüfung erfolgt</param>
        void ValidateDrawing(IExtendedCadEditor cadEditor, GewerkId aktivesGewerk);
    }
}
