/*
 * Client for the GET /sortiments endpoint in blocking and task-based form. Every constructor ends
 * with a configuration, a synchronous and an asynchronous client, and the default exception
 * factory. Each call builds RequestOptions with headers and an optional localeId query parameter,
 * sends them through the matching client, then lets ExceptionFactory turn the response into an
 * exception; if it yields none, the full ApiResponse is returned, and the plain variants unwrap
 * only its Data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrovel.ralmeria.Export.Client;
using Talrovel.ralmeria.Export.Model;

namespace Talrovel.ralmeria.Export.Api
{
    internal interface ISortimentApiSync : IApiAccessor
    {
        List<Sortiment> SortimentsGet(string localeId = null);
        ApiResponse<List<Sortiment>> SortimentsGetWithHttpInfo(string localeId = null);
    }

    internal interface ISortimentApiAsync : IApiAccessor
    {
        Task<List<Sortiment>> SortimentsGetAsync(string localeId = null);
        Task<ApiResponse<List<Sortiment>>> SortimentsGetAsyncWithHttpInfo(string localeId = null);
    }

    internal class SortimentApi : ISortimentApi, ISortimentApiSync, IApiAccessor, ISortimentApiAsync
    {
        /// <summary>
        /// Every constructor replaces this with the default factory; the null-returning lambda only
        /// covers the field until then.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// The cast picks the string overload, which accepts null, instead of the Configuration
        /// overload, which would throw ArgumentNullException.
        /// </summary>
        public SortimentApi() : this((string) null)
        {
        }

        public SortimentApi(String basePath)
        {
            // Overlays the given base path on the global settings; both clients are then built
            // from the merged BasePath, not from the raw argument.
            this.Configuration = Talrovel.ralmeria.Export.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                new Client.Configuration {BasePath = basePath});
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.Export.Client.Configuration.DefaultExceptionFactory;
        }

        public SortimentApi(Client.Configuration configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            this.Configuration = Talrovel.ralmeria.Export.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                configuration);
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.Export.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Uses the clients and configuration exactly as given, with no merge against the global
        /// configuration.
        /// </summary>
        public SortimentApi(ISynchronousClient client, IAsynchronousClient asyncClient,
            IReadableConfiguration configuration)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            this.ExceptionFactory = Talrovel.ralmeria.Export.Client.Configuration.DefaultExceptionFactory;
        }

        public IAsynchronousClient AsynchronousClient { get; set; }

        public ISynchronousClient Client { get; set; }

        public String GetBasePath()
        {
            return this.Configuration.BasePath;
        }

        public IReadableConfiguration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed because callers act on its one return
                // value, and a multicast delegate would return just the last target's result.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the sortiment overview.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.Export.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">The locale identifier (optional)</param>
        /// <returns>List&lt;Sortiment&gt;</returns>
        public List<Sortiment> SortimentsGet(string localeId = null)
        {
            // Discards status and headers; callers that need the status code, such as
            // SortimentsService, call SortimentsGetWithHttpInfo instead.
            ApiResponse<List<Sortiment>> localVarResponse = SortimentsGetWithHttpInfo(localeId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets the sortiment overview.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.Export.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">The locale identifier (optional)</param>
        /// <returns>ApiResponse of List&lt;Sortiment&gt;</returns>
        public ApiResponse<List<Sortiment>> SortimentsGetWithHttpInfo(string localeId = null)
        {
            RequestOptions localVarRequestOptions = new RequestOptions();

            string[] _contentTypes = new string[] { };

            // The list is empty because this GET has no body; the null check skips the
            // Content-Type header when nothing is selected.
            string localVarContentType = ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            string[] _accepts = new string[] {
                "application/json"
            };

            string localVarHttpHeaderAccept = ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            // The query parameter is added only for a non-null localeId; SortimentsService passes
            // "de" by default, while null sends no localeId at all.
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<Sortiment>>("/sortiments", localVarRequestOptions,
                this.Configuration);

            // Runs on every response, successful ones included; the factory decides from the
            // response whether to throw, and a null result lets the response go back unchanged.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("SortimentsGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets the sortiment overview.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.Export.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">The locale identifier (optional)</param>
        /// <returns>Task of List&lt;Sortiment&gt;</returns>
        public async Task<List<Sortiment>> SortimentsGetAsync(string localeId = null)
        {
            ApiResponse<List<Sortiment>> localVarResponse = await SortimentsGetAsyncWithHttpInfo(localeId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets the sortiment overview.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.Export.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">The locale identifier (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;Sortiment&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<Sortiment>>> SortimentsGetAsyncWithHttpInfo(
            string localeId = null)
        {
            // Same request as the synchronous method but sent through AsynchronousClient; the
            // factory is given the same operation name, SortimentsGet, so both variants report
            // errors alike.
            RequestOptions localVarRequestOptions = new RequestOptions();

            string[] _contentTypes = new string[] { };

            string[] _accepts = new string[] {
                "application/json"
            };

            // Unlike the synchronous path, headers come straight from the lists without
            // ClientUtils selection; with no content types and one accept type, only Accept:
            // application/json is added.
            foreach (var _contentType in _contentTypes)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            foreach (var _accept in _accepts)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (localeId != null) localVarRequestOptions.QueryParameters.Add(ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<Sortiment>>("/sortiments",
                localVarRequestOptions, this.Configuration);

            // Because this check runs after the await, a rejected response surfaces as a fault of
            // the returned task, not as an exception at call time.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("SortimentsGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }
    }
}
