/*
 * Groups hydrant settings: one HydrantOptionen each for types S and F, plus a supply-security
 * duration in minutes. Every value is stored exactly as given, with nothing checked or defaulted.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class HydrantenOptionen
    {
        /// <summary>
        /// The constructor does not fall back to this value, so a caller wanting 120 minutes has to
        /// pass it explicitly.
        /// </summary>
        public const int DefaultVersorgungssicherheitAnzahlMinuten = 120;

        public HydrantOptionen TypS { get; }
        
        public HydrantOptionen TypF { get; }
        
        public int VersorgungssicherheitAnzahlMinuten { get; }

        public HydrantenOptionen(HydrantOptionen typS, HydrantOptionen typF, int versorgungssicherheitAnzahlMinuten)
        {
            TypS = typS;
            TypF = typF;
            VersorgungssicherheitAnzahlMinuten = versorgungssicherheitAnzahlMinuten;
        }
    }

    [Serializable]
    [SuppressMessage("Development", "EXT-DEV-006:Do not declare identical types")]
    public class HydrantOptionen
    {
        /// <summary>
        /// There is no range check, so zero or negative counts are kept.
        /// </summary>
        public int AnzahlGrößteVerbraucher { get; }
        public Druck MaxRuheDruck { get; }
        public Druck MaxFließDruck { get; }

        public HydrantOptionen(int anzahlGrößteVerbraucher, Druck maxRuheDruck, Druck maxFließDruck)
        {
            AnzahlGrößteVerbraucher = anzahlGrößteVerbraucher;
            MaxRuheDruck = maxRuheDruck;
            MaxFließDruck = maxFließDruck;
        }
    }
}
