/*
 * Recent-project list whose storage strategy is a single StudioRecentProjectListServices instance,
 * shared statically by all lists.
 */
using Talrovel.Core.StartPage.Model;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class StudioRecentProjectList : RecentProjectList
    {
        private static readonly StudioRecentProjectListServices RecentProjectListServices = new StudioRecentProjectListServices();

        public StudioRecentProjectList()
            : base(RecentProjectListServices)
        {
        }

    }
}
