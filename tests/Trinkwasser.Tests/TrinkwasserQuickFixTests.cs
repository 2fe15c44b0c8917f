/*
 * Checks that a nominal-diameter options notice gets the drinking-water show-options quick fix and
 * that running it opens the flow-velocity panel. The UI registers its quick fixes into a fresh
 * repository and passes a callback that records the panel it is asked to open. The notice text is
 * wrapped in an exception and a message and looked up in that repository.
 */
using System.Linq;
using Moq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.QuickFixes;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// 170's drinking-water options quick fix, registered as 104's drinking-water quick fix repository registers them.
    /// </summary>
    public class TrinkwasserQuickFixTests
    {
        [Fact]
        public void The_nominal_diameter_options_notice_opens_the_options_on_the_flow_velocity_panel()
        {
            var repository = new QuickFixRepository();
            // Stays null unless the registered callback runs, so the last assertion also shows
            // that Execute reached the callback.
            OptionsDialogPanel? geöffnet = null;
            TrinkwasserUI.RegisterQuickFixes(repository, Mock.Of<IComponentSelectionService>(), panel => geöffnet = panel);
            // the notice 079's nominal-diameter rule records when the path's pressure per metre is too small
            var text = DitaTextFactory.OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein("2 m/s", "4 hPa/m", "5 hPa/m");
            var exception = new InvalidNennweitenBerechnungsOptionenException(Mock.Of<IFließweg>(), text);

            // The message carries the exception and the text's id; Assert.Single fails if the
            // repository returns no fix or several.
            var quickFix = Assert.Single(repository.GetQuickFixes(new Message(exception, text.MessageId, MessageLevel.Information)));
            Assert.IsType<TrinkwasserShowOptionenQuickfix>(quickFix);
            // Execute takes null as its argument; the panel reaches the test only through the
            // callback given at registration.
            quickFix.Execute(null);

            Assert.Equal(OptionsDialogPanel.TrinkwasserFließgeschwindigkeitsOptionenPanel, geöffnet);
        }
    }
}
