using System;
using RestSharp;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class DocumentsDownloadApi : IDocumentsDownloadApi, IDocumentsDownloadApiSync, Talrovel.ralmeria.wrapper.Client.IApiAccessor, IDocumentsDownloadApiAsync
    {
        private Talrovel.ralmeria.wrapper.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsDownloadApi"/> class
        /// using the global configuration
        /// </summary>
        public DocumentsDownloadApi() : this((string) null)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsDownloadApi"/> class
        /// using the global configuration
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format. Should not end with a "/" (optional)</param>
        public DocumentsDownloadApi(String basePath)
        {
            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                new Talrovel.ralmeria.wrapper.Client.Configuration { BasePath = basePath }
            );
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsDownloadApi"/> class
        /// </summary>
        public DocumentsDownloadApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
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
        /// Initializes a new instance of the <see cref="DocumentsDownloadApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public DocumentsDownloadApi(ISynchronousClient client,IAsynchronousClient asyncClient, IReadableConfiguration configuration)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        public Talrovel.ralmeria.wrapper.Client.IAsynchronousClient AsynchronousClient { get; set; }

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
        /// Gets Document Download Link/s. 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="documentsDownloadRequest">Documents Download Request for multiple documents based on document id. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10DocumentsGetDocumentsDownloadPost(DocumentsDownloadRequest documentsDownloadRequest = null, int operationIndex = 0)
        {
            ApiV10DocumentsGetDocumentsDownloadPostWithHttpInfo(documentsDownloadRequest, operationIndex);
        }

        /// <summary>
        /// Gets Document Download Link/s. 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="documentsDownloadRequest">Documents Download Request for multiple documents based on document id. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Object> ApiV10DocumentsGetDocumentsDownloadPostWithHttpInfo(DocumentsDownloadRequest documentsDownloadRequest = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };

            // to determine the Content-Type header
            string localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            string[] _accepts = new string[] {
                };

            // to determine the Accept header
            string localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            localVarRequestOptions.Data = documentsDownloadRequest;

            localVarRequestOptions.Operation = "DocumentsDownloadApi.ApiV10DocumentsGetDocumentsDownloadPost";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Post<Object>("/api/v1.0/documents/getDocumentsDownload", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10DocumentsGetDocumentsDownloadPost", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets Document Download Link/s. 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="documentsDownloadRequest">Documents Download Request for multiple documents based on document id. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10DocumentsGetDocumentsDownloadPostAsync(DocumentsDownloadRequest documentsDownloadRequest = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
             await ApiV10DocumentsGetDocumentsDownloadPostWithHttpInfoAsync(documentsDownloadRequest, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets Document Download Link/s. 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="documentsDownloadRequest">Documents Download Request for multiple documents based on document id. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10DocumentsGetDocumentsDownloadPostWithHttpInfoAsync(DocumentsDownloadRequest documentsDownloadRequest = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };

            // to determine the Content-Type header
            string localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            string[] _accepts = new string[] {
                };

            // to determine the Accept header
            string localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            localVarRequestOptions.Data = documentsDownloadRequest;

            localVarRequestOptions.Operation = "DocumentsDownloadApi.ApiV10DocumentsGetDocumentsDownloadPost";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<Object>("/api/v1.0/documents/getDocumentsDownload", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10DocumentsGetDocumentsDownloadPost", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
