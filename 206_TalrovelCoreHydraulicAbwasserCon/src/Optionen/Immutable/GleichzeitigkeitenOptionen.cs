using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common;
using Talrovel.Common.Utilities;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class GleichzeitigkeitenOptionen
    {
        public static string DefaultGleichzeitigkeitsId = StandardGleichzeitigkeit.Unregelmäßig.GetDescription();
        public static bool DefaultHebeanlagenNachNorm = true;

        /// <summary>
        /// Dieser Faktor wird vom Bundesverband HKI Heiz- und Kühltechnik vorgegeben.
        /// Default-Wert: 70%.
        /// </summary>
        public Verhältnis NutzungsArtenFaktor { get; }

        /// <summary>
        /// Ab 9 Einheiten muss eine Hebeanlage nach DIN 12056-3 mit mindestens 0,1 l/s aber maximal 30 l/s angesetzt werden.
        /// </summary>
        public bool HebeanlagenNachNorm { get; }

        public GleichzeitigkeitenOptionen(Verhältnis nutzungsArtenFaktor, bool hebeanlagenNachNorm)
        {
            NutzungsArtenFaktor = nutzungsArtenFaktor;
            HebeanlagenNachNorm = hebeanlagenNachNorm;
        }
    }
}
