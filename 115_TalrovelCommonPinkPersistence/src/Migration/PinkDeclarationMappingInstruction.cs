/*
 * Migration instruction that renames a field: PinkMigration.MapField finds it by the source Name
 * and rewrites the field id to the target Name, without looking at Types.
 */
namespace Talrovel.Common.PinkPersistence.Migration
{
    /// <summary>
    /// Equals is not overridden, so two instances with equal declarations compare by reference.
    /// </summary>
    public class PinkDeclarationMappingInstruction : PinkMigrationInstruction
    {
        public PinkDeclaration SourceDeclaration { get; }

        public PinkDeclaration TargetDeclaration { get; }

        public PinkDeclarationMappingInstruction(PinkDeclaration sourceDeclaration, PinkDeclaration targetDeclaration)
        {
            this.SourceDeclaration = sourceDeclaration;
            this.TargetDeclaration = targetDeclaration;
        }

        public override string ToString()
        {
            return $"{SourceDeclaration} -> {TargetDeclaration}";
        }
    }
}
