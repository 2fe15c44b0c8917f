/*
 * Drain values entered by the user: an area label, a fixed drained area and a fixed target
 * discharge. For the area and the discharge, null means no user value, and Entwässerungsablauf
 * then falls back to its calculated values. Each setter notifies only on a real change.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class EntwässerungsablaufMerkmale : BauteilMerkmale
    {
        private string _entwässerungsflächenbezeichnung;

        [UserValueProperty]
        public string Entwässerungsflächenbezeichnung
        {
            get => _entwässerungsflächenbezeichnung;
            set
            {
                // String inequality compares content, and null differs from an empty string, so
                // switching between the two still notifies.
                if (_entwässerungsflächenbezeichnung != value)
                {
                    _entwässerungsflächenbezeichnung = value;

                    OnPropertyChanged(nameof(Entwässerungsflächenbezeichnung));
                }
            }
        }

        private Fläche? _festgelegteZuEntwässerndeFläche;

        [UserValueProperty]
        public Fläche? FestgelegteZuEntwässerndeFläche
        {
            get => _festgelegteZuEntwässerndeFläche;
            set
            {
                // Setting null removes the user area, and the drain then returns
                // BerechneteZuEntwässerndeFläche.
                if (_festgelegteZuEntwässerndeFläche != value)
                {
                    _festgelegteZuEntwässerndeFläche = value;
                    OnPropertyChanged(nameof(FestgelegteZuEntwässerndeFläche));
                }
            }
        }

        private Volumenstrom? _festgelegterSollAbfluss;

        [UserValueProperty]
        public Volumenstrom? FestgelegterSollAbfluss
        {
            get => _festgelegterSollAbfluss;
            set
            {
                // Setting null removes the user discharge, and the drain then returns
                // BerechneterSollabflussNachFläche.
                if (_festgelegterSollAbfluss != value)
                {
                    _festgelegterSollAbfluss = value;
                    OnPropertyChanged(nameof(FestgelegterSollAbfluss));
                }
            }
        }
    }
}
