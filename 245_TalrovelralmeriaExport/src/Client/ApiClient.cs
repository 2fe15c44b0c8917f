/*
 * Sends GET and POST requests through RestSharp and turns each answer into an ApiResponse. Every
 * public call goes to Execute or ExecuteAsync. These build a new RestClient on the base path, let
 * NewRequest fill the path, query, headers and JSON body from the RequestOptions, run the send
 * through the retry policy when one is set, and pass the answer to ToApiResponse. The retry
 * policies are static in RetryConfiguration, so all ApiClient instances share them.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Polly;
using RestSharp;

namespace Talrovel.ralmeria.Export.Client
{
    /// <summary>
    /// Calls that wait for the answer.
    /// </summary>
    public interface ISynchronousClient
    {
        ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration = null);
        ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration = null);
    }

    /// <summary>
    /// Calls that hand back a task.
    /// </summary>
    public interface IAsynchronousClient
    {
        Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// Retry policies that every request goes through when they are set (none by default).
    /// </summary>
    public static class RetryConfiguration
    {
        /// <summary>
        /// Shared by every ApiClient in the process; while it is null, each blocking call sends its
        /// request exactly once.
        /// </summary>
        public static Policy<IRestResponse> RetryPolicy { get; set; }

        /// <summary>
        /// Read only by the task-based calls; the blocking calls use RetryPolicy instead.
        /// </summary>
        public static AsyncPolicy<IRestResponse> AsyncRetryPolicy { get; set; }
    }

    /// <summary>
    /// Sends the requests of the API classes over HTTP with RestSharp and reads the JSON answers.
    /// </summary>
    public class ApiClient : ISynchronousClient, IAsynchronousClient
    {
        private readonly string _baseUrl;

        /// <summary>
        /// The address is read from GlobalConfiguration.Instance once, when the client is made; a
        /// configuration passed with a call still overrides it.
        /// </summary>
        public ApiClient() : this(GlobalConfiguration.Instance.BasePath)
        {
        }

        public ApiClient(string basePath)
        {
            _baseUrl = basePath;
        }

        public ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration = null)
        {
            return Execute<T>(Method.GET, path, options, configuration);
        }

        public ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration = null)
        {
            return Execute<T>(Method.POST, path, options, configuration);
        }

        public Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return ExecuteAsync<T>(Method.GET, path, options, configuration, cancellationToken);
        }

        public Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return ExecuteAsync<T>(Method.POST, path, options, configuration, cancellationToken);
        }

        private ApiResponse<T> Execute<T>(Method method, string path, RequestOptions options, IReadableConfiguration configuration)
        {
            // A configuration passed with the call wins over the constructor's address, and a
            // trailing slash is cut before RestSharp joins it with the path.
            var client = new RestClient((configuration?.BasePath ?? _baseUrl).TrimEnd('/'));
            var request = NewRequest(method, path, options);
            // The policy wraps the whole send, so each retry sends the same request object again.
            var response = RetryConfiguration.RetryPolicy != null
                ? RetryConfiguration.RetryPolicy.Execute(() => client.Execute(request))
                : client.Execute(request);
            return ToApiResponse<T>(response);
        }

        private async Task<ApiResponse<T>> ExecuteAsync<T>(Method method, string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken)
        {
            var client = new RestClient((configuration?.BasePath ?? _baseUrl).TrimEnd('/'));
            var request = NewRequest(method, path, options);
            // The policy hands its token to each send as ct, and the caller's token goes in
            // through the policy.
            var response = RetryConfiguration.AsyncRetryPolicy != null
                ? await RetryConfiguration.AsyncRetryPolicy.ExecuteAsync(ct => client.ExecuteAsync(request, ct), cancellationToken).ConfigureAwait(false)
                : await client.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
            return ToApiResponse<T>(response);
        }

        private static RestRequest NewRequest(Method method, string path, RequestOptions options)
        {
            var request = new RestRequest(path, method);
            // Each path parameter fills the {name} placeholder of the same key in the path.
            foreach (var segment in options.PathParameters)
            {
                request.AddUrlSegment(segment.Key, segment.Value);
            }
            foreach (var query in options.QueryParameters)
            {
                // A key with several values becomes that many query pairs, e.g. key ids with
                // values a and b gives ids=a&ids=b.
                foreach (var value in query.Value)
                {
                    request.AddQueryParameter(query.Key, value);
                }
            }
            // JSON unless the options carry a Content-Type header; that header is not sent itself
            // but names the body's type, and only its first value counts.
            string contentType = "application/json";
            // Other headers with several values go out as one header joined by commas, e.g. values
            // x and y as "x,y".
            foreach (var header in options.HeaderParameters)
            {
                if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    contentType = header.Value.First();
                else
                    request.AddHeader(header.Key, string.Join(",", header.Value));
            }
            if (options.Data != null)
            {
                // The body is always serialized with Json.NET, whatever content type was chosen.
                request.AddParameter(contentType, JsonConvert.SerializeObject(options.Data), ParameterType.RequestBody);
            }
            return request;
        }

        private static ApiResponse<T> ToApiResponse<T>(IRestResponse response)
        {
            // Header values are converted to strings; a name seen twice keeps both values in
            // order.
            var headers = new Multimap<string, string>();
            foreach (var header in response.Headers)
            {
                headers.Add(header.Name, Convert.ToString(header.Value));
            }
            var rawContent = response.Content ?? "";
            T data = default(T);
            // Data stays default(T) when the call failed or the body is empty, so the caller must
            // judge failure from the status code and raw text.
            if (response.IsSuccessful && rawContent.Length > 0)
            {
                // For string and object the raw text is returned unparsed, so a string result is
                // not read as a JSON string literal.
                data = typeof(T) == typeof(string) || typeof(T) == typeof(object)
                    ? (T)(object)rawContent
                    : JsonConvert.DeserializeObject<T>(rawContent);
            }
            // ErrorText carries RestSharp's own message, which is set when no HTTP answer came
            // back.
            return new ApiResponse<T>(response.StatusCode, headers, data, rawContent)
            {
                ErrorText = response.ErrorMessage
            };
        }
    }
}
