/*
 * Wraps two read-only GET endpoints of the service, each reachable through four methods: blocking
 * or awaitable, and returning either the plain result or the full response with status and
 * headers. The plain forms call the matching WithHttpInfo form and keep only its Data. The
 * WithHttpInfo forms build fresh request options, send them through the synchronous Client or the
 * AsynchronousClient, and then hand the response to ExceptionFactory, which decides whether to
 * throw. Both clients and the configuration are set by a constructor and shared by every call on
 * the instance. Every request path runs in the same order: headers, operation tag, request,
 * exception check, return.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using RestSharp;

using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StatisticsApi : IStatisticsApi, IStatisticsApiSync, Talrovel.ralmeria.wrapper.Client.IApiAccessor, IStatisticsApiAsync
    {
        /// <summary>
        /// Starts as a delegate that yields null for every response, so it never raises anything on
        /// its own. Every constructor replaces it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private Talrovel.ralmeria.wrapper.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsApi"/> class
        /// using Configuration.Default.BasePath for the base path.
        /// </summary>
        /// <returns></returns>
        public StatisticsApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsApi"/> class
        /// using the supplied path.
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        /// <returns></returns>
        public StatisticsApi(string basePath)
        {
            // Combines GlobalConfiguration.Instance with a new Configuration that carries only
            // basePath. When this is reached from the parameterless constructor, basePath is null.
            // The (string) cast there is needed because a bare null would match both the string
            // overload and the Configuration overload.
            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                Talrovel.ralmeria.wrapper.Client.GlobalConfiguration.Instance,
                new Talrovel.ralmeria.wrapper.Client.Configuration { BasePath = basePath }
            );
            // Each client is built once from the merged BasePath. Assigning a new Configuration
            // later does not rebuild either client, although every request still passes the
            // current Configuration to the client along with the relative path.
            this.Client = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            // A second, separate ApiClient serves the async methods, so Client and
            // AsynchronousClient can be replaced independently through their setters.
            this.AsynchronousClient = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsApi"/> class
        /// using the Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StatisticsApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
        {
            // Checked before merging, so a missing configuration fails at construction and names
            // the parameter.
            if (configuration == null) throw new ArgumentNullException("configuration");

            // The argument is combined with GlobalConfiguration.Instance rather than stored as
            // given. The three-argument constructor below skips this merge.
            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                Talrovel.ralmeria.wrapper.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public StatisticsApi(Talrovel.ralmeria.wrapper.Client.ISynchronousClient client, Talrovel.ralmeria.wrapper.Client.IAsynchronousClient asyncClient, Talrovel.ralmeria.wrapper.Client.IReadableConfiguration configuration)
        {
            // All three dependencies are required and nothing is created as a fallback. The caller
            // supplies both clients, and the configuration is used exactly as passed, without the
            // global merge.
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            // The exception factory is still the default here. Assign the ExceptionFactory
            // property afterwards to change how responses turn into exceptions.
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the AsynchronousClient
        /// </summary>
        /// <value>An instance of the IAsynchronousClient</value>
        public Talrovel.ralmeria.wrapper.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Gets the SynchronousClient
        /// </summary>
        /// <value>An instance of the ISynchronousClient</value>
        public Talrovel.ralmeria.wrapper.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the current Configuration, so after Configuration is reassigned this can
            // differ from the base path the clients were built with.
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Talrovel.ralmeria.wrapper.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Talrovel.ralmeria.wrapper.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed. One combined with += has several
                // targets, and invoking it returns only the last target's result, so reading the
                // property throws instead. The request methods read the property after the
                // response arrives, so with such a delegate the request is sent and every call
                // then fails with InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts anything, including null and multicast delegates; the multicast
            // check runs only on read. A null factory turns off the exception check at every call
            // site, so responses are returned whatever their status.
            set { _exceptionFactory = value; }
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>RalmeriaVersion</returns>
        public RalmeriaVersion ApiV10StatisticsDataVersionGet(int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion> localVarResponse = ApiV10StatisticsDataVersionGetWithHttpInfo(operationIndex);
            // Only the deserialized body is returned, and the status code and headers are dropped
            // with the ApiResponse. Use the WithHttpInfo form when those matter.
            return localVarResponse.Data;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of RalmeriaVersion</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion> ApiV10StatisticsDataVersionGetWithHttpInfo(int operationIndex = 0)
        {
            // Each call gets new RequestOptions, so headers set for one request never carry over
            // into another call on this instance.
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            // The endpoint sends no body, so the content-type list is empty. A Content-Type header
            // is added only if the selector still returns a non-null value.
            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
            };
            // Asks for JSON, which the client is then asked to turn into RalmeriaVersion. The Accept
            // header is left out if the selector returns null.
            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            // The operation name is class-qualified here, but the name passed to ExceptionFactory
            // below leaves out the class. Code that matches on either string has to use the form
            // it actually receives.
            localVarRequestOptions.Operation = "StatisticsApi.ApiV10StatisticsDataVersionGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<RalmeriaVersion>("/api/v1.0/statistics/DataVersion", localVarRequestOptions, this.Configuration);

            // The check runs only after the request has completed. ExceptionFactory is read twice,
            // and each read repeats the multicast check. If the factory is null or returns null,
            // the response is returned as is. If it returns an exception, that exception is thrown
            // and the response is discarded.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10StatisticsDataVersionGet", localVarResponse);
                if (exception != null) throw exception;
            }

            // Reached only when no exception was produced, so the caller sees whatever status the
            // response carries.
            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of RalmeriaVersion</returns>
        public async System.Threading.Tasks.Task<RalmeriaVersion> ApiV10StatisticsDataVersionGetAsync(int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) lets the continuation run without resuming on the caller's
            // synchronization context. The operationIndex and the token are passed through
            // unchanged.
            Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion> localVarResponse = await ApiV10StatisticsDataVersionGetWithHttpInfoAsync(operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (RalmeriaVersion)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion>> ApiV10StatisticsDataVersionGetWithHttpInfoAsync(int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Builds the same options as the blocking form. Only the transport and the
            // cancellation token differ.
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
            };
            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            localVarRequestOptions.Operation = "StatisticsApi.ApiV10StatisticsDataVersionGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<RalmeriaVersion>("/api/v1.0/statistics/DataVersion", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // The token is handed only to GetAsync. Once the response is back, the same exception
            // check as in the blocking form runs, and the token plays no further part.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10StatisticsDataVersionGet", localVarResponse);
                if (exception != null) throw exception;
            }

            // The awaited ApiResponse carries Data, status code and headers, and the Async wrapper
            // above reduces it to Data.
            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>RalmeriaVersion</returns>
        public RalmeriaVersion ApiV10StatisticsRalmeriaVersionGet(int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion> localVarResponse = ApiV10StatisticsRalmeriaVersionGetWithHttpInfo(operationIndex);
            // Same pattern as the DataVersion form but against the RalmeriaVersion path. Both
            // endpoints deserialize into the same RalmeriaVersion type, so callers tell them apart
            // only by which method they call.
            return localVarResponse.Data;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of RalmeriaVersion</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion> ApiV10StatisticsRalmeriaVersionGetWithHttpInfo(int operationIndex = 0)
        {
            // Header setup matches the other three request builders exactly. A change to the
            // accepted media types has to be made in all four.
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
            };
            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            // Operation tag for the RalmeriaVersion path. The async form below sets the same string,
            // so the options cannot distinguish blocking calls from async ones.
            localVarRequestOptions.Operation = "StatisticsApi.ApiV10StatisticsRalmeriaVersionGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<RalmeriaVersion>("/api/v1.0/statistics/RalmeriaVersion", localVarRequestOptions, this.Configuration);

            // The factory receives the unqualified operation name, which is how a single factory
            // can tell the two endpoints apart.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10StatisticsRalmeriaVersionGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of RalmeriaVersion</returns>
        public async System.Threading.Tasks.Task<RalmeriaVersion> ApiV10StatisticsRalmeriaVersionGetAsync(int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Awaits the WithHttpInfo form with the caller's operationIndex and token, and returns
            // only Data.
            Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion> localVarResponse = await ApiV10StatisticsRalmeriaVersionGetWithHttpInfoAsync(operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (RalmeriaVersion)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaVersion>> ApiV10StatisticsRalmeriaVersionGetWithHttpInfoAsync(int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Fresh options per call, as in the other builders. Nothing here is shared between
            // concurrent async calls on the same instance.
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
            };
            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            // Same tag as the blocking RalmeriaVersion form, so any per-operation handling in the
            // client treats both forms alike.
            localVarRequestOptions.Operation = "StatisticsApi.ApiV10StatisticsRalmeriaVersionGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<RalmeriaVersion>("/api/v1.0/statistics/RalmeriaVersion", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // Runs after the awaited request, with the same rules as the other call sites: a null
            // factory or a null result lets the response through, and a returned exception faults
            // the task.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10StatisticsRalmeriaVersionGet", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returned only when no exception was produced; the task then completes with the full
            // response, including status and headers.
            return localVarResponse;
        }

    }
}
