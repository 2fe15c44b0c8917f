/*
 * Lets the user pick one point and marks it with a filled circle of radius 0.025 on the
 * $DEND_TEST_POINT layer, which is fetched or created on demand. Cancelling the pick returns false
 * and draws nothing.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration;

[CommandRegistration("atp", Hidden = true)]
public class AddTestPointCOmmand : SpTestCommand {
    public override bool GetUserInput() {
        var onePointSelection = CadDocument.UserActions.StartOnePointSelection("Punkt wählen");

        if ( !onePointSelection.HasValue) {
            return false;
        }

        var cadLayer = CadDocument.Drawing.Layers.GetOrCreateLayer("$DEND_TEST_POINT");
        var cadCircle = new CadCircle(onePointSelection.Value, 0.025) {IsSolid = true , LayerID = cadLayer.LayerId};
        CadDocument.Drawing.CadObjects.Add(cadCircle, true);
        return true;
    }
}
