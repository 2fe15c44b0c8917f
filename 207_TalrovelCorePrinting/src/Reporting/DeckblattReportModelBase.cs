/*
 * Builds the rows printed on a project cover sheet: a ProjektDeckblatt from the injected factory
 * is turned into six label/value row lists (project and property, Bauherr, Bauamt, Architekt,
 * Planer, free values). Each list is built on its first read and cached in its field. Assigning
 * ProjektDeckblatt, directly or through Refresh, clears all six caches so the next read rebuilds
 * them from the new data. CreateContainer filters every list: it returns an empty list when that
 * section's print flag is off, and otherwise drops rows whose value is blank. Whether the report
 * prints at all comes from the options object.
 */
using Talrovel.Printing.Contracts;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Printing.Reporting
{
    [ReportModelRegistration("Deckblatt Report", "Druckt das Projektdeckblatt", "")]
    public class DeckblattReportModelBase : ReportModel
    {
        /// <summary>
        /// Kept after construction so Refresh can fetch a fresh ProjektDeckblatt from the same
        /// source.
        /// </summary>
        private readonly Func<ProjektDeckblatt> _projektDeckblattFactory;
        /// <summary>
        /// The six caches below use null to mean "not built yet"; an empty list means built with
        /// nothing to show.
        /// </summary>
        private List<TabellenZeile> _projektAndLiegenschaftContainer;
        private List<TabellenZeile> _bauherrContainer;
        private List<TabellenZeile> _bauamtContainer;
        private List<TabellenZeile> _architektContainer;
        private List<TabellenZeile> _bearbeiterContainer;
        private List<TabellenZeile> _freieWerteContainer;
        private ProjektDeckblatt _projektDeckblatt;
        /// <summary>
        /// Calls the factory once right away, so the factory must be able to supply data when the
        /// model is created.
        /// </summary>
        public DeckblattReportModelBase(Func<ProjektDeckblatt> projektDeckblattFactory)
        {
            _projektDeckblattFactory = projektDeckblattFactory;
            // Assigns through the property rather than the field, so the setter's cache reset
            // runs.
            ProjektDeckblatt = projektDeckblattFactory();
            Optionen = DeckblattReportOptionen.CreateDefault();
        }

        /// <summary>
        /// Hides the base property with a typed view; the getter casts, so anything assigned to
        /// base.Optionen that is not a DeckblattReportOptionen makes this getter throw
        /// InvalidCastException.
        /// </summary>
        public DeckblattReportOptionen Optionen
        {
            get { return (DeckblattReportOptionen)base.Optionen; }
            set { base.Optionen = value; }
        }

        /// <summary>
        /// Replaces the data with a new factory result; the property setter then clears every
        /// cached row list.
        /// </summary>
        public override void Refresh()
        {
            ProjektDeckblatt = _projektDeckblattFactory();
        }

        public ProjektDeckblatt ProjektDeckblatt
        {
            get
            {
                return _projektDeckblatt;
            }

            // Each assignment, even of the same instance, nulls all six caches, because the
            // getters only rebuild a list whose field is null.
            set
            {
                _projektDeckblatt = value;
                _projektAndLiegenschaftContainer = null;
                _bearbeiterContainer = null;
                _bauherrContainer = null;
                _architektContainer = null;
                _bauamtContainer = null;
                _freieWerteContainer = null;
            }
        }

        /// <summary>
        /// Reads ProjektDeckblatt and its Liegenschaft, so both must be non-null when this getter
        /// first runs after a reset.
        /// </summary>
        public IEnumerable<TabellenZeile> ProjektAndLiegenschaftContainer
        {
            get
            {
                if (_projektAndLiegenschaftContainer == null)
                {
                    // A null Datum or GeplanteFertigstellung becomes string.Empty, so
                    // CreateContainer drops that row; a set date is formatted with the current
                    // culture's short date pattern. PLZ/Ort joins two fields with a space, for
                    // example Postleitzahl "12345" and an empty Ort give "12345 ".
                    var projektContainer = new List<TabellenZeile>
                    {
                        new TabellenZeile("Projektnummer", ProjektDeckblatt.ProjektNummer),
                        new TabellenZeile("Bezeichnung", ProjektDeckblatt.ProjektBezeichnung),
                        new TabellenZeile("Planungsphase ", ProjektDeckblatt.PlanungsPhase),
                        new TabellenZeile("Erstellungs-Datum ", ProjektDeckblatt.Datum?.ToShortDateString() ?? string.Empty),
                        new TabellenZeile("Geplante Fertigstellung", ProjektDeckblatt.GeplanteFertigstellung?.ToShortDateString() ?? string.Empty),
                        new TabellenZeile("Beschreibung", ProjektDeckblatt.Bemerkung),
                        new TabellenZeile("", ProjektDeckblatt.ProjektBeschreibung2),
                        new TabellenZeile("",ProjektDeckblatt.ProjektBeschreibung3),
                        new TabellenZeile("Liegenschaft",ProjektDeckblatt.LiegenschaftsName),
                        new TabellenZeile("Straße",ProjektDeckblatt.Liegenschaft.Straße),
                        new TabellenZeile("PLZ/Ort",String.Format("{0} {1}",ProjektDeckblatt.Liegenschaft.Postleitzahl,ProjektDeckblatt.Liegenschaft.Ort)),
                        new TabellenZeile("Land",ProjektDeckblatt.Liegenschaft.Land),
                        new TabellenZeile("Gemarkung",ProjektDeckblatt.Liegenschaft.Gemarkung),
                        new TabellenZeile("Flurstück Nr.",ProjektDeckblatt.Liegenschaft.FlurstueckNummer),
                    };
                    // The section flag is read only while the cache is being built; toggling it on
                    // the same ProjektDeckblatt has no effect until the property is assigned
                    // again.
                    _projektAndLiegenschaftContainer = CreateContainer(projektContainer, ProjektDeckblatt.ProjektUndLiegenschaftsDatenDrucken);
                }
                return _projektAndLiegenschaftContainer;
            }
        }

        public IEnumerable<TabellenZeile> BauherrContainer
        {
            get
            {
                // These rows are built on every read, but only the first read after a reset stores
                // them. Later reads return the cached list and do not pick up changes to Bauherr
                // made in between.
                var zeilen = new List<TabellenZeile>
                {
                    new TabellenZeile("Unternehmen", ProjektDeckblatt.Bauherr.UnternehmenZeile1),
                    new TabellenZeile("", ProjektDeckblatt.Bauherr.UnternehmenZeile2),
                    new TabellenZeile("Sachbearbeiter ", ProjektDeckblatt.Bauherr.Name),
                    new TabellenZeile("Straße", ProjektDeckblatt.Bauherr.Straße),
                    new TabellenZeile("PLZ/Ort", String.Format("{0} {1}", ProjektDeckblatt.Bauherr.Postleitzahl, ProjektDeckblatt.Bauherr.Ort)),
                    new TabellenZeile("Land", ProjektDeckblatt.Bauherr.Land),
                    new TabellenZeile("Email", ProjektDeckblatt.Bauherr.EMail),
                    new TabellenZeile("Telefon", ProjektDeckblatt.Bauherr.Telefon),
                    new TabellenZeile("Mobil", ProjektDeckblatt.Bauherr.Mobil),
                    new TabellenZeile("Fax", ProjektDeckblatt.Bauherr.Telefax),
                };


                // The cache check comes after the rows are built, so the Bauherr sub-object must
                // be non-null on every read, not just the first.
                if (_bauherrContainer == null)
                {
                    _bauherrContainer = CreateContainer(zeilen, ProjektDeckblatt.BauHerrDatenDrucken);
                }
                return _bauherrContainer;
            }
        }

        public IEnumerable<TabellenZeile> BauamtContainer
        {
            get
            {
                if (_bauamtContainer == null)
                {
                    // Uses the same ten-row layout as the Bauherr, Architekt and Planer sections,
                    // with values taken from BauAmt.
                    var zeilen = new List<TabellenZeile>
                    {
                        new TabellenZeile("Unternehmen", ProjektDeckblatt.BauAmt.UnternehmenZeile1),
                        new TabellenZeile("", ProjektDeckblatt.BauAmt.UnternehmenZeile2),
                        new TabellenZeile("Sachbearbeiter ", ProjektDeckblatt.BauAmt.Name),
                        new TabellenZeile("Straße", ProjektDeckblatt.BauAmt.Straße),
                        new TabellenZeile("PLZ/Ort", String.Format("{0} {1}", ProjektDeckblatt.BauAmt.Postleitzahl, ProjektDeckblatt.BauAmt.Ort)),
                        new TabellenZeile("Land", ProjektDeckblatt.BauAmt.Land),
                        new TabellenZeile("Email", ProjektDeckblatt.BauAmt.EMail),
                        new TabellenZeile("Telefon", ProjektDeckblatt.BauAmt.Telefon),
                        new TabellenZeile("Mobil", ProjektDeckblatt.BauAmt.Mobil),
                        new TabellenZeile("Fax", ProjektDeckblatt.BauAmt.Telefax),
                    };

                    _bauamtContainer = CreateContainer(zeilen, ProjektDeckblatt.BauAmtDatenDrucken);
                }
                return _bauamtContainer;
            }
        }

        public IEnumerable<TabellenZeile> ArchitektContainer
        {
            get
            {
                if (_architektContainer == null)
                {
                    // Rows come from Architekt and are printed only when ArchitektDatenDrucken is
                    // set.
                    var zeilen = new List<TabellenZeile>
                    {
                        new TabellenZeile("Unternehmen", ProjektDeckblatt.Architekt.UnternehmenZeile1),
                        new TabellenZeile("", ProjektDeckblatt.Architekt.UnternehmenZeile2),
                        new TabellenZeile("Sachbearbeiter ", ProjektDeckblatt.Architekt.Name),
                        new TabellenZeile("Straße", ProjektDeckblatt.Architekt.Straße),
                        new TabellenZeile("PLZ/Ort", String.Format("{0} {1}", ProjektDeckblatt.Architekt.Postleitzahl, ProjektDeckblatt.Architekt.Ort)),
                        new TabellenZeile("Land", ProjektDeckblatt.Architekt.Land),
                        new TabellenZeile("Email", ProjektDeckblatt.Architekt.EMail),
                        new TabellenZeile("Telefon", ProjektDeckblatt.Architekt.Telefon),
                        new TabellenZeile("Mobil", ProjektDeckblatt.Architekt.Mobil),
                        new TabellenZeile("Fax", ProjektDeckblatt.Architekt.Telefax),
                    };

                    _architektContainer = CreateContainer(zeilen, ProjektDeckblatt.ArchitektDatenDrucken);
                }
                return _architektContainer;
            }
        }

        public IEnumerable<TabellenZeile> BearbeiterContainer
        {
            get
            {
                if (_bearbeiterContainer == null)
                {
                    // Despite the Bearbeiter name, this section reads the Planer data and the
                    // PlanerDatenDrucken flag.
                    var zeilen = new List<TabellenZeile>
                    {
                        new TabellenZeile("Unternehmen", ProjektDeckblatt.Planer.UnternehmenZeile1),
                        new TabellenZeile("", ProjektDeckblatt.Planer.UnternehmenZeile2),
                        new TabellenZeile("Sachbearbeiter ", ProjektDeckblatt.Planer.Name),
                        new TabellenZeile("Straße", ProjektDeckblatt.Planer.Straße),
                        new TabellenZeile("PLZ/Ort", String.Format("{0} {1}", ProjektDeckblatt.Planer.Postleitzahl, ProjektDeckblatt.Planer.Ort)),
                        new TabellenZeile("Land", ProjektDeckblatt.Planer.Land),
                        new TabellenZeile("Email", ProjektDeckblatt.Planer.EMail),
                        new TabellenZeile("Telefon", ProjektDeckblatt.Planer.Telefon),
                        new TabellenZeile("Mobil", ProjektDeckblatt.Planer.Mobil),
                        new TabellenZeile("Fax", ProjektDeckblatt.Planer.Telefax),
                    };

                    _bearbeiterContainer = CreateContainer(zeilen, ProjektDeckblatt.PlanerDatenDrucken);
                }
                return _bearbeiterContainer;
            }
        }

        public IEnumerable<TabellenZeile> FreieWerteContainer
        {
            get
            {
                if (_freieWerteContainer == null)
                {
                    // Alternates a fixed "Bezeichner" label row holding the user-defined name with
                    // an unlabeled row holding its value, for four pairs. Filtering is per row, so
                    // a pair can lose one half: a blank Wert2 with Bezeichner2 set leaves only the
                    // Bezeichner row.
                    var zeilen = new List<TabellenZeile>
                    {
                        new TabellenZeile("Bezeichner",ProjektDeckblatt.BenutzerDefiniert.Bezeichner1),
                        new TabellenZeile("",ProjektDeckblatt.BenutzerDefiniert.Wert1),
                        new TabellenZeile("Bezeichner",ProjektDeckblatt.BenutzerDefiniert.Bezeichner2),
                        new TabellenZeile("",ProjektDeckblatt.BenutzerDefiniert.Wert2),
                        new TabellenZeile("Bezeichner",ProjektDeckblatt.BenutzerDefiniert.Bezeichner3),
                        new TabellenZeile("",ProjektDeckblatt.BenutzerDefiniert.Wert3),
                        new TabellenZeile("Bezeichner",ProjektDeckblatt.BenutzerDefiniert.Bezeichner4),
                        new TabellenZeile("",ProjektDeckblatt.BenutzerDefiniert.Wert4),
                    };

                    _freieWerteContainer = CreateContainer(zeilen, ProjektDeckblatt.BenutzerDefinierteDatenDrucken);
                }
                return _freieWerteContainer;
            }
        }

        /// <summary>
        /// Gives each section its own new list, so a caller cannot change the source rows through
        /// the result.
        /// </summary>
        private List<TabellenZeile> CreateContainer(List<TabellenZeile> zeilen, bool isEnabled)
        {
            var result = new List<TabellenZeile>();
            // A disabled section yields an empty, non-null list, which the caller caches like a
            // filled one.
            if (!isEnabled)
            {
                return result;
            }
            else
            {
                foreach (TabellenZeile item in zeilen)
                {
                    // Blank means null, empty or whitespace only. A PLZ/Ort row with both parts
                    // empty becomes " " and is dropped, while "12345 " is kept. Bezeichnung plays
                    // no part in the check.
                    if (!string.IsNullOrWhiteSpace(item.Wert))
                    {
                        result.Add(item);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Mirrors the options object; it throws if that object has no single "ProjektDeckblatt"
        /// variable.
        /// </summary>
        public override bool Print
        {
            get
            {
                return Optionen.Print;
            }
        }

    }
}
