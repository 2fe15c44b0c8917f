using System;
using RestSharp;
using Talrovel.ralmeria.wrapper.Client;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class DataApi : IDataApi, IDataApiSync, Talrovel.ralmeria.wrapper.Client.IApiAccessor, IDataApiAsync
    {
        private Talrovel.ralmeria.wrapper.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataApi"/> class
        /// using the global configuration
        /// </summary>
        public DataApi() : this((string) null)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="DataApi"/> class
        /// using the global configuration
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format. Should not end with a "/" (optional)</param>
        public DataApi(String basePath)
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
        /// Initializes a new instance of the <see cref="DataApi"/> class
        /// </summary>
        public DataApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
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
        /// Initializes a new instance of the <see cref="DataApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public DataApi(ISynchronousClient client,IAsynchronousClient asyncClient, IReadableConfiguration configuration)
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
        /// Get file 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="filename"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10DataManufacturerDocumentsFilesFilenameGet(string manufacturer, string filename, int operationIndex = 0)
        {
            ApiV10DataManufacturerDocumentsFilesFilenameGetWithHttpInfo(manufacturer, filename, operationIndex);
        }

        /// <summary>
        /// Get file 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="filename"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<object> ApiV10DataManufacturerDocumentsFilesFilenameGetWithHttpInfo(string manufacturer, string filename, int operationIndex = 0)
        {
            // verify the required parameter 'manufacturer' is set
            if (manufacturer == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'manufacturer' when calling DataApi->ApiV10DataManufacturerDocumentsFilesFilenameGet");
            // verify the required parameter 'filename' is set
            if (filename == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'filename' when calling DataApi->ApiV10DataManufacturerDocumentsFilesFilenameGet");

            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            // path parameters
            if (manufacturer != null)
                    localVarRequestOptions.PathParameters.Add("manufacturer", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(manufacturer)); // path parameter
            if (filename != null)
                    localVarRequestOptions.PathParameters.Add("filename", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(filename)); // path parameter

            localVarRequestOptions.Operation = "DataApi.ApiV10DataManufacturerDocumentsFilesFilenameGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Get<Object>("/api/v1.0/data/{manufacturer}/documents/files/{filename}", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10DataManufacturerDocumentsFilesFilenameGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get file 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="filename"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10DataManufacturerDocumentsFilesFilenameGetAsync(string manufacturer, string filename, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
             await ApiV10DataManufacturerDocumentsFilesFilenameGetWithHttpInfoAsync(manufacturer, filename, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Get file 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="filename"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10DataManufacturerDocumentsFilesFilenameGetWithHttpInfoAsync(string manufacturer, string filename, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'manufacturer' is set
            if (manufacturer == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'manufacturer' when calling DataApi->ApiV10DataManufacturerDocumentsFilesFilenameGet");
            // verify the required parameter 'filename' is set
            if (filename == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'filename' when calling DataApi->ApiV10DataManufacturerDocumentsFilesFilenameGet");

            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            // path parameters
            if (manufacturer != null)
                    localVarRequestOptions.PathParameters.Add("manufacturer", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(manufacturer)); // path parameter
            if (filename != null)
                    localVarRequestOptions.PathParameters.Add("filename", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(filename)); // path parameter

            localVarRequestOptions.Operation = "DataApi.ApiV10DataManufacturerDocumentsFilesFilenameGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Object>("/api/v1.0/data/{manufacturer}/documents/files/{filename}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10DataManufacturerDocumentsFilesFilenameGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get manufacturer logo 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10DataManufacturerLogoLogoPngGet(string manufacturer, int operationIndex = 0)
        {
            ApiV10DataManufacturerLogoLogoPngGetWithHttpInfo(manufacturer, operationIndex);
        }

        /// <summary>
        /// Get manufacturer logo 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<object> ApiV10DataManufacturerLogoLogoPngGetWithHttpInfo(string manufacturer, int operationIndex = 0)
        {
            // verify the required parameter 'manufacturer' is set
            if (manufacturer == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'manufacturer' when calling DataApi->ApiV10DataManufacturerLogoLogoPngGet");

            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            // path parameters
            if (manufacturer != null)
                    localVarRequestOptions.PathParameters.Add("manufacturer", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(manufacturer)); // path parameter

            localVarRequestOptions.Operation = "DataApi.ApiV10DataManufacturerLogoLogoPngGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Get<Object>("/api/v1.0/data/{manufacturer}/logo/logo.png", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10DataManufacturerLogoLogoPngGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get manufacturer logo 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10DataManufacturerLogoLogoPngGetAsync(string manufacturer, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
             await ApiV10DataManufacturerLogoLogoPngGetWithHttpInfoAsync(manufacturer, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Get manufacturer logo 
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10DataManufacturerLogoLogoPngGetWithHttpInfoAsync(string manufacturer, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // verify the required parameter 'manufacturer' is set
            if (manufacturer == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'manufacturer' when calling DataApi->ApiV10DataManufacturerLogoLogoPngGet");

            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            // path parameters
            if (manufacturer != null)
                    localVarRequestOptions.PathParameters.Add("manufacturer", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(manufacturer)); // path parameter

            localVarRequestOptions.Operation = "DataApi.ApiV10DataManufacturerLogoLogoPngGet";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Object>("/api/v1.0/data/{manufacturer}/logo/logo.png", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10DataManufacturerLogoLogoPngGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
