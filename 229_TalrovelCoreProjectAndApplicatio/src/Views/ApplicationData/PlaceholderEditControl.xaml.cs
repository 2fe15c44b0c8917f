/*
 * Code-behind for a placeholder editor where double-clicking a list row inserts variables into a
 * text box. Each selected key/value pair becomes $(key), and these are joined with CRLF. The
 * result replaces the current selection at the caret, and the caret then moves past the inserted
 * text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Printing.Contracts.Variables;
using Telerik.Windows.Controls;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.ApplicationData;



public partial class PlaceholderEditControl
{
    public VariableEnvironment? Environment => ViewModel?.Environment;

    private PlaceholderEditControlViewModel ViewModel => (PlaceholderEditControlViewModel) DataContext;

    public PlaceholderEditControl()
    {
        InitializeComponent();
    }

    private void RowDoubleClick(object sender, MouseButtonEventArgs e)
    {
        var text = String.Join("\r\n", SelectedItemStrings);
        var number = TextBox.Text;
        var caretIndex = TextBox.CaretIndex;

        // With text "abcd", caret 2, no selection and key Name, the result is "ab$(Name)cd" and
        // the caret moves to 2 + 7 = 9.
        TextBox.Text = number.Substring(0, caretIndex) + text + number.Substring(caretIndex + TextBox.SelectionLength);
        TextBox.CaretIndex = caretIndex + text.Length;

        TextBox.Focus();
    }

    private IEnumerable<string> SelectedItemStrings
    {
        get
        {
            foreach (KeyValuePair<string, string> kv in ListView.SelectedItems)
            {
                yield return "$(" + kv.Key + ")";
            }
        }
    }
}
