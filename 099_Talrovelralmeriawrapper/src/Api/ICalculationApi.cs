using System;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICalculationApiSync : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="clientName"> (optional)</param>
        /// <param name="clientVersion"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ValvePresetStringCalculationResult</returns>
        ValvePresetStringCalculationResult ApiV10CalculationGetPresetValueGet(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0);

        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="clientName"> (optional)</param>
        /// <param name="clientVersion"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ValvePresetStringCalculationResult</returns>
        ApiResponse<ValvePresetStringCalculationResult> ApiV10CalculationGetPresetValueGetWithHttpInfo(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0);
        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        void ApiV10CalculationPrintToPdfPost(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0);

        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> ApiV10CalculationPrintToPdfPostWithHttpInfo(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0);
        #endregion Synchronous Operations
    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICalculationApiAsync : IApiAccessor
    {
        #region Asynchronous Operations
        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="clientName"> (optional)</param>
        /// <param name="clientVersion"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ValvePresetStringCalculationResult</returns>
        System.Threading.Tasks.Task<ValvePresetStringCalculationResult> ApiV10CalculationGetPresetValueGetAsync(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns matching presets based on giving kvValue
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="kvValueInCubicMetersPerHour"></param>
        /// <param name="manufacturer"> (optional)</param>
        /// <param name="articleNumber"> (optional)</param>
        /// <param name="clientName"> (optional)</param>
        /// <param name="clientVersion"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ValvePresetStringCalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ValvePresetStringCalculationResult>> ApiV10CalculationGetPresetValueGetWithHttpInfoAsync(double? kvValueInCubicMetersPerHour = default(double?), string manufacturer = default(string), string articleNumber = default(string), string clientName = default(string), string clientVersion = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task ApiV10CalculationPrintToPdfPostAsync(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Generate PDF from CalculationResult
        /// </summary>
        /// <exception cref="Talrovel.ralmeria.wrapper.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="printKvCalculationResultRequest"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> ApiV10CalculationPrintToPdfPostWithHttpInfoAsync(PrintKvCalculationResultRequest? printKvCalculationResultRequest = default(PrintKvCalculationResultRequest?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));
        #endregion Asynchronous Operations
    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICalculationApi : ICalculationApiSync, ICalculationApiAsync
    {

    }
}
