/*
 * Extends the general section model with wastewater views, casting its flow paths and sections to
 * wastewater types. It holds the flow paths that span several media and the wastewater systems,
 * and renumbers every section through the base routine.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;

using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    [System.Serializable]
    public class AbwasserTeilstreckenModell : TeilstreckenModell
    {
        /// <summary>
        /// Cast runs lazily, so a flow path of another type throws InvalidCastException only during
        /// enumeration.
        /// </summary>
        public IEnumerable<IAbwassersystemFließweg> Fließwege => GesamtFließwege.Cast<IAbwassersystemFließweg>();

        public IAbwasserFließweg[] MedienÜbergreifendeFließwege { get; set; }

        public IEnumerable<AbwasserTeilstrecke> FließwegTeilstrecken => base.FließwegTeilstrecken.Cast<AbwasserTeilstrecke>();

        private IAbwassersystem[] _abwassersysteme = System.Array.Empty<IAbwassersystem>();

        public void UpdateTeilstreckenNummern()
        {
            UpdateTeilstreckenNummern(AlleTeilstrecken);
        }

        public IEnumerable<IAbwassersystem> Abwassersysteme
        {
            get => _abwassersysteme;
            // ToArray copies the given sequence, so later changes to the caller's collection do
            // not show here; a null value throws.
            internal set => _abwassersysteme = value.ToArray();
        }
    }
}
