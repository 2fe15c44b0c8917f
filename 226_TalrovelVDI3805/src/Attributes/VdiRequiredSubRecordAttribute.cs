using Talrovel.VDI3805.Enums;
using System;

namespace Talrovel.VDI3805.Attributes
{
    /// <summary>
    /// Repeatable, so one record type can require several kinds of subrecord, each with its own
    /// cardinality.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class VdiRequiredSubRecordAttribute : Attribute
    {
        /// <summary>
        /// Typ des untergeordneten Datensatzes
        /// </summary>
        public Type VdiRecordType { get; set; }
        /// <summary>
        /// Gives how many subrecords of VdiRecordType the parent may or must hold.
        /// </summary>
        public RecordRelation RecordRelation { get; set; }

        /// <summary>
        /// Markiert einen Datensatz mit dem angegebenen Untergeordneten Datensatz als gültig
        /// </summary>
        /// <param name="vdiRecordType">Typ des untergeordneten Datensatzes</param>
        public VdiRequiredSubRecordAttribute(Type vdiRecordType, RecordRelation recordRelation)
        {
            this.VdiRecordType = vdiRecordType;
            this.RecordRelation = recordRelation;
        }
    }
}
