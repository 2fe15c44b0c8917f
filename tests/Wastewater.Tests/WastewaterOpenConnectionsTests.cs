using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.NetzwerkValidierung;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater open-connections rule (209) that the calculation core registers with the
    /// network validation.
    /// </summary>
    public class WastewaterOpenConnectionsTests
    {
        [Fact]
        public void Offene_Anschluesse_der_Hebeanlage_und_der_Leitung_werden_gemeldet()
        {
            var netz = new TestNetzwerk();
            var hebeanlage = new AbwasserHebeAnlage();
            // The drawing gives the plant the trade's medium.
            foreach (var anschluss in hebeanlage.Anschlüsse.Where(a => a.Medium == Medium.Schmutzwasser))
                anschluss.Medium = Medium.SchmutzWasser;
            var zulauf = hebeanlage.AbwasserEingang.Anschluss1;
            netz.AddObject(hebeanlage, hebeanlage.Anschlüsse.Select((a, i) => new PointWithMedium(i, 0, 0)).ToArray());
            var druckleitung = new PipeSegment { Medium = Medium.SchmutzWasser };
            netz.AddObject(druckleitung, new PointWithMedium(hebeanlage.Anschlüsse.ToList().IndexOf(hebeanlage.PumpenAusgang.Anschluss1), 0, 0), new PointWithMedium(9, 0, 0));

            var meldungen = new AwOpenConnectionsValidationRule().Execute(netz).ToArray();

            // The plant's open inlet gets the plant's own text, the pipe's open end the common one;
            // the plant's vent (air) is no medium of the trade and is not reported.
            Assert.Equal(2, meldungen.Length);
            Assert.All(meldungen, m => Assert.Equal(MessageLevel.Warning, m.Level));
            Assert.Equal(new[] { "AW_HebeAnlageNichtKomplettAngeschlossen", "NichtVerbundenerAnschluss" }, meldungen.Select(m => m.MessageId).OrderBy(id => id));
            Assert.False(zulauf.IsConnected);
        }
    }
}
