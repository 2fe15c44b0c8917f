/*
 * Chooses a drawing object to edit and then starts editing it. GetUserInput locks the document
 * and, inside a transaction, measures the diagonal of the current selection's bounding box. If
 * that diagonal is under 60, it zooms the view to the box scaled by 64 and measures again. It then
 * keeps the selected objects whose own bounds diagonal is under twice the measured value and wraps
 * the first one with CadGraphicObjectFactory. ExecuteNonInteractive sets up the user interface and
 * prepares editing on SelectedObject, and does nothing when it is null, so GetUserInput has to run
 * first.
 */
using System.Linq;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.Contracts.UserInterface.Localization;
using Talrovel.Studio.Engine.Contracts.UserInterface.ViewModels;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
   [CommandRegistration("EditCadObject", Hidden = true)]
   public class EditCadObjectCommand : CadApiCommand
   {
      private readonly IEditor _editor;

      public CadGraphicObject SelectedObject { get; set; }

      public EditCadObjectCommand(IEditor editor)
      {
         _editor = editor;
      }

      public override void ExecuteNonInteractive()
      {
         if (this.SelectedObject == null)
         {
            return;
         }
         this.SelectedObject.SetupUserInterface();
         this.SelectedObject.PrepareEditing();
      }

      public override void GetUserInput(ref bool Cancel)
      {
         this.CadDocument.LockDocument();
         // This starting value is replaced inside the transaction before anything reads it.
         var selectedHeight = -65536.0;
         using (Transaction activeTransaction = this.CadDocument.Database.TransactionManager.StartTransaction())
         {
            var selection = _editor.Trace.GetSelection();
            var curBox = selection.BoundingBox;
            // Diagonal of the box. For example, corners (0,0) and (30,40) give 50, which is under
            // 60, so the zoom branch runs and the value is measured again.
            selectedHeight = curBox.MinPoint.GetDistanceTo(curBox.MaxPoint);
            if (selectedHeight < 60)
            {
               _editor.Trace.ZoomBoundingBox(selection.BoundingBox.Scale(64));

               selection = _editor.Trace.GetSelection();
               curBox = selection.BoundingBox;
               selectedHeight = curBox.MinPoint.GetDistanceTo(curBox.MaxPoint);
            }
            activeTransaction.Commit();
         }
         this.SelectedObject = null;
         // The selection is read again after the commit. If CadObjectIds is null or empty,
         // SelectedObject stays null and no message is logged.
         var selectedObjects = _editor.Trace.GetSelection().CadObjectIds;
         if (selectedObjects?.Length > 0)
         {
            // Objects whose Bounds has no value are dropped. With selectedHeight 50, an object
            // whose diagonal is 99 passes and one whose diagonal is 100 does not. Each id is cast
            // to Entity, which throws for a non-entity object.
            var candidates = selectedObjects.Where(x => ((Entity) CadDocument.GetCadObject(x)).Bounds.HasValue  && ((Entity) CadDocument.GetCadObject(x)).Bounds.Value.MinPoint.GetDistanceTo(((Entity)CadDocument.GetCadObject(x)).Bounds.Value.MaxPoint) < (selectedHeight*2.0)).ToList();
            if (candidates.Any())
            {
               this.SelectedObject = new CadGraphicObjectFactory(_editor).Create((ObjectId) candidates.First());
            }

            if (SelectedObject == null && candidates.Any())
            {
               this.SelectedObject = new CadGraphicObjectFactory(_editor).Create((ObjectId) candidates.First());
            }

            if (this.SelectedObject == null)
            {
               // Reached only when some ids were selected but none was wrapped. The message names
               // the first selected id, whether or not it passed the size filter.
               _editor.MessageLogger.LogMessage(UiStrings.CommandErrorCadApiObjectNotModifiable.CreateLoggerMessage(selectedObjects.First().ToString()));
            }
         }
      }
   }
}
