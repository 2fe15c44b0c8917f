using System.Linq;
using System.Windows;
using Talrovel.VDI3805;

namespace Talrovel.Vdi3805.Editor.WpfApp.Dialogs
{
    /// <summary>
    /// Names the editor and the sheets (VDI 3805 Blatt) its library has loaded, with their versions.
    /// </summary>
    public partial class DlgAbout : Window
    {
        public DlgAbout(Vdi3805Library vdi3805Library)
        {
            InitializeComponent();
            LbVersions.ItemsSource = vdi3805Library.Versions
                .Select(v => $"Blatt {v.SheetNumber}: {v.Description}" + (v.Year > 0 ? $" ({v.Month:00}.{v.Year})" : string.Empty))
                .ToArray();
        }
    }
}
