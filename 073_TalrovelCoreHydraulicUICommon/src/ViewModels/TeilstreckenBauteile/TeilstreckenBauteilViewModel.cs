/*
 * Holds one component row of a section: its fittings, a description and a detail text, plus the
 * main component found through the first fitting.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile
{
    public class TeilstreckenBauteilViewModel
    {
        #region Properties

        /// <summary>
        /// Reads the first fitting, so this property and ToString throw when the list is unset or
        /// empty.
        /// </summary>
        public IRohrnetzBauteil RohrnetzBauteil => ((RohrnetzBauteil) this.TeilstreckenEinbauteileVonBauteil.First()).HauptBauteil;

        public IEnumerable<Einbauteil> TeilstreckenEinbauteileVonBauteil { get; set; }

        public string BauteilBezeichnung { get; set; }

        public string BauteilDetails { get; set; }

        #endregion

        public override string ToString()
        {
            return this.RohrnetzBauteil.ToString();
        }
    }
}
