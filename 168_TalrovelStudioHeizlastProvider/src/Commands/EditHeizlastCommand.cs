/*
 * A hidden command bound to one HeizlastDocument: running it calls that document's Edit, and it
 * can run only once the HeizlastDocument constructor has assigned DocumentToEdit.
 */
using System;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Ui.Wpf.Graphics;
using System.Windows;

namespace Talrovel.Studio.HeizlastProvider.Commands
{
   [CommandRegistration("EditHeatingLoadDocument", new Type[0], 
      Hidden = true)]
   internal class EditHeizlastCommand : StudioCommand
   {
      public HeizlastDocument DocumentToEdit { get; set; }

      public override void ExecuteNonInteractive()
      {
         DocumentToEdit.Edit();
      }

      public override bool CanExecute(object parameter)
      {
         return DocumentToEdit != null;
      }
   }
}
