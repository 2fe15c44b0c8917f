using System.Threading.Tasks;
using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Partslist.Services;

namespace Talrovel.Studio.Dpni.PartsList
{
    /// <summary>
    /// The parts list commands' view of the document's trade: the trade selected in the document context, its parts list
    /// made by its parts list controller from its calculation (null while it is not calculated).
    /// </summary>
    public class GewerkStücklistenController4Dpni : IGewerkStücklistenController
    {
        private readonly DocumentContext _documentContext;

        public GewerkStücklistenController4Dpni(DocumentContext documentContext)
        {
            _documentContext = documentContext;
        }

        public string GewerkId => _documentContext.SelectedGewerk.ToString();

        public Task<Stückliste> CreateStücklisteAsync(string gewerkId)
        {
            var dpni = (DpniCalculationBase)_documentContext.SelectedTrade.Dpni;
            return Task.Run(() => dpni.GetRohStückliste(gewerkId));
        }
    }
}
