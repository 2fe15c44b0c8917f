/*
 * Checks every record in the flattened tree against attributes declared on its type and
 * properties. ValidateRequiredValues flags each property marked with VdiRequiredValueAttribute
 * whose value is null. ValidateRequiredSubRecords counts the direct sub-records of each type named
 * by VdiRequiredSubRecordAttribute and compares that count with the declared RecordRelation. Both
 * methods append to one result list, in tree order.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Enums;
using Talrovel.VDI3805.Records;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class StudioValidator : IValidator
    {
        public string Name => "STUDIO Kompatibilität";

        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            List<Vdi3805Message> result = new List<Vdi3805Message>();
            // ToArray materialises the flattened sequence once before the per-record reflection
            // work.
            foreach (var record in root.GetFlattenSubRecords().ToArray())
            {
                ValidateRequiredValues(result, record);
                ValidateRequiredSubRecords(record, result);
            }
            return result;
        }

        private void ValidateRequiredSubRecords(Vdi3805Record record, List<Vdi3805Message> result)
        {
            foreach (VdiRequiredSubRecordAttribute subRecordAttribute in record.GetType().GetCustomAttributes(typeof(VdiRequiredSubRecordAttribute), true).OfType<VdiRequiredSubRecordAttribute>())
            {
                bool check = false;
                // The type comparison is exact, so sub-records of a derived type do not count
                // toward the requirement.
                int subRecordNumber = record.SubRecords.Count(sr => sr.GetType() == subRecordAttribute.VdiRecordType);
                // For example, a One relation with two matching sub-records sets check to false
                // and adds a message. A RecordRelation value not listed here leaves check false
                // and is always reported.
                switch (subRecordAttribute.RecordRelation)
                {
                    case RecordRelation.NoOrOne:
                        check = subRecordNumber <= 1;
                        break;
                    case RecordRelation.NoOrOneOrMore:
                        check = true;
                        break;
                    case RecordRelation.One:
                        check = subRecordNumber == 1;
                        break;
                    case RecordRelation.OneOrMore:
                        check = subRecordNumber > 0;
                        break;
                }
                if (!check)
                {
                    result.Add(new Vdi3805Message(string.Format("Datensatz-Relation ungültig. Der Datensatz muss {0} Datensätze vom Typ '{1}' haben.", subRecordAttribute.RecordRelation, subRecordAttribute.VdiRecordType), record));
                }
            }
        }

        private void ValidateRequiredValues(List<Vdi3805Message> result, Vdi3805Record record)
        {
            PropertyInfo[] recordProperties = record.GetType().GetProperties();

            // Each property yields one message. A property of a non-nullable value type is boxed
            // and never null, so only reference or nullable properties can fail. SingleOrDefault
            // throws if a property carries more than one required attribute.
            result.AddRange(
                recordProperties
                    .Select(propertyInfo => new
                    {
                        propertyInfo,
                        requiredValueAttribute = propertyInfo.GetCustomAttributes(typeof(VdiRequiredValueAttribute), true).SingleOrDefault()
                    })
                    .Where(a => a.requiredValueAttribute != null && a.propertyInfo.GetValue(record, null) == null)
                    .Select(a => new Vdi3805Message($"Für die Eigenschaft '{a.propertyInfo.Name}' muss ein Wert angegeben werden.", record))
                );
        }
    }
}
