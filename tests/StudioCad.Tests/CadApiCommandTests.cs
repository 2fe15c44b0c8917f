/*
 * Checks that a CAD command reads a "(x;y;z)" point argument whether its decimals use a dot or a
 * comma, under a German culture.
 */
using System.Globalization;
using System.Threading;
using Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen;
using Xunit;

namespace StudioCad.Tests
{
    /// <summary>
    /// The point arguments of a CAD command (part 086), as a script or macro gives them: "(x;y;z)".
    /// </summary>
    public class CadApiCommandTests
    {
        [Fact]
        public void APointArgumentReadsADotOrACommaAsTheDecimalSeparator()
        {
            var kultur = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the comma is the culture's decimal separator, so reading "1.5" as 1.5
            // shows that a dot is accepted as well. The previous culture is restored in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var command = new DrawRayCommand();
                command.AddToCommandArgs("(1.5;-2,25;0)");

                var punkt = command.GetCommandArgsAsPoint(1).Value;

                Assert.Equal(1.5, punkt.X, 6);
                Assert.Equal(-2.25, punkt.Y, 6);
                Assert.Equal(0, punkt.Z, 6);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
            }
        }
    }
}
