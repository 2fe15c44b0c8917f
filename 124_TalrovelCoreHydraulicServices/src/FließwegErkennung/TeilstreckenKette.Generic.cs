/*
 * Holds an ordered sequence of Teilstrecken as an ITeilstreckenKette, with text forms for the
 * debugger and for ToString.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Talrovel.Common.Text;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    [DebuggerDisplay("{" + nameof(DebuggerDisplay) + "}")]
    public class TeilstreckenKette<TTeilstrecke> : ITeilstreckenKette
        where TTeilstrecke : Teilstrecke
    {
        public TeilstreckenKette(IEnumerable<TTeilstrecke> teilstrecken)
        {
            // The sequence is stored as passed, so a lazy query is evaluated again on every access
            // to Teilstrecken.
            Teilstrecken = teilstrecken;
        }

        public IEnumerable<TTeilstrecke> Teilstrecken { get; }

        private string DebuggerDisplay
        {
            get
            {
                return string.Join(", ", 
                    Teilstrecken.Select(ts => $"{ts.Merkmale.TeilstreckenNummer} ({ts.TeilstreckenId}, {ts.Medium})"));                    
            }
        }

        /// <summary>
        /// The interface view casts each element to Teilstrecke, which always succeeds given the
        /// type constraint.
        /// </summary>
        IEnumerable<Teilstrecke> ITeilstreckenKette.Teilstrecken { get { return Teilstrecken.Cast<Teilstrecke>(); } }

        public override string ToString()
        {
            return string.Join(",", this.Teilstrecken.Select(ts => ts.TeilstreckenId));
        }
    }
}
