/*
 * Stores the descriptive data of a heating surface: room, floor and dwelling unit, its number and
 * index, and the data taken from a linked heat-load document such as maker, article number,
 * description and two short texts. A surface counts as linked while HeizflächenDokumentId is
 * non-null. ResetVerknüpfung clears that id and the copied document data, and ToString formats
 * them only while the link stands. Property changes are announced through PropertyChanged with the
 * property name.
 */
using System;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    [Serializable]
    public class HeizflächenMerkmale : ThermischerVerbraucherMerkmale
    {
        #region Felder
        private string _etage;
        private string _heizflächenArtikelNummer;
        private string _heizflächenBeschreibung;
        private string _heizflächenHersteller;
        private int _heizflächenIndex;
        private string _heizflächenNummer;
        private string _kurzText1;
        private string _kurzText2;
        private string _raumbezeichnung;
        private string _raumNummer;
        private string _wohneinheit;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Etage, HeizflächenIndex, RaumNummer and Wohneinheit raise PropertyChanged on every
        /// assignment, even when the value is unchanged, unlike the guarded setters here.
        /// </summary>
        public string Etage
        {
            get { return _etage; }
            set
            {
                _etage = value;
                OnPropertyChanged("Etage");
            }
        }

        public string HeizflächenArtikelNummer
        {
            get { return _heizflächenArtikelNummer; }
            set
            {
                if (_heizflächenArtikelNummer != value)
                {
                    _heizflächenArtikelNummer = value;
                    OnPropertyChanged("HeizflächenArtikelNummer");
                }
            }
        }

        public string HeizflächenBeschreibung
        {
            get { return _heizflächenBeschreibung; }
            set
            {
                if (_heizflächenBeschreibung != value)
                {
                    _heizflächenBeschreibung = value;
                    OnPropertyChanged("HeizflächenBeschreibung");
                }
            }
        }

        /// <summary>
        /// The document id and name, and HeizflächenTyp, are auto-properties and raise no change
        /// notification.
        /// </summary>
        public string HeizflächenDokumentId { get; set; }

        public string HeizflächenDokumentName { get; set; }

        public string HeizflächenHersteller
        {
            get { return _heizflächenHersteller; }
            set
            {
                if (_heizflächenHersteller != value)
                {
                    _heizflächenHersteller = value;
                    OnPropertyChanged("HeizflächenHersteller");
                }
            }
        }

        /// <summary>
        /// HeizflächenIndex is a plain int, so a new instance starts at 0.
        /// </summary>
        public int HeizflächenIndex
        {
            get { return _heizflächenIndex; }
            set
            {
                _heizflächenIndex = value;
                OnPropertyChanged("HeizflächenIndex");
            }
        }

        public string HeizflächenNummer
        {
            get { return _heizflächenNummer; }
            set
            {
                if (_heizflächenNummer != value)
                {
                    _heizflächenNummer = value;
                    OnPropertyChanged("HeizflächenNummer");
                }
            }
        }

        public string HeizflächenTyp { get; set; }

        public bool IstMitHeizLastVerknüpft
        {
            // Only the id counts: an empty string still means linked, and the document name is not
            // checked.
            get { return HeizflächenDokumentId != null; }
        }

        public string KurzText1
        {
            get { return _kurzText1; }
            set
            {
                if (_kurzText1 != value)
                {
                    _kurzText1 = value;
                    OnPropertyChanged("KurzText1");
                }
            }
        }

        public string KurzText2
        {
            get { return _kurzText2; }
            set
            {
                if (_kurzText2 != value)
                {
                    _kurzText2 = value;
                    OnPropertyChanged("KurzText2");
                }
            }
        }

        public string Raumbezeichnung
        {
            get { return _raumbezeichnung; }
            set
            {
                if (_raumbezeichnung != value)
                {
                    _raumbezeichnung = value;
                    OnPropertyChanged("Raumbezeichnung");
                }
            }
        }

        public string RaumNummer
        {
            get { return _raumNummer; }
            set
            {
                _raumNummer = value;
                OnPropertyChanged("RaumNummer");
            }
        }

        public string Wohneinheit
        {
            get { return _wohneinheit; }
            set
            {
                _wohneinheit = value;
                OnPropertyChanged("Wohneinheit");
            }
        }

        #endregion

        #region Methoden
        public virtual void ResetVerknüpfung()
        {
            // Clearing the id first makes IstMitHeizLastVerknüpft false; the following setters
            // raise notifications only for fields that held a value. Room, floor, unit, number,
            // index and type are kept.
            HeizflächenDokumentId = null;
            HeizflächenDokumentName = null;
            HeizflächenHersteller = null;
            HeizflächenArtikelNummer = null;
            HeizflächenBeschreibung = null;
            KurzText1 = null;
            KurzText2 = null;
        }

        public override string ToString()
        {
            // Example: type T22, Leistung rendered as L, short texts A and B, and description Desc
            // give "T22: L. 'AB': Desc."; the short texts join with no separator, and a null one
            // adds nothing. An unlinked surface returns the base text.
            return IstMitHeizLastVerknüpft ? string.Format("{0}: {1}. '{2}': {3}.", HeizflächenTyp, Leistung, _kurzText1 + _kurzText2, HeizflächenBeschreibung) : base.ToString();
        }

        #endregion
    }
}
