/*
 * Holds per-type mappings between two schema versions and rewrites a pinkObjectList from the
 * source version to the target version. Migrate walks each top-level object. A type whose mapping
 * has an empty target type is dropped and reported to the exception handler. The remaining fields
 * pass through MapField for deletes and renames, and getFixFields appends fixed-value fields from
 * setValue instructions. Mappings are keyed by source type and are only filled in the constructor,
 * so each source type has at most one mapping. Reading and writing the text form goes through
 * PinkMigrationIO.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Core.PinkPersistence.Exceptions;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.Migration
{
    public class PinkMigration
    {
        /// <summary>
        /// Keyed by source type; the params constructor reports a second mapping for the same key
        /// with its own message instead of letting Add throw.
        /// </summary>
        private readonly Dictionary<string, PinkTypeMapping> _typeMappings = new Dictionary<string, PinkTypeMapping>();
        private readonly SemanticVersion _sourceVersion;
        private readonly SemanticVersion _targetVersion;

        public SemanticVersion SourceVersion => _sourceVersion;
        public SemanticVersion TargetVersion => _targetVersion;

        /// <summary>
        /// Uses dictionary value order, which both Equals and PinkMigrationIO.WriteTo rely on.
        /// </summary>
        public IEnumerable<PinkTypeMapping> TypeMappings => _typeMappings.Values;

        public PinkMigration(SemanticVersion sourceVersion, SemanticVersion targetVersion)
        {
            // Both versions are required; a null version throws ArgumentException.
            if (sourceVersion == null)
                throw new ArgumentException();
            _sourceVersion = sourceVersion;
            if (targetVersion == null)
                throw new ArgumentException();
            _targetVersion = targetVersion;
        }
        
        public PinkMigration(SemanticVersion sourceVersion, SemanticVersion targetVersion, params PinkTypeMapping[] typeMappings)
            :this(sourceVersion, targetVersion)
        {
            foreach(var mapping in typeMappings)
            {
                PinkTypeMapping existingMapping;
                // This lookup exists only so the error can name the duplicated type.
                if(_typeMappings.TryGetValue(mapping.SourceType, out existingMapping))
                {
                    throw new PinkPersistanceException("Es gibt mehr als 1 Mapping für den Typ '" + mapping.SourceType
                                                        + "'.");
                }
                _typeMappings.Add(mapping.SourceType, mapping);
            }
        }

        public bool CanMigrate(pinkObjectList objectList)
        {
            // Only an exact match of the source version's string form counts; no ordering or range
            // of versions is considered.
            return Object.Equals(_sourceVersion.ToString(), objectList.version);
        }

        public pinkObjectList Migrate(pinkObjectList objectList, PinkObjectExceptionHandler pinkObjectExceptionHandler = null)
        {
            if (!CanMigrate(objectList))
            {
                throw new PinkPersistanceException($"Die Quellversion für die Migration muss {_sourceVersion} sein, ist aber {objectList.version}.");
            }
            // The result is a new list stamped with the target version string.
            var migratedObjectList = new pinkObjectList()
            {
                version = _targetVersion.ToString()
            };
            var migratedObjects = new List<pinkObject>();
            // A null @object array throws here. Each kept object carries over its id, value and
            // serializer; only its type and fields change.
            foreach (var originalObject in objectList.@object) 
            {
                var sourceType = originalObject.type;
                var targetType = GetTargetType(sourceType);
                // An empty target type means the type is deleted: the object is skipped, and its
                // type is reported to the handler if one was passed.
                if (targetType == "")
                {
                    pinkObjectExceptionHandler?.AddTypeToIgnore(sourceType);
                    continue;
                }
                // MapField returns null for deleted fields and for fields whose own type is
                // deleted, and those nulls are filtered out; a null field array becomes empty.
                var fields =
                    originalObject.field?.Select(field => MapField(sourceType, field))
                        .Where(x => x != null)
                        .ToArray() ?? new pinkObject[0];
                // Union also drops duplicates under pinkObject's default equality, so a fixed
                // field equal to an existing one is not added twice.
                fields = fields.Union(getFixFields(sourceType)).ToArray();
                var targetObject = new pinkObject()
                {
                    type = targetType ?? sourceType,
                    field = fields,
                    id = originalObject.id,
                    value = originalObject.value,
                    serializer = originalObject.serializer,
                };
                migratedObjects.Add(targetObject);
            }
            migratedObjectList.@object = migratedObjects.ToArray();
            return migratedObjectList;
        }

        /// <summary>
        /// Builds one Primitive field per setValue instruction in the type's mapping, with fresh
        /// objects on each call; an unmapped type gets none.
        /// </summary>
        private pinkObject[] getFixFields(string pinkType)
        {
            PinkTypeMapping mapping;
            _typeMappings.TryGetValue(pinkType, out mapping);
            if (mapping == null)
                return new pinkObject[0];
            var fixFields = new List<pinkObject>();
            foreach (var instruction in mapping.Instructions.OfType<PinkDeclarationSetValueInstruction>())
            {
                fixFields.Add(new pinkObject()
                {
                    id = instruction.Declaration.Name,
                    type = instruction.Declaration.Type,
                    value = instruction.Value,
                    serializer = "Primitive"
                });
            }
            return fixFields.ToArray();
        }

        /// <summary>
        /// Returns null when the type has no mapping, "" when its mapping's target is empty, and
        /// otherwise the target type name.
        /// </summary>
        private string GetTargetType(string sourceType)
        {
            PinkTypeMapping mapping;
            _typeMappings.TryGetValue(sourceType, out mapping);
            return mapping?.TargetType;
        }

        /// <summary>
        /// The order of checks matters. A field whose own type is deleted is dropped first, then
        /// the owning type's delete instructions apply, then its renames. Matching compares only
        /// the field id with the declaration name, and SingleOrDefault throws if two instructions
        /// of the same kind name the same field.
        /// </summary>
        private pinkObject MapField(string pinkType, pinkObject pinkObject)
        {
            if (!string.IsNullOrEmpty(pinkObject.type))
            {
                if (GetTargetType(pinkObject.type) == "")
                {
                    return null;
                }
            }
            PinkTypeMapping mapping;
            _typeMappings.TryGetValue(pinkType, out mapping);
            if (mapping == null)
                return pinkObject;
            var deleteInstruction =
                mapping.Instructions.OfType<PinkDeclarationDeleteInstruction>()
                    .SingleOrDefault(d => d.Declaration.Name == pinkObject.id);
            if (deleteInstruction != null)
                return null;
            var instruction =
                mapping.Instructions.OfType<PinkDeclarationMappingInstruction>()
                    .SingleOrDefault(d => d.SourceDeclaration.Name == pinkObject.id); 

            if (instruction == null)
                return pinkObject;
            // Example: with "int a -> int b" in the owning type's mapping, a field with id "a"
            // comes back with id "b".
            return pinkObject.WithId(instruction.TargetDeclaration.Name);
        }

        /// <summary>
        /// Builds a serializer over a map covering only PinkMigration and PinkTypeMapping, at
        /// schema version 0.0.1.
        /// </summary>
        private static PinkSerializer CreateSerializer()
        {
            var map = CreatePinkMap();
            var serializer = new PinkSerializer(map);
            return serializer;
        }

        private static PinkMap CreatePinkMap()
        {
            return PinkMapBuilder.CreateMapForTypes(new[]
            {
                typeof(PinkMigration),
                typeof(PinkTypeMapping)
            }, new SemanticVersion(0,0,1));
        }
        /// <summary>
        /// File.CreateText writes UTF-8 and overwrites an existing file; disposing the writer
        /// flushes the text.
        /// </summary>
        public void WriteToFile(string filename)
        {
            using (var writer = File.CreateText(filename))
            {
                WriteTo(writer); 
            }
        }
        /// <summary>
        /// ReadFrom fully drains the lazy mapping reader, so parsing finishes before the reader is
        /// disposed.
        /// </summary>
        public static PinkMigration ReadFromFile(string filename)
        {
            using (var reader = File.OpenText(filename))
            {
                return PinkMigrationIO.ReadFrom(reader);
            }
        }
        public void WriteTo(TextWriter writer)
        {
            PinkMigrationIO.WriteTo(writer, this);
        }

        /// <summary>
        /// Hashes only the versions, which stays consistent with Equals because equal migrations
        /// have equal versions.
        /// </summary>
        public override int GetHashCode()
        {
            return SourceVersion.GetHashCode() ^
                   TargetVersion.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as PinkMigration;
            if (other == null) return false;
            if (!Equals(SourceVersion, other.SourceVersion)) return false;
            if (!Equals(TargetVersion, other.TargetVersion)) return false;
            // Mappings are compared in enumeration order, so the same mappings in a different
            // order count as different.
            if (!TypeMappings.SequenceEqual(other.TypeMappings)) return false;
            return true;
        }

        public override string ToString()
        {
            // One mapping per line, separated by CRLF.
            var typeMappings = string.Join("\r\n",TypeMappings);
            return $"PinkMigration({SourceVersion}->{TargetVersion},\r\n{typeMappings})"; 
        }
    }
}
