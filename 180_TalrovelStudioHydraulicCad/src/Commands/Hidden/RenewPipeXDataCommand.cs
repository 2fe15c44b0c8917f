/*
 * Clears the XData, YData and entity data of every line in the drawing and writes each line back,
 * so no line keeps attached data.
 */
namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden;

using Talrovel.Core.CadApi.GraphicPrimitives;
using Studio.EntityModel.Commands;
using Engine.CommandModel;

[CommandRegistration("RenewPipeXDataCommand", Hidden = true)]
public class RenewPipeXDataCommand : CadEntityCommand
{
    public override void ExecuteNonInteractive()
    {
        foreach(CadLine line in this.CadDocument.Drawing.CadObjects.GetCadObjects<CadLine>())
        {
            line.XData.Clear();
            line.YData.Clear();
            line.EntityData.Clear();

            this.CadDocument.Drawing.CadObjects.Update(line, false);
        }
    }
}
