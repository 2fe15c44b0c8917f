/*
 * Declares two asynchronous lookups by postcode and country. One returns a list of places,
 * optionally capped by maxCount; the other returns a single position for the postcode. Every
 * filter defaults to null, and each call takes a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.GeoInfoRepositoryWrapper.Model;

namespace Talrovel.GeoInfoRepositoryWrapper.Api
{
    /// <summary>
    /// The calls of the geo server's location endpoints that the suite makes.
    /// </summary>
    public interface IGeoLocationApi
    {
        Task<List<Place>> GeolocationPlacesByPostcodeGetAsync(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        Task<GeoPosition> GeolocationNearestGeoPositionByPostcodeGetAsync(string postcode = null, string country = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
    }
}
