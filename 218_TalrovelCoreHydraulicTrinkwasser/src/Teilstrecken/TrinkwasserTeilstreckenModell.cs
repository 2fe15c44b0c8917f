/*
 * Extends the generic section model with ring mains and typed access to full flow paths, and
 * orders flow paths by medium group and length.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using System.Collections.Generic;
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Model;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken
{
    [Serializable, SuppressMessage("Handling", "EXT-MEM-002:Perform a potentially expensive operation asynchronously, if possible")]
    public class TrinkwasserTeilstreckenModell : TeilstreckenModell
    {
        Ringleitung[] _ringleitungen = { };

        public IEnumerable<Ringleitung> Ringleitungen
        {
            get => _ringleitungen;
            // Copies into a new array, so later changes to the source sequence do not show
            // through. A null value throws.
            set => _ringleitungen = value.ToArray();
        }

        public override void Clear()
        {
            base.Clear();
            Ringleitungen = Array.Empty<Ringleitung>();
        }

        /// <summary>
        /// Cast is lazy: an element that is not a GesamtFließweg throws only when enumeration
        /// reaches it.
        /// </summary>
        public new IEnumerable<GesamtFließweg> GesamtFließwege => base.GesamtFließwege.Cast<GesamtFließweg>();

        public IEnumerable<GesamtFließweg> SortiereFließwegeNachMediumUndLänge(GesamtFließweg[] fließwege)
        {
            // The three filters split the input with no overlap or gap, so each path appears once
            // in the result. This first group takes every medium other than DruckLuft and
            // AbwasserNEU.
            var wasserFließwegeListe = fließwege
                .Where(fw => fw.Medium != Medium.DruckLuft && fw.Medium != Medium.AbwasserNEU)
                .ToList(); // not ordered yet

            wasserFließwegeListe.Sort(new FließwegNachLängeComparer<GesamtFließweg>(wasserFließwegeListe));

            var abwasserFließwegeListe = fließwege
                .Where(fw => fw.Medium == Medium.AbwasserNEU)
                .ToList(); // not ordered yet
            
            abwasserFließwegeListe.Sort(new FließwegNachLängeComparer<GesamtFließweg>(abwasserFließwegeListe));

            var druckluftletungsrohrFließwegeListe = fließwege
                .Where(fw => fw.Medium == Medium.DruckLuft)
                .ToList(); // not ordered yet

            druckluftletungsrohrFließwegeListe.Sort(new FließwegNachLängeComparer<GesamtFließweg>(druckluftletungsrohrFließwegeListe));

            // The groups come out in this order: other media, then AbwasserNEU, then DruckLuft,
            // each sorted within itself. The input array itself is left in its original order.
            return wasserFließwegeListe.Concat(abwasserFließwegeListe).Concat(druckluftletungsrohrFließwegeListe).ToArray();

        }
    }
}
