/*
 * Places a drawing-head symbol at the origin of the active drawing, linked to a new data entity,
 * and then updates the drawing heads from the active project's cover sheet data, passing the new
 * symbol's handle.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.PlotWizard.Entities.Drawing;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Services;
using Teigha.Geometry;

namespace Talrovel.Studio.PlotWizard.Commands.DrawingHeadCommands
{
  [CommandRegistration("InsertDrawingHead")]
  public class InsertDrawingHead : DrawingHeadCommand
  {
    private readonly Common.ProjectData.Model.ProjektDeckblatt _projectDeckblatt;

    public InsertDrawingHead(IProjectServices projectService)
    {
      // Read once, when the command is constructed, from whichever project is active at that
      // moment.
      _projectDeckblatt = projectService.ActiveProject.ProjektDeckblatt;
    }

    public override void ExecuteNonInteractive()
    {
      var drawing = ((IExtendedCadEditor) CadDocument).Drawing;
      var deckblattEntity = new ZeichnungsKopfEntity {Drawing = drawing};
      // The second argument is 10000 divided by the drawing scale; for example, a scale of 100
      // gives 100.
      var deckblattSymbol = new ZeichnungsKopfSymbol(Point3d.Origin, 10000d / drawing.DrawingInfo.DrawingScale) {DataEntity = deckblattEntity};
      deckblattSymbol.AddToDrawingInteractive(CadEditor);
      // The handle is read after AddToDrawingInteractive, which creates the CAD object.
      UpdateDrawingHeads(_projectDeckblatt, deckblattSymbol.CadObject.Handle.ToString());
    }
  }
}
