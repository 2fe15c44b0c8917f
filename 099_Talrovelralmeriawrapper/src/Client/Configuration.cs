using System;

namespace Talrovel.ralmeria.wrapper.Client
{
    /// <summary>
    /// Builds the exception for a finished call, or null when the call succeeded.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IApiResponse response);

    /// <summary>
    /// What the API classes read of a response.
    /// </summary>
    public interface IApiResponse
    {
        System.Net.HttpStatusCode StatusCode { get; }
        string RawContent { get; }
        string ErrorText { get; }
    }

    /// <summary>
    /// What every API class offers beside its operations.
    /// </summary>
    public interface IApiAccessor
    {
        IReadableConfiguration Configuration { get; set; }
        string GetBasePath();
        ExceptionFactory ExceptionFactory { get; set; }
    }

    /// <summary>
    /// Settings of the API clients that are read while a request is made.
    /// </summary>
    public interface IReadableConfiguration
    {
        /// <summary>
        /// Address of the ralmeria service, e.g. "http://localhost:5090/".
        /// </summary>
        string BasePath { get; }
    }

    /// <summary>
    /// Settings of the API clients.
    /// </summary>
    public class Configuration : IReadableConfiguration
    {
        /// <summary>
        /// Turns every answer with an HTTP error status, and every call that got no answer, into an
        /// <see cref="ApiException"/>.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            var status = (int)response.StatusCode;
            if (status >= 400)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.RawContent}", response.RawContent);
            }
            if (status == 0)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.ErrorText}", response.ErrorText);
            }
            return null;
        };

        public string BasePath { get; set; }

        /// <summary>
        /// The values of the second configuration win where they are set.
        /// </summary>
        public static IReadableConfiguration MergeConfigurations(IReadableConfiguration first, IReadableConfiguration second)
        {
            if (second == null) return first ?? GlobalConfiguration.Instance;
            return new Configuration { BasePath = second.BasePath ?? first?.BasePath };
        }
    }

    /// <summary>
    /// The configuration that every API client starts from; its address is the setting
    /// Talrovel.ralmeria.wrapper.BasePath of the program's configuration file.
    /// </summary>
    public class GlobalConfiguration : Configuration
    {
        public static IReadableConfiguration Instance { get; set; } = new GlobalConfiguration
        {
            BasePath = System.Configuration.ConfigurationManager.AppSettings["Talrovel.ralmeria.wrapper.BasePath"] ?? "http://localhost:5090"
        };
    }
}
