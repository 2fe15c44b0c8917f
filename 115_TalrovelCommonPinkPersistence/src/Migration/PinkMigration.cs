/*
 * Converts a pinkObjectList written at one schema version into one at another, using
 * PinkTypeMappings keyed by their source type name. Migrate checks the list's version string and
 * then looks up the mapping for the type of each object. An empty target type drops the object, no
 * mapping keeps the type, and any other target renames it. Each field passes through MapField,
 * which drops fields of dropped types and applies the owner's delete and rename instructions. The
 * owner's set-value instructions are then added as fixed fields. Migration files are read and
 * written through PinkMigrationIO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.PinkPersistence.Exceptions;
using Talrovel.Common.PinkPersistence.Schema;
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence.Migration
{
    public class PinkMigration
    {

        public SemanticVersion SourceVersion
        {
            get
            {
                return _sourceVersion;
            }
        }

        public SemanticVersion TargetVersion
        {
            get
            {
                return _targetVersion;
            }
        }

        public IEnumerable<PinkTypeMapping> TypeMappings
        {
            get
            {
                return _typeMappings.Values;
            }
        }

        private readonly SemanticVersion _sourceVersion;
        private readonly SemanticVersion _targetVersion;
        /// <summary>
        /// Keyed by PinkTypeMapping.SourceType; the params constructor rejects a second mapping for
        /// the same source type.
        /// </summary>
        private readonly Dictionary<string, PinkTypeMapping> _typeMappings = new Dictionary<string, PinkTypeMapping>();

        public PinkMigration(SemanticVersion sourceVersion, SemanticVersion targetVersion)
        {
            // Both versions are required; a null one throws an ArgumentException without a
            // message, before the other field is set.
            if (sourceVersion == null) throw new ArgumentException();
            this._sourceVersion = sourceVersion;
            if (targetVersion == null) throw new ArgumentException();
            this._targetVersion = targetVersion;
        }

        public PinkMigration(SemanticVersion sourceVersion, SemanticVersion targetVersion, params PinkTypeMapping[] typeMappings) 
            : this(sourceVersion, targetVersion)
        {
            // Duplicates are checked before Add, so the error is a PinkPersistanceException that
            // names the type rather than the ArgumentException that Dictionary.Add would throw.
            foreach (var typeMapping in typeMappings)
            {
                PinkTypeMapping existing;
                if (this._typeMappings.TryGetValue(typeMapping.SourceType, out existing))
                    throw new PinkPersistanceException("Es gibt mehr als 1 Mapping für den Typ '" + typeMapping.SourceType + "'.");

                this._typeMappings.Add(typeMapping.SourceType, typeMapping);
            }
        }

        public bool CanMigrate(pinkObjectList objectList)
        {
            // This is an exact string comparison with the source version's ToString, so the list's
            // version text must be formatted the same way.
            return _sourceVersion.ToString() == objectList.version;
        }

        public pinkObjectList Migrate(pinkObjectList objectList, PinkObjectExceptionHandler pinkObjectExceptionHandler = null)
        {
            // A list at any other version is rejected before anything is built.
            if (!CanMigrate(objectList))
                throw new PinkPersistanceException(
                    $"Die Quellversion für die Migration muss {_sourceVersion} sein, ist aber {objectList.version}.");

            // The new list carries the target version text, so a later migration whose source
            // version formats the same way accepts it.
            var newList = new pinkObjectList()
            {
                version = _targetVersion.ToString(),
            };

            var newObjects = new List<pinkObject>();

            foreach (var obj in objectList.@object)
            {
                var sourceType = obj.type;
                var targetType = GetTargetType(sourceType);

                // The object is left out and, when a handler is given, its type is registered to
                // be ignored. A null target means there is no mapping; that case falls through and
                // keeps the source type further down.
                if (targetType == "")
                {
                    pinkObjectExceptionHandler?.AddTypeToIgnore(sourceType);  //sourceTyp ist gedropped worden
                    continue;
                }

                // MapField returns null for each field to drop, and those are filtered out; an
                // object with no field array gets an empty one.
                var newFields = obj.field?.Select((field) => MapField(sourceType, field)).Where(x => x != null).ToArray();

                if (newFields == null)
                    newFields = new pinkObject[0];

                // Fixed fields are looked up under the source type. Union removes duplicates by
                // pinkObject equality, so the result depends on how pinkObject defines equality.
                newFields = newFields.Union(getFixFields(sourceType)).ToArray();

                // Example: a mapping for Foo with target Bar, a delete of Old, a rename of A to B
                // and a set-value Int32 Count => 5 turns a Foo with fields Old, A and C into a Bar
                // with fields B, C and Count. The id, value and serializer are copied unchanged.
                var newObj = new pinkObject()
                {
                    type = targetType ?? sourceType,
                    field = newFields,
                    id = obj.id,
                    value = obj.value,
                    serializer = obj.serializer
                };

                newObjects.Add(newObj);
            }

            newList.@object = newObjects.ToArray();
            return newList;
        }


        /// <summary>
        /// Keyed by whatever type name it is given. Migrate passes the source name, also when the
        /// type was renamed.
        /// </summary>
        private pinkObject[] getFixFields(string pinkType)
        {
            _typeMappings.TryGetValue(pinkType, out var typeMapping);

            if (typeMapping == null)
                return new pinkObject[0];

            var values = typeMapping.Instructions.OfType<PinkDeclarationSetValueInstruction>();

            var newFields = new List<pinkObject>();

            // Each set-value instruction becomes a field tagged with the Primitive serializer id,
            // so it is read back through the type name stored in Declaration.Type.
            foreach (var value in values)
            {
                newFields.Add(new pinkObject()
                {
                    id = value.Declaration.Name,
                    type = value.Declaration.Type,
                    value = value.Value,
                    serializer = @"Primitive"

                });
            }

            return newFields.ToArray();
        }

        private string GetTargetType(string sourceType)
        {
            // Returns null when the type has no mapping and the mapping's TargetType otherwise;
            // Migrate and MapField both treat an empty TargetType as a dropped type.
            _typeMappings.TryGetValue(sourceType, out var typeMapping);

            if (typeMapping == null)
                return null;

            return typeMapping.TargetType;
        }

        private pinkObject MapField(string pinkType, pinkObject pinkObject)
        {
            // A field whose own type is dropped by the migration is removed, whatever its owner's
            // mapping says; fields without a type skip this check.
            if (!string.IsNullOrEmpty(pinkObject.type))
            {
                var targetType = GetTargetType(pinkObject.type);
                if (targetType == "") return null;
            }

            // The remaining instructions come from the owning object's mapping, not from the
            // field's type; with no such mapping the field passes through unchanged.
            _typeMappings.TryGetValue(pinkType, out var typeMapping);

            if (typeMapping == null)
                return pinkObject;

            // Matching compares only the Name with the field id; SingleOrDefault throws
            // InvalidOperationException if two delete instructions name the same id.
            var deleteInstruction =
                typeMapping.Instructions.OfType<PinkDeclarationDeleteInstruction>()
                    .SingleOrDefault(d => d.Declaration.Name == pinkObject.id);
            if (deleteInstruction != null) return null;

            var mappingInstructions = typeMapping.Instructions.OfType<PinkDeclarationMappingInstruction>();

            // Deletion wins over renaming because it is checked first; as with deletes, two
            // renames of the same id throw.
            var mappingInstruction =
                mappingInstructions
                    .SingleOrDefault(d => d.SourceDeclaration.Name == pinkObject.id);

            if (mappingInstruction == null) return pinkObject;

            // Only the id is replaced, through pinkObject.WithId.
            return pinkObject.WithId(mappingInstruction.TargetDeclaration.Name);
        }

        private static PinkSerializer CreateSerializer()
        {
            var map = CreatePinkMap();
            return new PinkSerializer(map);
        }

        /// <summary>
        /// A fixed map of its own, which covers only PinkMigration and PinkTypeMapping at schema
        /// version 0.0.1; migration files themselves are text (PinkMigrationIO).
        /// </summary>
        private static PinkMap CreatePinkMap()
        {
            return PinkMapBuilder.CreateMapForTypes(new[] { typeof(PinkMigration), typeof(PinkTypeMapping) }, new SemanticVersion(0, 0, 1));
        }

        public void WriteToFile(string filename)
        {
            // File.CreateText overwrites an existing file and writes UTF-8; the using block closes
            // the writer even if writing throws.
            using (var writer = System.IO.File.CreateText(filename))
            {
                WriteTo(writer);
            }
        }

        public static PinkMigration ReadFromFile(string filename)
        {
            // The reader is disposed after PinkMigrationIO.ReadFrom returns or throws.
            using (var reader = System.IO.File.OpenText(filename))
            {
                return PinkMigrationIO.ReadFrom(reader);
            }
        }

        public void WriteTo(System.IO.TextWriter writer)
        {
            PinkMigrationIO.WriteTo(writer, this);
        }

        public override int GetHashCode()
        {
            // Uses only the versions, which stays consistent with Equals because equal migrations
            // share both versions.
            return SourceVersion.GetHashCode() ^ TargetVersion.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as PinkMigration;
            if (other == null) return false;
            if (!Equals(SourceVersion, other.SourceVersion)) return false;
            if (!Equals(TargetVersion, other.TargetVersion)) return false;
            // SequenceEqual compares mappings in the dictionary's enumeration order, so order
            // counts as well as content, and each PinkTypeMapping's own Equals decides whether two
            // entries match.
            if (!TypeMappings.SequenceEqual(other.TypeMappings)) return false;
            return true;

        }

        public override string ToString()
        {
            // Each mapping's ToString goes on its own line, separated by CRLF.
            var stringMappings = string.Join("\r\n", this.TypeMappings);
            return $"PinkMigration({SourceVersion}->{TargetVersion},\r\n{stringMappings})";
        }
    }
}
