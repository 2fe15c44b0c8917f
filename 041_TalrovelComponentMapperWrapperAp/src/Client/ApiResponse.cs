using System.Net;

namespace Talrovel.ComponentMapperWrapper.Client
{
    /// <summary>
    /// Status and body of an answer, whatever its data type.
    /// </summary>
    public interface IApiResponse
    {
        HttpStatusCode StatusCode { get; }
        string RawContent { get; }
    }

    /// <summary>
    /// Answer of the server with its body read as <typeparamref name="T"/>.
    /// </summary>
    public class ApiResponse<T> : IApiResponse
    {
        public ApiResponse(HttpStatusCode statusCode, T data, string rawContent)
        {
            StatusCode = statusCode;
            Data = data;
            RawContent = rawContent;
        }

        public HttpStatusCode StatusCode { get; }
        public T Data { get; }
        public string RawContent { get; }
    }
}
