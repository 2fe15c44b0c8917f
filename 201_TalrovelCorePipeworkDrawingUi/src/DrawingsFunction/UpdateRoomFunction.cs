/*
 * Runs a room update for one Gewerk as a single undoable drawing function. It first requires a
 * selected configuration for the Gewerk and a drawing without overlapping pipes. If pipes overlap
 * it shows a warning dialog and returns Error. Otherwise it runs Execute inside an undo block and
 * a block cache section, regenerates the view and returns Success.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Talrovel.Core.Rbz.Renderer;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
  public class UpdateRoomFunction : UpdateRoomBaseFunction
  {
    /// <summary>
    /// Used twice: once to check that a configuration is selected, and once passed to Execute for
    /// the lookups per room.
    /// </summary>
    private readonly IRbzConfigurationRepository _rbzConfigurationRepository;
    public UpdateRoomFunction(ICadEditor cadEditor,
                               GewerkId gewerkId,
                               LeitungsVerbindungsAlgorithmus leitungsVerbindungsAlgorithmus,
                               IRbzConfigurationRepository rbzConfigurationRepository,
                               IEnumerable<RbzRoomInfo> roomsToUpdate,
                               KreuzungsRohreErmittlungsRegel kreuzungsRohreErmittlungsRegel, 
                               ICntMessagesRenderer cntMessagesRenderer)
      : base(cadEditor,
             gewerkId,
             roomsToUpdate,
             leitungsVerbindungsAlgorithmus,
             cntMessagesRenderer,
             kreuzungsRohreErmittlungsRegel )
    {
      _rbzConfigurationRepository = rbzConfigurationRepository;
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
      // No dialog is shown in this case; the call just ends with Error.
      if (_rbzConfigurationRepository.TryGetSelectedConfiguration(GewerkId) == null)
      {
        return DrawingFunctionReturnValue.Error;
      }
      if (!HasValidEntitiesForUpdateRoom())
      {
        new MessageBox().Show(
                              "Die Zeichnung enthält übereinanderliegende Bauteile, bitte führen Sie die Zeichnungsprüfung aus.",
                              "Warnung",
                              TalrovelMessageBoxButton.OK,
                              TalrovelMessageBoxImage.Warning,
                              TalrovelMessageBoxResult.No
                             );
        return DrawingFunctionReturnValue.Error;
      }

      // The undo block opens before the block cache section and closes after that section is
      // disposed, so the room changes can be undone as one step.
      CadEditor.Drawing.BeginUndoBlock();
      using (new BlockCacheSection(CadEditor.Drawing.Blocks))
      {
        Execute(_rbzConfigurationRepository);
      }

      CadEditor.Drawing.EndUndoBlock();
      // Regen redraws the editor so the changes become visible.
      CadEditor.Regen();

      return DrawingFunctionReturnValue.Success;
    }
  }
}
