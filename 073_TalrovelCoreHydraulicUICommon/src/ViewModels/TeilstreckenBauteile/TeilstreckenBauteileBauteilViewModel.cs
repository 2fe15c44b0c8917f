/*
 * Describes one row of the component list of a pipe section: a count, a name, details and the
 * network component itself. For reducers it also lists the components they connect, and it builds
 * a tooltip text from these parts.
 */
using System.Linq;
using System;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;


namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile
{
    public class TeilstreckenBauteileBauteilViewModel
    {

        public int Anzahl { get; set; }

        public string Bezeichnung { get; set; }

        public string Details { get; set; }

        /// <summary>
        /// Gives an empty string for anything that is not a reducer. For a reducer it gives the
        /// resource prefix, then the display names of the connected components joined with ", ",
        /// then ".\r\n".
        /// </summary>
        public string BauteilVonReduzierstück
        {
            get
            {
                var reduzierstück = RohrnetzBauteil as Reduzierstück;
                if (reduzierstück == null) { return String.Empty; }
                return
                    Resources.TeilstreckenBauteileBauteilViewModel_BauteilVonReduzierstück_Von_ +
                    string.Join(", ",
                        reduzierstück.AngeschlosseneBauteile.Select(b => b.DisplayName)) + ".\r\n";
            }
        }

        public bool IstReduzierstück
        {
            get
            {
                return RohrnetzBauteil is Reduzierstück;
            }
        }

        public string BauteilToolTip
        {
            get
            {
                // Requires RohrnetzBauteil to be non-null. A null Details or a null rules text
                // adds nothing to the concatenation.
                return Details + ".\r\n" + BauteilVonReduzierstück + RohrnetzBauteil.AngewandteAuslegungsRegeln;
            }
        }

        public bool IsBauteilToolTipVisible
        {
            get
            {
                // With empty Details, no reducer and empty design rules, the tooltip is exactly
                // ".\r\n", so this treats that string as "nothing to show".
                return BauteilToolTip != ".\r\n";
            }
        }

        public IRohrnetzBauteil RohrnetzBauteil { get; set; }

        public override string ToString()
        {
            return RohrnetzBauteil.ToString();
        }
    }
}
