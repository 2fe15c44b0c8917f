/*
 * WPF window that shows an update description and returns the user's choice through DialogResult:
 * true from one button handler, false from the other.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.UpdaterPlugin
{
  /// <summary>
  /// Interaction logic for ConfirmUpdateDialog.xaml
  /// </summary>
  public partial class ConfirmUpdateDialog : Window
  {
    public ConfirmUpdateDialog(string description)
    {
      InitializeComponent();
      // Escaped "\n" text, such as "Fix A\nFix B", becomes real line breaks; null or empty leaves
      // the box blank.
      if (!string.IsNullOrEmpty(description))
        rtbUpdateInfo.AppendText(description.Replace("\\n", "\n"));
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
      Close();
    }

    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
      Close();
    }
  }
}
