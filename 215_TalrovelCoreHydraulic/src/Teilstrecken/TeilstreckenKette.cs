/*
 * Two views over sections: a chain that exposes its sections, and a node with a settable id to
 * which sections are added one at a time.
 */
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public interface ITeilstreckenKette
    {
        IEnumerable<Teilstrecke> Teilstrecken { get; }
    }

    public interface ITeilstreckenNode
    {
        IEnumerable<Teilstrecke> Teilstrecken { get; }
        string Id { get; set; }

        /// <summary>
        /// Fügt eine Teilstrecke hinzu.
        /// </summary>
        void Add(Teilstrecke teilstrecke);
    }
}
