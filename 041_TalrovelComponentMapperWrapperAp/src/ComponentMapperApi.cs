using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.ComponentMapperWrapper.Client;
using Talrovel.ComponentMapperWrapper.Model;

namespace Talrovel.ComponentMapperWrapper.Api
{
    /// <inheritdoc/>
    public class ComponentMapperApi : IComponentMapperApi
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentMapperApi"/> class.
        /// </summary>
        /// <returns></returns>
        public ComponentMapperApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentMapperApi"/> class.
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        /// <returns></returns>
        public ComponentMapperApi(string basePath)
        {
            this.Configuration = Talrovel.ComponentMapperWrapper.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                new Client.Configuration { BasePath = basePath }
            );
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ComponentMapperWrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentMapperApi"/> class
        /// using Configuration object.
        /// </summary>
        /// <param name="configuration">An instance of Configuration.</param>
        /// <returns></returns>
        public ComponentMapperApi(Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = Talrovel.ComponentMapperWrapper.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = Talrovel.ComponentMapperWrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentMapperApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public ComponentMapperApi(ISynchronousClient client,IAsynchronousClient asyncClient, IReadableConfiguration configuration)
        {
            if (client == null) throw new ArgumentNullException("client"); 
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            this.ExceptionFactory = Talrovel.ComponentMapperWrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API asynchronously.
        /// </summary>
        /// <value><see cref="IAsynchronousClient"/></value>
        public IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// The client for accessing this underlying API synchronously.
        /// </summary>
        /// <value><see cref="ISynchronousClient"/></value>
        public ISynchronousClient Client { get; set; }

        /// <summary>
        /// The base path for the API
        /// </summary>
        /// <value>The target service's base path in URL format.</value>
        public string GetBasePath()
        {
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Thrown when multicast delegate has multiple subscribers.</exception>
        public Talrovel.ComponentMapperWrapper.Client.ExceptionFactory ExceptionFactory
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
        /// POST /api/v2.0/map/GetComponents The Get component method fetches all components available in Talrovel. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="locale">Gets or sets the target language code, value must be a BCP-47 language tag e.g. &#39;da-DK&#39; for Danish  (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Component&gt;</returns>
        public System.Collections.Generic.List<Component> ApiV20MapGetComponentsPost(string locale = default(string), int operationIndex = 0)
        {
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<Component>> localVarResponse = ApiV20MapGetComponentsPostWithHttpInfo(locale);
            return localVarResponse.Data;
        }

        /// <summary>
        /// POST /api/v2.0/map/GetComponents The Get component method fetches all components available in Talrovel. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="locale">Gets or sets the target language code, value must be a BCP-47 language tag e.g. &#39;da-DK&#39; for Danish  (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Component&gt;</returns>
        public Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<Component>> ApiV20MapGetComponentsPostWithHttpInfo(string locale = default(string), int operationIndex = 0)
        {

            Talrovel.ComponentMapperWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ComponentMapperWrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
        };
            String _contentType = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
          "application/json"
        };
            String _accept = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (locale != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ComponentMapperWrapper.Client.ClientUtils.ParameterToMultiMap("", "locale", locale)); // query parameter


            localVarRequestOptions.Operation = "ComponentMapperApi.ApiV20MapGetComponentsPost";
            localVarRequestOptions.OperationIndex = operationIndex;
            // make the HTTP request
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<List<Component>> localVarResponse = this.Client.Post<List<Component>>("/api/v2.0/map/GetComponents", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV20MapGetComponentsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// POST /api/v2.0/map/GetComponents The Get component method fetches all components available in Talrovel. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="locale">Gets or sets the target language code, value must be a BCP-47 language tag e.g. &#39;da-DK&#39; for Danish  (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of List&lt;Component&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Component>> ApiV20MapGetComponentsPostAsync(string locale = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiResponse<System.Collections.Generic.List<Component>> localVarResponse = await ApiV20MapGetComponentsPostWithHttpInfoAsync(locale, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// POST /api/v2.0/map/GetComponents The Get component method fetches all components available in Talrovel. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="locale">Gets or sets the target language code, value must be a BCP-47 language tag e.g. &#39;da-DK&#39; for Danish  (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Component&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<Component>>> ApiV20MapGetComponentsPostWithHttpInfoAsync(string locale = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {

            Talrovel.ComponentMapperWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ComponentMapperWrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
        };
            String _contentType = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
          "application/json"
        };
            String _accept = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (locale != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ComponentMapperWrapper.Client.ClientUtils.ParameterToMultiMap("", "locale", locale)); // query parameter


            localVarRequestOptions.Operation = "ComponentMapperApi.ApiV20MapGetComponentsPost";
            localVarRequestOptions.OperationIndex = operationIndex;
            // make the HTTP request
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<List<Component>> localVarResponse = await this.AsynchronousClient.PostAsync<List<Component>>("/api/v2.0/map/GetComponents", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV20MapGetComponentsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetConnectionMappings Return connection mappings for components with their connections. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="connectionMappingDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Dictionary&lt;string, string&gt;&gt;</returns>
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> ApiV20MapTryGetConnectionMappingsPost(System.Collections.Generic.List<ConnectionMappingDescription> connectionMappingDescription = default(System.Collections.Generic.List<ConnectionMappingDescription>), int operationIndex = 0)
        {
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>> localVarResponse = ApiV20MapTryGetConnectionMappingsPostWithHttpInfo(connectionMappingDescription);
            return localVarResponse.Data;
        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetConnectionMappings Return connection mappings for components with their connections. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="connectionMappingDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Dictionary&lt;string, string&gt;&gt;</returns>
        public Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>> ApiV20MapTryGetConnectionMappingsPostWithHttpInfo(System.Collections.Generic.List<ConnectionMappingDescription> connectionMappingDescription = default(System.Collections.Generic.List<ConnectionMappingDescription>), int operationIndex = 0)
        {

            Talrovel.ComponentMapperWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ComponentMapperWrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
          "application/json-patch+json",
          "application/json",
          "text/json",
          "application/*+json"
        };
            String _contentType = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
          "application/json"
        };
            String _accept = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.Data = connectionMappingDescription;

            localVarRequestOptions.Operation = "ComponentMapperApi.ApiV20MapTryGetConnectionMappingsPost";
            localVarRequestOptions.OperationIndex = operationIndex;
            // make the HTTP request
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<List<Dictionary<string, string>>> localVarResponse = this.Client.Post<List<Dictionary<string, string>>>("/api/v2.0/map/TryGetConnectionMappings", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV20MapTryGetConnectionMappingsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetConnectionMappings Return connection mappings for components with their connections. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="connectionMappingDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of List&lt;Dictionary&lt;string, string&gt;&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>> ApiV20MapTryGetConnectionMappingsPostAsync(System.Collections.Generic.List<ConnectionMappingDescription> connectionMappingDescription = default(System.Collections.Generic.List<ConnectionMappingDescription>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiResponse<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>> localVarResponse = await ApiV20MapTryGetConnectionMappingsPostWithHttpInfoAsync(connectionMappingDescription, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetConnectionMappings Return connection mappings for components with their connections. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="connectionMappingDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Dictionary&lt;string, string&gt;&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>>> ApiV20MapTryGetConnectionMappingsPostWithHttpInfoAsync(System.Collections.Generic.List<ConnectionMappingDescription> connectionMappingDescription = default(System.Collections.Generic.List<ConnectionMappingDescription>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {

            Talrovel.ComponentMapperWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ComponentMapperWrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
          "application/json-patch+json",
          "application/json",
          "text/json",
          "application/*+json"
        };
            String _contentType = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
          "application/json"
        };
            String _accept = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.Data = connectionMappingDescription;

            localVarRequestOptions.Operation = "ComponentMapperApi.ApiV20MapTryGetConnectionMappingsPost";
            localVarRequestOptions.OperationIndex = operationIndex;
            // make the HTTP request
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<List<Dictionary<string, string>>> localVarResponse = await this.AsynchronousClient.PostAsync<List<Dictionary<string, string>>>("/api/v2.0/map/TryGetConnectionMappings", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV20MapTryGetConnectionMappingsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetUpwMappings Return list of parameter mappings for the component set. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="componentDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;UpwMapping&gt;</returns>
        public System.Collections.Generic.List<UpwMapping> ApiV20MapTryGetUpwMappingsPost(System.Collections.Generic.List<ComponentDescription> componentDescription = default(System.Collections.Generic.List<ComponentDescription>), int operationIndex = 0)
        {
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<UpwMapping>> localVarResponse = ApiV20MapTryGetUpwMappingsPostWithHttpInfo(componentDescription);
            return localVarResponse.Data;
        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetUpwMappings Return list of parameter mappings for the component set. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="componentDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;UpwMapping&gt;</returns>
        public Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<UpwMapping>> ApiV20MapTryGetUpwMappingsPostWithHttpInfo(System.Collections.Generic.List<ComponentDescription> componentDescription = default(System.Collections.Generic.List<ComponentDescription>), int operationIndex = 0)
        {

            Talrovel.ComponentMapperWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ComponentMapperWrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
          "application/json-patch+json",
          "application/json",
          "text/json",
          "application/*+json"
        };
            String _contentType = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
          "application/json"
        };
            String _accept = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.Data = componentDescription;

            localVarRequestOptions.Operation = "ComponentMapperApi.ApiV20MapTryGetUpwMappingsPost";
            localVarRequestOptions.OperationIndex = operationIndex;
            // make the HTTP request
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<List<UpwMapping>> localVarResponse = this.Client.Post<List<UpwMapping>>("/api/v2.0/map/TryGetUpwMappings", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV20MapTryGetUpwMappingsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetUpwMappings Return list of parameter mappings for the component set. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="componentDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of List&lt;UpwMapping&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<UpwMapping>> ApiV20MapTryGetUpwMappingsPostAsync(System.Collections.Generic.List<ComponentDescription> componentDescription = default(System.Collections.Generic.List<ComponentDescription>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiResponse<System.Collections.Generic.List<UpwMapping>> localVarResponse = await ApiV20MapTryGetUpwMappingsPostWithHttpInfoAsync(componentDescription, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// POST /api/v2.0/map/TryGetUpwMappings Return list of parameter mappings for the component set. 
        /// </summary>
        /// <exception cref="Talrovel.ComponentMapperWrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="componentDescription"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;UpwMapping&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ComponentMapperWrapper.Client.ApiResponse<System.Collections.Generic.List<UpwMapping>>> ApiV20MapTryGetUpwMappingsPostWithHttpInfoAsync(System.Collections.Generic.List<ComponentDescription> componentDescription = default(System.Collections.Generic.List<ComponentDescription>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {

            Talrovel.ComponentMapperWrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ComponentMapperWrapper.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
          "application/json-patch+json",
          "application/json",
          "text/json",
          "application/*+json"
        };
            String _contentType = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
          "application/json"
        };
            String _accept = Talrovel.ComponentMapperWrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.Data = componentDescription;

            localVarRequestOptions.Operation = "ComponentMapperApi.ApiV20MapTryGetUpwMappingsPost";
            localVarRequestOptions.OperationIndex = operationIndex;
            // make the HTTP request
            Talrovel.ComponentMapperWrapper.Client.ApiResponse<List<UpwMapping>> localVarResponse = await this.AsynchronousClient.PostAsync<List<UpwMapping>>("/api/v2.0/map/TryGetUpwMappings", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV20MapTryGetUpwMappingsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

    }
}
