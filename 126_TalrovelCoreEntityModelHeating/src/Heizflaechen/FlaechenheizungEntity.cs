/*
 * Holds the surface-heating data of a heating-surface entity: circuit length, pipe type, diameter
 * and inner diameter, the connection length, and the laying pattern, spacing and size of the
 * occupied and edge zones. SetDhciDaten copies all of these at once from a DHCI object, writing
 * the fields directly. Each property setter handles a single change and returns early when the new
 * value equals the stored one. Otherwise it stores the value and raises change notifications
 * inherited from the base class. Two read-only string properties turn the laying-pattern codes
 * into text for the property grid.
 */
using Talrovel.Core.CadApi.Extensions;
using Talrovel.Interface;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using System;
using System.ComponentModel;
using Talrovel.Interface.DHCI;
using Runtime=Teigha.Runtime;

namespace Talrovel.Core.EntityModel.Heating.Heizflaechen
{
    [Serializable]
    [CadEntityRegistration("Flaechenheizung", "Flächenheizung")]
    public class FlaechenheizungEntity : HeizflaechenBasisEntity
    {
        /// <summary>
        /// Category shared by the two text properties at the end of the class, which groups them
        /// apart from the "Flächenheizung" category used by the other properties.
        /// </summary>
        private const string STR_TechnischeDaten = "Technische Daten";
        private const string STR_Heizflaeche = "Flächenheizung";

        /// <summary>
        /// Laying-pattern code shown as "Mäanderförmig"; GetVerlegeartAsString renders every other
        /// code as "Bifilar".
        /// </summary>
        public const int Maeander = 0;
        
        #region Members

        /// <summary>
        /// Backing fields are filled in bulk by SetFlaechenheizungsDaten, which raises no
        /// notifications, or one at a time through the property setters, which do.
        /// </summary>
        private int _VerlegeartRandzone;
        private double _Anbindelaenge;
        private int _VerlegeartAufenthaltszone;
        private bool _FlaechenheizungsDNVirtuell;
        private int _FlaechenheizungsDN;
        private double _HeizkreisLaenge;
        private double _innendurchmesser;
        private int _TeilungRandzone;
        private double _BreiteRandzone;
        private double _LaengeRandzone;
        private int _TeilungAufenthaltszone;
        private double _FlaecheAufenthaltszone;
        private int _Rohrart;

        #endregion

        public FlaechenheizungEntity()
        {
          
        }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so a bulk load raises
        /// neither calculation nor assignment notifications.
        /// </summary>
        private void SetFlaechenheizungsDaten(IDHCIObjFlaechenheizung item)
        {
            _HeizkreisLaenge = item.HeizkreisLaenge;
            _Rohrart = item.Rohrart;
            _FlaechenheizungsDN = item.FlaechenheizungsDN;
            _FlaechenheizungsDNVirtuell = item.FlaechenheizungsDNVirtuell;
            _VerlegeartAufenthaltszone = item.VerlegeartAufenthaltszone;
            _FlaecheAufenthaltszone = item.FlaecheAufenthaltszone;
            _TeilungAufenthaltszone = item.TeilungAufenthaltszone;
            _LaengeRandzone = item.LaengeRandzone;
            _VerlegeartRandzone = item.VerlegeartRandzone;
            _BreiteRandzone = item.BreiteRandzone;
            _TeilungRandzone = item.TeilungRandzone;
            _Anbindelaenge = item.Anbindelaenge;
            _innendurchmesser = item.InnenDurchmesser;
        }

        /// <summary>
        /// The base data is copied first, then the surface-heating fields. The argument must also
        /// implement IDHCIObjFlaechenheizung: otherwise the as cast yields null and
        /// SetFlaechenheizungsDaten throws a NullReferenceException on its first member read.
        /// </summary>
        public override void SetDhciDaten(IDHCIObjHeizflaechenBasisDaten item)
        {
            base.SetDhciDaten(item);
            SetFlaechenheizungsDaten(item as IDHCIObjFlaechenheizung);
        }

        #region An-/Abgang

        [Category("Flächenheizung")]
        [DisplayName("Heizkreislänge (m)")]
        [Description("Heizkreislänge in (m)")]
        [ReadOnly(true)]
        public double HeizkreisLaenge
        {
            get { return _HeizkreisLaenge; }
            set
            {
                // Exact double comparison: only an identical value is skipped, so a recomputed
                // length that differs in the last digit still raises the notification.
                if (value == _HeizkreisLaenge)
					return;

                _HeizkreisLaenge = value;
                OnZuordnungsRelevanteDatenChanged();
            }
        }
        #endregion

