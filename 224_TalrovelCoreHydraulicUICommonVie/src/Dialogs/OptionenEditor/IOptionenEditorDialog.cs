/*
 * Contract for a modal options editor that shows a given panel and raises property grid refresh
 * requests.
 */
using System;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor;

public interface IOptionenEditorDialog
{
    bool? ShowDialog(OptionsDialogPanel optionsDialogPanel);

    event EventHandler RefreshPropertyGrid;
}
