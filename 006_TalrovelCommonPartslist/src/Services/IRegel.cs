using System.Collections.Generic;
using Talrovel.Common.Partslist.Services.Accessories;
using Talrovel.Common.Partslist.XML;

namespace Talrovel.Common.Partslist.Services
{
    /// <summary>
    /// A rule for determining accessory parts.
    /// </summary>
    public interface IRegel
    {
        /// <summary>
        /// Enumerates all accessory articles.
        /// </summary>
        /// <returns></returns>
        IEnumerable<ZubehörArtikel> EnumerateZubehörArtikel();

        /// <summary>
        /// Gets a value indicating whether [suppress original].
        /// </summary>
        /// <value>
        /// <c>true</c> if [suppress original]; otherwise, <c>false</c>.
        /// </value>
        bool SuppressOriginal { get; }

        /// <summary>
        /// Gets the mengen angabe art.
        /// </summary>
        /// <value>
        /// The mengen angabe art.
        /// </value>
        MengenAngabe MengenAngabeArt { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IRegel"/> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        bool? IsEnabled { get; }
    }

    /// <summary>
    /// Determines the meaning of <see cref="ZubehörArtikel.Count"/>.
    /// </summary>
    public enum MengenAngabe
    {
        /// <summary>
        /// The count is relative to the original object.
        /// Example: Add 10m for each 5mm.
        /// </summary>
        Relativ,

        /// <summary>
        /// The count is absolute.
        /// Example: Add 2 pieces in all cases.
        /// </summary>
        Absolut
    }
}
