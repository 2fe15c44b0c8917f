namespace Talrovel.Raumbuch.Reporting.ReportModel
{
    /// <summary>
    /// Gives the web address of an article (the QR code content), or null.
    /// </summary>
    public delegate string TryGetRalmeriaArticleUrl(string manufacturerId, string articleId, bool showArticleOnlyPage = false);
}
