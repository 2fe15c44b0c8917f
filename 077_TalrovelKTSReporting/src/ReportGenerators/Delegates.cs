/*
 * Declares the callback signatures that report code accepts, so image rendering for demand and
 * circulation profiles and article URL lookup are supplied by the caller.
 */
using Talrovel.KTS.Services.Bedarfsermittlung;
using IronSoftware.Drawing;

namespace Talrovel.KTS.Reporting.ReportGenerators;

public delegate AnyBitmap BedarfsprofilImageGetter(Bedarfsprofil bedarfsprofil, System.Globalization.CultureInfo cultureInfo);

public delegate AnyBitmap ZirkulationsprofilImageGetter(ZirkulationsProfil zirkulationsProfil, System.Globalization.CultureInfo cultureInfo);

/// <summary>
/// A null return means no URL is available, and callers that omit the last argument get the
/// ordinary article link.
/// </summary>
public delegate string? TryGetRalmeriaArticleUrl(string manufacturerId, string articleId, bool showArticleOnlyPage = false);
