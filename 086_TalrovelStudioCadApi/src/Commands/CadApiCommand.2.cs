/*
 * Base class for CAD commands: it holds the document a command works on, turns points into text
 * and reads points from string command parameters. GetUserInputTask subscribes to the document's
 * Closing event. When the document closes, the handler unsubscribes and clears CadDocument, and
 * HandleException clears it too. CanExecute returns true for any parameter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.ViewModels;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Commands
{
   public abstract class CadApiCommand : StudioCommand
   {
      /// <summary>
      /// Static, so a vector set through one command instance is seen by every other command.
      /// </summary>
      public static Vector3d? OffsetVector { get; set; }

      public CadDocument CadDocument { get; set; }

      public bool IsAutoRedrawCommand { get; set; } = true;

      public bool IsAutoRepeatCommand { get; set; } = true;

      protected override StudioDialogFactory StudioDialogs
      {
         get
         {
            return null;
         }
      }

      /// <summary>
      /// Each point becomes "(X, Y)" with default number formatting, joined by ", ". Z is dropped.
      /// </summary>
      public static string Point3dToString(params Point3d[] points)
      {
         return string.Join(", ", points.Select(point => $"({point.X}, {point.Y})"));
      }

      public CadApiCommand()
      {
      }

      public CadApiCommand(string id, CadDocument drawing)
         : base()
      {
      }

      public override bool CanExecute(object parameter)
      {
         return true;
      }

      public void ExecuteAsSubCommand(bool isAutoRepeatCommand = false)
      {
      }

      /// <summary>
      /// Returns null when CommandParameters is null or has no more than index entries. Otherwise
      /// the entry is cast to string and parsed with FromString, and that cast throws if the entry
      /// is not a string.
      /// </summary>
      public Point3d? GetCommandArgsAsPoint(int index, string inputboxPrompt = null)
      {
         if (this.CommandParameters?.Count > index)
         {
            return ((string) this.CommandParameters[index]).FromString();
         }

         return null;
      }

      public override void OnStartingCommand()
      {
      }

      /// <summary>
      /// A null array gives an empty string. N0 rounds to whole numbers, so 12.6 prints as 13, and
      /// a null point prints as "(, )".
      /// </summary>
      public string Point3dToString(params Point3d?[] points)
      {
         return points == null 
            ? string.Empty 
            : string.Join(", ", points.Select(point => $"({point?.X:N0}, {point?.Y:N0})"));
      }

      private void Document_Closing(object sender, CancelEventArgs e)
      {
         if (this.CadDocument != null)
         {
            // Unsubscribing before clearing the reference keeps the handler from staying attached
            // to a document this command no longer tracks.
            this.CadDocument.Closing -= Document_Closing;

            this.CadDocument = null;
         }
      }

      protected override void GetUserInputTask()
      {
         // CadDocument must be set before this runs, or the subscription throws.
         this.CadDocument.Closing += this.Document_Closing;
      }

      protected override void ExecuteNonInteractiveTask(Task getUserInputTask)
      {
      }

      protected override void HandleException(Exception ex)
      {
         this.CadDocument = null;
      }

      protected virtual void OnRestartingCommand()
      {
      }

      public override void OnTerminatingCommand()
      {
      }
   }
}
