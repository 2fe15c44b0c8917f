using System;
using System.Net.Mime;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LoggingApi : ILoggingApi, ILoggingApiSync, Talrovel.ralmeria.wrapper.Client.IApiAccessor, ILoggingApiAsync
    {
        private Talrovel.ralmeria.wrapper.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingApi"/> class
        /// using Configuration.Default
        /// </summary>
        public LoggingApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingApi"/> class
        /// using Configuration.Default
        /// </summary>
        /// <param name="basePath">The base path</param>
        public LoggingApi(string basePath)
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
        /// Initializes a new instance of the <see cref="LoggingApi"/> class
        /// </summary>
        public LoggingApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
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
        /// Initializes a new instance of the <see cref="LoggingApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public LoggingApi(Talrovel.ralmeria.wrapper.Client.ISynchronousClient client, Talrovel.ralmeria.wrapper.Client.IAsynchronousClient asyncClient, Talrovel.ralmeria.wrapper.Client.IReadableConfiguration configuration)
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
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10LogArticleDetailViewedPost(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            ApiV10LogArticleDetailViewedPostWithHttpInfo(articleLogData, operationIndex);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Talrovel.ralmeria.wrapper.Client.ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Object> ApiV10LogArticleDetailViewedPostWithHttpInfo(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleDetailViewedPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<Object>("/api/v1.0/log/articleDetailViewed", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleDetailViewedPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10LogArticleDetailViewedPostAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            await ApiV10LogArticleDetailViewedPostWithHttpInfoAsync(articleLogData, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of Talrovel.ralmeria.wrapper.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10LogArticleDetailViewedPostWithHttpInfoAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleDetailViewedPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<Object>("/api/v1.0/log/articleDetailViewed", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleDetailViewedPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10LogArticleDocumentDownloadPost(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            ApiV10LogArticleDocumentDownloadPostWithHttpInfo(articleLogData, operationIndex);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Talrovel.ralmeria.wrapper.Client.ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Object> ApiV10LogArticleDocumentDownloadPostWithHttpInfo(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleDocumentDownloadPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<Object>("/api/v1.0/log/articleDocumentDownload", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleDocumentDownloadPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10LogArticleDocumentDownloadPostAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            await ApiV10LogArticleDocumentDownloadPostWithHttpInfoAsync(articleLogData, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of Talrovel.ralmeria.wrapper.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10LogArticleDocumentDownloadPostWithHttpInfoAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleDocumentDownloadPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<Object>("/api/v1.0/log/articleDocumentDownload", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleDocumentDownloadPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10LogArticleSelectedPost(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            ApiV10LogArticleSelectedPostWithHttpInfo(articleLogData, operationIndex);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Talrovel.ralmeria.wrapper.Client.ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Object> ApiV10LogArticleSelectedPostWithHttpInfo(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleSelectedPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<Object>("/api/v1.0/log/articleSelected", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleSelectedPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10LogArticleSelectedPostAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            await ApiV10LogArticleSelectedPostWithHttpInfoAsync(articleLogData, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of Talrovel.ralmeria.wrapper.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10LogArticleSelectedPostWithHttpInfoAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleSelectedPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<Object>("/api/v1.0/log/articleSelected", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleSelectedPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10LogArticleViewedExternallyPost(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            ApiV10LogArticleViewedExternallyPostWithHttpInfo(articleLogData, operationIndex);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Talrovel.ralmeria.wrapper.Client.ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Object> ApiV10LogArticleViewedExternallyPostWithHttpInfo(ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleViewedExternallyPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<Object>("/api/v1.0/log/articleViewedExternally", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleViewedExternallyPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10LogArticleViewedExternallyPostAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            await ApiV10LogArticleViewedExternallyPostWithHttpInfoAsync(articleLogData, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of Talrovel.ralmeria.wrapper.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10LogArticleViewedExternallyPostWithHttpInfoAsync(ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogArticleViewedExternallyPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<Object>("/api/v1.0/log/articleViewedExternally", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogArticleViewedExternallyPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="withHeader"> (optional)</param>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10LogCLineViewedPost(bool? withHeader = null, ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            ApiV10LogCLineViewedPostWithHttpInfo(withHeader, articleLogData, operationIndex);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="withHeader"> (optional)</param>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Talrovel.ralmeria.wrapper.Client.ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Object> ApiV10LogCLineViewedPostWithHttpInfo(bool? withHeader = null, ArticleLogData articleLogData = null, int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            if (withHeader != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "withHeader", withHeader));

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogCLineViewedPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<Object>("/api/v1.0/log/cLineViewed", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogCLineViewedPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="withHeader"> (optional)</param>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10LogCLineViewedPostAsync(bool? withHeader = null, ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            await ApiV10LogCLineViewedPostWithHttpInfoAsync(withHeader, articleLogData, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="withHeader"> (optional)</param>
        /// <param name="articleLogData"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of Talrovel.ralmeria.wrapper.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10LogCLineViewedPostWithHttpInfoAsync(bool? withHeader = null, ArticleLogData articleLogData = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
                    "application/json-patch+json",
                    "application/json",
                    "text/json",
                    "application/*+json"
                };
            String localVarRequestContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                };
            String localVarRequestAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarRequestAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarRequestAccept);

            if (withHeader != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "withHeader", withHeader));

            localVarRequestOptions.Data = articleLogData;

            localVarRequestOptions.Operation = "LoggingApi.ApiV10LogCLineViewedPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<Object>("/api/v1.0/log/cLineViewed", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10LogCLineViewedPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

    }
}
