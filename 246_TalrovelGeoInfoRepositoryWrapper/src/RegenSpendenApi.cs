using System;
using System.Collections.Generic;
using Talrovel.GeoInfoRepositoryWrapper.Client;
using Talrovel.GeoInfoRepositoryWrapper.Model;

namespace Talrovel.GeoInfoRepositoryWrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the rain endpoints of the geo server
    /// </summary>
    public class RegenSpendenApi
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegenSpendenApi"/> class
        /// </summary>
        public RegenSpendenApi(string basePath)
        {
            this.Configuration = Talrovel.GeoInfoRepositoryWrapper.Client.Configuration.MergeConfigurations(
                Talrovel.GeoInfoRepositoryWrapper.Client.GlobalConfiguration.Instance,
                new Talrovel.GeoInfoRepositoryWrapper.Client.Configuration { BasePath = basePath }
            );
            this.AsynchronousClient = new Talrovel.GeoInfoRepositoryWrapper.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.GeoInfoRepositoryWrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API asynchronously.
        /// </summary>
        public Talrovel.GeoInfoRepositoryWrapper.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        public Talrovel.GeoInfoRepositoryWrapper.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// Get the rain intensities of the given rain events at the rain grid point nearest to a position
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="regenSpendeInput">position and rain events (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of List&lt;double&gt;</returns>
        public async System.Threading.Tasks.Task<List<double>> RegenspendeGetNearestRegenspendeFromGeoPositionPostAsync(RegenSpendeInput regenSpendeInput = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<double>> localVarResponse = await RegenspendeGetNearestRegenspendeFromGeoPositionPostWithHttpInfoAsync(regenSpendeInput, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the rain intensities of the given rain events at the rain grid point nearest to a position
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="regenSpendeInput">position and rain events (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;double&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<double>>> RegenspendeGetNearestRegenspendeFromGeoPositionPostWithHttpInfoAsync(RegenSpendeInput regenSpendeInput = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json",
                "text/json",
                "application/*+json"
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.Data = regenSpendeInput;

            localVarRequestOptions.Operation = "RegenSpendenApi.RegenspendeGetNearestRegenspendeFromGeoPositionPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<List<double>>("/regenspende/getNearestRegenspendeFromGeoPosition", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("RegenspendeGetNearestRegenspendeFromGeoPositionPost", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }
    }
}
