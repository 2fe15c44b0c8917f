/*
 * Migration instruction that supplies a fixed value for a declaration; PinkMigration.getFixFields
 * turns each one into a Primitive field whose id is the Name, whose type is the Type and whose
 * value is Value.
 */
namespace Talrovel.Common.PinkPersistence.Migration
{
    #region Using Directives

    #endregion

    public class PinkDeclarationSetValueInstruction : PinkMigrationInstruction
    {
        public string Value { get; }

        public PinkDeclaration Declaration { get; }

        public PinkDeclarationSetValueInstruction(PinkDeclaration declaration, string value)
        {
            this.Value = value;
            this.Declaration = declaration;
        }

        public override string ToString()
        {
            return $"setValue: {Declaration} => {Value}";
        }

        public override bool Equals(object obj)
        {
            // Both the declaration and the value text must match; for another instruction type
            // both casts give null, so the result is false while Declaration is non-null.
            return Equals(Declaration, (obj as PinkDeclarationSetValueInstruction)?.Declaration)
                && Equals(Value, (obj as PinkDeclarationSetValueInstruction)?.Value);
        }

        public override int GetHashCode()
        {
            // Both Declaration and Value must be non-null here.
            return Declaration.GetHashCode() ^ Value.GetHashCode();
        }
    }
}
