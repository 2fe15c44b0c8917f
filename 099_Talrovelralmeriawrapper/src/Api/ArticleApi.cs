using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints.
    /// </summary>
    public class ArticleApi : IArticleApi, IArticleApiSync, Talrovel.ralmeria.wrapper.Client.IApiAccessor, IArticleApiAsync
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public ArticleApi() : this((string)null)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArticleApi" />.
        /// </summary>
        public ArticleApi(string basePath)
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
        /// Initializes a new instance of the <see cref="ArticleApi"/> using Configuration object.
        /// </summary>
        /// <param name="configuration">An instance of Configuration.</param>
        public ArticleApi(Talrovel.ralmeria.wrapper.Client.Configuration configuration)
        {
            if (configuration == null) throw new System.ArgumentNullException("configuration");

            this.Configuration = Talrovel.ralmeria.wrapper.Client.Configuration.MergeConfigurations(
                Talrovel.ralmeria.wrapper.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new Talrovel.ralmeria.wrapper.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = Talrovel.ralmeria.wrapper.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArticleApi"/> using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public ArticleApi(Talrovel.ralmeria.wrapper.Client.ISynchronousClient client, Talrovel.ralmeria.wrapper.Client.IAsynchronousClient asyncClient, Talrovel.ralmeria.wrapper.Client.IReadableConfiguration configuration)
        {
            if (client == null) throw new System.ArgumentNullException("client");
            if (asyncClient == null) throw new System.ArgumentNullException("asyncClient");
            if (configuration == null) throw new System.ArgumentNullException("configuration");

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
        /// BETA:&lt;br&gt; Ermittelt die Artikel in Verwendung des übergebenen Artikels auf Zubehör/Austausch-Beziehungen.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;List&lt;ArticleWithCount&gt;&gt;</returns>
        public System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>> ApiV10ArticleAccessoriesPost(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> localVarResponse = ApiV10ArticleAccessoriesPostWithHttpInfo(assortmentId, localeId, round, articleLink, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt die Artikel in Verwendung des übergebenen Artikels auf Zubehör/Austausch-Beziehungen.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;List&lt;ArticleWithCount&gt;&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> ApiV10ArticleAccessoriesPostWithHttpInfo(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (round != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "round", round));
            localVarRequestOptions.Data = articleLink;

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleAccessoriesPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>>("/api/v1.0/article/accessories", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleAccessoriesPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt die Artikel in Verwendung des übergebenen Artikels auf Zubehör/Austausch-Beziehungen.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;List&lt;ArticleWithCount&gt;&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> ApiV10ArticleAccessoriesPostAsync(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> localVarResponse = await ApiV10ArticleAccessoriesPostWithHttpInfoAsync(assortmentId, localeId, round, articleLink, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt die Artikel in Verwendung des übergebenen Artikels auf Zubehör/Austausch-Beziehungen.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;List&lt;ArticleWithCount&gt;&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>>> ApiV10ArticleAccessoriesPostWithHttpInfoAsync(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (round != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "round", round));
            localVarRequestOptions.Data = articleLink;

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleAccessoriesPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>>("/api/v1.0/article/accessories", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleAccessoriesPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Wie /api/article/accesssories nur mit Mengenangaben. Wichtig: Nur für den Anfang der Artikelserie möglich, danach Mengen verzichten.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLinkWithCount">Artikel-Links mit Mengenangaben</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;List&lt;ArticleWithCount&gt;&gt;</returns>
        public System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>> ApiV10ArticleAccessoriesWithCountsPost(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount> articleLinkWithCount = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount>), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> localVarResponse = ApiV10ArticleAccessoriesWithCountsPostWithHttpInfo(assortmentId, localeId, round, articleLinkWithCount, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Wie /api/article/accesssories nur mit Mengenangaben. Wichtig: Nur für den Anfang der Artikelserie möglich, danach Mengen verzichten.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLinkWithCount">Artikel-Links mit Mengenangaben</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;List&lt;ArticleWithCount&gt;&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> ApiV10ArticleAccessoriesWithCountsPostWithHttpInfo(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount> articleLinkWithCount = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount>), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (round != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "round", round));
            localVarRequestOptions.Data = articleLinkWithCount;

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleAccessoriesWithCountsPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>>("/api/v1.0/article/accessoriesWithCounts", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleAccessoriesWithCountsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Wie /api/article/accesssories nur mit Mengenangaben. Wichtig: Nur für den Anfang der Artikelserie möglich, danach Mengen verzichten.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLinkWithCount">Artikel-Links mit Mengenangaben</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;List&lt;ArticleWithCount&gt;&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> ApiV10ArticleAccessoriesWithCountsPostAsync(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount> articleLinkWithCount = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>> localVarResponse = await ApiV10ArticleAccessoriesWithCountsPostWithHttpInfoAsync(assortmentId, localeId, round, articleLinkWithCount, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Wie /api/article/accesssories nur mit Mengenangaben. Wichtig: Nur für den Anfang der Artikelserie möglich, danach Mengen verzichten.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="round">Erfolgt bei &#39;true&#39; ein &#39;runden&#39; der Artikelsuche auf die ggf. vorhandenenden Artikel vergangener bzw. zukünftiger Produktionsmonate des übergebenen Artikel/Aktuellen Monats. Bsp: Einzugeben ist 5512.2vva. Der aktuelle Produktionsmonat ist der 6. Monat im Jahr, somit wird nicht der Artikel 5512.2vva geliefert, sondern der Artikel aus dem letzten Monat. Wäre der aktuelle Monat der 5 Monat würde der Artikel aus diesem Monat geliefert werden. Serviceleistung um den letzten bzw. den ersten Artikel einer Artikelserie zu erhalten (optional, default to false)</param>
        /// <param name="articleLinkWithCount">Artikel-Links mit Mengenangaben</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;List&lt;ArticleWithCount&gt;&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>>> ApiV10ArticleAccessoriesWithCountsPostWithHttpInfoAsync(string assortmentId = default(string), string localeId = default(string), bool? round = default(bool?), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount> articleLinkWithCount = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLinkWithCount>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (round != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "round", round));
            localVarRequestOptions.Data = articleLinkWithCount;

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleAccessoriesWithCountsPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<System.Collections.Generic.List<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleWithCount>>>("/api/v1.0/article/accessoriesWithCounts", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleAccessoriesWithCountsPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt einen Artikel anhand von Hersteller + Auftragsnummer.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Article</returns>
        public Talrovel.ralmeria.wrapper.Model.Article ApiV10ArticleArticleGet(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.Article> localVarResponse = ApiV10ArticleArticleGetWithHttpInfo(manufacturer, orderNumber, assortmentId, localeId, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt einen Artikel anhand von Hersteller + Auftragsnummer.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Article</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.Article> ApiV10ArticleArticleGetWithHttpInfo(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleArticleGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<Talrovel.ralmeria.wrapper.Model.Article>("/api/v1.0/article/Article", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleArticleGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt einen Artikel anhand von Hersteller + Auftragsnummer.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Article</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Model.Article> ApiV10ArticleArticleGetAsync(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.Article> localVarResponse = await ApiV10ArticleArticleGetWithHttpInfoAsync(manufacturer, orderNumber, assortmentId, localeId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt einen Artikel anhand von Hersteller + Auftragsnummer.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (Article)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.Article>> ApiV10ArticleArticleGetWithHttpInfoAsync(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleArticleGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Talrovel.ralmeria.wrapper.Model.Article>("/api/v1.0/article/Article", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleArticleGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt Artikel-Datensätze anhand von Artikel-Links.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="returnNullIfNotFound">Bei &#39;false&#39; kein Abbruch sondern NULL als Ergebneiswert für den Artikel. (optional, default to true)</param>
        /// <param name="assortmentId">Artikelsortiment (optional)</param>
        /// <param name="localeId">Locale ID (optional)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Article&gt;</returns>
        public System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article> ApiV10ArticleArticlesByLinksPost(bool? returnNullIfNotFound = default(bool?), string assortmentId = default(string), string localeId = default(string), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> localVarResponse = ApiV10ArticleArticlesByLinksPostWithHttpInfo(returnNullIfNotFound, assortmentId, localeId, articleLink, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt Artikel-Datensätze anhand von Artikel-Links.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="returnNullIfNotFound">Bei &#39;false&#39; kein Abbruch sondern NULL als Ergebneiswert für den Artikel. (optional, default to true)</param>
        /// <param name="assortmentId">Artikelsortiment (optional)</param>
        /// <param name="localeId">Locale ID (optional)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Article&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> ApiV10ArticleArticlesByLinksPostWithHttpInfo(bool? returnNullIfNotFound = default(bool?), string assortmentId = default(string), string localeId = default(string), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (returnNullIfNotFound != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "returnNullIfNotFound", returnNullIfNotFound));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            localVarRequestOptions.Data = articleLink;

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleArticlesByLinksPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>("/api/v1.0/article/articlesByLinks", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleArticlesByLinksPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt Artikel-Datensätze anhand von Artikel-Links.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="returnNullIfNotFound">Bei &#39;false&#39; kein Abbruch sondern NULL als Ergebneiswert für den Artikel. (optional, default to true)</param>
        /// <param name="assortmentId">Artikelsortiment (optional)</param>
        /// <param name="localeId">Locale ID (optional)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;Article&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> ApiV10ArticleArticlesByLinksPostAsync(bool? returnNullIfNotFound = default(bool?), string assortmentId = default(string), string localeId = default(string), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> localVarResponse = await ApiV10ArticleArticlesByLinksPostWithHttpInfoAsync(returnNullIfNotFound, assortmentId, localeId, articleLink, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt Artikel-Datensätze anhand von Artikel-Links.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="returnNullIfNotFound">Bei &#39;false&#39; kein Abbruch sondern NULL als Ergebneiswert für den Artikel. (optional, default to true)</param>
        /// <param name="assortmentId">Artikelsortiment (optional)</param>
        /// <param name="localeId">Locale ID (optional)</param>
        /// <param name="articleLink">Artikel-Links</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Article&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>> ApiV10ArticleArticlesByLinksPostWithHttpInfoAsync(bool? returnNullIfNotFound = default(bool?), string assortmentId = default(string), string localeId = default(string), System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink> articleLink = default(System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.ArticleLink>), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json-patch+json",
                "application/json",
                "text/json",
                "application/*+json"
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (returnNullIfNotFound != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "returnNullIfNotFound", returnNullIfNotFound));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            localVarRequestOptions.Data = articleLink;

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleArticlesByLinksPost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>("/api/v1.0/article/articlesByLinks", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleArticlesByLinksPost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Artikel mit einem origin im übergebenen Artikel.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Article&gt;</returns>
        public System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article> ApiV10ArticleArticlesHavingAccessoryGet(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> localVarResponse = ApiV10ArticleArticlesHavingAccessoryGetWithHttpInfo(manufacturer, orderNumber, assortmentId, localeId, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Artikel mit einem origin im übergebenen Artikel.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Article&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> ApiV10ArticleArticlesHavingAccessoryGetWithHttpInfo(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleArticlesHavingAccessoryGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>("/api/v1.0/article/articlesHavingAccessory", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleArticlesHavingAccessoryGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Artikel mit einem origin im übergebenen Artikel.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;Article&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> ApiV10ArticleArticlesHavingAccessoryGetAsync(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> localVarResponse = await ApiV10ArticleArticlesHavingAccessoryGetWithHttpInfoAsync(manufacturer, orderNumber, assortmentId, localeId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Artikel mit einem origin im übergebenen Artikel.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Article&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>> ApiV10ArticleArticlesHavingAccessoryGetWithHttpInfoAsync(string manufacturer = default(string), string orderNumber = default(string), string assortmentId = default(string), string localeId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleArticlesHavingAccessoryGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>("/api/v1.0/article/articlesHavingAccessory", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleArticlesHavingAccessoryGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Kennlinien-Typen eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;string&gt;</returns>
        public System.Collections.Generic.List<string> ApiV10ArticleCharacteristicCurveTypesGet(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<string>> localVarResponse = ApiV10ArticleCharacteristicCurveTypesGetWithHttpInfo(manufacturer, orderNumber, localeId, assortmentId, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Kennlinien-Typen eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;string&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<string>> ApiV10ArticleCharacteristicCurveTypesGetWithHttpInfo(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleCharacteristicCurveTypesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<System.Collections.Generic.List<string>>("/api/v1.0/article/CharacteristicCurveTypes", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleCharacteristicCurveTypesGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Kennlinien-Typen eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;string&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<string>> ApiV10ArticleCharacteristicCurveTypesGetAsync(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<string>> localVarResponse = await ApiV10ArticleCharacteristicCurveTypesGetWithHttpInfoAsync(manufacturer, orderNumber, localeId, assortmentId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt alle Kennlinien-Typen eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;string&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<string>>> ApiV10ArticleCharacteristicCurveTypesGetWithHttpInfoAsync(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleCharacteristicCurveTypesGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<System.Collections.Generic.List<string>>("/api/v1.0/article/CharacteristicCurveTypes", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleCharacteristicCurveTypesGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt das Kennlinien-Diagramm eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="curveType">Curve Type (optional)</param>
        /// <param name="imageWidth">Bildbreite in px (optional, default to 500)</param>
        /// <param name="imageHeight">Bildhöhe in px (optional, default to 250)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public void ApiV10ArticleCharacteristicImageGet(string manufacturer = default(string), string orderNumber = default(string), string curveType = default(string), int? imageWidth = default(int?), int? imageHeight = default(int?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            ApiV10ArticleCharacteristicImageGetWithHttpInfo(manufacturer, orderNumber, curveType, imageWidth, imageHeight, localeId, assortmentId, operationIndex);
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt das Kennlinien-Diagramm eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="curveType">Curve Type (optional)</param>
        /// <param name="imageWidth">Bildbreite in px (optional, default to 500)</param>
        /// <param name="imageHeight">Bildhöhe in px (optional, default to 250)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<object> ApiV10ArticleCharacteristicImageGetWithHttpInfo(string manufacturer = default(string), string orderNumber = default(string), string curveType = default(string), int? imageWidth = default(int?), int? imageHeight = default(int?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (curveType != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "curveType", curveType));
            if (imageWidth != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "imageWidth", imageWidth));
            if (imageHeight != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "imageHeight", imageHeight));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleCharacteristicImageGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<object>("/api/v1.0/article/CharacteristicImage", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleCharacteristicImageGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt das Kennlinien-Diagramm eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="curveType">Curve Type (optional)</param>
        /// <param name="imageWidth">Bildbreite in px (optional, default to 500)</param>
        /// <param name="imageHeight">Bildhöhe in px (optional, default to 250)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ApiV10ArticleCharacteristicImageGetAsync(string manufacturer = default(string), string orderNumber = default(string), string curveType = default(string), int? imageWidth = default(int?), int? imageHeight = default(int?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            await ApiV10ArticleCharacteristicImageGetWithHttpInfoAsync(manufacturer, orderNumber, curveType, imageWidth, imageHeight, localeId, assortmentId, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// BETA:&lt;br&gt; Ermittelt das Kennlinien-Diagramm eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="curveType">Curve Type (optional)</param>
        /// <param name="imageWidth">Bildbreite in px (optional, default to 500)</param>
        /// <param name="imageHeight">Bildhöhe in px (optional, default to 250)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<object>> ApiV10ArticleCharacteristicImageGetWithHttpInfoAsync(string manufacturer = default(string), string orderNumber = default(string), string curveType = default(string), int? imageWidth = default(int?), int? imageHeight = default(int?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (curveType != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "curveType", curveType));
            if (imageWidth != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "imageWidth", imageWidth));
            if (imageHeight != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "imageHeight", imageHeight));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleCharacteristicImageGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<object>("/api/v1.0/article/CharacteristicImage", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleCharacteristicImageGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt Splitterdaten eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>SplitterData</returns>
        public Talrovel.ralmeria.wrapper.Model.SplitterData ApiV10ArticleSplitterDataGet(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.SplitterData> localVarResponse = ApiV10ArticleSplitterDataGetWithHttpInfo(manufacturer, orderNumber, localeId, assortmentId, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt Splitterdaten eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of SplitterData</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.SplitterData> ApiV10ArticleSplitterDataGetWithHttpInfo(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleSplitterDataGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<Talrovel.ralmeria.wrapper.Model.SplitterData>("/api/v1.0/article/SplitterData", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleSplitterDataGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt Splitterdaten eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of SplitterData</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Model.SplitterData> ApiV10ArticleSplitterDataGetAsync(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.SplitterData> localVarResponse = await ApiV10ArticleSplitterDataGetWithHttpInfoAsync(manufacturer, orderNumber, localeId, assortmentId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt Splitterdaten eines Artikels.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (SplitterData)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.SplitterData>> ApiV10ArticleSplitterDataGetWithHttpInfoAsync(string manufacturer = default(string), string orderNumber = default(string), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleSplitterDataGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Talrovel.ralmeria.wrapper.Model.SplitterData>("/api/v1.0/article/SplitterData", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleSplitterDataGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt alle Artikel gemäß Volltextsuche.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">metonischer Volltext</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="maxEntries">Maximale Anzahl an Rückgabewerten (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;Article&gt;</returns>
        public System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article> ApiV10ArticleTextGet(string text, string assortmentId = default(string), string localeId = default(string), int? maxEntries = default(int?), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> localVarResponse = ApiV10ArticleTextGetWithHttpInfo(text, assortmentId, localeId, maxEntries, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt alle Artikel gemäß Volltextsuche.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">metonischer Volltext</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="maxEntries">Maximale Anzahl an Rückgabewerten (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;Article&gt;</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> ApiV10ArticleTextGetWithHttpInfo(string text, string assortmentId = default(string), string localeId = default(string), int? maxEntries = default(int?), int operationIndex = 0)
        {
            // verify the required parameter 'text' is set
            if (text == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'text' when calling ArticleApi->ApiV10ArticleTextGet");

            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("text", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(text)); // path parameter
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (maxEntries != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "maxEntries", maxEntries));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleTextGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>("/api/v1.0/article/{text}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleTextGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt alle Artikel gemäß Volltextsuche.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">metonischer Volltext</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="maxEntries">Maximale Anzahl an Rückgabewerten (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;Article&gt;</returns>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> ApiV10ArticleTextGetAsync(string text, string assortmentId = default(string), string localeId = default(string), int? maxEntries = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>> localVarResponse = await ApiV10ArticleTextGetWithHttpInfoAsync(text, assortmentId, localeId, maxEntries, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt alle Artikel gemäß Volltextsuche.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="text">metonischer Volltext</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="maxEntries">Maximale Anzahl an Rückgabewerten (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;Article&gt;)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>> ApiV10ArticleTextGetWithHttpInfoAsync(string text, string assortmentId = default(string), string localeId = default(string), int? maxEntries = default(int?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            // verify the required parameter 'text' is set
            if (text == null)
                throw new Talrovel.ralmeria.wrapper.Client.ApiException(400, "Missing required parameter 'text' when calling ArticleApi->ApiV10ArticleTextGet");

            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("text", Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToString(text)); // path parameter
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (maxEntries != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "maxEntries", maxEntries));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleTextGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<System.Collections.Generic.List<Talrovel.ralmeria.wrapper.Model.Article>>("/api/v1.0/article/{text}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleTextGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt Ventil-Verstellung.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="kvValueInM3ProH">Kv-Wert in m3/h (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ValveAdjustment</returns>
        public Talrovel.ralmeria.wrapper.Model.ValveAdjustment ApiV10ArticleValveAdjustmentGet(string manufacturer = default(string), string orderNumber = default(string), double? kvValueInM3ProH = default(double?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValveAdjustment> localVarResponse = ApiV10ArticleValveAdjustmentGetWithHttpInfo(manufacturer, orderNumber, kvValueInM3ProH, localeId, assortmentId, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt Ventil-Verstellung.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="kvValueInM3ProH">Kv-Wert in m3/h (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ValveAdjustment</returns>
        public Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValveAdjustment> ApiV10ArticleValveAdjustmentGetWithHttpInfo(string manufacturer = default(string), string orderNumber = default(string), double? kvValueInM3ProH = default(double?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (kvValueInM3ProH != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "kvValueInM3ProH", kvValueInM3ProH));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleValveAdjustmentGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<Talrovel.ralmeria.wrapper.Model.ValveAdjustment>("/api/v1.0/article/ValveAdjustment", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleValveAdjustmentGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Ermittelt Ventil-Verstellung.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="kvValueInM3ProH">Kv-Wert in m3/h (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ValveAdjustment</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Model.ValveAdjustment> ApiV10ArticleValveAdjustmentGetAsync(string manufacturer = default(string), string orderNumber = default(string), double? kvValueInM3ProH = default(double?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValveAdjustment> localVarResponse = await ApiV10ArticleValveAdjustmentGetWithHttpInfoAsync(manufacturer, orderNumber, kvValueInM3ProH, localeId, assortmentId, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Ermittelt Ventil-Verstellung.
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="manufacturer">Herstellerbezeichnung</param>
        /// <param name="orderNumber">Artikel Auftragsnummer</param>
        /// <param name="kvValueInM3ProH">Kv-Wert in m3/h (optional)</param>
        /// <param name="localeId">Ziel-Locale (optional)</param>
        /// <param name="assortmentId">Referenz auf das Sortment (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ValveAdjustment)</returns>
        public async System.Threading.Tasks.Task<Talrovel.ralmeria.wrapper.Client.ApiResponse<Talrovel.ralmeria.wrapper.Model.ValveAdjustment>> ApiV10ArticleValveAdjustmentGetWithHttpInfoAsync(string manufacturer = default(string), string orderNumber = default(string), double? kvValueInM3ProH = default(double?), string localeId = default(string), string assortmentId = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            Talrovel.ralmeria.wrapper.Client.RequestOptions localVarRequestOptions = new Talrovel.ralmeria.wrapper.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string _contentType = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            string[] _accepts = new string[] {
                "application/json"
            };
            string _accept = Talrovel.ralmeria.wrapper.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (_accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            if (manufacturer != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "manufacturer", manufacturer));
            if (orderNumber != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "orderNumber", orderNumber));
            if (kvValueInM3ProH != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "kvValueInM3ProH", kvValueInM3ProH));
            if (localeId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "localeId", localeId));
            if (assortmentId != null) localVarRequestOptions.QueryParameters.Add(Talrovel.ralmeria.wrapper.Client.ClientUtils.ParameterToMultiMap("", "assortmentId", assortmentId));

            localVarRequestOptions.Operation = "ArticleApi.ApiV10ArticleValveAdjustmentGet";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Talrovel.ralmeria.wrapper.Model.ValveAdjustment>("/api/v1.0/article/ValveAdjustment", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("ApiV10ArticleValveAdjustmentGet", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

    }
}
