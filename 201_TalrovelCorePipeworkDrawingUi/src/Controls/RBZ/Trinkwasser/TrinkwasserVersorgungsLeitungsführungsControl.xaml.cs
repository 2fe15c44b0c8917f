/*
 * Code-behind for a user control whose constructor only loads its markup, together with two
 * settable classes that each pair a Pwc or Pwh LeitungsSystem with its Ui counterpart and a Zähler
 * flag.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels;
using Talrovel.Core.Rbz.Configuration;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ.Trinkwasser;

/// <summary>
///     Interaction logic for TrinkwasserVersorgungsLeitungsführungsControl.xaml
/// </summary>
public partial class TrinkwasserVersorgungsLeitungsführungsControl : UserControl
{
    public TrinkwasserVersorgungsLeitungsführungsControl()
    {
        InitializeComponent();
    }
}

public class LeitungsführungPwc
{
    /// <summary>
    /// null! only silences nullable warnings; both system properties must be assigned before they
    /// are read.
    /// </summary>
    public PwcLeitungsSystem LeitungsSystem { get; set; } = null!;
    public PwcLeitungsSystemUi LeitungsSystemUi { get; set; } = null!;
    public bool Zähler { get; set; } = false;
}

public class LeitungsführungPwh
{
    public PwhLeitungsSystem LeitungsSystem { get; set; } = null!;
    public PwhLeitungsSystemUi LeitungsSystemUi { get; set; } = null!;
    public bool Zähler { get; set; } = false;
}
