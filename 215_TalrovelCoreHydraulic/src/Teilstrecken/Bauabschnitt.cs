using System;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// A construction phase that sections are assigned to by name (<see cref="TeilstreckenMerkmale"/>.BauabschnittId);
    /// kept in the options' list of construction phases.
    /// </summary>
    [Serializable]
    public class Bauabschnitt
    {
        public Bauabschnitt()
        {
        }

        public Bauabschnitt(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
