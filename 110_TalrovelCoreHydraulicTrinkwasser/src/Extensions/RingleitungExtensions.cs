/*
 * Written from its callers (the circulation design and its post-processing take the ring mains of one circulation
 * system out of a pressure stage's ring mains).
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Extensions
{
    using System.Linq;
    using Talrovel.Core.Hydraulic.Fluid.Contracts;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

    public static class RingleitungExtensions
    {
        /// <summary>
        /// A ring main belongs to the circulation system that holds one of its sections.
        /// </summary>
        public static bool IstRingleitungVonZirkulationsAnlage(this Ringleitung ringleitung, IZirkulationsAnlage zirkulationsAnlage)
        {
            return ringleitung.AlleTeilstrecken.Any(ts => zirkulationsAnlage.Teilstrecken.Contains(ts));
        }
    }
}
