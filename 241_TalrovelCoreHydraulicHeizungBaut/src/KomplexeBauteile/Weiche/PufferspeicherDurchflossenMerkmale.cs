using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche
{
    [Serializable]
    public class PufferspeicherDurchflossenMerkmale : HydraulischeWeicheMerkmale
    {
        #region Membervariablen
        /// <summary>
        /// Die Nachladeleistung beschreibt die nötige Leistung, um den Heizungspufferspeicher aufzuheizen.
        /// </summary>
        private Leistung? _nachladeLeistung;

        /// <summary>
        /// Die Überbrückungszeit beschreibt die Zeit in Minuten, wie lange der Pufferspeicher ohne Aufladung 
        /// die Soll-Last liefern können soll.
        /// </summary>
        private double? _überbrückungsZeit;

        private Volumen? _festgelegterInhalt;

        /// <summary>
        /// This value is given in minutes. _überbrückungsZeit is not initialized with it and stays
        /// null until it is set.
        /// </summary>
        public const double DefaultÜberbrückungszeitInMin = 120;

        #endregion

        /// <summary>
        /// Die Nachladeleistung beschreibt die nötige Leistung, um den Heizungspufferspeicher aufzuheizen.
        /// </summary>
        [UserValueProperty]
        public Leistung? NachladeLeistung
        {
            get
            {
                return _nachladeLeistung;
            }
            set
            {
                if (value != _nachladeLeistung)
                {
                    _nachladeLeistung = value;
                    OnPropertyChanged(nameof(NachladeLeistung));
                }
            }
        }

        /// <summary>
        /// Die Überbrückungszeit beschreibt die Zeit in Minuten, wie lange der Pufferspeicher ohne Aufladung 
        /// die Soll-Last liefern können soll.
        /// </summary>
        [UserValueProperty]
        public double? ÜberbrückungsZeit
        {
            get
            {
                return _überbrückungsZeit;
            }
            set
            {
                // Nullable Equals treats null == null as equal, so clearing an already empty value
                // raises no notification.
                if (value.Equals(_überbrückungsZeit))
                {
                    return;
                }

                _überbrückungsZeit = value;
                OnPropertyChanged(nameof(ÜberbrückungsZeit));
            }
        }

        [UserValueProperty]
        public Volumen? FestgelegterInhalt
        {
            get
            {
                return _festgelegterInhalt;
            }
            set
            {
                // No notification is raised when the same value is assigned again.
                if (value != _festgelegterInhalt)
                {
                    _festgelegterInhalt = value;
                    OnPropertyChanged(nameof(FestgelegterInhalt));
                }
            }
        }
    }
}
