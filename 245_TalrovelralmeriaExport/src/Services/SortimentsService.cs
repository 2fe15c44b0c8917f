/*
 * Asks the sortiment endpoint for one locale, rejects any reply whose HTTP status is not 200 OK
 * with a RalmeriaException carrying that status and the error text, and copies each returned entry
 * into an immutable SortimentData.
 */
using System.Net;
using System.Linq;
using System.Collections.Generic;
using Talrovel.ralmeria.Export.Api;
using Talrovel.ralmeria.Export.Client;
using Talrovel.ralmeria.Export.Contracts;

namespace Talrovel.ralmeria.Export.Services
{
    public class SortimentsService
    {
        private readonly string _localeId;
        private readonly SortimentApi _sortimentApi;

        public SortimentsService(string localeId = "de")
        {
            _localeId = localeId;

            Configuration config = new Configuration { BasePath = ConfigurationSettings.BackEndUrl };
            _sortimentApi = new SortimentApi(config);
        }

        public IEnumerable<SortimentData> GetSortiments()
        {
            var apiResponse = this._sortimentApi.SortimentsGetWithHttpInfo(_localeId);

            // Only exactly 200 counts as success, so another 2xx code such as 204 also throws
            // here.
            if (apiResponse.StatusCode != HttpStatusCode.OK)
            {
                throw new RalmeriaException(apiResponse.StatusCode, apiResponse.ErrorText);
            }

            // ToArray runs the mapping at once, so callers get a finished array, not a lazy query
            // over the response.
            return apiResponse.Data
                .Select(s => new SortimentData(
                    id: s.Id,
                    displayName: s.DisplayName,
                    currency: s.Currency))
                .ToArray();
        }
    }
}
