namespace Talrovel.Material.Articles.Model.Accessories;

/// <summary>
/// Rounding of a value to a multiple of a unit. For example, with value 7 and unit 5, Up gives 2,
/// Down gives 1 and Commercial gives 1.
/// </summary>
public enum RoundingType
{
    /// <summary>
    /// Leaves the value as it is.
    /// </summary>
    Nothing = 0,
    /// <summary>
    ///     Aufrundung Ceiling(value / unit)
    /// </summary>
    Up = 1,
    /// <summary>
    ///     Abrundung Floor(value / unit)
    /// </summary>
    Down = 2,
    /// <summary>
    ///     Kaufm. Rundung Round(value / unit, MidpointRounding.AwayFromZero)
    /// </summary>
    Commercial = 3
}

/// <summary>
/// Values start at 100, so zero is not a valid ArticleKind.
/// </summary>
public enum ArticleKind
{
    Absolute = 100,
    Relative = 101,
}
