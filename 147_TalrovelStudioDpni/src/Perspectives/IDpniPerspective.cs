/*
 * Exposes the PerspectiveType of an implementing DPNI perspective.
 */
using Talrovel.Core.Calculation.Ui;

namespace Talrovel.Studio.Dpni.Perspectives
{
    interface IDpniPerspective
    {
        PerspectiveType PerspectiveType { get; }
    }
}
