/*
 * User control that loads its XAML and adds a bindable bool ShowHeader dependency property, which
 * is true unless set otherwise.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
  /// <summary>
  /// Interaction logic for WasserhärteOptionenControl.xaml
  /// </summary>
  public partial class WasserhärteOptionenControl : UserControl
  {
    /// <summary>
    /// Registered under the name "ShowHeader", which must match the CLR wrapper for XAML and
    /// bindings to resolve it.
    /// </summary>
    public static readonly DependencyProperty ShowHeaderProperty = DependencyProperty.Register("ShowHeader",
                                                                                               typeof(bool),
                                                                                               typeof(WasserhärteOptionenControl),
                                                                                               new PropertyMetadata(defaultValue: true));

    /// <summary>
    /// WPF bindings and styles call GetValue/SetValue directly, so any logic placed in this wrapper
    /// would be skipped.
    /// </summary>
    public bool ShowHeader
    {
      get => (bool)GetValue(WasserhärteOptionenControl.ShowHeaderProperty);
      set => SetValue(WasserhärteOptionenControl.ShowHeaderProperty, value);
    }

    public WasserhärteOptionenControl()
    {
      this.InitializeComponent();
    }
  }
}
