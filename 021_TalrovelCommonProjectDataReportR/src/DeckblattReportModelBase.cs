/*
 * Turns one ProjektDeckblatt into the row tables and the picture that a cover-sheet report binds
 * to. A factory supplies the cover-sheet object when the model is constructed and again on every
 * Refresh, and the constructor then stamps tool and version info onto that first object. Each
 * section property builds its label/value rows on first read and passes them through
 * CreateContainer, which returns nothing for a section whose print flag is off and drops every row
 * whose value is blank. The result is cached, and assigning ProjektDeckblatt clears all caches so
 * the next read rebuilds every section from the new object.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Printing.Contracts;
using IronSoftware.Drawing;
using System;
using System.Collections.Generic;
using System.IO;

namespace Talrovel.Common.ProjectData.Report.Reporting
{
    /// <summary>
    /// Registered under a display name and a description for report selection; the base ReportModel
    /// holds Optionen, which this class exposes as DeckblattReportOptionen.
    /// </summary>
    [ReportModelRegistration("Deckblatt Report", "Druckt das Projektdeckblatt", "")]
    public class DeckblattReportModelBase : ReportModel
    {
        /// <summary>
        /// Calls the factory once right away, so the factory must return a non-null cover sheet
        /// whose ToolInfo is not null. The version and tool strings are written onto that instance.
        /// A later Refresh takes a fresh instance from the factory and copies them, with the date
        /// and the document name, onto it. Optionen starts from CreateDefault, so Print follows the
        /// default options until a caller replaces them.
        /// </summary>
        public DeckblattReportModelBase(
            Func<ProjektDeckblatt> projektDeckblattFactory,
            string dataVersion = null,
            string ralmeriaVersion = null,
            string clientVersion = null,
            string clientName = null, string dokumentName = null)
        {
            _projektDeckblattFactory = projektDeckblattFactory;
            ProjektDeckblatt = projektDeckblattFactory();
            ProjektDeckblatt.ToolInfo.DataVersion = dataVersion;
            ProjektDeckblatt.ToolInfo.RalmeriaVersion = ralmeriaVersion;
            ProjektDeckblatt.ToolInfo.ToolVersion = clientVersion;
            ProjektDeckblatt.ToolInfo.ToolName = clientName;
            // Date is stored as text in the current culture's short date format, taken at
            // construction time, and stays fixed until the cover sheet is replaced.
            ProjektDeckblatt.ToolInfo.Date = DateTime.Now.ToShortDateString();
            ProjektDeckblatt.DokumentName = dokumentName;
            Optionen = DeckblattReportOptionen.CreateDefault();
        }

        /// <summary>
        /// Hides the base property with a typed view. The getter casts whatever the base holds, so
        /// options of another type assigned through the base would make this getter throw
        /// InvalidCastException.
        /// </summary>
        public new DeckblattReportOptionen Optionen { get => (DeckblattReportOptionen)base.Optionen; set => base.Optionen = value; }

        /// <summary>
        /// Kept so that Refresh can obtain a new cover sheet from the same source the constructor
        /// used.
        /// </summary>
        private readonly Func<ProjektDeckblatt> _projektDeckblattFactory;

        public override void Refresh()
        {
            // Goes through the property setter rather than the field, so every cached section list
            // is discarded and rebuilt lazily from the new object.
            var alteToolInfo = ProjektDeckblatt.ToolInfo;
            var neuesDeckblatt = _projektDeckblattFactory();
            neuesDeckblatt.ToolInfo.DataVersion = alteToolInfo.DataVersion;
            neuesDeckblatt.ToolInfo.RalmeriaVersion = alteToolInfo.RalmeriaVersion;
            neuesDeckblatt.ToolInfo.ToolVersion = alteToolInfo.ToolVersion;
            neuesDeckblatt.ToolInfo.ToolName = alteToolInfo.ToolName;
            neuesDeckblatt.ToolInfo.Date = alteToolInfo.Date;
            neuesDeckblatt.DokumentName = ProjektDeckblatt.DokumentName;
            ProjektDeckblatt = neuesDeckblatt;
        }

        public ProjektDeckblatt ProjektDeckblatt
        {
            get => _projektDeckblatt;
            set
            {
                _projektDeckblatt = value;
                // Every cache must be cleared here, because a cache left set would keep showing
                // rows from the previous cover sheet. Changing fields or print flags on the same
                // object after a section was read has no effect until an object is assigned again.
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
            get => _reportTitle;
            set
            {
                // Equal strings (ordinal comparison) skip the notification, so setting the same
                // title again raises no PropertyChanged.
                if (value == _reportTitle)
                {
                    return;
                }
                _reportTitle = value;
                OnPropertyChanged("ReportTitle");
            }
        }

        public string DocumentFileName
        {
            get => _documentFileName;
            set
            {
                // Same rule as ReportTitle: a notification is raised only when the name actually
                // changes.
                if (value == _documentFileName)
                {
                    return;
                }
                _documentFileName = value;
                OnPropertyChanged("DocumentFileName");
            }
        }

        public IEnumerable<TabellenZeile> ToolInfoContainer
        {
            get
            {
                if (_toolInfoContainer == null)
                {
                    // Rows use the values the constructor copied into ToolInfo. A version argument
                    // left at its null default produces a null value, and CreateContainer drops
                    // that row.
                    List<TabellenZeile> zeilen = new List<TabellenZeile> {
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

        /// <summary>
        /// Not cached: every read decodes the Base64 text again and returns a new bitmap, or null
        /// when no picture is stored.
        /// </summary>
        public AnyBitmap ProjektBild => GetProjektBild(ProjektDeckblatt.ProjectImageBase64);

        private AnyBitmap GetProjektBild(string base64)
        {
            // Null and empty both mean no picture. Whitespace-only or otherwise malformed Base64
            // reaches FromBase64String, which throws FormatException.
            if (string.IsNullOrEmpty(base64)) return null;

            byte[] data = Convert.FromBase64String(base64);
            using (MemoryStream stream = new MemoryStream(data))
            {
                var image = AnyBitmap.FromBytes(data);
                return image;
            }
        }

        public IEnumerable<TabellenZeile> ProjektAndLiegenschaftContainer
        {
            get
            {
                if (_projektAndLiegenschaftContainer == null)
                {
                    // A missing creation date or planned completion becomes an empty string, so
                    // that row is dropped. The two
                    // unlabeled rows continue the description. If Bemerkung is blank but
                    // ProjektBeschreibung2 is not, the continuation appears without a Beschreibung
                    // label above it.
                    List<TabellenZeile> zeilen = new List<TabellenZeile>
                    {
                        new TabellenZeile("Projektnummer", ProjektDeckblatt.ProjektNummer)
                        , new TabellenZeile("Bezeichnung", ProjektDeckblatt.ProjektBezeichnung)
                        , new TabellenZeile("Planungsphase", ProjektDeckblatt.PlanungsPhase)
                        , new TabellenZeile("Erstellungs-Datum", ProjektDeckblatt.Datum.HasValue ? ProjektDeckblatt.Datum.Value.ToShortDateString() : string.Empty)
                        , new TabellenZeile("Geplante Fertigstellung", ProjektDeckblatt.GeplanteFertigstellung.HasValue ? ProjektDeckblatt.GeplanteFertigstellung.GetValueOrDefault().ToShortDateString() : string.Empty)
                        , new TabellenZeile("Beschreibung", ProjektDeckblatt.Bemerkung)
                        , new TabellenZeile("", ProjektDeckblatt.ProjektBeschreibung2)
                        , new TabellenZeile("", ProjektDeckblatt.ProjektBeschreibung3)

                        , new TabellenZeile("Liegenschaft", ProjektDeckblatt.LiegenschaftsName)
                        , new TabellenZeile("Straße", ProjektDeckblatt.Liegenschaft.Straße)
                        , new TabellenZeile("PLZ/Ort", ProjektDeckblatt.Liegenschaft.Postleitzahl + " " + ProjektDeckblatt.Liegenschaft.Ort)
                        , new TabellenZeile("Land", ProjektDeckblatt.Liegenschaft.Land)
                        , new TabellenZeile("Gemarkung", ProjektDeckblatt.Liegenschaft.Gemarkung)
                        , new TabellenZeile("Flurstück Nr.", ProjektDeckblatt.Liegenschaft.FlurstueckNummer)
                    };
                    // PLZ/Ort joins postal code and town with a space, and a null part counts as
                    // empty. If both are missing the result is a single space, which counts as
                    // whitespace and is dropped. If only Ort is set to Musterstadt, the value is "
                    // Musterstadt" and is kept with its leading space.
                    _projektAndLiegenschaftContainer = CreateContainer(zeilen, ProjektDeckblatt.ProjektUndLiegenschaftsDatenDrucken);
                }
                return _projektAndLiegenschaftContainer;
            }
        }

        public IEnumerable<TabellenZeile> BauherrContainer
        {
            get
            {
                if (_bauherrContainer == null)
                {
                    // Address parts are read through an Adresse cast on Bauherr, while the contact
                    // fields come from Bauherr directly. The same ten-row layout is repeated for
                    // the building authority, the architect and the planner.
                    List<TabellenZeile> zeilen = new List<TabellenZeile>
                    {
                        new TabellenZeile("Unternehmen", ProjektDeckblatt.Bauherr.UnternehmenZeile1)
                        , new TabellenZeile("", ProjektDeckblatt.Bauherr.UnternehmenZeile2)
                        , new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.Bauherr.Name)
                        , new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.Bauherr).Straße)
                        , new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.Bauherr).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.Bauherr).Ort)
                        , new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.Bauherr).Land)
                        , new TabellenZeile("Email", ProjektDeckblatt.Bauherr.EMail)
                        , new TabellenZeile("Telefon", ProjektDeckblatt.Bauherr.Telefon)
                        , new TabellenZeile("Mobil", ProjektDeckblatt.Bauherr.Mobil)
                        , new TabellenZeile("Fax", ProjektDeckblatt.Bauherr.Telefax)
                    };
                    // BauHerrDatenDrucken is read only at build time. Toggling it later takes
                    // effect only after ProjektDeckblatt is assigned again or Refresh runs.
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
                    List<TabellenZeile> zeilen = new List<TabellenZeile>
                    {
                         new TabellenZeile("Unternehmen", ProjektDeckblatt.BauAmt.UnternehmenZeile1)
                        , new TabellenZeile("", ProjektDeckblatt.BauAmt.UnternehmenZeile2)
                        , new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.BauAmt.Name)
                        , new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.BauAmt).Straße)
                        , new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.BauAmt).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.BauAmt).Ort)
                        , new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.BauAmt).Land)
                        , new TabellenZeile("Email", ProjektDeckblatt.BauAmt.EMail)
                        , new TabellenZeile("Telefon", ProjektDeckblatt.BauAmt.Telefon)
                        , new TabellenZeile("Mobil", ProjektDeckblatt.BauAmt.Mobil)
                        , new TabellenZeile("Fax", ProjektDeckblatt.BauAmt.Telefax)
                    };
                    // Gated by BauAmtDatenDrucken, which is read once when the list is built.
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
                    List<TabellenZeile> zeilen = new List<TabellenZeile>
                    {
                         new TabellenZeile("Unternehmen", ProjektDeckblatt.Architekt.UnternehmenZeile1)
                        , new TabellenZeile("", ProjektDeckblatt.Architekt.UnternehmenZeile2)
                        , new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.Architekt.Name)
                        , new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.Architekt).Straße)
                        , new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.Architekt).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.Architekt).Ort)
                        , new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.Architekt).Land)
                        , new TabellenZeile("Email", ProjektDeckblatt.Architekt.EMail)
                        , new TabellenZeile("Telefon", ProjektDeckblatt.Architekt.Telefon)
                        , new TabellenZeile("Mobil", ProjektDeckblatt.Architekt.Mobil)
                        , new TabellenZeile("Fax", ProjektDeckblatt.Architekt.Telefax)
                    };
                    // Gated by ArchitektDatenDrucken, which is read once when the list is built.
                    _architektContainer = CreateContainer(zeilen, ProjektDeckblatt.ArchitektDatenDrucken);
                }
                return _architektContainer;
            }
        }

        /// <summary>
        /// Built from the Planer data and gated by PlanerDatenDrucken.
        /// </summary>
        public IEnumerable<TabellenZeile> BearbeiterContainer
        {
            get
            {
                if (_bearbeiterContainer == null)
                {
                    List<TabellenZeile> zeilen = new List<TabellenZeile>
                    {
                         new TabellenZeile("Unternehmen", ProjektDeckblatt.Planer.UnternehmenZeile1)
                        , new TabellenZeile("", ProjektDeckblatt.Planer.UnternehmenZeile2)
                        , new TabellenZeile("Sachbearbeiter", ProjektDeckblatt.Planer.Name)
                        , new TabellenZeile("Straße", ((Adresse)ProjektDeckblatt.Planer).Straße)
                        , new TabellenZeile("PLZ/Ort", ((Adresse)ProjektDeckblatt.Planer).Postleitzahl + " " + ((Adresse)ProjektDeckblatt.Planer).Ort)
                        , new TabellenZeile("Land", ((Adresse)ProjektDeckblatt.Planer).Land)
                        , new TabellenZeile("Email", ProjektDeckblatt.Planer.EMail)
                        , new TabellenZeile("Telefon", ProjektDeckblatt.Planer.Telefon)
                        , new TabellenZeile("Mobil", ProjektDeckblatt.Planer.Mobil)
                        , new TabellenZeile("Fax", ProjektDeckblatt.Planer.Telefax)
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
                    // Holds four label/value pairs. Each Bezeichner row carries the user's label
                    // text as its value and is followed by an unlabeled row with the matching
                    // value. Rows are filtered one by one, so a pair with a label but a blank
                    // value prints only the label row, and a blank label with a value prints only
                    // the value row.
                    List<TabellenZeile> zeilen = new List<TabellenZeile>
                    {
                         new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner1)
                        ,new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert1)
                        ,new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner2)
                        ,new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert2)
                        ,new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner3)
                        ,new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert3)
                        ,new TabellenZeile("Bezeichner", ProjektDeckblatt.BenutzerDefiniert.Bezeichner4)
                        ,new TabellenZeile("", ProjektDeckblatt.BenutzerDefiniert.Wert4)
                    };
                    _freieWerteContainer = CreateContainer(zeilen, ProjektDeckblatt.BenutzerDefinierteDatenDrucken);
                }
                return _freieWerteContainer;
            }
        }

        /// <summary>
        /// Always returns a new list and never null, so a disabled section caches an empty list and
        /// is not rebuilt on every read. Rows keep their input order. Only the value decides which
        /// rows stay: a labeled row with a null, empty or whitespace value is removed, while an
        /// unlabeled row with a value is kept.
        /// </summary>
        private static List<TabellenZeile> CreateContainer(List<TabellenZeile> zeilen, bool isEnabled)
        {
            List<TabellenZeile> result = new List<TabellenZeile>();
            if (!isEnabled) return result;
            foreach (TabellenZeile zeile in zeilen)
            {
                if (!string.IsNullOrWhiteSpace(zeile.Wert)) result.Add(zeile);
            }
            return result;
        }
        private string _reportTitle;
        private string _documentFileName;
        /// <summary>
        /// Null means the section has not been built yet; an empty list means it was built and has
        /// nothing to print.
        /// </summary>
        private List<TabellenZeile> _toolInfoContainer;
        private List<TabellenZeile> _projektAndLiegenschaftContainer;
        private List<TabellenZeile> _bauherrContainer;
        private List<TabellenZeile> _bauamtContainer;
        private List<TabellenZeile> _architektContainer;
        private List<TabellenZeile> _bearbeiterContainer;
        private List<TabellenZeile> _freieWerteContainer;
        /// <summary>
        /// Backing field for ProjektDeckblatt. Replace it only through the property setter so that
        /// the section caches are reset with it.
        /// </summary>
        private ProjektDeckblatt _projektDeckblatt;

        /// <summary>
        /// Takes the print decision from the options alone. The per-section flags on the cover
        /// sheet only decide which tables come out empty.
        /// </summary>
        public override bool Print => Optionen.Print;
    }
}
