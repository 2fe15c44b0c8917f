using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrovel.GeoInfoRepositoryWrapper.Client;
using Talrovel.GeoInfoRepositoryWrapper.Model;

namespace Talrovel.GeoInfoRepositoryWrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class GeoLocationApi : IGeoLocationApi
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoLocationApi"/> class
        /// using Configuration.Default
        /// </summary>
        public GeoLocationApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoLocationApi"/> class
        /// </summary>
        public GeoLocationApi(string basePath)
        {
            this.Configuration = Talrovel.GeoInfoRepositoryWrapper.Client.Configuration.MergeConfigurations(
                Talrovel.GeoInfoRepositoryWrapper.Client.GlobalConfiguration.Instance,
                new Talrovel.GeoInfoRepositoryWrapper.Client.Configuration { BasePath = basePath }
            );
            this.Client = new Talrovel.GeoInfoRepositoryWrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.GeoInfoRepositoryWrapper.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.GeoInfoRepositoryWrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoLocationApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public GeoLocationApi(Talrovel.GeoInfoRepositoryWrapper.Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = Talrovel.GeoInfoRepositoryWrapper.Client.Configuration.MergeConfigurations(
                Talrovel.GeoInfoRepositoryWrapper.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new Talrovel.GeoInfoRepositoryWrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.GeoInfoRepositoryWrapper.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = Talrovel.GeoInfoRepositoryWrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoLocationApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public GeoLocationApi(Talrovel.GeoInfoRepositoryWrapper.Client.ISynchronousClient client, Talrovel.GeoInfoRepositoryWrapper.Client.IAsynchronousClient asyncClient, Talrovel.GeoInfoRepositoryWrapper.Client.IReadableConfiguration configuration)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            this.ExceptionFactory = Talrovel.GeoInfoRepositoryWrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API asynchronously.
        /// </summary>
        public Talrovel.GeoInfoRepositoryWrapper.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// The client for accessing this underlying API synchronously.
        /// </summary>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ISynchronousClient Client { get; set; }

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
        public Talrovel.GeoInfoRepositoryWrapper.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ExceptionFactory ExceptionFactory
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
        /// Get a list of available countries
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageId">language Id (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;CountryInfo&gt;</returns>
        public List<CountryInfo> GeolocationAvailableCountriesGet(string languageId = null, int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<CountryInfo>> localVarResponse = GeolocationAvailableCountriesGetWithHttpInfo(languageId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get a list of available countries
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageId">language Id (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;CountryInfo&gt;</returns>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<CountryInfo>> GeolocationAvailableCountriesGetWithHttpInfo(string languageId = null, int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (languageId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "languageId", languageId));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationAvailableCountriesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<CountryInfo>>("/geolocation/availableCountries", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationAvailableCountriesGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get a list of available countries
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageId">language Id (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of List&lt;CountryInfo&gt;</returns>
        public async System.Threading.Tasks.Task<List<CountryInfo>> GeolocationAvailableCountriesGetAsync(string languageId = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<CountryInfo>> localVarResponse = await GeolocationAvailableCountriesGetWithHttpInfoAsync(languageId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get a list of available countries
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageId">language Id (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;CountryInfo&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<CountryInfo>>> GeolocationAvailableCountriesGetWithHttpInfoAsync(string languageId = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (languageId != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "languageId", languageId));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationAvailableCountriesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<CountryInfo>>("/geolocation/availableCountries", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationAvailableCountriesGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the nearest geo position by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>GeoPosition</returns>
        public GeoPosition GeolocationNearestGeoPositionByPostcodeGet(string postcode = null, string country = null, int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<GeoPosition> localVarResponse = GeolocationNearestGeoPositionByPostcodeGetWithHttpInfo(postcode, country);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the nearest geo position by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of GeoPosition</returns>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<GeoPosition> GeolocationNearestGeoPositionByPostcodeGetWithHttpInfo(string postcode = null, string country = null, int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (postcode != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "postcode", postcode));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationNearestGeoPositionByPostcodeGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<GeoPosition>("/geolocation/nearestGeoPositionByPostcode", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationNearestGeoPositionByPostcodeGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the nearest geo position by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of GeoPosition</returns>
        public async System.Threading.Tasks.Task<GeoPosition> GeolocationNearestGeoPositionByPostcodeGetAsync(string postcode = null, string country = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<GeoPosition> localVarResponse = await GeolocationNearestGeoPositionByPostcodeGetWithHttpInfoAsync(postcode, country, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get the nearest geo position by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of ApiResponse (GeoPosition)</returns>
        public async System.Threading.Tasks.Task<Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<GeoPosition>> GeolocationNearestGeoPositionByPostcodeGetWithHttpInfoAsync(string postcode = null, string country = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (postcode != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "postcode", postcode));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationNearestGeoPositionByPostcodeGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<GeoPosition>("/geolocation/nearestGeoPositionByPostcode", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationNearestGeoPositionByPostcodeGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get a list of places by name
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="name">name (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Place&gt;</returns>
        public List<Place> GeolocationPlacesByNameGet(string name = null, string country = null, int? maxCount = default(int?), int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> localVarResponse = GeolocationPlacesByNameGetWithHttpInfo(name, country, maxCount);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get a list of places by name
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="name">name (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Place&gt;</returns>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> GeolocationPlacesByNameGetWithHttpInfo(string name = null, string country = null, int? maxCount = default(int?), int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (name != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "name", name));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));
            if (maxCount != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "maxCount", maxCount));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationPlacesByNameGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<Place>>("/geolocation/placesByName", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationPlacesByNameGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get a list of places by name
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="name">name (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of List&lt;Place&gt;</returns>
        public async System.Threading.Tasks.Task<List<Place>> GeolocationPlacesByNameGetAsync(string name = null, string country = null, int? maxCount = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> localVarResponse = await GeolocationPlacesByNameGetWithHttpInfoAsync(name, country, maxCount, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get a list of places by name
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="name">name (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Place&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>>> GeolocationPlacesByNameGetWithHttpInfoAsync(string name = null, string country = null, int? maxCount = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (name != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "name", name));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));
            if (maxCount != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "maxCount", maxCount));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationPlacesByNameGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<Place>>("/geolocation/placesByName", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationPlacesByNameGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get a list of places by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Place&gt;</returns>
        public List<Place> GeolocationPlacesByPostcodeGet(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> localVarResponse = GeolocationPlacesByPostcodeGetWithHttpInfo(postcode, country, maxCount);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get a list of places by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Place&gt;</returns>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> GeolocationPlacesByPostcodeGetWithHttpInfo(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (postcode != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "postcode", postcode));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));
            if (maxCount != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "maxCount", maxCount));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationPlacesByPostcodeGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<Place>>("/geolocation/placesByPostcode", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationPlacesByPostcodeGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get a list of places by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of List&lt;Place&gt;</returns>
        public async System.Threading.Tasks.Task<List<Place>> GeolocationPlacesByPostcodeGetAsync(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> localVarResponse = await GeolocationPlacesByPostcodeGetWithHttpInfoAsync(postcode, country, maxCount, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get a list of places by postcode and country
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Place&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>>> GeolocationPlacesByPostcodeGetWithHttpInfoAsync(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (postcode != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "postcode", postcode));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));
            if (maxCount != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "maxCount", maxCount));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationPlacesByPostcodeGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<Place>>("/geolocation/placesByPostcode", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationPlacesByPostcodeGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get a list of places by postcode that STARWS WITH specified text
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Place&gt;</returns>
        public List<Place> GeolocationPlacesStartingWithPostcodeGet(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> localVarResponse = GeolocationPlacesStartingWithPostcodeGetWithHttpInfo(postcode, country, maxCount);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get a list of places by postcode that STARWS WITH specified text
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Place&gt;</returns>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> GeolocationPlacesStartingWithPostcodeGetWithHttpInfo(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (postcode != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "postcode", postcode));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));
            if (maxCount != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "maxCount", maxCount));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationPlacesStartingWithPostcodeGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<Place>>("/geolocation/placesStartingWithPostcode", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationPlacesStartingWithPostcodeGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get a list of places by postcode that STARWS WITH specified text
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of List&lt;Place&gt;</returns>
        public async System.Threading.Tasks.Task<List<Place>> GeolocationPlacesStartingWithPostcodeGetAsync(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>> localVarResponse = await GeolocationPlacesStartingWithPostcodeGetWithHttpInfoAsync(postcode, country, maxCount, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get a list of places by postcode that STARWS WITH specified text
        /// </summary>
        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postcode">postcode (optional)</param>
        /// <param name="country">country (optional)</param>
        /// <param name="maxCount">maximum number of results (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Place&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<List<Place>>> GeolocationPlacesStartingWithPostcodeGetWithHttpInfoAsync(string postcode = null, string country = null, int? maxCount = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            if (postcode != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "postcode", postcode));
            if (country != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "country", country));
            if (maxCount != null)
                localVarRequestOptions.QueryParameters.Add(Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.ParameterToMultiMap("", "maxCount", maxCount));

            localVarRequestOptions.Operation = "GeoLocationApi.GeolocationPlacesStartingWithPostcodeGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<Place>>("/geolocation/placesStartingWithPostcode", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GeolocationPlacesStartingWithPostcodeGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>string</returns>
        public string RootGet(int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<string> localVarResponse = RootGetWithHttpInfo();
            return localVarResponse.Data;
        }

        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of string</returns>
        public Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<string> RootGetWithHttpInfo(int operationIndex = 0)
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.Operation = "GeoLocationApi.RootGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<string>("/", localVarRequestOptions, this.Configuration);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("RootGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of string</returns>
        public async System.Threading.Tasks.Task<string> RootGetAsync(int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<string> localVarResponse = await RootGetWithHttpInfoAsync(operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="Talrovel.GeoInfoRepositoryWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the request.</param>
        /// <returns>Task of ApiResponse (string)</returns>
        public async System.Threading.Tasks.Task<Talrovel.GeoInfoRepositoryWrapper.Client.ApiResponse<string>> RootGetWithHttpInfoAsync(int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.GeoInfoRepositoryWrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            string localVarContentType = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "text/plain",
                    "application/json",
                    "text/json"
                };
            string localVarAccept = Talrovel.GeoInfoRepositoryWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.Operation = "GeoLocationApi.RootGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<string>("/", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("RootGet", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
