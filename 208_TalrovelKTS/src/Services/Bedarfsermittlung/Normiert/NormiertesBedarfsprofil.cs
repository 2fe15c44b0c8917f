/*
 * Demand profile built from a stored reference profile, adding the reference quantity's label and
 * value, a specific daily demand and the building type. CreateBedarfsprofil copies the reference
 * intervals unchanged. CreateKorrigiertesBedarfsprofil scales every flow so the day's total volume
 * equals value times specific demand, taking the reference total from
 * ErmittleTagesBedarfAusProfil. Equality and hashing rest on EindeutigerName, which combines
 * building type, value, label and specific demand.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DataAnnotationsExtensions;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Normiert
{
    public abstract class NormiertesBedarfsprofil : Bedarfsprofil, IDataErrorInfo
    {
        private string _bezugsgrößeBezeichnung;

        private double _bezugsgrößeWert;

        private double _spezifischerBedarf;

        private string _gebäudeTyp;

        [Required(ErrorMessage = "Die Bezeichnung für die Bezugsgröße wird benötigt.")]
        public string BezugsgrößeBezeichnung
        {
            get
            {
                return _bezugsgrößeBezeichnung;
            }

            set
            {
                if (_bezugsgrößeBezeichnung != value)
                {
                    _bezugsgrößeBezeichnung = value;
                    OnPropertyChanged();
                    // TechnischeKurzBeschreibung is built from this value, so its change is
                    // announced too.
                    OnPropertyChanged(nameof(TechnischeKurzBeschreibung));
                }
            }
        }

        [Required(ErrorMessage = "Ein Wert für die Bezugsgröße wird benötigt")]
        [Range(0d, 1000000d, ErrorMessage = "Bitte geben Sie einen Wert größer als 0 ein.")]
        [Numeric(ErrorMessage = "Der Wert für die Bezugsgröße muss numerisch sein.")]
        public double BezugsgrößeWert
        {
            get
            {
                return _bezugsgrößeWert;
            }

            set
            {
                if (_bezugsgrößeWert != value)
                {
                    _bezugsgrößeWert = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(TechnischeKurzBeschreibung));
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'SpezifischerBedarf' wird benötigt.")]
        [Range(0, 1000000000000, ErrorMessage = "Bitte geben Sie einen Wert größer als 0 ein.")]
        [Numeric(ErrorMessage = "Der Wert für den spezifischen Bedarf muss numerisch sein.")]
        public double SpezifischerBedarf
        {
            get
            {
                return _spezifischerBedarf;
            }

            set
            {
                if (value != _spezifischerBedarf)
                {
                    _spezifischerBedarf = value;
                    OnPropertyChanged();
                }
            }
        }

        public override string TechnischeKurzBeschreibung => $"{BezugsgrößeWert:F0} {BezugsgrößeBezeichnung}";

        /// <summary>
        /// Formatted with the current culture, and F0 rounds, so 40.6 shows as 41; profiles
        /// differing only below these precisions compare equal.
        /// </summary>
        public override string EindeutigerName => $"{GebäudeTyp} ({BezugsgrößeWert:F0} {BezugsgrößeBezeichnung}, {SpezifischerBedarf:F1} l/(B*d))";

        public string GebäudeTyp
        {
            get
            {
                return _gebäudeTyp;
            }

            set
            {
                _gebäudeTyp = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Explicit reimplementation that uses the same PropertyValidator as the base indexer.
        /// </summary>
        string IDataErrorInfo.this[string columnName] => PropertyValidator.Validate(columnName);

        public static TNormiertesBedarfsprofil CreateBedarfsprofil<TNormiertesBedarfsprofil>(BedarfsProfil bedarfsprofil, GebäudeTyp gebäudeTyp)
            where TNormiertesBedarfsprofil : NormiertesBedarfsprofil, new()
        {
            // Takes the reference's size unchanged; SpezifischerBedarf is not set and stays 0.
            var normiertesBedarfsprofil = new TNormiertesBedarfsprofil
            {
                BezugsgrößeBezeichnung = gebäudeTyp.BezugsgroesseBezeichnung,
                BezugsgrößeWert = bedarfsprofil.BezugsgroesseWert,
                Name = bedarfsprofil.Name,
                Beschreibung = bedarfsprofil.Beschreibung,
                GebäudeTyp = gebäudeTyp.Name
            };

            var entnahmen = new ObservableCollection<Entnahme>();
            foreach (var bedarfsVolumenstrom in bedarfsprofil.Bedarfsintervalle)
            {
                // Only the time of day is kept; the date part of the reference interval is
                // dropped.
                var entnahme = new Entnahme
                {
                    UhrzeitVon = bedarfsVolumenstrom.UhrzeitVon.TimeOfDay,
                    UhrzeitBis = bedarfsVolumenstrom.UhrzeitBis.TimeOfDay,
                    Volumenstrom = Volumenstrom.FromLtrProH(bedarfsVolumenstrom.Volumenstrom)
                };
                entnahmen.Add(entnahme);
            }

            // Assigned as a whole after construction, so the setter subscribes all items at once.
            normiertesBedarfsprofil.Entnahmen = entnahmen;
            return normiertesBedarfsprofil;
        }        

        public static TNormiertesBedarfsprofil CreateKorrigiertesBedarfsprofil<TNormiertesBedarfsprofil>(BedarfsProfil bedarfsprofil, double bezugsgroesseWert,
                                                                                                         double spezifischerBedarf, GebäudeTyp gebäudeTyp,
                                                                                                         double referenzBezugsgroesseWert,
                                                                                                         double referenzSpezifischerBedarf)
            where TNormiertesBedarfsprofil : NormiertesBedarfsprofil, new()
        {
            var normiertesBedarfsprofil = new TNormiertesBedarfsprofil
            {
                BezugsgrößeBezeichnung = gebäudeTyp.BezugsgroesseBezeichnung,
                BezugsgrößeWert = bezugsgroesseWert,
                Name = bedarfsprofil.Name,
                Beschreibung = bedarfsprofil.Beschreibung,
                GebäudeTyp = gebäudeTyp.Name
            };

            var entnahmen = new ObservableCollection<Entnahme>();

            var tagesBedarfReferenz = ErmittleTagesBedarfAusProfil(bedarfsprofil);
            // Scales flows so the day's volume matches the target. 30 l per unit × 50 units = 1500
            // l against a 1000 l reference gives 1.5; a reference with zero volume gives an
            // infinite or NaN factor.
            var korrekturFaktor = spezifischerBedarf * bezugsgroesseWert / tagesBedarfReferenz;
            foreach (var bedarfsVolumenstrom in bedarfsprofil.Bedarfsintervalle)
            {
                var entnahme = new Entnahme
                {
                    UhrzeitVon = bedarfsVolumenstrom.UhrzeitVon.TimeOfDay,
                    UhrzeitBis = bedarfsVolumenstrom.UhrzeitBis.TimeOfDay,
                    Volumenstrom = Volumenstrom.FromLtrProH(korrekturFaktor * bedarfsVolumenstrom.Volumenstrom)
                };
                entnahmen.Add(entnahme);
            }

            normiertesBedarfsprofil.Entnahmen = entnahmen;
            return normiertesBedarfsprofil;
        }

        public static double ErmittleTagesBedarfAusProfil(BedarfsProfil profil)
        {
            double tagesBedarf = 0;

            foreach (var vs in profil.Bedarfsintervalle)
            {
                var timeSpan = vs.UhrzeitBis - vs.UhrzeitVon;
                // Flow is in litres per hour, so 120 l/h from 06:00 to 06:30 adds 60 l.
                tagesBedarf += vs.Volumenstrom * timeSpan.TotalHours;
            }

            return tagesBedarf;
        }        

        public override bool Equals(object obj)
        {
            // Equality depends only on EindeutigerName compared ordinally, so any subtype with the
            // same name is equal.
            var bedarfsprofil = obj as NormiertesBedarfsprofil;
            if (bedarfsprofil == null)
            {
                return false;
            }

            if (EindeutigerName == null)
            {
                return bedarfsprofil.EindeutigerName == null;
            }

            return EindeutigerName.Equals(bedarfsprofil.EindeutigerName);
        }

        /// <summary>
        /// Matches Equals; the name comes from editable properties, so the hash changes with them,
        /// and an instance must not be edited while it is a key in a hashed collection.
        /// </summary>
        public override int GetHashCode() => EindeutigerName?.GetHashCode() ?? 0;
    }
}
