/*
 * Turns the pipework optimisation function into a validation function by overriding the factory
 * method that supplies its ZeichnungsValidierungsService. The constructor arguments go unchanged
 * to OptimisePipeworkFunction.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
  public class ValidatePipeworkFunction : OptimisePipeworkFunction
  {
    public ValidatePipeworkFunction(ICadEditor cadEditor,
                                    BuildingData buildingData,
                                    IMessageCollection messageCollection,
                                    GewerkId gewerk,
                                    CadConfiguration cadConfiguration)
      : base(cadEditor, buildingData, messageCollection, gewerk, cadConfiguration)
    {
    }

    public override ZeichnungsValidierungsService CreateDrawingValidationService()
    {
      // The service is built from the drawing, the building data and the message collection; the
      // Gewerk and the CAD configuration are not passed to it.
      return DrawingValidationServiceFactory.CreateDrawingValidationService(Drawing, BuildingData,
                                                                            MessageCollection);
    }
  }
}
