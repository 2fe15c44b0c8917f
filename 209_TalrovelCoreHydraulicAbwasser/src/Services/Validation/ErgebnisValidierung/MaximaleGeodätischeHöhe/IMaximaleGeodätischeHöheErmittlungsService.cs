/*
 * Looks up the maximum geodetic height for a manufacturer's pipe system as a nullable length. The
 * system's display name and a manufacturer reference come back through out parameters.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe
{
    public interface IMaximaleGeodätischeHöheErmittlungsService
    {
        Länge? TryGetMaximaleGeodätischeHöhe(string herstellerId, string rohrSystemId, out string rohrSystemDisplayName, out string herstellerVerweis);

    }
}
