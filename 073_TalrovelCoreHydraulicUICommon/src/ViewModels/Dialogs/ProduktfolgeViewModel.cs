/*
 * Carries the name and Id of a product series as plain strings.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs
{
    public class ProduktfolgeViewModel
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }
}
