using System;
using System.Net.Mime;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.ralmeria.wrapper.Client;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ReportLayoutsApi : IReportLayoutsApi
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutsApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <returns></returns>
        public ReportLayoutsApi() : this((string) null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutsApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        /// <exception cref="ApiException"></exception>
        /// <returns></returns>
        public ReportLayoutsApi(string basePath)
        {
            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                new Talrovel.ralmeria.wrapper.Client.Configuration {BasePath = basePath}
            );
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutsApi"/> class
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ReportLayoutsApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutsApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public ReportLayoutsApi(ISynchronousClient client, IAsynchronousClient asyncClient,
            IReadableConfiguration configuration)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API asynchronously.
        /// </summary>
        public Talrovel.ralmeria.wrapper.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// The client for accessing this underlying API synchronously.
        /// </summary>
        public Talrovel.ralmeria.wrapper.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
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
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }

                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="url"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns></returns>
        public void ApiV10ReportLayoutsUrlGet(string url, int operationIndex = 0)
        {
            ApiV10ReportLayoutsUrlGetWithHttpInfo(url, operationIndex);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="url"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<object> ApiV10ReportLayoutsUrlGetWithHttpInfo(string url,
            int operationIndex = 0)
        {
            // verify the required parameter 'url' is set
            if (url == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400,
                    "Missing required parameter 'url' when calling ReportLayoutsApi->ApiV10ReportLayoutsUrlGet");
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions =
                new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[]
            {
            };

            // to determine the Accept header

            string[] _accepts = new string[]
            {
            };

            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);


            localVarRequestOptions.PathParameters.Add("url",
                Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(url, null)); // path parameter

            localVarRequestOptions.Operation = "ReportLayoutsApi.ApiV10ReportLayoutsUrlGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Get<object>("/api/v1.0/ReportLayouts/{url}", localVarRequestOptions,
                this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception =
                    ExceptionFactory("ApiV10ReportLayoutsUrlGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="url"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task ApiV10ReportLayoutsUrlGetAsync(string url, int operationIndex = 0,
            System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            await ApiV10ReportLayoutsUrlGetWithHttpInfoAsync(url, operationIndex, cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="url"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<object>>
            ApiV10ReportLayoutsUrlGetWithHttpInfoAsync(string url, int operationIndex = 0,
                System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // verify the required parameter 'url' is set
            if (url == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400,
                    "Missing required parameter 'url' when calling ReportLayoutsApi->ApiV10ReportLayoutsUrlGet");
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions =
                new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[]
            {
            };

            // to determine the Accept header

            string[] _accepts = new string[]
            {
            };

            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);


            localVarRequestOptions.PathParameters.Add("url",
                Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(url, null)); // path parameter

            localVarRequestOptions.Operation = "ReportLayoutsApi.ApiV10ReportLayoutsUrlGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient
                .GetAsync<object>("/api/v1.0/ReportLayouts/{url}", localVarRequestOptions, this.Configuration,
                    cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception =
                    ExceptionFactory("ApiV10ReportLayoutsUrlGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }
    }
}
