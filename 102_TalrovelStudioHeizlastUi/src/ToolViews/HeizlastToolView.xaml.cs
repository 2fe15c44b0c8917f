/*
 * The code-behind for the tool window. It resolves its view model from the document's container
 * and uses it as the DataContext. It hosts a zoom options control whose selected mode is bound to
 * the shared zoom mode, and it lets the ZoomModeControl dependency property replace that control.
 * The Ansicht button opens a menu that toggles the message view. Material configuration calls are
 * passed to the view model, and the view model's default-configuration event is raised again here
 * for outside listeners.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.Installation;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.CadApi.Ui.Controls;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Studio.Heizlast.Ui.ViewModels;
using Microsoft.Practices.Unity;
using Telerik.Windows;
using Telerik.Windows.Controls;
using CadDocumentExtensions = Talrovel.Studio.CadApi.DocumentHandling.CadDocumentExtensions;

namespace Talrovel.Studio.Heizlast.Ui.ToolViews
{
	/// <summary>
	/// Interaction logic for HeizlastToolView
	/// </summary>
	public partial class HeizlastToolView : UserControl
	{
		/// <summary>
		/// When a new value is set, the change callback places that element in the zoom area in
		/// place of the zoom options control.
		/// </summary>
		public static readonly DependencyProperty ZoomModeControlProperty =
			DependencyProperty.Register(nameof(ZoomModeControl), typeof(UIElement), typeof(HeizlastToolView),
				new FrameworkPropertyMetadata(ZoomModeControlChanged));

        public event EventHandler<MaterialConfigurationEventArgs> InitDefaultConfigurations;

		public UIElement ZoomModeControl
		{
			get => (UIElement) GetValue(ZoomModeControlProperty);
			set => SetValue(ZoomModeControlProperty, value);
		}

		private static void ZoomModeControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The new value is cast with as, so a null or non-UIElement value clears the zoom area
			// but still makes it visible.
			if (d is HeizlastToolView toolView)
			{
				toolView.SetZoomModeControl(e.NewValue as UIElement);
			}
		}

		private readonly IToolViewManager _toolViewManager;
		private ZoomOptionsControl _zoomOptionsControl;

		public HeizlastToolView(IToolViewManager toolViewManager, IUnityContainer documentUnityContainer)
		{
			_toolViewManager = toolViewManager;
			InitializeComponent();

			// The view model is stored as the DataContext, and the XAML bindings see it through
			// that.
			ViewModel = documentUnityContainer.Resolve<HeizlastToolViewModel>();
			ViewModel.InitDefaultConfigurations += ViewModel_InitDefaultConfigurations;

			// The zoom options control is built only after InitializeComponent, because
			// ZoomModeContentControl does not exist before then.
			ZoomModeContentControl.Content = CreateZoomOptionsControl();
		}

        private void ViewModel_InitDefaultConfigurations(object sender, MaterialConfigurationEventArgs args)
        {
           
            InitDefaultConfigurations?.Invoke(sender, args);
		}

		private ZoomOptionsControl CreateZoomOptionsControl()
		{
			// The control is built once and cached, so repeated calls return the same instance.
			if (_zoomOptionsControl != null)
			{
				return _zoomOptionsControl;
			}

			var control = new ZoomOptionsControl
			{
				DataContext = this
			};
			// The two-way binding writes the user's choice to the static CurrentZoomMode, which
			// the view reads back through SelectedZoomMode.
			control.SetBinding(ZoomOptionsControl.SelectedZoomModeProperty, new Binding(nameof(SelectedZoomMode))
			{
				Mode = BindingMode.TwoWay
			
			});

			_zoomOptionsControl = control;
			return control;
		}

		public ZoomMode SelectedZoomMode
		{
			get => CadDocumentExtensions.CurrentZoomMode;
			set => CadDocumentExtensions.CurrentZoomMode = value;
		}

		public void SetZoomModeControl(UIElement zoomModeControl)
		{
			ZoomModeContentControl.Content = zoomModeControl;
			ZoomModeContentControl.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// ViewModel der View
		/// </summary>
		public HeizlastToolViewModel ViewModel
		{
			// The view model is kept only in DataContext. The cast throws if DataContext is later
			// set to a different type.
			get => (HeizlastToolViewModel) DataContext;
			set => DataContext = value;
		}

		private void RadMenuItem_OnClick(object sender, RadRoutedEventArgs e)
		{
			// The item's current checked state decides the action, and the state is then flipped
			// by hand to match the message view.
			if (((RadMenuItem) sender).IsChecked)
			{
				_toolViewManager.HideControl(DpniBaseControls.MessageView);
				((RadMenuItem) sender).IsChecked = false;
			}
			else
			{
				_toolViewManager.ShowControl(DpniBaseControls.MessageView);
				((RadMenuItem) sender).IsChecked = true;
			}
		}

		private void Ansicht_Button_OnClick(object sender, RoutedEventArgs e)
		{
			// Opens the context menu on a normal click, so one left click shows the view options.
			AnsichtButtonContextMenu.IsOpen = true;
		}

		/// <summary>
		/// These methods only pass the call to the view model, which in turn passes it to the
		/// toolbar.
		/// </summary>
		public void SetDefaultMaterialConfigurations(MaterialConfigurationEventArgs args)
		{
			ViewModel.SetDefaultMaterialConfigurations(args);
		}

		public void SelectMaterialConfiguration()
		{
			ViewModel.SelectMaterialConfiguration();
		}

		public MaterialConfiguration GetCurrentConfiguration()
		{
			return ViewModel.GetCurrentConfiguration();
		}

	}
}
