/*
 * Maps a source type name to a target type name with an ordered list of migration instructions.
 * The constructor copies the instructions and also sorts them by runtime type into
 * declaration-mapping and declaration-delete subsets. Equality compares both names and the full
 * instruction sequence in order, while the hash uses only the names.
 */
using System;
using System.Linq;

namespace Talrovel.Core.PinkPersistence.Migration
{
    public class PinkTypeMapping
    {
        public string SourceType { get; }
        public string TargetType { get; }

        public PinkMigrationInstruction[] Instructions { get; }
        public PinkDeclarationMappingInstruction[] DeclarationMappingInstructions { get; }
        public PinkDeclarationDeleteInstruction[] DeclarationDeleteInstructions { get; }

        public PinkTypeMapping(string sourceType, string targetType, params PinkMigrationInstruction[] declarationMappingsInstruction)
        {
            SourceType = sourceType;
            TargetType = targetType;
            // ToArray copies the params array, so later edits to the caller's array leave
            // Instructions unchanged.
            Instructions = declarationMappingsInstruction.ToArray();
            // OfType keeps the original order; an instruction of neither kind appears only in
            // Instructions.
            DeclarationMappingInstructions = Instructions.OfType<PinkDeclarationMappingInstruction>().ToArray();
            DeclarationDeleteInstructions = Instructions.OfType<PinkDeclarationDeleteInstruction>().ToArray();
        }

        public override int GetHashCode()
        {
            // Both names must be non-null here. Equal mappings share their names, so this hash
            // agrees with Equals, but mappings that differ only in their instructions collide.
            return SourceType.GetHashCode() ^ TargetType.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var mapping = obj as PinkTypeMapping;
            if (mapping == null)
                return false;

            if (!Equals(SourceType, mapping.SourceType))
                return false;
            if (!Equals(TargetType, mapping.TargetType))
                return false;
            // Compares the instructions pairwise with their own Equals, so the same instructions
            // in another order count as different.
            if (!Instructions.SequenceEqual(mapping.Instructions))
                return false;
            return true;
        }

        public override string ToString()
        {            
            string instructions = string.Join(", ", Instructions.Select(i => i.ToString()));
            // Example output: "A -> B [x, y]".
            return SourceType + " -> " + TargetType + " [" + instructions + "]";
        }
    }
}