        [ReadOnly(true)]
        public double Innendurchmesser
        {
            get { return _innendurchmesser; }
            set
            {
                if (value == _innendurchmesser)
					return;

                _innendurchmesser = value;
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        
        [Category("Flächenheizung")]
        [TechnicalDataSerialization("Rohrart", "{0}")]
        [Browsable(false)]
        [ReadOnly(true)]
        public int Rohrart
        {
            get
            {
                return _Rohrart;
            }
            set
            {
                if (_Rohrart == value)
                    return;

                _Rohrart = value;
                // A pipe type change raises the calculation notification first and then the
                // assignment notification; the zone setters below keep the same order.
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }


        [Category("Flächenheizung")]
        [DisplayName("DN-Flächenheizung")]
        [Description("DN des Flächenheizungsrohres")]
        [ReadOnly(true)]
        public int FlaechenheizungsDN
        {
            get { return _FlaechenheizungsDN; }
            set
            {
                if (value == _FlaechenheizungsDN)
                    return;

                _FlaechenheizungsDN = value;
                // DN changes, like circuit length and inner diameter, raise only the assignment
                // notification and not the calculation one.
                OnZuordnungsRelevanteDatenChanged();
            }
        }

                
        /// <summary>
        /// Same rule as the DN: an unchanged flag is ignored, and a change raises only the
        /// assignment notification.
        /// </summary>
        [Category("Flächenheizung")]
        [DisplayName("DN-Flächenheizung virtuell")]
        [Description("DN des Flächenheizungsrohres virtuell")]
        [ReadOnly(true)]
        public bool FlaechenheizungsDNVirtuell
        {
            get { return _FlaechenheizungsDNVirtuell; }
            set
            {
                if (value == _FlaechenheizungsDNVirtuell)
                    return;

                _FlaechenheizungsDNVirtuell = value;
                OnZuordnungsRelevanteDatenChanged();
            }
        }


        /// <summary>
        /// Hidden from the property grid; its readable form appears through
        /// GraphischeAufenthaltszone.
        /// </summary>
        [Category("Flächenheizung")]
        [DisplayName("Verlegeart Aufenthaltszone")]
        [Description("Verlegeart der Aufenthaltszone")]
        [ReadOnly(true)]
        [Browsable(false)]
        public int VerlegeartAufenthaltszone
        {
            get { return _VerlegeartAufenthaltszone; }
            set
            {
                if (value == _VerlegeartAufenthaltszone)
                    return;

                _VerlegeartAufenthaltszone = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        
        [ReadOnly(true)]
        [Category("Flächenheizung")]
        [TechnicalDataSerialization("FlaecheAufenthaltszone", "{0}")]
        [DisplayName("Fläche Aufenthaltszone (m²)")]
        [Description("Fläche der Aufenthaltszone in (m²)")]
        public double FlaecheAufenthaltszone
        {
            get { return _FlaecheAufenthaltszone; }
            set
            {
                if (_FlaecheAufenthaltszone == value)
                    return;

                _FlaecheAufenthaltszone = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        [ReadOnly(true)]
        [Category("Flächenheizung")]
        [TechnicalDataSerialization("TeilungAufenthaltszone", "{0}")]
        [DisplayName("Teilung Aufenthaltszone (mm)")]
        [Description("Teilung der Aufenthaltszone in (mm)")]
        public int TeilungAufenthaltszone
        {
            get { return _TeilungAufenthaltszone; }
            set
            {
                if (_TeilungAufenthaltszone == value)
                    return;

                _TeilungAufenthaltszone = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        [ReadOnly(true)]
        [Category("Flächenheizung")]
        [TechnicalDataSerialization("LaengeRandzone", "{0:0.00}")]
        [DisplayName("Länge Randzone (m)")]
        [Description("Länge der Randzone in (m)")]
        public double LaengeRandzone
        {
            get { return _LaengeRandzone; }
            set
            {
                if (_LaengeRandzone == value)
                    return;

                _LaengeRandzone = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }


        [Category("Flächenheizung")]
        [DisplayName("Verlegeart Randzone")]
        [Description("Verlegeart der Randzone")]
        [ReadOnly(true)]
        [Browsable(false)]
        public int VerlegeartRandzone
        {
            get { return _VerlegeartRandzone; }
            set
            {
                if (value == _VerlegeartRandzone)
                    return;

                _VerlegeartRandzone = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        [ReadOnly(true)]
        [Category("Flächenheizung")]
        [TechnicalDataSerialization("BreiteRandzone", "{0:0.00}")]
        [DisplayName("Breite Randzone (m)")]
        [Description("Breite der Randzone in (m)")]
        public double BreiteRandzone
        {
            get { return _BreiteRandzone; }
            set
            {
                if (_BreiteRandzone == value)
                    return;

                _BreiteRandzone = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        [ReadOnly(true)]
        [Category("Flächenheizung")]
        [TechnicalDataSerialization("TeilungRandzone", "{0}")]
        [DisplayName("Teilung Randzone (mm)")]
        [Description("Teilung der Randzone in (mm)")]
        public int TeilungRandzone
        {
            get { return _TeilungRandzone; }
            set
            {
                if (_TeilungRandzone == value)
                    return;

                _TeilungRandzone = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        [ReadOnly(true)]
        [Category("Flächenheizung")]
        [DisplayName("Anbindelänge (m)")]
        [Description("Anbindelänge bzw. Zuleitungslänge  des Heizkreises in (m)")]
        public double Anbindelaenge
        {
            get { return _Anbindelaenge; }
            set
            {
                // There is no equality check here, so every assignment raises the assignment
                // notification, even one that repeats the stored value.
                _Anbindelaenge = value;
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        private string GetVerlegeartAsString(int verlegeArt)
        {
            // Only code 0 is meander; for example 1, 2 or -5 all return "Bifilar".
            switch (verlegeArt)
            {
                case Maeander:
                    return "Mäanderförmig";
                default:
                    return "Bifilar";
            }
        }

        /// <summary>
        /// Computed on each read from the current field, so it also reflects values loaded by
        /// SetDhciDaten; it raises no notification of its own.
        /// </summary>
        [Category(STR_TechnischeDaten)]
        [DisplayName("Aufenthaltszone")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string GraphischeAufenthaltszone => GetVerlegeartAsString(_VerlegeartAufenthaltszone);

        /// <summary>
        /// Same mapping as above, applied to the edge-zone laying code.
        /// </summary>
        [Category(STR_TechnischeDaten)]
        [DisplayName("Randzone")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string GraphischeRandzone => GetVerlegeartAsString(_VerlegeartRandzone);
    }
}
