/*
 * Empty base type of the delete, rename and set-value instructions.
 */
namespace Talrovel.Common.PinkPersistence.Migration
{
    public class PinkMigrationInstruction
    {
    }
}
