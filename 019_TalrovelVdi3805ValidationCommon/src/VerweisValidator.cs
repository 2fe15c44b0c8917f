/*
 * Finds RecordLink properties whose link has an index but did not resolve to a record. Every
 * record in the flattened tree is inspected by reflection. Each public property whose type is
 * exactly RecordLink is read. A set Index with a null LinkedRecord is logged, naming the property
 * and adding its DisplayNameAttribute text when present.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class VerweisValidator : IValidator
    {
        public string Name => "Validierung auf ungültige Verweise";

        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(VDI3805.Records.Vdi3805Record root)
        {
            var log = new List<Vdi3805Message>();
            var records = root
                .GetFlattenSubRecords()
                .ToArray();

            foreach (var record in records)
            {
                var type = record.GetType();
                var properties = type.GetProperties();
                foreach (var prop in properties)
                {                    
                    // The type comparison is exact, so properties of types derived from RecordLink
                    // are skipped.
                    if (prop.PropertyType == typeof(RecordLink))
                    {                        
                        var link = prop.GetValue(record, null) as RecordLink;
                        // Any exception raised while checking a link is discarded, including the
                        // NullReferenceException from a null property value, and that property
                        // produces no message.
                        try
                        {
                            if (link.Index.HasValue && link.LinkedRecord == null)
                            {
                                var displayname = prop.GetCustomAttributes(typeof(DisplayNameAttribute), false).FirstOrDefault() as DisplayNameAttribute;
                                // For example, a property named P with the display name D is
                                // reported as "P D".
                                var propertyName = displayname != null ? $"{prop.Name} {displayname.DisplayName}" : prop.Name;
                                log.Add(new Vdi3805Message($"Der Verweis der Eigenschaft '{propertyName}' auf den Record mit dem Index {link.Index} ist fehlerhaft.", record));
                            }
                        }
                        catch
                        {    
                        }
                    }
                }
            }

            return log;
        }
    }
}
