/*
 * A hidden command that shows the document's Manufacturer property in a message box during input;
 * its execution step does nothing.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.AbstractElementModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Entities;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("ShowManufacturer", Hidden = true)]
    internal class ShowManufacturerCommand : CadEntityCommand
    {
        public ShowManufacturerCommand()
        {
            // Runs synchronously.
            IsExecutedAsync = false;
        }

        public override bool GetUserInput()
        {
            // Casting to the concrete CadDocument throws InvalidCastException if the document is
            // another type.
            var documentProperties = ((Studio.CadApi.DocumentHandling.CadDocument)this.CadDocument).ObjectRepository.GetObject<Engine.DocumentModel.DocumentProperties>("");

            this.MessageBox.Show(documentProperties.Manufacturer);  
            
            // Returns true in every case once the box has been shown.
            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }
    }
}
