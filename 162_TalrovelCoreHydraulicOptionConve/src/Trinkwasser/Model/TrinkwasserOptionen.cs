/*
 * Root container for drinking-water settings, holding usage types, consumer units and construction
 * phases in observable collections.
 */
using System;
using System.Collections.ObjectModel;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Alle Optionen, welche zur Durchführung einer Volumenstrombestimmung, einer Dimensionierung und einer Nachweis
    ///     <see cref="IBerechnungsModell" /> benötigt werden.
    ///     Dies umfasst Vorgaben und Parameter zu Spitzenvolumenstrombestimmung, Minimalvolumenstrom, Stagnativvolumenstrom und
    ///     zum Einsatz
    ///     der Software, wie z. B. Voreinstellungen.
    /// </summary>
    [Serializable]
    public class TrinkwasserOptionen : OptionenModel
    {
        public ObservableCollection<Nutzungsart> Nutzungsarten { get; }

        public ObservableCollection<Nutzungseinheit> Nutzungseinheiten { get; }

        public ObservableCollection<Bauabschnitt> Bauabschnitte { get; }

        public TrinkwasserOptionen()
        {
            // The collections are created once here and have no setters, so views bound to them
            // stay attached, and Add and Remove raise CollectionChanged. Duplicates are allowed,
            // but Contains and Remove match usage types and units by id through their Equals.
            Nutzungsarten = new ObservableCollection<Nutzungsart>();
            Nutzungseinheiten = new ObservableCollection<Nutzungseinheit>();
            Bauabschnitte = new ObservableCollection<Bauabschnitt>();
        }
    }
}
