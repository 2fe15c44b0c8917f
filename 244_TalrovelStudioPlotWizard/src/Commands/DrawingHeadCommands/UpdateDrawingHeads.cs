/*
 * Updates the drawing heads from the active project's cover sheet data without naming any single
 * symbol.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.PlotWizard.Commands.DrawingHeadCommands
{
  [CommandRegistration("UpdateDrawingHeads")]
  public class UpdateDrawingHeads : DrawingHeadCommand
  {
    private readonly Common.ProjectData.Model.ProjektDeckblatt _projectDeckblatt;

    public UpdateDrawingHeads(IProjectServices projectService)
    {
      _projectDeckblatt = projectService.ActiveProject.ProjektDeckblatt;
    }

    public override void ExecuteNonInteractive()
    {
      // Passes an empty handle string, where InsertDrawingHead passes the handle of the symbol it
      // has just inserted.
      UpdateDrawingHeads(_projectDeckblatt, "");
    }
  }
}
