/*
 * Common base type for the instructions a type mapping carries; it holds no state.
 */
using Talrovel.Core.PinkPersistence.Exceptions;

namespace Talrovel.Core.PinkPersistence.Migration
{
    public class PinkMigrationInstruction
    {
        public PinkMigrationInstruction()
        {
        }
    }
}
