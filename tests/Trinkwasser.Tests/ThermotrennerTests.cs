using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.ThermoTrenner;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.BauteilValidierung.Regeln;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// A thermal separator mounting block is a PWC and a PWH separator: a network with more of one
    /// kind reports those separators as blocks without their second half.
    /// </summary>
    public class ThermotrennerTests
    {
        [Fact]
        public void Separators_without_their_second_half_are_reported_and_complete_blocks_are_not()
        {
            var pwc1 = new PwcThermotrenner();
            var pwc2 = new PwcThermotrenner();
            var pwh = new PwhThermotrenner();
            var regel = new ThermotrennerValidationRule();

            Assert.Empty(regel.ValidateObjects(new RohrnetzBauteil[] { pwc1, pwh }.Concat(pwc1.Einbauteile)));

            var meldung = Assert.Single(regel.ValidateObjects(new RohrnetzBauteil[] { pwc1, pwc2, pwh }));
            Assert.Equal(MessageLevel.Warning, meldung.Level);
            var fehler = Assert.IsType<InvalidBauteilException>(((Message)meldung).Exception);
            Assert.Equal(new IRohrnetzBauteil[] { pwc1, pwc2 }, fehler.RohrnetzBauteile);
        }
    }
}
