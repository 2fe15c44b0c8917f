/*
 * Immutable pair of short texts plus an image source string, each set once by the constructor; the
 * debugger shows both texts side by side.
 */
using System.Diagnostics;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

[DebuggerDisplay("{ShortText1} {ShortText2}")]
public class EntnahmeDetails
{
    public EntnahmeDetails(string shortText1, string shortText2, string imageSource)
    {
        ShortText1 = shortText1;
        ShortText2 = shortText2;
        ImageSource = imageSource;
    }

    public string ShortText1 { get; }

    public string ShortText2 { get; }

    public string ImageSource { get; }
}
