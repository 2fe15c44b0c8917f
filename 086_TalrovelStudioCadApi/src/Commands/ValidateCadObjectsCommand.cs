/*
 * A hidden, parameterless command that reports document validation results. It writes the error
 * count as a status line, then sets a marker and writes the text for each error, and finally
 * writes a no-errors message when the list is empty. For an error that carries a handle, the
 * marker's layer is looked up through the object's Layer id.
 */
using System;
using System.Linq;
using Talrovel.Studio.CadApi.DocumentHandling.Validation;
using Talrovel.Studio.CadApi.Extensions;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Services;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("ValidateCadObjects", new Type[] {}, Hidden = true)]
    public class ValidateCadObjectsCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            var validator = new CadDocumentValidatorCorrector(cadDocument);
            // GetCadDocumentValidationErrors is called separately for the count, the loop and the
            // emptiness check, so all three depend on the validator yielding the same errors each
            // time.
            int problemCount = validator.GetCadDocumentValidationErrors().Count();
            StatusService.Write("status.file.validatecadobjects".DsTranslate(problemCount));
            foreach (CadModificationBase validationError in validator.GetCadDocumentValidationErrors())
            {
                CadLayer layer = null;
                // Errors without an object handle keep a null layer for their marker.
                if (validationError.ModifiedObjectHandle != null)
                {
                    var cadObject = cadDocument.CadObjectRepository.GetCadObject(validationError.ModifiedObjectHandle);
                    if (cadObject is CadGraphicObject)
                    {
                        layer = cadDocument.CadLayerRepository.GetLayer(((CadGraphicObject) cadObject).Layer);
                    }
                    else if (cadObject is CadLayer)
                    {
                        layer = (CadLayer) cadObject;
                    }
                }

                var error = validationError.ToString();
                MarkerService.SetMarker(cadDocument.CadObjectRepository.GetCadObject(validationError.ModifiedObjectHandle), layer, error);
                StatusService.Write(error);
            }

            if (validator.GetCadDocumentValidationErrors().Any() == false)
            {
                StatusService.Write("status.file.validatecadobjects.novalidationerrors".DsTranslate());
            }
        }
    }
}
