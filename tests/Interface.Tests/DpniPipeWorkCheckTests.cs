using System;
using System.IO;
using System.Linq;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Interface.DPNI;
using Talrovel.Interface.Global;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The pipe-work checks of the DPNI interface (156) on a pipe network read from a UPW file
    /// (262's pipe-network document): open connections and pipes of zero length, with the point
    /// each message selects.
    /// </summary>
    public class DpniPipeWorkCheckTests
    {
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "heating.upw");

        private static DPNIMessageList Check(string checker, UPWDocument doc, string trade)
        {
            object check = typeof(DPNIMessageList).Assembly.CreateInstance("Talrovel.Interface.DPNI." + checker);
            return (DPNIMessageList)check.GetType().GetMethod("Check").Invoke(check, new object[] { doc, trade });
        }

        [Fact]
        public void ChecksFindTheOpenEndAndTheZeroLengthPipe()
        {
            UPWDocument doc = new UPWDocument(Sample);

            Msg open = Assert.Single(Check("DPNIPipeWorkChecker_OpenConnection", doc, "HZ"));
            Assert.Equal(("PWCHECK", MsgTypes.Hint), (open.modul, open.type));
            TalrovelSelectedObject at = Assert.Single(open.selectedObjects);
            Assert.Equal((SelectionType.Point, 5d, 4d, 0d), (at.Type, at.X, at.Y, at.Z));
            Assert.Contains("Y=4", open.text);

            Msg zero = Assert.Single(Check("DPNIPipeWorkChecker_LineWithNullLength", doc, "HZ"));
            Assert.Equal(MsgTypes.Warning, zero.type);
            Assert.Equal((5d, 0d), (zero.selectedObjects[0].X, zero.selectedObjects[0].Y));

            // Another trade's checks see nothing of the heating network.
            Assert.Empty(Check("DPNIPipeWorkChecker_OpenConnection", doc, "TW"));
        }

        [Theory]
        [InlineData("SELF", 2)]
        [InlineData("SELF,VL", 1)]
        public void SupplyAndReturnMeetOnlyWhereAConnectionAdmitsTheOtherLayer(string layertypes, int openEnds)
        {
            // The first pipe moves to the return layer; its end on the supply pipes stays open
            // unless its connection admits the supply layer. The radiator connects to it by SELF.
            UPWDocument doc = new UPWDocument(Sample);
            UPWTrade trade = doc.Trades["HZ"];
            trade.Layers["VL"].Objects.Remove(trade.GetObject("P1"));
            UPWLayer rl = new UPWLayer("RL");
            trade.Layers.Add(rl);
            UPWObject p1 = new UPWObject(rl, "P1", "Rohr", "R", 0, 0, 0, 0, 0, 0, 1, 1, 1, UPWObjectDataType.AutoMeasuring, 5, 0, 0, "");
            p1.ConnectionList.Add(new UPWConnection(p1, 0, 0, 0, "R", "SELF", 0));
            p1.ConnectionList.Add(new UPWConnection(p1, 5, 0, 0, "R", layertypes, 0));
            rl.Objects.Add(p1);

            var open = Check("DPNIPipeWorkChecker_OpenConnection", doc, "HZ");

            Assert.Equal(openEnds, open.Count);
            Assert.Equal(openEnds == 2, open.Any(m => m.selectedObjects[0].X == 5 && m.selectedObjects[0].Y == 0));
        }

        [Fact]
        public void MalformedFileIsRejected()
        {
            string path = Path.Combine(Path.GetTempPath(), "upw-" + Guid.NewGuid().ToString("N") + ".upw");
            try
            {
                File.WriteAllText(path, File.ReadAllText(Sample).Replace("x=\"5\" y=\"4\"", "x=\"5 m\" y=\"4\""));
                Assert.Throws<FormatException>(() => new UPWDocument(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
