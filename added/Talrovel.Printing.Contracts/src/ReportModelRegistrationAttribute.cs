using System;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Meldet ein <see cref="ReportModel"/> unter einem Namen für die Dokumente einer Dateiendung an.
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

        public string Name { get; }

        public string Description { get; }

        public string DocumentExtension { get; }
    }
}
