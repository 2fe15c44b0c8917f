/*
 * Checks every CadObject that the drawing's filter returns and reports the tally through an
 * exception. An empty drawing fails at once. Otherwise each Validate failure is counted,
 * highlighted and written to the prompt. The loop then carries on, so all objects are checked.
 */
using System;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <remarks>
    /// Überprüft im Drawing die Struktur der CadObjects auf Valität
    /// </remarks>
    [CommandRegistration("ValidateCadObjects", Hidden = true)]
    public class ValidateCadObjectsCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            var cadObjects = CadDocument.Drawing.CadObjects.GetCadObjects(CadDocument.Drawing.CreateFilter());
            if (!cadObjects.Any())
            {
                throw new InvalidUserOperationException("Keine CadObjects vorhanden");
            }

            var number = 0;
            foreach (var cadObject in cadObjects)
            {
                try
                {
                    cadObject.Validate(CadDocument.Drawing);
                }
                catch (Exception exception)
                {
                    number++;
                    CadEditor.HighLight(cadObject.Handle, true);
                    CadDocument.Prompt(string.Format("Invalid Handle:{0}, Exeption:{1}", cadObject.Handle, exception));
                }
            }

            // The run ends by throwing in every case, even when number is 0. With 2 of 10 objects
            // failing, the message names 2 and 10.
            throw new InvalidUserOperationException(string.Format("Validierung bei {0} von {1} CadObjects fehlgeschlagen", number, cadObjects.Count()));
        }
    }
}
