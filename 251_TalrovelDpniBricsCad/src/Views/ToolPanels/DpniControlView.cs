/*
 * Shows a view-model-driven control in a BricsCAD palette set: a ContentControl uses the given
 * view model as its DataContext, and its Content is bound to the named property, so the palette
 * shows whatever that property currently holds.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Data;
using Bricscad.Windows;

namespace Talrovel.Dpni.BricsCad.Views.ToolPanels
{
	public class DpniControlView : PaletteSet
	{
		public DpniControlView(string name, System.Guid guid, Size minimumSize, object mainViewModel, string controlPropertyName)
			: base(name, guid)
		{
			Style = PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowCloseButton;
			MinimumSize = minimumSize;

			var dataContext = new ContentControl
			{
				DataContext = mainViewModel
			};

			dataContext.SetBinding(ContentControl.ContentProperty, new Binding(controlPropertyName));

			AddVisual(name, dataContext);
		}
	}
}
