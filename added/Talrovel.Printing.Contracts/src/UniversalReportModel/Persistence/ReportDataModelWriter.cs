/*
 * Writes a report's data to XML. A ReportData root carries LayoutId and DataMember, followed by
 * one Variable element per top-level field and one Table element per table, where each Record
 * holds its Field elements followed by its nested tables, written recursively.
 */
using System.Globalization;
using System.Xml.Linq;

namespace Talrovel.Printing.Contracts.UniversalReportModel.Persistence
{
    /// <summary>
    /// Schreibt die Daten eines Reports (Variablen, Tabellen mit Datensätzen und Untertabellen) als XML.
    /// </summary>
    public static class ReportDataModelWriter
    {
        public static void SaveReportData(string filename, ReportDataModel reportDataModel)
        {
            // XAttribute rejects a null value, so missing ids are written as empty strings.
            var root = new XElement("ReportData",
                new XAttribute("LayoutId", reportDataModel.LayoutId ?? string.Empty),
                new XAttribute("DataMember", reportDataModel.DataMember ?? string.Empty));
            foreach (var field in reportDataModel.GetVariables())
            {
                root.Add(ToElement("Variable", field));
            }
            foreach (var table in reportDataModel.Tables)
            {
                root.Add(ToElement(table));
            }
            new XDocument(root).Save(filename);
        }

        private static XElement ToElement(Table table)
        {
            var element = new XElement("Table", new XAttribute("Name", table.Name));
            // A table whose Records is null is written as an empty Table element.
            foreach (var record in table.Records ?? new Record[0])
            {
                var recordElement = new XElement("Record");
                foreach (var field in record.Fields)
                {
                    recordElement.Add(ToElement("Field", field));
                }
                foreach (var subTable in record.Tables)
                {
                    recordElement.Add(ToElement(subTable));
                }
                element.Add(recordElement);
            }
            return element;
        }

        private static XElement ToElement(string name, Field field)
        {
            // InvariantCulture keeps numbers culture-neutral, so 1.5 is written as "1.5" even
            // under German settings, where it would otherwise be "1,5". A null Type gives an empty
            // Type attribute.
            return new XElement(name,
                new XAttribute("Name", field.Name),
                new XAttribute("Type", field.Type?.FullName ?? string.Empty),
                System.Convert.ToString(field.Value, CultureInfo.InvariantCulture) ?? string.Empty);
        }
    }
}
