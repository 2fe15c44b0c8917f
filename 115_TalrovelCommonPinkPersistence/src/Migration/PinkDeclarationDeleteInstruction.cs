/*
 * Migration instruction that marks one declaration for removal; PinkMigration.MapField drops any
 * field whose id equals the declaration's Name, whatever its Type.
 */
namespace Talrovel.Common.PinkPersistence.Migration
{
    public class PinkDeclarationDeleteInstruction : PinkMigrationInstruction
    {
        public PinkDeclaration Declaration { get; }

        public PinkDeclarationDeleteInstruction(PinkDeclaration declaration)
        {
            this.Declaration = declaration;
        }

        public override string ToString()
        {
            return $"delete: {Declaration}";
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a delete instruction yields null here, so the result is false
            // unless this Declaration is also null.
            return Equals(Declaration, (obj as PinkDeclarationDeleteInstruction)?.Declaration);
        }

        public override int GetHashCode()
        {
            return Declaration.GetHashCode();
        }
    }
}
