using System;
using System.Threading.Tasks;

namespace Talrovel.Core.Partslist.UI.Services
{
    public partial class StücklistenActionInterpreter
    {
        /// <summary>
        /// For a calculated trade (223's PartsListUpdater): each save first calculates, and saves only
        /// when the calculation succeeded.
        /// </summary>
        public StücklistenActionInterpreter(Func<string, Result> ask, Func<Task<bool>> calculateAsync, Func<Task<bool>> saveAsync)
            : this(ask, async () => await calculateAsync() && await saveAsync())
        {
        }
    }
}
