using System;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class CalculationApi : ICalculationApi
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationApi"/> class
        /// using Configuration.Default.BasePath as the base path.
        /// </summary>
        public CalculationApi() : this((string)null)
        {
        }

        private Talrovel.ralmeria.wrapper.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationApi"/> class
        /// using the base path.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        public CalculationApi(string basePath)
        {
            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                new Talrovel.ralmeria.wrapper.Client.Configuration { BasePath = basePath }
            );
            this.Client = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationApi"/> class
        /// using a Configuration object.
        /// </summary>
        /// <param name="configuration">An instance of Configuration.</param>
        public CalculationApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public CalculationApi(Talrovel.ralmeria.wrapper.Client.ISynchronousClient client, Talrovel.ralmeria.wrapper.Client.IAsynchronousClient asyncClient, Talrovel.ralmeria.wrapper.Client.IReadableConfiguration configuration)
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
        /// Provides a synchronous API access to Talrovel.ralmeria.wrapper
        /// </summary>
        public Talrovel.ralmeria.wrapper.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Provides a asynchronous API access to Talrovel.ralmeria.wrapper
        /// </summary>
        public Talrovel.ralmeria.wrapper.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"></param> (optional)
        /// <param name="articleNumber"></param> (optional)
        /// <param name="clientName"></param> (optional)
        /// <param name="clientVersion"></param> (optional)
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ValvePresetStringCalculationResult</returns>
        public Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult ApiV10CalculationGetPresetValueGet(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult> localVarResponse = ApiV10CalculationGetPresetValueGetWithHttpInfo(kvValueInCubicMetersPerHour, manufacturer, articleNumber, clientName, clientVersion, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"></param> (optional)
        /// <param name="articleNumber"></param> (optional)
        /// <param name="clientName"></param> (optional)
        /// <param name="clientVersion"></param> (optional)
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ValvePresetStringCalculationResult</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult> ApiV10CalculationGetPresetValueGetWithHttpInfo(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
            }

            if (kvValueInCubicMetersPerHour != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "kvValueInCubicMetersPerHour", kvValueInCubicMetersPerHour));
            }
            if (manufacturer != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            }
            if (articleNumber != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "articleNumber", articleNumber));
            }
            if (clientName != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "clientName", clientName));
            }
            if (clientVersion != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "clientVersion", clientVersion));
            }

            localVarRequestOptions.Operation = "CalculationApi.ApiV10CalculationGetPresetValueGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult>("/api/v1.0/calculation/GetPresetValue", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10CalculationGetPresetValueGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"></param> (optional)
        /// <param name="articleNumber"></param> (optional)
        /// <param name="clientName"></param> (optional)
        /// <param name="clientVersion"></param> (optional)
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ValvePresetStringCalculationResult</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult> ApiV10CalculationGetPresetValueGetAsync(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult> localVarResponse = await ApiV10CalculationGetPresetValueGetWithHttpInfoAsync(kvValueInCubicMetersPerHour, manufacturer, articleNumber, clientName, clientVersion, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"></param> (optional)
        /// <param name="articleNumber"></param> (optional)
        /// <param name="clientName"></param> (optional)
        /// <param name="clientVersion"></param> (optional)
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ValvePresetStringCalculationResult)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult>> ApiV10CalculationGetPresetValueGetWithHttpInfoAsync(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
            }

            if (kvValueInCubicMetersPerHour != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "kvValueInCubicMetersPerHour", kvValueInCubicMetersPerHour));
            }
            if (manufacturer != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            }
            if (articleNumber != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "articleNumber", articleNumber));
            }
            if (clientName != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "clientName", clientName));
            }
            if (clientVersion != null)
            {
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "clientVersion", clientVersion));
            }

            localVarRequestOptions.Operation = "CalculationApi.ApiV10CalculationGetPresetValueGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Talrovel.ralmeria.wrapper.Model.ValvePresetStringCalculationResult>("/api/v1.0/calculation/GetPresetValue", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10CalculationGetPresetValueGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        public void ApiV10CalculationPrintToPdfPost(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0)
        {
            ApiV10CalculationPrintToPdfPostWithHttpInfo(printKvCalculationResultRequest, operationIndex);
        }

        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<object> ApiV10CalculationPrintToPdfPostWithHttpInfo(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
            };


            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
            }

            localVarRequestOptions.Data = printKvCalculationResultRequest;

            localVarRequestOptions.Operation = "CalculationApi.ApiV10CalculationPrintToPdfPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<object>("/api/v1.0/calculation/PrintToPdf", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10CalculationPrintToPdfPost", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10CalculationPrintToPdfPostAsync(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            await ApiV10CalculationPrintToPdfPostWithHttpInfoAsync(printKvCalculationResultRequest, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Object>> ApiV10CalculationPrintToPdfPostWithHttpInfoAsync(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
            };


            var localVarContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            var localVarAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
            }

            localVarRequestOptions.Data = printKvCalculationResultRequest;

            localVarRequestOptions.Operation = "CalculationApi.ApiV10CalculationPrintToPdfPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<Object>("/api/v1.0/calculation/PrintToPdf", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10CalculationPrintToPdfPost", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
