using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Common.Domaintypes;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    /// <summary>
    /// Beinhaltet die Teilstrecketn mit ihren Wärmeverlusten unterteilt in Vor- und Rücklauf, sowie die Teilstrecken mit den zugeordneten Zirkulationskreise.
    /// Der Wert `null` sagt aus, dass dieser nia bei Robustheitswarmhalte-Berechnugen genutzt wird.
    /// </summary>
    public class SummierteTeilstreckenWärmeverluste
    {
        /// <param name="vorlaufTeilstrecken">Entspricht einer Menge von Vorlauf-Teilstrecken mit dem addierten Wärmeverlust.</param>
        /// <param name="rücklaufTeilstrecken">Entspricht einer Menge von Rücklauf-Teilstrecken mit dem addierten Wärmeverlust.</param>
        /// <param name="teilstreckenKreisZuordnungen">Enspricht einer Menge von Augkreuzungen, bei denen jeder Augkreuzung eine Menge von Zirkulationskreisen zugeordnet wird.</param>
        public SummierteTeilstreckenWärmeverluste(Dictionary<FluidTeilstrecke, Leistung?> vorlaufTeilstrecken,
         Dictionary<FluidTeilstrecke, Leistung?> rücklaufTeilstrecken,
         Dictionary<FluidTeilstrecke, HashSet<IZirkulationsKreis>> teilstreckenKreisZuordnungen)
        {
            // The dictionaries are stored by reference, not copied, so later changes by the caller
            // are visible through these properties, and a null passed in stays null.
            VorlaufTeilstrecken = vorlaufTeilstrecken;
            // Values in both loss dictionaries are nullable, so readers must treat a missing loss
            // for a section separately from a loss of zero.
            RücklaufTeilstrecken = rücklaufTeilstrecken;
            TeilstreckenKreisZuordnungen = teilstreckenKreisZuordnungen;
        }

        /// <summary>
        /// Entspricht einer Menge von Vorlauf-Teilstrecken mit dem addierten Wärmeverlust.
        /// </summary>
        public Dictionary<FluidTeilstrecke, Leistung?> VorlaufTeilstrecken { get; }
        /// <summary>
        /// Entspricht einer Menge von Rücklauf-Teilstrecken mit dem addierten Wärmeverlust.
        /// </summary>
        public Dictionary<FluidTeilstrecke, Leistung?> RücklaufTeilstrecken { get; }
        /// <summary>
        /// Enspricht einer Menge von Augkreuzungen, bei denen jeder Augkreuzung eine Menge von Zirkulationskreisen zugeordnet wird.
        /// </summary>
        public Dictionary<FluidTeilstrecke, HashSet<IZirkulationsKreis>> TeilstreckenKreisZuordnungen { get; }
    }
}
