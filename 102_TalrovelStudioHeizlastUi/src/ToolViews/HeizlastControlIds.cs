/*
 * Holds the ControlId under which the heating-load messages view is registered.
 */
using Talrovel.Common.ViewManagement;

namespace Talrovel.Studio.Heizlast.Ui.ToolViews
{
    public class HeizlastControlIds
    {
        public static ControlId HeizlastMessageView = new ControlId("HeizlastMessageView", "Meldungen");

    }
}
