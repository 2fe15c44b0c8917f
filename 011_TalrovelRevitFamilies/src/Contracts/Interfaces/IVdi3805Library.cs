/*
 * The VDI 3805 catalogues the family generation works from.
 */
using System.Collections.Generic;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface IVdi3805Library
    {
        /// <summary>
        /// The catalogue files that Load reads.
        /// </summary>
        IList<string> Files { get; }

        /// <summary>
        /// (Re)loads the catalogues.
        /// </summary>
        void Load();
    }
}
