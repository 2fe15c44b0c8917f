using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater trade that the calculation core hands to its services registers itself once
    /// among the trades, with foul water as its default medium and one layer tag per medium.
    /// </summary>
    public class WastewaterTradeTests
    {
        [Fact]
        public void Abwassergewerk_meldet_sich_unter_den_Gewerken_an()
        {
            var gewerk = AbwasserGewerk.Gewerk;

            Assert.Same(gewerk, Gewerk.Gewerke.Single(g => g.Id == "Abwasser"));
            Assert.Equal(Medium.Schmutzwasser, gewerk.DefaultMedium);
            Assert.Equal(gewerk.Medien.Count(), gewerk.Tags.Length);
            Assert.Contains(Medium.Mischwasser, gewerk.Medien);
        }
    }
}
