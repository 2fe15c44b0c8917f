
/*
 * Implements ITransaction with empty methods, so beginning, committing, rolling back or disposing
 * it has no effect.
 */
namespace Talrovel.Studio.Engine.CommandModel
{
    class FakeTransaction : ITransaction
    {
        public void Dispose()
        {
        }

        public void CommitTransaction()
        {
        }

        public void RollbackTransaction()
        {
        }

        public void BeginTransaction()
        {
        }
    }
}
