using System;
using System.Collections.Generic;
using System.Net.Mime;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class FileReferenceTypesApi : IFileReferenceTypesApi, IFileReferenceTypesApiSync, Talrovel.ralmeria.wrapper.Client.IApiAccessor, IFileReferenceTypesApiAsync
    {
        private Talrovel.ralmeria.wrapper.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileReferenceTypesApi"/> class
        /// using Configuration.Default
        /// </summary>
        public FileReferenceTypesApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileReferenceTypesApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <param name="basePath">The base path</param>
        public FileReferenceTypesApi(string basePath)
        {
            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                Talrovel.ralmeria.wrapper.Client.GlobalConfiguration.Instance,
                new Talrovel.ralmeria.wrapper.Client.Configuration { BasePath = basePath }
            );
            this.Client = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileReferenceTypesApi"/> class
        /// </summary>
        public FileReferenceTypesApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                Talrovel.ralmeria.wrapper.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileReferenceTypesApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public FileReferenceTypesApi(Talrovel.ralmeria.wrapper.Client.ISynchronousClient client, Talrovel.ralmeria.wrapper.Client.IAsynchronousClient asyncClient, Talrovel.ralmeria.wrapper.Client.IReadableConfiguration configuration)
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

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;FileReferenceTypeInfo&gt;</returns>
        public List<FileReferenceTypeInfo> ApiV10FileTypesGet(string localeId = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<FileReferenceTypeInfo>> localVarResponse = ApiV10FileTypesGetWithHttpInfo(localeId, operationIndex);
            return localVarResponse.Data;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Talrovel.ralmeria.wrapper.Client.ApiResponse of List&lt;FileReferenceTypeInfo&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<List<FileReferenceTypeInfo>> ApiV10FileTypesGetWithHttpInfo(string localeId = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            localVarRequestOptions.Operation = "FileReferenceTypesApi.ApiV10FileTypesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<FileReferenceTypeInfo>>("/api/v1.0/fileTypes", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10FileTypesGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of List&lt;FileReferenceTypeInfo&gt;</returns>
        public async System.Threading.Tasks.Task<List<FileReferenceTypeInfo>> ApiV10FileTypesGetAsync(string localeId = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<FileReferenceTypeInfo>> localVarResponse = await ApiV10FileTypesGetWithHttpInfoAsync(localeId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of Talrovel.ralmeria.wrapper.Client.ApiResponse (List&lt;FileReferenceTypeInfo&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<List<FileReferenceTypeInfo>>> ApiV10FileTypesGetWithHttpInfoAsync(string localeId = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            localVarRequestOptions.Operation = "FileReferenceTypesApi.ApiV10FileTypesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<FileReferenceTypeInfo>>("/api/v1.0/fileTypes", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10FileTypesGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

    }
}
