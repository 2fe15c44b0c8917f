/*
 * Loads the control's XAML-defined content and exposes its DataContext as a typed
 * LernCenterViewModel property.
 */
using Talrovel.Studio.StartPage.ViewModels;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Talrovel.Studio.StartPage.Views.Controls
{
	/// <summary>
	/// Interaction logic for LernCenterControl.xaml
	/// </summary>
	public partial class LernCenterControl : UserControl
	{
		public LernCenterControl()
		{
			this.InitializeComponent();
		}

		public LernCenterViewModel ViewModel
		{
			// Direct cast: a DataContext of another type throws InvalidCastException, and an unset
			// DataContext returns null.
			get => (LernCenterViewModel)this.DataContext;
			set => this.DataContext = value;
		}
	}
}
