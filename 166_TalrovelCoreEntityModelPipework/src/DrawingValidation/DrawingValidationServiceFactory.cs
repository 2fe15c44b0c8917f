using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation
{
    /// <summary>
    /// Builds the validation service of a drawing: the floor and flat-plane rules check the drawing as it is drawn,
    /// the search for objects without entity on the Talrovel layers checks it once the optimisation has rebuilt it.
    /// </summary>
    public static class DrawingValidationServiceFactory
    {
        public static ZeichnungsValidierungsService CreateDrawingValidationService(IDrawing drawing, BuildingData buildingData,
                                                                                   IMessageCollection messageCollection)
        {
            return new ZeichnungsValidierungsService(
                new DrawingValidationRule[]
                {
                    new EtagenValidationRule(messageCollection, drawing.DrawingInfo.DrawingType),
                    new FindEntitiesWithZNotZeroValidationRule(drawing.DrawingInfo, messageCollection)
                },
                new DrawingValidationRule[]
                {
                    new FindNonEntitiesOnTalrovelLayerValidationRule(messageCollection, drawing)
                });
        }
    }
}
