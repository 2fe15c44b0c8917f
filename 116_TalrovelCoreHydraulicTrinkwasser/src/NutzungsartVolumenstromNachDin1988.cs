using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
    /// <summary>
    /// Summed flow of the consumers of one usage type on a section; the peak flow follows from it
    /// through the usage type's formula.
    /// </summary>
    [Serializable]
    public class NutzungsartVolumenstromNachDin1988 : INutzungsartVolumenstromNachDin1988
    {
        public NutzungsartVolumenstromNachDin1988(INutzungsart nutzungsart, Volumenstrom summenVolumenstrom)
        {
            Nutzungsart = nutzungsart;
            SummenVolumenstrom = summenVolumenstrom;
        }

        public NutzungsartVolumenstromNachDin1988(INutzungsartVolumenstromNachDin1988 volumenstrom)
            : this(volumenstrom.Nutzungsart, volumenstrom.SummenVolumenstrom)
        {
            NutzungsArtenFaktor = volumenstrom.NutzungsArtenFaktor;
        }

        public INutzungsart Nutzungsart { get; }

        public Volumenstrom SummenVolumenstrom { get; private set; }

        public Volumenstrom SpitzenVolumenstrom => Nutzungsart.BerechneSpitzenVolumenstrom(SummenVolumenstrom);

        public Verhältnis NutzungsArtenFaktor { get; set; }

        /// <summary>
        /// Adds the summed flow of the same usage type from a downstream section.
        /// </summary>
        public void AddiereVolumenstromDerNutzungsart(INutzungsartVolumenstromNachDin1988 volumenstrom)
        {
            SummenVolumenstrom += volumenstrom.SummenVolumenstrom;
        }
    }
}
