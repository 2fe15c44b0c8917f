/*
 * Labels each shaft entity in the repository with a text marker showing its StrangId at its first
 * connection point. The text color comes from the logical layer mapped to the entity's CAD layer.
 * It falls back to WhiteBlack when no logical layer matches.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using System.Linq;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;


namespace Talrovel.Studio.Hydraulic.Cad.Commands;


[CommandRegistration("ShowShaftID",
    CommandAdapterType = typeof(Talrovel.Studio.Hydraulic.Cad.Commands.CommandAdapter.IstGrundrissCommandAdapter))]
internal class ShowStrangIdCommand : CadEntityCommand
{
    private readonly IMessageCollection _loggerService;

    public ShowStrangIdCommand(IMessageCollection loggerService)
    {
        this._loggerService = loggerService;
    }

    public override void ExecuteNonInteractive()
    {
        var strangEntities = EntityRepository.GetEntities<StrangEntity>();

        foreach (var strangEntity in strangEntities)
        {
            string layerID = ((CadEntity)strangEntity).GetCadObject().LayerID;
            LogicalLayer logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(layerID);
            CadColor textColor = logicalLayer == null 
                ? CadColors.WhiteBlack 
                : logicalLayer.CadColor;

            ((CadEntity)strangEntity).EraseMarkerEntities();

            // The entity's marker entities are erased just before this, so running the command
            // again replaces its labels instead of stacking new ones on the old.
            var textMarkerEntity = new TextMarkerEntity()
            {
                Text = strangEntity.StrangId,
                MarkerPosition = strangEntity.Connections.First().VerbindungsPunkt,
                TextColor = textColor,
                BlockNamePostfix = layerID
            };

            ((CadEntity)strangEntity).AddMarkerEntity(textMarkerEntity);
        }
    }
}
