using System;
using System.Collections.Generic;

namespace Talrovel.VDI3805
{
    public class VdiRecordInformation
    {
        public VdiRecordInformation(int blattNummer, string satzArt, string recordDescription, string parentId, bool required, bool unique, Type recordType, IDictionary<int, VdiPropertyInformation> propertyInformations)
        {
            BlattNummer = blattNummer;
            SatzArt = satzArt;
            RecordDescription = recordDescription;
            ParentId = parentId;
            Required = required;
            Unique = unique;
            RecordType = recordType;
            PropertyInformations = propertyInformations;
        }

        /// <summary>
        ///     Gibt die Blattnummer dieses SAtzes an
        /// </summary>
        public int BlattNummer { get; private set; }

        /// <summary>
        ///     Gibt die SAtznummer dieses SAtzes an
        /// </summary>
        public string SatzArt { get; private set; }

        /// <summary>
        ///     Gibt die Beschreibung dieses Satztyps an
        /// </summary>
        public string RecordDescription { get; private set; }

        public string ParentId { get; private set; }

        /// <summary>
        ///     Gibt an, ob dieser SAtz in diesem Blatt vorhanden sein muss
        /// </summary>
        public bool Required { get; private set; }

        /// <summary>
        ///     Gibt an, ob dieser Satz nur einmal pro Blatt vorhanden sein darf
        /// </summary>
        public bool Unique { get; private set; }

        public Type RecordType { get; private set; }
        public IDictionary<int, VdiPropertyInformation> PropertyInformations { get; set; }
    }
}
