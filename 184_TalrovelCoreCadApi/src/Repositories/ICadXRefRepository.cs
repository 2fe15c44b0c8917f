using System.Collections.Generic;
using JetBrains.Annotations;
using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Core.CadApi.Repositories
{
    /// <summary>
    /// Stores the list of external files that are attached to a document through xrefs.
    /// </summary>
    public interface ICadXRefRepository : IEnumerable<CadXRef>
    {
        /// <summary>
        /// Adds an xref to the document.
        /// Caution: The provided XRef File must be part of the same project as the one to which the XRef will added.
        /// As a workaround the <see cref="CadXRef"/> constructor with virtual paths can be used.
        /// </summary>
        /// <param name="cadXRef">The <see cref="CadXRef"/> object of the new xref to add.</param>
        CadHandle Add([NotNull] CadXRef cadXRef);

        /// <summary>
        /// Removes an xref from the document.
        /// </summary>
        /// <param name="xrefBlockName">The block name of the xref.</param>
        void Remove([NotNull] string xrefBlockName);

        /// <summary>
        /// Read Out generic informations of a given xref file.
        /// </summary>
        /// <param name="xrefFileName">Full filename</param>
        /// <param name="CalculateboundingBoxWithOrigin">Determines if the bounding box will include the origin point</param>
        ExternalDrawingInfo GetExternalDrawingInfo([NotNull] string xrefFileName, bool CalculateboundingBoxWithOrigin = false);
    }
}
