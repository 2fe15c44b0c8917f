/*
 * Holds one settable Trade value, which the project data store keeps as Settings\Ui.xml.
 */
using Talrovel.Core.Calculation.Contracts.Persistence;
using Talrovel.Core.Dpni.Contracts;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    public class UiSettings : IUiSettings
    {
        public Trade SelectedTrade { get; set; }
    }
}
