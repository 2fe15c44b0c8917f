using System;
using System.Diagnostics;

using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    [DebuggerDisplay("{Medium}, NachDin: {NachDin}")]
    public class MediumNachDinOption
    {
        public MediumNachDinOption(Medium medium, bool nachDin)
        {
            Medium = medium;
            NachDin = nachDin;
        }

        public Medium Medium { get; }

        /// <summary>
        /// Gibt an ob der max füllungsgrad nach Norm berechnet wird.
        /// </summary>
        public bool NachDin { get; set; }
    }
}
