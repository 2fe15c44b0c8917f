using System;

namespace Talrovel.VDI3805.Attributes
{
    /// <summary>
    /// A class may carry several of these, one per record type it maps; they are not inherited by
    /// subclasses.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class VdiRecordAttribute : Attribute
    {
        /// <summary>
        /// Definiert eine VDI Satzart
        /// </summary>
        /// <param name="blattNummer">Nummer des Blattes, in dem der Satz definiert wird</param>
        /// <param name="recordId">Id des Satzes</param>
        /// <param name="description">Beschreibung des Satzes</param>
        /// <param name="parentId">Id des Übergeordneten Datensatzes</param>
        public VdiRecordAttribute(int blattNummer, string recordId, string description, string parentId, bool required = false, bool unique = false, bool isStartIndex = false)
        {
            this.BlattNummer = blattNummer;
            RecordId = recordId;
            Description = description;
            ParentId = parentId;
            Required = required;
            Unique = unique;
            IsStartIndex = isStartIndex;
        }

        public int BlattNummer { get; private set; }

        public string RecordId { get; private set; }

        /// <summary>
        /// Description, Required and Unique have public setters, so named arguments can override
        /// them on use.
        /// </summary>
        public string Description { get; set; }

        public string ParentId { get; private set; }

        public bool Required { get; set; }

        public bool Unique { get; set; }

        public bool IsStartIndex { get; set; }
    }
}
