/*
 * Builds the main BricsCAD panel, docked on the right, which hosts a MainControl on a white grid
 * and passes the document view model through to it. Show makes the panel visible.
 */
using Bricscad.Windows;
using Talrovel.Dpni.BricsCad.ViewModels;
using Panel = Bricscad.Windows.Panel;

namespace Talrovel.Dpni.BricsCad.Views.ToolPanels
{
	public class TalrovelMainPanel
	{
		private readonly Panel _mainPanel;

		private readonly MainControl _mainControl;

		public TalrovelMainPanel()
		{
			_mainControl = new MainControl();

			var panelDecorator = new System.Windows.Controls.Grid
			{
				Background = System.Windows.Media.Brushes.White
			};

			panelDecorator.Children.Add(_mainControl);

			_mainPanel = new Panel(
				"SelveRio",
				new DockingTemplate(DockSides.Right, "RDOCK"),
				panelDecorator)
			{
				Title = "Talrovel STUDIO PRO"
			};
		}

		public void Show()
		{
			_mainPanel.Visible = true;
		}

		public DocumentViewModel DocumentViewModel
		{
			get => _mainControl.ViewModel;
			set => _mainControl.ViewModel = value;
		}

		/// <summary>
		/// Notifies the current view model, if there is one, that its document is closing, then
		/// detaches it so the control no longer holds the closed document.
		/// </summary>
		public void OnCloseDocument()
		{
			_mainControl.ViewModel?.OnCloseDocument();
			_mainControl.ViewModel = null;
		}
	}
}
