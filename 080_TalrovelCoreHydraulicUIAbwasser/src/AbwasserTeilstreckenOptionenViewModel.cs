/*
 * Holds the wastewater section options as an editable, serializable model: rows of slope, velocity
 * and fill level per section type, plus the flags and limits used for dimensioning. Default rows
 * are filled one medium at a time by first dropping that medium's existing rows and then adding
 * the standard's values. The free-surface and pressure-drainage helpers repeat this for each
 * medium of their set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// The editable section options of the wastewater calculation: one row per section type and
    /// medium, whether a medium is computed by the standard, and the dimensioning settings that the
    /// option converters fill and read. Default rows come from 209's DefaultAbwasserTeilstreckenOptions.
    /// </summary>
    [Serializable]
    public class AbwasserTeilstreckenOptionenViewModel : ServiceRuleOptions
    {
        /// <summary>
        /// Rows for all media share this one collection; a row's medium is read from its
        /// TeilstreckenTyp, which is how the removal below picks the rows to drop.
        /// </summary>
        public ObservableCollection<AbwasserTeilstreckeOptionenViewModel> OptionenCollection { get; set; } = new ObservableCollection<AbwasserTeilstreckeOptionenViewModel>();

        public Dictionary<Medium, bool> MediumNachDinBerechnen { get; set; } = new Dictionary<Medium, bool>();

        public Länge DefaultRückstauEbenenHöhe { get; set; }

        public bool AnlaufBedingungAlsRohrFilter { get; set; }

        public bool AnlaufBedingungDurchSimulation { get; set; }

        public bool PositiverRestdruckUngünstigstenFließweg { get; set; }

        public bool DimensionierungLoggen { get; set; }

        public DruckVerlust MaxDruckÜberschreitung { get; set; }

        public DruckVerlust MaxDruckUnterschreitung { get; set; }

        public bool GefälleAusZeichnung { get; set; }

        public Verhältnis MinimalerFüllungsgrad { get; set; }

        public bool RohrverjüngungInEinzelanschluss { get; set; }

        public Länge FrostfreieTiefe { get; set; }

        /// <summary>
        /// Replaces the rows of the medium by the standard's values for each of its section types.
        /// </summary>
        public void CreateDefaultValues(Medium medium)
        {
            // Clearing the medium first makes this a replace rather than an append: calling it
            // twice for one medium leaves only the rows of the last call, and rows of other media
            // are untouched.
            RemoveMedienFromTeilstreckenOptionenCollection(new HashSet<Medium> { medium });
            foreach (var optionen in DefaultAbwasserTeilstreckenOptions.GetDinValues(medium))
            {
                OptionenCollection.Add(new AbwasserTeilstreckeOptionenViewModel(optionen.TeilstreckenTyp)
                {
                    Füllungsgrad = optionen.Füllungsgrad,
                    Gefälle = optionen.Gefälle,
                    Geschwindigkeit = optionen.Geschwindigkeit
                });
            }
        }

        public void CreateDefaultFreispiegelTeilstreckenOptionen()
        {
            // Each medium is reset on its own, so rows of media outside this set keep their edited
            // values.
            foreach (var medium in DefaultAbwasserTeilstreckenOptions.FreispiegelMedien)
            {
                CreateDefaultValues(medium);
            }
        }

        public void CreateDefaultDruckentwässerungTeilstreckenOptionen()
        {
            foreach (var medium in DefaultAbwasserTeilstreckenOptions.DruckentwässerungsMedien)
            {
                CreateDefaultValues(medium);
            }
        }

        public void RemoveMedienFromTeilstreckenOptionenCollection(HashSet<Medium> medien)
        {
            // ToArray snapshots the matching rows first, because removing from the
            // ObservableCollection while its Where query is still enumerating would throw
            // InvalidOperationException. An empty set removes nothing.
            foreach (var option in OptionenCollection.Where(o => medien.Contains(o.TeilstreckenTyp.Medium)).ToArray())
            {
                OptionenCollection.Remove(option);
            }
        }
    }
}
