/*
 * Code-behind for an error-report dialog. Once the dialog has loaded, it clears any override
 * cursor and re-applies the existing bindings of the message box and of the Ignore and Terminate
 * buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs
{
	/// <summary>
	/// Interaktionslogik für ErrorReportDialog.xaml
	/// </summary>
	public partial class ErrorReportDialog : TalrovelDialog
	{
		public ErrorReportDialog()
		{
			InitializeComponent();
			this.Loaded += ErrorReportControl_Loaded;
		}

		private void ErrorReportControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Clearing OverrideCursor gives back the normal cursor, for example a wait cursor that
			// was set while the error occurred.
			Mouse.OverrideCursor = null;

			// Setting the same Binding again replaces the binding expression, so the target reads
			// its value once more from the current DataContext.
			var expression = BindingOperations.GetBinding(this.ErrorMessageTextBox, TextBox.TextProperty);
			BindingOperations.SetBinding(this.ErrorMessageTextBox, TextBox.TextProperty, expression);

			expression = BindingOperations.GetBinding(this.IgnoreButton, Button.CommandProperty);
			BindingOperations.SetBinding(this.IgnoreButton, Button.CommandProperty, expression);

			expression = BindingOperations.GetBinding(this.TerminateButton, Button.CommandProperty);
			BindingOperations.SetBinding(this.TerminateButton, Button.CommandProperty, expression);

		}
	}
}
