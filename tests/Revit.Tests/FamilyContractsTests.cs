/*
 * Tests creating family instance parameters through RevitApiAbstraction inside a
 * DaldeLinevitTransaction. Each parameter kind is written in its own form, an existing parameter
 * gets its formula replaced, and a project document or an unknown kind is refused. The transaction
 * is also checked to log posted warnings at commit and to roll back when it is disposed without a
 * commit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Xunit;

namespace Revit.Tests
{
    public class FamilyContractsTests
    {
        /// <summary>
        /// Collects log lines in memory so tests can assert the exact text. The format overload
        /// formats with the current culture.
        /// </summary>
        private class ListLogWriter : ILogWriter
        {
            public List<string> Messages { get; } = new List<string>();
            public void LogMessage(string message) => Messages.Add(message);
            public void LogMessage(string format, params object[] args) => Messages.Add(string.Format(format, args));
        }

        /// <summary>
        /// German culture makes '0,5' and '2,5' decimal values with a comma.
        /// </summary>
        private static readonly CultureInfo German = new CultureInfo("de-DE");

        [Fact]
        public void CreateInstanceParameter_WritesEachKindInItsFormInATransaction()
        {
            var family = new Document("Ventil", true);
            var log = new ListLogWriter();

            // Every parameter is created inside the transaction, which is committed before the
            // using block ends.
            using (var transaction = new DaldeLinevitTransaction(family, "Parameter", log))
            {
                // The length '0,5' is read with the German comma and stored as the formula '0.5
                // ft'.
                RevitApiAbstraction.CreateInstanceParameter(family, "Baulänge", GenerationParameterType.Length, BuiltInParameterGroup.PG_GEOMETRY, "0,5", true, false, German);
                RevitApiAbstraction.CreateInstanceParameter(family, "Hersteller", GenerationParameterType.String, BuiltInParameterGroup.PG_IDENTITY_DATA, "Talrovel", false, false, German);
                // A URL is stored as the value, with no formula.
                RevitApiAbstraction.CreateInstanceParameter(family, "Datenblatt", GenerationParameterType.Url, BuiltInParameterGroup.PG_IDENTITY_DATA, "http://localhost/d.pdf", false, false, German);
                // An empty value for an integer becomes the formula '0'. This call sets the second
                // flag, and the parameter made this way is reporting.
                RevitApiAbstraction.CreateInstanceParameter(family, "Anschlüsse", GenerationParameterType.Integer, BuiltInParameterGroup.PG_PLUMBING, "", false, true, German);
                transaction.Commit();
            }

            var parameters = family.FamilyManager.GetParameters().ToDictionary(p => p.Definition.Name);
            Assert.Equal("0.5 ft", parameters["Baulänge"].Formula);
            Assert.Equal(SpecTypeId.Length, parameters["Baulänge"].DataType);
            Assert.Equal("autodesk.parameter.group:geometry-1.0.0", parameters["Baulänge"].Group.TypeId);
            // A string value is written as a quoted formula.
            Assert.Equal("\"Talrovel\"", parameters["Hersteller"].Formula);
            Assert.Equal(SpecTypeId.String.Text, parameters["Hersteller"].DataType);
            Assert.Equal("http://localhost/d.pdf", parameters["Datenblatt"].Value);
            Assert.Null(parameters["Datenblatt"].Formula);
            Assert.Equal("0", parameters["Anschlüsse"].Formula);
            Assert.True(parameters["Anschlüsse"].IsReporting);
            // After commit and dispose no transaction stays active, and nothing was logged.
            Assert.Null(family.ActiveTransaction);
            Assert.Empty(log.Messages);
        }

        [Fact]
        public void CreateInstanceParameter_ExistingParameterGetsTheNewFormula()
        {
            var family = new Document("Ventil", true);
            using (var transaction = new DaldeLinevitTransaction(family, "Parameter", new ListLogWriter()))
            {
                RevitApiAbstraction.CreateInstanceParameter(family, "Kvs", GenerationParameterType.Number, BuiltInParameterGroup.PG_MECHANICAL, "2,5", false, false, German);
                // A second create with the same name adds no parameter; the new value replaces the
                // formula.
                RevitApiAbstraction.CreateInstanceParameter(family, "Kvs", GenerationParameterType.Number, BuiltInParameterGroup.PG_MECHANICAL, "4", false, false, German);
                transaction.Commit();
            }

            Assert.Equal("4", family.FamilyManager.GetParameters().Single().Formula);
        }

        [Fact]
        public void CreateInstanceParameter_RefusesAProjectDocumentAndAnUnknownKind()
        {
            var project = new Document("Projekt", false);
            var family = new Document("Ventil", true);

            // A document not opened as a family is refused with a plain Exception, even without a
            // transaction.
            var notFamily = Assert.Throws<Exception>(() => RevitApiAbstraction.CreateInstanceParameter(project, "A", GenerationParameterType.Text, BuiltInParameterGroup.PG_DATA, "x", false, false, German));
            Assert.Equal("Kein Family Dokument!", notFamily.Message);

            using (new DaldeLinevitTransaction(family, "Parameter", new ListLogWriter()))
            {
                // An undefined kind, cast from 99, is refused with a plain Exception.
                var unknown = Assert.Throws<Exception>(() => RevitApiAbstraction.CreateInstanceParameter(family, "A", (GenerationParameterType)99, BuiltInParameterGroup.PG_DATA, "x", false, false, German));
                Assert.Equal("ParameterType unbekannt", unknown.Message);
            }
        }

        [Fact]
        public void DaldeLinevitTransaction_LogsRevitWarningsAtCommitAndRollsBackWhenLeftOpen()
        {
            var family = new Document("Ventil", true);
            var log = new ListLogWriter();

            using (var transaction = new DaldeLinevitTransaction(family, "Geometrie", log))
            {
                // A warning posted to the active transaction is logged at commit, with its text
                // followed by the number given with it in parentheses.
                family.ActiveTransaction.PostWarning("Linie ist zu kurz", 1);
                transaction.Commit();
            }
            Assert.Equal(new[] { "Revit Fehler: Linie ist zu kurz (1)" }, log.Messages);

            Transaction left;
            // Disposed without a commit, so the transaction rolls back and the document has no
            // active transaction afterwards.
            using (new DaldeLinevitTransaction(family, "Abgebrochen", log))
            {
                left = family.ActiveTransaction;
            }
            Assert.Equal(TransactionStatus.RolledBack, left.Status);
            Assert.Null(family.ActiveTransaction);
        }
    }
}
