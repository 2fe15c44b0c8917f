/*
 * Passes the GewerkId whose configurations changed to RepositoryChanged handlers.
 */
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Rbz.Configuration.Services
{
    public class RepositoryChangedEventArgs
    {
        public GewerkId GewerkId { get; }

        public RepositoryChangedEventArgs(GewerkId gewerkId)
        {
            GewerkId = gewerkId;
        }
    }
}
