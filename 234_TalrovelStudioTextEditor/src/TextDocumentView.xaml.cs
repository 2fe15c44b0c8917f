/*
 * Displays a text document through a view whose bindings read from the document itself.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.TextEditor
{
	[DocumentDefaultPerspective("DefaultPerspective")]
	public partial class TextDocumentView : DocumentView
	{
    public TextDocumentView()
    {
      InitializeComponent();
    }

    public override void Show()
    {
			// The data context is set before base.Show, so bindings resolve against the document
			// when the view appears.
			DataContext = Document;
			base.Show();
    }
	}
}
