/*
 * Registers the _properties command, enabled through the IsPelneFenActive adapter; running it asks
 * the view model held by LorviRenContext at that moment to show its drawing properties.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    [CommandRegistration("_properties", CommandAdapterType = typeof(IsPelneFenActive))]
    public class ShowDrawingPropertiesCommand : PelneFenCommand
    {
        public override void ExecuteNonInteractive()
        { }

        public override bool GetUserInput()
        {
            LorviRenContext.Instance.ViewModel.ShowDrawingProperties();
            return true;
        }
    }
}
