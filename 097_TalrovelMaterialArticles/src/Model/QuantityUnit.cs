/*
 * Lists the quantity units that material articles support, and the text shown for each one. Every
 * member carries two texts. One is a fixed short label through System.ComponentModel's
 * DescriptionAttribute, such as "m²" for SquareMeter. The other is a localizable text, named by
 * the matching resource property on MaterialArticlesResourceLoader, through EnumDescription. Each
 * value is set explicitly, so reordering or inserting members leaves existing numbers unchanged.
 * Any new unit therefore needs its own unique number, both attributes, and a resource entry under
 * its own name.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Utils;
using System.ComponentModel;

namespace Talrovel.Material.Articles.Model;

/// <summary>
/// <see cref="QuantityUnit"/> gibt an, welche Mengeneinheiten im Bereich Material unterstützt werden
/// und welche Texte angezeigt werden sollen.
/// </summary>
public enum QuantityUnit
{
    /// <summary>
    /// Invalid is -1, which keeps it outside the consecutive range 0 to 12 used by the real units.
    /// Because of this, default(QuantityUnit) and an uninitialized field evaluate to 0, which is
    /// Pieces, not Invalid. Code that needs to tell a missing unit apart from Pieces must therefore
    /// set Invalid explicitly.
    /// </summary>
    [Description("Invalid")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Invalid), typeof(MaterialArticlesResourceLoader))]
    Invalid = -1,
    /// <summary>
    /// Stück
    /// </summary>
    [Description("Stck")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Pieces), typeof(MaterialArticlesResourceLoader))]
    Pieces = 0,
    /// <summary>
    /// Satz
    /// </summary>
    [Description("Satz")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Set), typeof(MaterialArticlesResourceLoader))]
    Set = 1,
    /// <summary>
    /// Meter
    /// </summary>
    [Description("m")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Meter), typeof(MaterialArticlesResourceLoader))]
    Meter = 2,
    /// <summary>
    /// Quadratmeter
    /// </summary>
    [Description("m²")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_SquareMeter), typeof(MaterialArticlesResourceLoader))]
    SquareMeter = 3,
    /// <summary>
    /// Kubikmeter
    /// </summary>
    [Description("m³")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_CubicMeter), typeof(MaterialArticlesResourceLoader))]
    CubicMeter = 4,
    /// <summary>
    /// Kilogramm
    /// </summary>
    [Description("kg")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Kilogram), typeof(MaterialArticlesResourceLoader))]
    Kilogram = 5,
    /// <summary>
    /// Paar
    /// </summary>
    [Description("Paar")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Pair), typeof(MaterialArticlesResourceLoader))]
    Pair = 6,
    /// <summary>
    /// Karton
    /// </summary>
    [Description("Karton")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Carton), typeof(MaterialArticlesResourceLoader))]
    Carton = 7,
    /// <summary>
    /// Liter
    /// </summary>
    [Description("Liter")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Liter), typeof(MaterialArticlesResourceLoader))]
    Liter = 8,
    /// <summary>
    /// Rolle
    /// </summary>
    [Description("Rolle")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Roll), typeof(MaterialArticlesResourceLoader))]
    Roll = 9,
    /// <summary>
    /// Dose
    /// </summary>
    [Description("Dose")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Can), typeof(MaterialArticlesResourceLoader))]
    Can = 10,
    /// <summary>
    /// Packung
    /// </summary>
    [Description("Packung")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_Pack), typeof(MaterialArticlesResourceLoader))]
    Pack = 11,
    /// <summary>
    /// Quadratzentimeter
    /// </summary>
    [Description("cm²")]
    [EnumDescription(nameof(MaterialArticlesResourceLoader.QuantityUnit_SquareCentimeter), typeof(MaterialArticlesResourceLoader))]
    SquareCentimeter = 12,
}
