using System.Linq;
using Talrovel.Labeling.Data.Ui;
using Xunit;

namespace Labeling.Tests
{
    /// <summary>
    /// The labeling UI (067) as far as it loads without WPF: its view models hold WPF types (Visibility,
    /// commands) that Mono lacks, so only the translation of type and feature keys runs here.
    /// </summary>
    public class LabelingUiTests
    {
        [Fact]
        public void TypeAndFeatureKeysBecomeDisplayNames()
        {
            Assert.Equal("Trinkwasser.Teilstrecken.PWC.Verteilungsleitung",
                LabelingTypeTranslator.GetDisplayName4Type("Trinkwasser.Teilstrecken.PWC.Verteilungsleitung"));
            Assert.Equal("Filter", LabelingTypeTranslator.GetDisplayName4Type("Heizung.Armaturen.Filter").Split('.').Last());

            Assert.Equal("Raumnummer", LabelingTypeTranslator.GetDisplayName4Feature("Abwasser.Teilstrecken.RW.Fallleitung", "Raumnummer"));
            Assert.Equal("Kurztext1", LabelingTypeTranslator.GetDisplayName4Feature("Heizung.Armaturen.Filter", "Kurztext1"));
            Assert.Equal("Farbe", LabelingTypeTranslator.GetDisplayName4Feature("Heizung.Armaturen.Filter", "Farbe"));
            Assert.Equal("Farbe", LabelingTypeTranslator.GetDisplayName4Feature("Unbekannt.Typ", "Farbe"));
        }
    }
}
