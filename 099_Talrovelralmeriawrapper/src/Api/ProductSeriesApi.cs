using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ProductSeriesApi : IProductSeriesApi, IProductSeriesApiSync, Talrovel.ralmeria.wrapper.Client.IApiAccessor, IProductSeriesApiAsync
    {
        private Talrovel.ralmeria.wrapper.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSeriesApi"/> class
        /// using Configuration.Default.BasePath for the API endpoint.
        /// </summary>
        public ProductSeriesApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSeriesApi"/> class
        /// using Configuration.Default.BasePath for the API endpoint.
        /// </summary>
        public ProductSeriesApi(string basePath)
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
        /// Initializes a new instance of the <see cref="ProductSeriesApi"/> class
        /// </summary>
        /// <returns></returns>
        public ProductSeriesApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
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
        /// Initializes a new instance of the <see cref="ProductSeriesApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public ProductSeriesApi(Talrovel.ralmeria.wrapper.Client.ISynchronousClient client,Talrovel.ralmeria.wrapper.Client.IAsynchronousClient asyncClient, Talrovel.ralmeria.wrapper.Client.IReadableConfiguration configuration)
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
        public Talrovel.ralmeria.wrapper.Client.IReadableConfiguration Configuration {get; set; }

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
        /// Returns Product series articles matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned articles belong to the corresponding series or series group. If not, return all articles belong to any series or series group.You can further filter the results by combining this with specific trade, locale and assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match all locales</param>
        /// <param name="tradeId">Trade or empty to match all trades</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ProductSeriesArticle&gt;</returns>
        public List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle> ApiV10ProductseriesGetArticlesOfSeriesGet(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle>> localVarResponse = ApiV10ProductseriesGetArticlesOfSeriesGetWithHttpInfo(productSeriesId, productSeriesGroupId, localeId, tradeId, assortment, manufacturer, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns Product series articles matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned articles belong to the corresponding series or series group. If not, return all articles belong to any series or series group.You can further filter the results by combining this with specific trade, locale and assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match all locales</param>
        /// <param name="tradeId">Trade or empty to match all trades</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ProductSeriesArticle&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle>> ApiV10ProductseriesGetArticlesOfSeriesGetWithHttpInfo(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };

            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (productSeriesId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesId", productSeriesId));
            if (productSeriesGroupId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesGroupId", productSeriesGroupId));
            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (tradeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "tradeId", tradeId));
            if (assortment != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortment", assortment));
            if (manufacturer != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));

            localVarRequestOptions.Operation = "ProductSeriesApi.ApiV10ProductseriesGetArticlesOfSeriesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle>>("/api/v1.0/productseries/GetArticlesOfSeries", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10ProductseriesGetArticlesOfSeriesGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns Product series articles matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned articles belong to the corresponding series or series group. If not, return all articles belong to any series or series group.You can further filter the results by combining this with specific trade, locale and assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match all locales</param>
        /// <param name="tradeId">Trade or empty to match all trades</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ProductSeriesArticle&gt;</returns>
        public async System.Threading.Tasks.Task<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle>> ApiV10ProductseriesGetArticlesOfSeriesGetAsync(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle>> localVarResponse = await ApiV10ProductseriesGetArticlesOfSeriesGetWithHttpInfoAsync(productSeriesId, productSeriesGroupId, localeId, tradeId, assortment, manufacturer, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns Product series articles matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned articles belong to the corresponding series or series group. If not, return all articles belong to any series or series group.You can further filter the results by combining this with specific trade, locale and assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match all locales</param>
        /// <param name="tradeId">Trade or empty to match all trades</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ProductSeriesArticle&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle>>> ApiV10ProductseriesGetArticlesOfSeriesGetWithHttpInfoAsync(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };

            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (productSeriesId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesId", productSeriesId));
            if (productSeriesGroupId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesGroupId", productSeriesGroupId));
            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (tradeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "tradeId", tradeId));
            if (assortment != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortment", assortment));
            if (manufacturer != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));

            localVarRequestOptions.Operation = "ProductSeriesApi.ApiV10ProductseriesGetArticlesOfSeriesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesArticle>>("/api/v1.0/productseries/GetArticlesOfSeries", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10ProductseriesGetArticlesOfSeriesGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns information about all product series matching the provided filters
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">Locale (optional)</param>
        /// <param name="tradeId">Trade (optional)</param>
        /// <param name="assortment">Assortment ID (optional)</param>
        /// <param name="manufacturer">Manufacturer ID (optional)</param>
        /// <param name="productSeriesId">Series ID (optional)</param>
        /// <param name="productSeriesGroupId">Series group ID (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ProductSeriesInfo&gt;</returns>
        public List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo> ApiV10ProductseriesGetMatchingSeriesInfosGet(string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), string productSeriesId = default(string), string productSeriesGroupId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo>> localVarResponse = ApiV10ProductseriesGetMatchingSeriesInfosGetWithHttpInfo(localeId, tradeId, assortment, manufacturer, productSeriesId, productSeriesGroupId, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns information about all product series matching the provided filters
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">Locale (optional)</param>
        /// <param name="tradeId">Trade (optional)</param>
        /// <param name="assortment">Assortment ID (optional)</param>
        /// <param name="manufacturer">Manufacturer ID (optional)</param>
        /// <param name="productSeriesId">Series ID (optional)</param>
        /// <param name="productSeriesGroupId">Series group ID (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ProductSeriesInfo&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo>> ApiV10ProductseriesGetMatchingSeriesInfosGetWithHttpInfo(string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), string productSeriesId = default(string), string productSeriesGroupId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };

            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (tradeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "tradeId", tradeId));
            if (assortment != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortment", assortment));
            if (manufacturer != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (productSeriesId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesId", productSeriesId));
            if (productSeriesGroupId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesGroupId", productSeriesGroupId));

            localVarRequestOptions.Operation = "ProductSeriesApi.ApiV10ProductseriesGetMatchingSeriesInfosGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo>>("/api/v1.0/productseries/GetMatchingSeriesInfos", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10ProductseriesGetMatchingSeriesInfosGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns information about all product series matching the provided filters
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">Locale (optional)</param>
        /// <param name="tradeId">Trade (optional)</param>
        /// <param name="assortment">Assortment ID (optional)</param>
        /// <param name="manufacturer">Manufacturer ID (optional)</param>
        /// <param name="productSeriesId">Series ID (optional)</param>
        /// <param name="productSeriesGroupId">Series group ID (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ProductSeriesInfo&gt;</returns>
        public async System.Threading.Tasks.Task<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo>> ApiV10ProductseriesGetMatchingSeriesInfosGetAsync(string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), string productSeriesId = default(string), string productSeriesGroupId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo>> localVarResponse = await ApiV10ProductseriesGetMatchingSeriesInfosGetWithHttpInfoAsync(localeId, tradeId, assortment, manufacturer, productSeriesId, productSeriesGroupId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns information about all product series matching the provided filters
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localeId">Locale (optional)</param>
        /// <param name="tradeId">Trade (optional)</param>
        /// <param name="assortment">Assortment ID (optional)</param>
        /// <param name="manufacturer">Manufacturer ID (optional)</param>
        /// <param name="productSeriesId">Series ID (optional)</param>
        /// <param name="productSeriesGroupId">Series group ID (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ProductSeriesInfo&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo>>> ApiV10ProductseriesGetMatchingSeriesInfosGetWithHttpInfoAsync(string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), string productSeriesId = default(string), string productSeriesGroupId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };

            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (tradeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "tradeId", tradeId));
            if (assortment != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortment", assortment));
            if (manufacturer != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (productSeriesId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesId", productSeriesId));
            if (productSeriesGroupId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesGroupId", productSeriesGroupId));

            localVarRequestOptions.Operation = "ProductSeriesApi.ApiV10ProductseriesGetMatchingSeriesInfosGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<Talrovel.ralmeria.wrapper.Model.ProductSeriesInfo>>("/api/v1.0/productseries/GetMatchingSeriesInfos", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10ProductseriesGetMatchingSeriesInfosGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Return product series matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned product series are part of the corresponding series group. Returns all series by default. You can filter the results by combining this with trade, locale or assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match products in all locales (optional)</param>
        /// <param name="tradeId">Trade or empty to match all trades (optional)</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments (optional)</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ProductSeries&gt;</returns>
        public List<Talrovel.ralmeria.wrapper.Model.ProductSeries> ApiV10ProductseriesGetProductSeriesGet(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeries>> localVarResponse = ApiV10ProductseriesGetProductSeriesGetWithHttpInfo(productSeriesId, productSeriesGroupId, localeId, tradeId, assortment, manufacturer, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Return product series matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned product series are part of the corresponding series group. Returns all series by default. You can filter the results by combining this with trade, locale or assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match products in all locales (optional)</param>
        /// <param name="tradeId">Trade or empty to match all trades (optional)</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments (optional)</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ProductSeries&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeries>> ApiV10ProductseriesGetProductSeriesGetWithHttpInfo(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };

            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (productSeriesId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesId", productSeriesId));
            if (productSeriesGroupId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesGroupId", productSeriesGroupId));
            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (tradeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "tradeId", tradeId));
            if (assortment != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortment", assortment));
            if (manufacturer != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));

            localVarRequestOptions.Operation = "ProductSeriesApi.ApiV10ProductseriesGetProductSeriesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<Talrovel.ralmeria.wrapper.Model.ProductSeries>>("/api/v1.0/productseries/GetProductSeries", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10ProductseriesGetProductSeriesGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Return product series matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned product series are part of the corresponding series group. Returns all series by default. You can filter the results by combining this with trade, locale or assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match products in all locales (optional)</param>
        /// <param name="tradeId">Trade or empty to match all trades (optional)</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments (optional)</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ProductSeries&gt;</returns>
        public async System.Threading.Tasks.Task<List<Talrovel.ralmeria.wrapper.Model.ProductSeries>> ApiV10ProductseriesGetProductSeriesGetAsync(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeries>> localVarResponse = await ApiV10ProductseriesGetProductSeriesGetWithHttpInfoAsync(productSeriesId, productSeriesGroupId, localeId, tradeId, assortment, manufacturer, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Return product series matching the given criteria. You must provide a product series ID or series group ID. If provided, all returned product series are part of the corresponding series group. Returns all series by default. You can filter the results by combining this with trade, locale or assortment.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="productSeriesId">ProductSeries ID (optional)</param>
        /// <param name="productSeriesGroupId">ProductSeriesGroup ID (optional)</param>
        /// <param name="localeId">Locale or empty to match products in all locales (optional)</param>
        /// <param name="tradeId">Trade or empty to match all trades (optional)</param>
        /// <param name="assortment">User assortment ID or empty to match all assortments (optional)</param>
        /// <param name="manufacturer">Manufacturer ID to filter the results by (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ProductSeries&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<List<Talrovel.ralmeria.wrapper.Model.ProductSeries>>> ApiV10ProductseriesGetProductSeriesGetWithHttpInfoAsync(string productSeriesId = default(string), string productSeriesGroupId = default(string), string localeId = default(string), string tradeId = default(string), string assortment = default(string), string manufacturer = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            // to determine the Content-Type header
            string[] _contentTypes = new string[] {
            };

            // to determine the Accept header
            string[] _accepts = new string[] {
                "application/json"
            };

            String localVarHttpContentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);

            var localVarHttpHeaderAccept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            if (productSeriesId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesId", productSeriesId));
            if (productSeriesGroupId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "productSeriesGroupId", productSeriesGroupId));
            if (localeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (tradeId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "tradeId", tradeId));
            if (assortment != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortment", assortment));
            if (manufacturer != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));

            localVarRequestOptions.Operation = "ProductSeriesApi.ApiV10ProductseriesGetProductSeriesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<Talrovel.ralmeria.wrapper.Model.ProductSeries>>("/api/v1.0/productseries/GetProductSeries", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ApiV10ProductseriesGetProductSeriesGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
