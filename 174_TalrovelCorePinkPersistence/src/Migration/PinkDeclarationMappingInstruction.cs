/*
 * Renames one field: PinkMigration.MapField matches it by source declaration name and re-ids the
 * field with the target name; ToString gives the "type name -> type name" line that
 * PinkMigrationIO reads back.
 */
namespace Talrovel.Core.PinkPersistence.Migration
{
    public class PinkDeclarationMappingInstruction : PinkMigrationInstruction
    {
        public PinkDeclaration SourceDeclaration { get; }
        public PinkDeclaration TargetDeclaration { get; }

        public PinkDeclarationMappingInstruction(PinkDeclaration sourceDeclaration, PinkDeclaration targetDeclaration)
        {
            SourceDeclaration = sourceDeclaration;
            TargetDeclaration = targetDeclaration;
        }

        public override string ToString()
        {
            return $"{SourceDeclaration} -> {TargetDeclaration}";
        }
    }
}
