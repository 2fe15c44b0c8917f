using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Moq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Heating;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;
using Talrovel.Core.Hydraulic.Reporting.Heating.ViewModels;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating report's print service (230) on the balanced two-radiator network of HeizungsRechenkernAbgleichTests:
    /// the options editor it hands the preview. (Its report model pumps the WPF dispatcher, which Mono lacks: only built.)
    /// </summary>
    public sealed class HeizungsReportPrintServiceTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Heating.Tests." + Guid.NewGuid().ToString("N"));

        public HeizungsReportPrintServiceTests() => Directory.CreateDirectory(_directory);

        public void Dispose() => Directory.Delete(_directory, true);

        [Fact]
        public void Der_Druckdienst_waehlt_fuer_den_Bericht_den_Kreis_zum_fernen_Heizkoerper_vor()
        {
            var ergebnis = HeizungsRechenkernAbgleichTests.Berechne(HeizungsRechenkernAbgleichTests.Netz(mitPumpe: true), new List<IMessage>());

            // as CreatePrintService hands it to the preview (CreatePrintService itself maps it to its WPF control)
            var editor = (HeizungsReportOptionsEditorViewModel)typeof(HeizungsReportPrintService)
                .GetMethod("CreateOptionsViewModel", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { _directory, _directory, _directory, new Mock<IUserDataRepository>().Object, ergebnis, null, null, null });
            editor.Model = HeizungsReportOptionen.CreateDefault();

            // one circuit (the report's flow-path pages are the network's circuits): the worst, through the far radiator's
            // valve at presetting 5; all of them for the valve data
            var kreise = ergebnis.ThermischeVerteilsysteme.SelectMany(t => t.HydraulischeNetze).Single().ZirkulationsKreise.Cast<IHydraulischerKreis>().ToArray();
            var vorgewählt = kreise.Single(k => k.LaufendeNummer.ToString() == editor.FließwegFilter);
            Assert.Equal(kreise.Max(k => k.DruckVerlustAusRohrreibung.InHPa), vorgewählt.DruckVerlustAusRohrreibung.InHPa);
            Assert.Equal(5, vorgewählt.Teilstrecken.SelectMany(ts => ts.Einbauteile.OfType<StatischesThermostatventil>()).Single().VentilEinstellung.EinstellungNumerisch);
            Assert.Equal(string.Empty, editor.RvFließwegFilter);
        }
    }
}
