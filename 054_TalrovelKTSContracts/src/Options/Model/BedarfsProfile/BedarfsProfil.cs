/*
 * Abstract base for the reference and special demand profiles that holds name, description and
 * interval array, all set once. The array is stored as passed, not copied.
 */
using System;
using System.Runtime.CompilerServices;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    public abstract class BedarfsProfil
    {
        protected BedarfsProfil(string name, string beschreibung, BedarfsIntervall[] bedarfsIntervalle)
        {
            Name = name;
            Beschreibung = beschreibung;
            Bedarfsintervalle = bedarfsIntervalle;
        }

        public BedarfsIntervall[] Bedarfsintervalle { get; }
        public string Beschreibung { get; }
        public string Name { get; }
    }
}
