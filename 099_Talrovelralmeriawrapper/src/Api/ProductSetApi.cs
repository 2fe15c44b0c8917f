using System;
using System.Net.Mime;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ProductSetApi : IProductSetApi
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSetApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <returns></returns>
        public ProductSetApi() : this((string) null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSetApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        /// <exception cref="ApiException"></exception>
        /// <returns></returns>
        public ProductSetApi(string basePath)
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
        /// Initializes a new instance of the <see cref="ProductSetApi"/> class
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ProductSetApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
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
        /// Initializes a new instance of the <see cref="ProductSetApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public ProductSetApi(ISynchronousClient client, IAsynchronousClient asyncClient,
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
        /// <param name="manufacturerId"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>RalmeriaProductSet</returns>
        public RalmeriaProductSet ApiV10ProductsetTryGetProductSetGet(string manufacturerId = default(string),
            string articleNumber = default(string), int operationIndex = 0)
        {
            ApiResponse<RalmeriaProductSet> localVarResponse =
                ApiV10ProductsetTryGetProductSetGetWithHttpInfo(manufacturerId, articleNumber, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturerId"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of RalmeriaProductSet</returns>
        public ApiResponse<RalmeriaProductSet> ApiV10ProductsetTryGetProductSetGetWithHttpInfo(
            string manufacturerId = default(string), string articleNumber = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions =
                new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] { };

            // to determine the Accept header
            String[] _accepts = new string[] { "application/json" };

            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);


            if (manufacturerId != null)
            {
                localVarRequestOptions.QueryParameters.Add(
                    Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturerId", manufacturerId));
            }

            if (articleNumber != null)
            {
                localVarRequestOptions.QueryParameters.Add(
                    Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "articleNumber", articleNumber));
            }


            localVarRequestOptions.Operation = "ProductSetApi.ApiV10ProductsetTryGetProductSetGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Get<RalmeriaProductSet>("/api/v1.0/productset/TryGetProductSet",
                localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception =
                    ExceptionFactory("ApiV10ProductsetTryGetProductSetGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturerId"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of RalmeriaProductSet</returns>
        public async System.Threading.Tasks.Task<RalmeriaProductSet> ApiV10ProductsetTryGetProductSetGetAsync(
            string manufacturerId = default(string), string articleNumber = default(string),
            int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiResponse<RalmeriaProductSet> localVarResponse =
                await ApiV10ProductsetTryGetProductSetGetWithHttpInfoAsync(manufacturerId, articleNumber,
                    operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturerId"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (RalmeriaProductSet)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<RalmeriaProductSet>>
            ApiV10ProductsetTryGetProductSetGetWithHttpInfoAsync(string manufacturerId = default(string),
                string articleNumber = default(string), int operationIndex = 0,
                System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions =
                new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] { };

            // to determine the Accept header
            String[] _accepts = new string[] { "application/json" };

            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);


            if (manufacturerId != null)
            {
                localVarRequestOptions.QueryParameters.Add(
                    Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturerId", manufacturerId));
            }

            if (articleNumber != null)
            {
                localVarRequestOptions.QueryParameters.Add(
                    Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "articleNumber", articleNumber));
            }


            localVarRequestOptions.Operation = "ProductSetApi.ApiV10ProductsetTryGetProductSetGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient
                .GetAsync<RalmeriaProductSet>("/api/v1.0/productset/TryGetProductSet", localVarRequestOptions,
                    this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception =
                    ExceptionFactory("ApiV10ProductsetTryGetProductSetGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }
    }
}
