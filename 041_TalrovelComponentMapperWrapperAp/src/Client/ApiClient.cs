/*
 * Sends the API classes' requests over HTTP and turns each answer into an ApiResponse. Post and
 * PostAsync both go through SendAsync, which builds the URL from a base path and escaped query
 * values, copies the headers, writes any body as JSON, and reads a successful, non-empty answer as
 * T. All instances share one static HttpClient. An error status throws nothing here; the status
 * and raw text travel in the response for the caller to check.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Talrovel.ComponentMapperWrapper.Client
{
    /// <summary>
    /// Calls that wait for the answer.
    /// </summary>
    public interface ISynchronousClient
    {
        ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration = null);
    }

    /// <summary>
    /// Calls that hand back a task.
    /// </summary>
    public interface IAsynchronousClient
    {
        Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// Sends the requests of the API classes over HTTP and reads the JSON answers.
    /// </summary>
    public class ApiClient : ISynchronousClient, IAsynchronousClient
    {
        /// <summary>
        /// Shared by every ApiClient instance and every call. Per-request headers go on each
        /// HttpRequestMessage, not on this client.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();
        private readonly string _baseUrl;

        public ApiClient(string basePath)
        {
            _baseUrl = basePath;
        }

        public ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration = null)
        {
            // Blocks on the same async path that PostAsync uses. The awaits inside use
            // ConfigureAwait(false), so their continuations do not need the caller's context.
            return SendAsync<T>(HttpMethod.Post, path, options, configuration, CancellationToken.None).GetAwaiter().GetResult();
        }

        public Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return SendAsync<T>(HttpMethod.Post, path, options, configuration, cancellationToken);
        }

        private async Task<ApiResponse<T>> SendAsync<T>(HttpMethod method, string path, RequestOptions options, IReadableConfiguration configuration, CancellationToken cancellationToken)
        {
            var baseUrl = (configuration?.BasePath ?? _baseUrl).TrimEnd('/');
            // Each value under a key becomes its own pair. For example, key "locale" with value
            // "de-DE" gives "locale=de-DE". With no parameters the string is empty and no "?" is
            // added.
            var query = string.Join("&", options.QueryParameters.SelectMany(kv => kv.Value.Select(v => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(v))));
            var uri = baseUrl + path + (query.Length > 0 ? "?" + query : "");

            using (var request = new HttpRequestMessage(method, uri))
            {
                // Content-Type belongs on the content, not on the request headers. It is taken out
                // of the loop and passed to StringContent, and only its first value is used.
                string contentType = "application/json";
                foreach (var header in options.HeaderParameters)
                {
                    if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        contentType = header.Value.First();
                    else
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                // With null Data the request has no body at all.
                if (options.Data != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(options.Data), Encoding.UTF8, contentType);
                }

                using (var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    var rawContent = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    T data = default(T);
                    // An error status or an empty body leaves Data at default(T), which is null
                    // for the list results.
                    if (response.IsSuccessStatusCode && rawContent.Length > 0)
                    {
                        data = JsonConvert.DeserializeObject<T>(rawContent);
                    }
                    return new ApiResponse<T>(response.StatusCode, data, rawContent);
                }
            }
        }
    }
}
