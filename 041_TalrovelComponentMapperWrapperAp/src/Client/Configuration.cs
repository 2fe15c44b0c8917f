using System;

namespace Talrovel.ComponentMapperWrapper.Client
{
    /// <summary>
    /// Builds the exception for a finished call, or null when the call succeeded.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IApiResponse response);

    /// <summary>
    /// Settings of the API clients that are read while a request is made.
    /// </summary>
    public interface IReadableConfiguration
    {
        /// <summary>
        /// Address of the component mapper server, e.g. "http://localhost:5090".
        /// </summary>
        string BasePath { get; }
    }

    /// <summary>
    /// Settings of the API clients.
    /// </summary>
    public class Configuration : IReadableConfiguration
    {
        /// <summary>
        /// Turns every answer with an HTTP error status into an <see cref="ApiException"/>.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            var status = (int)response.StatusCode;
            if (status >= 400)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.RawContent}", response.RawContent);
            }
            return null;
        };

        public string BasePath { get; set; }

        /// <summary>
        /// The values of the second configuration win where they are set.
        /// </summary>
        public static IReadableConfiguration MergeConfigurations(IReadableConfiguration first, IReadableConfiguration second)
        {
            return new Configuration { BasePath = second?.BasePath ?? first?.BasePath };
        }
    }

    /// <summary>
    /// The configuration that every API client starts from: the server on this machine.
    /// </summary>
    public class GlobalConfiguration : Configuration
    {
        public static IReadableConfiguration Instance { get; set; } = new GlobalConfiguration { BasePath = "http://localhost:5090" };
    }
}
