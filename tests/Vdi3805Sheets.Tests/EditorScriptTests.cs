/*
 * Checks Vdi3805ScriptEngine, which evaluates a C# expression over a variable named record for the
 * record passed in and returns the result boxed as object. A compile error surfaces only when
 * SolveExpression runs, as an Exception naming the unknown member. An empty expression gives null.
 */
using System;
using System.Linq;
using Talrovel.Vdi3805.Editor.WpfApp.Scripting;
using Xunit;
using B17 = Talrovel.VDI3805.Blatt17.Records;
using B40 = Talrovel.VDI3805.Blatt40.Records;

namespace Vdi3805Sheets.Tests
{
    public class EditorScriptTests
    {
        [Fact]
        public void EvaluatesAConditionOnTheRecordsOfACatalogue()
        {
            var library = SheetLoadingTests.Load("Blaetter.vdi");
            var ventile = library.GetFlattenRecords().OfType<B17.VentilGrunddaten>().ToArray();
            // ventile[0] has Kvs 2.5, so the condition fails on the first part. ventile[1] must
            // have a Kvs above 3 and no sub-records.
            var engine = new Vdi3805ScriptEngine("record.Kvs > 3 && record.SubRecords.Count() == 0");

            Assert.Equal(false, engine.SolveExpression(ventile[0]));
            Assert.Equal(true, engine.SolveExpression(ventile[1]));

            // A record of another type gets the expression compiled anew for its type.
            var fett = library.GetFlattenRecords().OfType<B40.Fettabscheider>().Single();
            // Abscheiderinhalt 200 plus SchichtdickeDerMax gives 250, and the result comes back as
            // a double.
            Assert.Equal(250.0, new Vdi3805ScriptEngine("record.Abscheiderinhalt + record.SchichtdickeDerMax").SolveExpression(fett));
        }

        [Fact]
        public void ReportsTheCompilerErrorOfAWrongExpression()
        {
            var library = SheetLoadingTests.Load("Blaetter.vdi");
            var ventil = library.GetFlattenRecords().OfType<B17.VentilGrunddaten>().First();

            // An empty expression is not compiled and yields null.
            Assert.Null(new Vdi3805ScriptEngine(string.Empty).SolveExpression(ventil));
            var engine = new Vdi3805ScriptEngine("record.GibtEsNicht");
            var error = Assert.Throws<Exception>(() => engine.SolveExpression(ventil));
            Assert.Contains("GibtEsNicht", error.Message);
            // Solved again for a record of the same type, the expression is compiled anew and fails again.
            Assert.Throws<Exception>(() => engine.SolveExpression(ventil));
        }
    }
}
