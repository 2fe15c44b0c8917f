using System;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Meldet ein <see cref="ReportModel"/> unter einem Namen für die Dokumente einer Dateiendung an;
    /// optional mit der Tiefe, bis zu der die Druck-Engine seine Objekte auflöst, und ob es der
    /// Hauptreport ist.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ReportModelRegistrationAttribute : Attribute
    {
        public ReportModelRegistrationAttribute(string name, string description, string documentExtension)
        {
            Name = name;
            Description = description;
            DocumentExtension = documentExtension;
        }

        public ReportModelRegistrationAttribute(string name, string description, string documentExtension, bool isMainReport)
            : this(name, description, documentExtension)
        {
            IsMainReport = isMainReport;
        }

        public ReportModelRegistrationAttribute(string name, string description, string documentExtension, int maximumRecursionDepth, bool isMainReport)
            : this(name, description, documentExtension, isMainReport)
        {
            MaximumRecursionDepth = maximumRecursionDepth;
        }

        public string Name { get; }

        public string Description { get; }

        public string DocumentExtension { get; }

        public int? MaximumRecursionDepth { get; }

        public bool IsMainReport { get; }

        /// <summary>The report model type that carries this registration; set by whoever finds it.</summary>
        public Type ReportModelType { get; set; }
    }
}
