/*
 * Adds a fixed-value field to each migrated object of the mapped type; PinkMigration.getFixFields
 * turns it into a Primitive field whose id is the declaration name and whose type is the
 * declaration type.
 */
namespace Talrovel.Core.PinkPersistence.Migration
{
    public class PinkDeclarationSetValueInstruction : PinkMigrationInstruction
    {
        public string Value { get; }
        public PinkDeclaration Declaration { get; }

        public PinkDeclarationSetValueInstruction(PinkDeclaration declaration, string value)
        {
            Value = value;
            Declaration = declaration;
        }

        public override string ToString()
        {
            return $"setValue: {Declaration} => {Value}";
        }

        public override bool Equals(object obj)
        {
            var other = obj as PinkDeclarationSetValueInstruction;
            // A null obj, or one of another kind, leaves other null, so this check fails whenever
            // Declaration is set.
            if (!Equals(Declaration, other?.Declaration)) return false;
            if (!Equals(Value, other?.Value)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return Declaration.GetHashCode() ^ Value.GetHashCode();
        }
    }
}
