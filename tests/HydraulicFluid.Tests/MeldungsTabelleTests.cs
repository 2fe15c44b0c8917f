/*
 * Builds the message table of a calculation report from a list of messages and checks its layout.
 * The generator names the table Meldungsliste, gives it the columns level bitmap, text and group,
 * and makes one record per message group. Each group record holds a sub-table of message rows. The
 * group provider decides which group a message falls into.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace HydraulicFluid.Tests
{
    /// <summary>
    /// The message list of a calculation report (098), as the report generators build it.
    /// </summary>
    public class MeldungsTabelleTests
    {
        [Fact]
        public void Meldungen_stehen_je_Gruppe_unter_einer_Kopfzeile()
        {
            var meldungen = new IMessage[]
            {
                new Message("Rohr zu klein", "M1", MessageLevel.Warning),
                new Message("Pumpe fehlt", "M2", MessageLevel.Error),
                new Message("Fertig", "M3", MessageLevel.Information),
            };

            var tabelle = new MessageTableGenerator(meldungen, new MessageGroupProvider()).GetMessageTable();

            Assert.Equal("Meldungsliste", tabelle.Name);
            Assert.Equal(new[] { "MessageLevelBitmap", "Text", "MessageGroup" }, tabelle.SchemaRecord.Fields.Select(f => f.Name));
            // Warning, error and information all land in one group and keep their input order.
            var gruppe = Assert.Single(tabelle.Records);
            var zeilen = Assert.Single(gruppe.Tables).Records.ToArray();
            Assert.Equal(new[] { "Rohr zu klein", "Pumpe fehlt", "Fertig" }, zeilen.Select(z => z.Fields.Single(f => f.Name == "Text").Value));
            // Every row's group column repeats the value of its group header.
            Assert.All(zeilen, z => Assert.Equal(gruppe.Fields.Single().Value, z.Fields.Single(f => f.Name == "MessageGroup").Value));
        }

        [Fact]
        public void Unbekannte_Meldungsstufe_bricht_ab()
        {
            // FinalCheckError is a level the generator cannot map, so it stops with
            // TalrovelException.
            var meldungen = new IMessage[] { new Message("Endkontrolle", "M9", MessageLevel.FinalCheckError) };
            Assert.Throws<TalrovelException>(() => new MessageTableGenerator(meldungen, new MessageGroupProvider()).GetMessageTable());
        }
    }
}
