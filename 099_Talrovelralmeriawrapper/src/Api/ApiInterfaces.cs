/*
 * The interfaces of the API classes that the first commit does not hold; each class brings its own
 * operations.
 */
using Talrovel.ralmeria.wrapper.Client;

namespace Talrovel.ralmeria.wrapper.Api
{
    /// <summary>
    /// None of these interfaces declares members of its own, so everything a caller can reach
    /// through them comes from IApiAccessor.
    /// </summary>
    public interface IArticleApi : IArticleApiSync, IArticleApiAsync
    {
    }

    /// <summary>
    /// Both halves derive from IApiAccessor, and the language merges that shared base, so an
    /// implementing class supplies its members once.
    /// </summary>
    public interface IArticleApiSync : IApiAccessor
    {
    }

    public interface IArticleApiAsync : IApiAccessor
    {
    }

    /// <summary>
    /// Assortment, category, component, product set and report layout APIs have no blocking and
    /// task-returning split and derive from IApiAccessor directly.
    /// </summary>
    public interface IAssortmentApi : IApiAccessor
    {
    }

    public interface ICategoryApi : IApiAccessor
    {
    }

    public interface IComponentApi : IApiAccessor
    {
    }

    /// <summary>
    /// The data, document download, export, file reference type, logging, manufacturer, product
    /// series and statistics APIs all follow the same three-interface pattern as the article API.
    /// </summary>
    public interface IDataApi : IDataApiSync, IDataApiAsync
    {
    }

    public interface IDataApiSync : IApiAccessor
    {
    }

    public interface IDataApiAsync : IApiAccessor
    {
    }

    public interface IDocumentsDownloadApi : IDocumentsDownloadApiSync, IDocumentsDownloadApiAsync
    {
    }

    public interface IDocumentsDownloadApiSync : IApiAccessor
    {
    }

    public interface IDocumentsDownloadApiAsync : IApiAccessor
    {
    }

    public interface IExportApi : IExportApiSync, IExportApiAsync
    {
    }

    public interface IExportApiSync : IApiAccessor
    {
    }

    public interface IExportApiAsync : IApiAccessor
    {
    }

    public interface IFileReferenceTypesApi : IFileReferenceTypesApiSync, IFileReferenceTypesApiAsync
    {
    }

    public interface IFileReferenceTypesApiSync : IApiAccessor
    {
    }

    public interface IFileReferenceTypesApiAsync : IApiAccessor
    {
    }

    public interface ILoggingApi : ILoggingApiSync, ILoggingApiAsync
    {
    }

    public interface ILoggingApiSync : IApiAccessor
    {
    }

    public interface ILoggingApiAsync : IApiAccessor
    {
    }

    public interface IManufacturerApi : IManufacturerApiSync, IManufacturerApiAsync
    {
    }

    public interface IManufacturerApiSync : IApiAccessor
    {
    }

    public interface IManufacturerApiAsync : IApiAccessor
    {
    }

    public interface IProductSeriesApi : IProductSeriesApiSync, IProductSeriesApiAsync
    {
    }

    public interface IProductSeriesApiSync : IApiAccessor
    {
    }

    public interface IProductSeriesApiAsync : IApiAccessor
    {
    }

    /// <summary>
    /// Like the assortment API, product sets and report layouts expose only the single IApiAccessor
    /// base.
    /// </summary>
    public interface IProductSetApi : IApiAccessor
    {
    }

    public interface IReportLayoutsApi : IApiAccessor
    {
    }

    /// <summary>
    /// Code that depends only on IStatisticsApiSync or IStatisticsApiAsync can be given a narrower
    /// object than the combined IStatisticsApi.
    /// </summary>
    public interface IStatisticsApi : IStatisticsApiSync, IStatisticsApiAsync
    {
    }

    public interface IStatisticsApiSync : IApiAccessor
    {
    }

    public interface IStatisticsApiAsync : IApiAccessor
    {
    }
}
