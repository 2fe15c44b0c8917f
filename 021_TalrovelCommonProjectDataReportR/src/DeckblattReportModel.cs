/*
 * Builds the label and value rows of a project cover-sheet report from a ProjektDeckblatt that a
 * factory delegate supplies. Each section property builds its rows on first read and caches them.
 * CreateContainer drops rows whose value is blank, and returns an empty list when that section's
 * print flag on the ProjektDeckblatt is off. Assigning ProjektDeckblatt clears every cache, so the
 * next read rebuilds from the new object. Refresh calls the factory again and copies the tool info
 * and document name from the old object onto the new one, so the values given to the constructor
 * are kept.
 */
using System;
using System.Collections.Generic;
using Talrovel.Printing.Contracts;
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Common.ProjectData.Report.Reporting
{
    /// <summary>
    /// Registers the model with a display name and a description; the third argument is passed as
    /// an empty string.
    /// </summary>
    [ReportModelRegistration("Deckblatt Report", "Druckt das Projektdeckblatt", "")]
    public class DeckblattReportModel : ReportModel
    {
        /// <summary>
        /// Kept after construction so that Refresh can ask for a new ProjektDeckblatt. It is called
        /// once in the constructor and once for each Refresh.
        /// </summary>
        private readonly Func<ProjektDeckblatt> _projektDeckblattFactory;
        /// <summary>
        /// Each of these row caches stays null until its property is first read. The
        /// ProjektDeckblatt setter sets all of them back to null.
        /// </summary>
        private List<TabellenZeile> _architektContainer;
        private List<TabellenZeile> _bauamtContainer;
        private List<TabellenZeile> _bauherrContainer;
        private List<TabellenZeile> _bearbeiterContainer;
        /// <summary>
        /// Only the DocumentFileName property reads or writes this field; the class itself never
        /// sets it.
        /// </summary>
        private string _documentFileName;
        private List<TabellenZeile> _freieWerteContainer;
        private List<TabellenZeile> _projektAndLiegenschaftContainer;
        private ProjektDeckblatt _projektDeckblatt;
        private string _reportTitle;
        private List<TabellenZeile> _toolInfoContainer;

        /// <summary>
        /// The factory result must not be null, because its ToolInfo is used straight away. Any
        /// optional argument left out stays null, so its tool-info row is later dropped by
        /// CreateContainer.
        /// </summary>
        public DeckblattReportModel(Func<ProjektDeckblatt> projektDeckblattFactory, string dataVersion = null, string ralmeriaVersion = null, string clientVersion = null, string clientName = null, string dokumentName = null)
        {
            _projektDeckblattFactory = projektDeckblattFactory;
            // This assigns through the property, not the field, so the setter's cache reset also
            // runs, although every cache is still null at this point.
            ProjektDeckblatt = projektDeckblattFactory();

            ProjektDeckblatt.ToolInfo.DataVersion = dataVersion;
            ProjektDeckblatt.ToolInfo.RalmeriaVersion = ralmeriaVersion;
            ProjektDeckblatt.ToolInfo.ToolVersion = clientVersion;
            ProjektDeckblatt.ToolInfo.ToolName = clientName;
            // The date is taken once, as a short date string in the current culture. Refresh
            // copies this string forward, so the report keeps the construction date and not the
            // refresh date.
            ProjektDeckblatt.ToolInfo.Date = DateTime.Now.ToShortDateString();

            ProjektDeckblatt.DokumentName = dokumentName;

            // Print reads its value from these options, so they must be set before the report is
            // used.
            Optionen = DeckblattReportOptionen.CreateDefault();
        }

        public IEnumerable<TabellenZeile> ArchitektContainer
        {
            get
            {
                // The rows are built only once per ProjektDeckblatt instance. If fields of the
                // same object change later, the cached rows do not change unless ProjektDeckblatt
                // is assigned again.
                if (_architektContainer == null)
                {
                    // The row order here is the order in which the rows print. The row with an
                    // empty label continues the company name on a second line.
                    var zeilen = new List<TabellenZeile>()
                                     {
                                         new TabellenZeile("Unternehmen", ProjektDeckblatt.Architekt.UnternehmenZeile1),
                                         new TabellenZeile("", ProjektDeckblatt.Architekt.UnternehmenZeile2),
                                         new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.Architekt.Name),
                                         new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.Architekt).Straße),
                                         new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.Architekt).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.Architekt).Ort),
                                         new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.Architekt).Land),
                                         new TabellenZeile("Email", ProjektDeckblatt.Architekt.EMail),
                                         new TabellenZeile("Telefon", ProjektDeckblatt.Architekt.Telefon),
                                         new TabellenZeile("Mobil", ProjektDeckblatt.Architekt.Mobil),
                                         new TabellenZeile("Fax", ProjektDeckblatt.Architekt.Telefax)
                                     };
                    // If ArchitektDatenDrucken is false, the cache holds an empty list. Because
                    // that list is not null, it is also reused on later reads.
                    _architektContainer = CreateContainer(zeilen, ProjektDeckblatt.ArchitektDatenDrucken);
                }

                return _architektContainer;
            }
        }

        /// <summary>
        /// This does not look at the print flag. It can be true while ArchitektContainer is empty
        /// because printing of that section is turned off.
        /// </summary>
        public bool ArchitektContainerHasData
        {
            get
            {
                return ((Adresse)ProjektDeckblatt.Architekt).HasData;
            }
        }

        public IEnumerable<TabellenZeile> BauamtContainer
        {
            get
            {
                if (_bauamtContainer == null)
                {
                    // Uses the same row layout as the Architekt section, filled from BauAmt.
                    var zeilen = new List<TabellenZeile>()
                                     {
                                         new TabellenZeile("Unternehmen", ProjektDeckblatt.BauAmt.UnternehmenZeile1),
                                         new TabellenZeile("", ProjektDeckblatt.BauAmt.UnternehmenZeile2),
                                         new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.BauAmt.Name),
                                         new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.BauAmt).Straße),
                                         new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.BauAmt).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.BauAmt).Ort),
                                         new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.BauAmt).Land),
                                         new TabellenZeile("Email", ProjektDeckblatt.BauAmt.EMail),
                                         new TabellenZeile("Telefon", ProjektDeckblatt.BauAmt.Telefon),
                                         new TabellenZeile("Mobil", ProjektDeckblatt.BauAmt.Mobil),
                                         new TabellenZeile("Fax", ProjektDeckblatt.BauAmt.Telefax)
                                     };
                    // Filtered by BauAmtDatenDrucken.
                    _bauamtContainer = CreateContainer(zeilen, ProjektDeckblatt.BauAmtDatenDrucken);
                }

                return _bauamtContainer;
            }
        }

        public bool BauamtContainerHasData
        {
            get
            {
                return ((Adresse)ProjektDeckblatt.BauAmt).HasData;
            }
        }

        public IEnumerable<TabellenZeile> BauherrContainer
        {
            get
            {
                if (_bauherrContainer == null)
                {
                    // Uses the same row layout, filled from Bauherr and controlled by
                    // BauHerrDatenDrucken.
                    var zeilen = new List<TabellenZeile>()
                                     {
                                         new TabellenZeile("Unternehmen", ProjektDeckblatt.Bauherr.UnternehmenZeile1),
                                         new TabellenZeile("", ProjektDeckblatt.Bauherr.UnternehmenZeile2),
                                         new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.Bauherr.Name),
                                         new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.Bauherr).Straße),
                                         new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.Bauherr).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.Bauherr).Ort),
                                         new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.Bauherr).Land),
                                         new TabellenZeile("Email", ProjektDeckblatt.Bauherr.EMail),
                                         new TabellenZeile("Telefon", ProjektDeckblatt.Bauherr.Telefon),
                                         new TabellenZeile("Mobil", ProjektDeckblatt.Bauherr.Mobil),
                                         new TabellenZeile("Fax", ProjektDeckblatt.Bauherr.Telefax)
                                     };
                    _bauherrContainer = CreateContainer(zeilen, ProjektDeckblatt.BauHerrDatenDrucken);
                }

                return _bauherrContainer;
            }
        }

        public bool BauherrContainerHasData
        {
            get
            {
                return ((Adresse)ProjektDeckblatt.Bauherr).HasData;
            }
        }

        public IEnumerable<TabellenZeile> BearbeiterContainer
        {
            get
            {
                if (_bearbeiterContainer == null)
                {
                    // The property is named Bearbeiter, but its rows come from
                    // ProjektDeckblatt.Planer, and the section is controlled by
                    // PlanerDatenDrucken.
                    var zeilen = new List<TabellenZeile>()
                                     {
                                         new TabellenZeile("Unternehmen", ProjektDeckblatt.Planer.UnternehmenZeile1),
                                         new TabellenZeile("", ProjektDeckblatt.Planer.UnternehmenZeile2),
                                         new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.Planer.Name),
                                         new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.Planer).Straße),
                                         new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.Planer).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.Planer).Ort),
                                         new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.Planer).Land),
                                         new TabellenZeile("Email", ProjektDeckblatt.Planer.EMail),
                                         new TabellenZeile("Telefon", ProjektDeckblatt.Planer.Telefon),
                                         new TabellenZeile("Mobil", ProjektDeckblatt.Planer.Mobil),
                                         new TabellenZeile("Fax", ProjektDeckblatt.Planer.Telefax)
                                     };
                    _bearbeiterContainer = CreateContainer(zeilen, ProjektDeckblatt.PlanerDatenDrucken);
                }

                return _bearbeiterContainer;
            }
        }

        public bool BearbeiterContainerHasData
        {
            get
            {
                // Reads HasData from Planer, the same object that fills BearbeiterContainer.
                return ((Adresse)ProjektDeckblatt.Planer).HasData;
            }
        }

        public string DocumentFileName
        {
            get
            {
                return _documentFileName;
            }

            set
            {
                // Leaving early when the value is equal means no PropertyChanged event is raised
                // for an assignment that changes nothing.
                if (value == _documentFileName)
                {
                    return;
                }

                _documentFileName = value;
                OnPropertyChanged("DocumentFileName");
            }
        }

        public IEnumerable<TabellenZeile> FreieWerteContainer
        {
            get
            {
                if (_freieWerteContainer == null)
                {
                    // Each identifier and each value is its own row, and CreateContainer filters
                    // every row on its own. A filled value can therefore print without its
                    // "Bezeichner" row, and an identifier can print without its value.
                    var zeilen = new List<TabellenZeile>()
                                     {
                                         new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner1),
                                         new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert1),
                                         new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner2),
                                         new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert2),
                                         new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner3),
                                         new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert3),
                                         new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner4),
                                         new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert4)
                                     };
                    _freieWerteContainer = CreateContainer(zeilen, ProjektDeckblatt.BenutzerDefinierteDatenDrucken);
                }

                return _freieWerteContainer;
            }
        }

        /// <summary>
        /// This hides the base property with a typed version. The getter casts, so it throws
        /// InvalidCastException if base.Optionen holds an options object of another type.
        /// </summary>
        public new DeckblattReportOptionen Optionen
        {
            get
            {
                return (DeckblattReportOptionen)base.Optionen;
            }

            set
            {
                base.Optionen = value;
            }
        }

        public override bool Print
        {
            get
            {
                // Printing is decided only by the options, not by the section flags or HasData.
                return Optionen.Print;
            }
        }

        public IEnumerable<TabellenZeile> ProjektAndLiegenschaftContainer
        {
            get
            {
                if (_projektAndLiegenschaftContainer == null)
                {
                    var zeilen = new List<TabellenZeile>()
                                     {
                                         new TabellenZeile("Projektnummer", ProjektDeckblatt.ProjektNummer),
                                         new TabellenZeile("Bezeichnung", ProjektDeckblatt.ProjektBezeichnung),
                                         new TabellenZeile("Planungsphase", ProjektDeckblatt.PlanungsPhase),
                                         new TabellenZeile("Erstellungs-Datum", ProjektDeckblatt.Datum.HasValue ? ProjektDeckblatt.Datum.Value.ToShortDateString() : string.Empty),
                                         new TabellenZeile("Geplante Fertigstellung", ProjektDeckblatt.GeplanteFertigstellung.HasValue ? ProjektDeckblatt.GeplanteFertigstellung.Value.ToShortDateString() : string.Empty),
                                         new TabellenZeile("Beschreibung", ProjektDeckblatt.Bemerkung),
                                         new TabellenZeile("", ProjektDeckblatt.ProjektBeschreibung2),
                                         new TabellenZeile("", ProjektDeckblatt.ProjektBeschreibung3),
                                         new TabellenZeile("Liegenschaft", ProjektDeckblatt.LiegenschaftsName),
                                         new TabellenZeile("Straße", ProjektDeckblatt.Liegenschaft.Straße),
                                         new TabellenZeile("PLZ/Ort", ProjektDeckblatt.Liegenschaft.Postleitzahl + " " + ProjektDeckblatt.Liegenschaft.Ort),
                                         new TabellenZeile("Land", ProjektDeckblatt.Liegenschaft.Land),
                                         new TabellenZeile("Gemarkung", ProjektDeckblatt.Liegenschaft.Gemarkung),
                                         new TabellenZeile("Flurstück Nr.", ProjektDeckblatt.Liegenschaft.FlurstueckNummer),
                                     };
                    _projektAndLiegenschaftContainer = CreateContainer(zeilen, ProjektDeckblatt.ProjektUndLiegenschaftsDatenDrucken);
                }

                return _projektAndLiegenschaftContainer;
            }
        }

        public ProjektDeckblatt ProjektDeckblatt
        {
            get
            {
                return _projektDeckblatt;
            }

            // This setter raises no PropertyChanged, unlike the string properties. It also does no
            // null check, so assigning null makes the next read of any section throw.
            set
            {
                _projektDeckblatt = value;

                // All seven caches are cleared together. If a new section is added, its cache
                // field must be cleared here too, or it will keep showing the old object's rows.
                _projektAndLiegenschaftContainer = null;
                _bearbeiterContainer = null;
                _bauherrContainer = null;
                _architektContainer = null;
                _bauamtContainer = null;
                _freieWerteContainer = null;
                _toolInfoContainer = null;
            }
        }

        public string ReportTitle
        {
            get
            {
                return _reportTitle;
            }

            set
            {
                if (value == _reportTitle)
                {
                    return;
                }

                _reportTitle = value;
                OnPropertyChanged("ReportTitle");
            }
        }

        public IEnumerable<TabellenZeile> ToolInfoContainer
        {
            get
            {
                if (_toolInfoContainer == null)
                {
                    // These rows come from the values set in the constructor or copied in Refresh,
                    // not from project data.
                    var zeilen = new List<TabellenZeile>()
                                     {
                                         new TabellenZeile("Datenversion", ProjektDeckblatt.ToolInfo.DataVersion),
                                         new TabellenZeile("RALMERIA Version", ProjektDeckblatt.ToolInfo.RalmeriaVersion),
                                         new TabellenZeile("Toolversion", ProjektDeckblatt.ToolInfo.ToolVersion),
                                         new TabellenZeile("Toolname", ProjektDeckblatt.ToolInfo.ToolName),
                                         new TabellenZeile("Datum", ProjektDeckblatt.ToolInfo.Date)
                                     };
                    _toolInfoContainer = CreateContainer(zeilen, ProjektDeckblatt.ToolInfoDatenDrucken);
                }

                return _toolInfoContainer;
            }
        }

        public override void Refresh()
        {
            // The old object has to be saved first, because the next line replaces it and clears
            // the caches.
            var bisherigesDeckblatt = ProjektDeckblatt;
            ProjektDeckblatt = _projektDeckblattFactory();

            // The new object from the factory does not receive the constructor arguments. Copying
            // the values field by field keeps the tool info and document name the same across
            // refreshes.
            ProjektDeckblatt.ToolInfo.DataVersion = bisherigesDeckblatt.ToolInfo.DataVersion;
            ProjektDeckblatt.ToolInfo.RalmeriaVersion = bisherigesDeckblatt.ToolInfo.RalmeriaVersion;
            ProjektDeckblatt.ToolInfo.ToolVersion = bisherigesDeckblatt.ToolInfo.ToolVersion;
            ProjektDeckblatt.ToolInfo.ToolName = bisherigesDeckblatt.ToolInfo.ToolName;
            ProjektDeckblatt.ToolInfo.Date = bisherigesDeckblatt.ToolInfo.Date;

            ProjektDeckblatt.DokumentName = bisherigesDeckblatt.DokumentName;
        }

        /// <summary>
        /// Returns a new list, so the caller's input list is never changed. Kept rows stay in their
        /// original order. When isEnabled is false, the result is empty no matter what values the
        /// rows hold.
        /// </summary>
        private static List<TabellenZeile> CreateContainer(List<TabellenZeile> zeilen, bool isEnabled)
        {
            var container = new List<TabellenZeile>();
            if (!isEnabled)
            {
                return container;
            }

            foreach (var tabellenZeile in zeilen)
            {
                // Only Wert is checked; the label is never looked at. IsNullOrWhiteSpace treats
                // null, empty text and whitespace-only text as blank.
                if (!string.IsNullOrWhiteSpace(tabellenZeile.Wert))
                {
                    container.Add(tabellenZeile);
                }
            }

            return container;
        }
    }
}
