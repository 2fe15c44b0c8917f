/*
 * Binds a medium to the section-type sizing options for it. Both are stored as passed, and
 * ToString gives a one-line summary.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using System.Diagnostics.CodeAnalysis;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class MediumOptionen
    {
        public Medium Medium { get; }
        
        public TeilstreckenTypDimensionierungOptionen[] Options { get;  }

        public MediumOptionen(Medium medium, TeilstreckenTypDimensionierungOptionen[] options)
        {
            Medium = medium;
            Options = options;
        }

        [SuppressMessage("Maintainability", "AV1131:Override your helper class's ToString() method to provide information about this object instance, or suppress from analysis", Justification = "Debug only.")]
        public override string ToString()
        {
            // Formats as the medium, a colon, then each option's own ToString joined by
            // semicolons, for example "PWC: a;b".
            return

                $"{Medium}: " + string.Join(";", Options.Select(o => o.ToString()));
        }
    }
}
