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
            var zulauf = hebeanlage.AbwasserEingang.Anschluss1;
            netz.AddObject(hebeanlage, hebeanlage.Anschlüsse.Select((a, i) => new PointWithMedium(i, 0, 0)).ToArray());
            var druckleitung = new PipeSegment { Medium = Medium.Schmutzwasser };
            netz.AddObject(druckleitung, new PointWithMedium(hebeanlage.Anschlüsse.ToList().IndexOf(hebeanlage.PumpenAusgang.Anschluss1), 0, 0), new PointWithMedium(9, 0, 0));

            var meldungen = new AwOpenConnectionsValidationRule().Execute(netz).ToArray();

            // The plant's open inlet and its open vent (air, the trade's vent medium) get the plant's own text, the pipe's open end the common one.
            Assert.Equal(3, meldungen.Length);
            Assert.All(meldungen, m => Assert.Equal(MessageLevel.Warning, m.Level));
            Assert.Equal(new[] { "AW_HebeAnlageNichtKomplettAngeschlossen", "AW_HebeAnlageNichtKomplettAngeschlossen", "NichtVerbundenerAnschluss" }, meldungen.Select(m => m.MessageId).OrderBy(id => id));
            Assert.False(zulauf.IsConnected);
        }
    }
}
