/*
 * Holds a collection of pipe-work checks, each implementing IDPNIPipeWorkCeck.
 */
using System.Collections.Generic;

namespace Talrovel.Interface.DPNI
{
    class DPNIPipeWorkChecks : List<IDPNIPipeWorkCeck>
    {
    }
}
