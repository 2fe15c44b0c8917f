/*
 * Drops one field from a migrated type; PinkMigration.MapField matches the field against the
 * declaration name only.
 */
namespace Talrovel.Core.PinkPersistence.Migration
{
    public class PinkDeclarationDeleteInstruction : PinkMigrationInstruction
    {
        public PinkDeclaration Declaration { get; }

        public PinkDeclarationDeleteInstruction(PinkDeclaration declaration)
        {
            Declaration = declaration;
        }

        public override string ToString()
        {
            return $"delete: {Declaration}";
        }

        public override bool Equals(object obj)
        {
            // Any other kind of obj gives null here, which is unequal to a Declaration that is
            // set.
            return Equals(Declaration, (obj as PinkDeclarationDeleteInstruction)?.Declaration);
        }

        public override int GetHashCode()
        {
            return Declaration.GetHashCode();
        }
    }
}
