/*
 * Holds the settings of the shaft-like component. It extends the rain intensity change settings
 * with a diameter and a height, which default to 80 cm and 150 cm and raise change notifications
 * only when they actually change. The volume is recomputed from these two values on every read.
 * The cover and inlet heights are plain properties that raise no notification.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.PinkPersistence;
using System;
using Talrovel.Common;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler
{
    [Serializable]
    public class EntspannungspunktMerkmale : RegenspendenwechselMerkmale
    {
        public static readonly Durchmesser DefaultDurchmesser = Durchmesser.FromCm(80);
        public static readonly Länge DefaultHöhe = Länge.FromCm(150);

        private Durchmesser _durchmesser = DefaultDurchmesser;
        private Länge _höhe = DefaultHöhe;

        public Durchmesser Durchmesser
        {
            get { return _durchmesser; }
            set
            {
                // Returning early on an equal value avoids a PropertyChanged event when nothing
                // changed.
                if (value.Equals(_durchmesser))
                {
                    return;
                }
                _durchmesser = value;
                OnPropertyChanged(nameof(Durchmesser));
            }
        }

        public Länge Höhe
        {
            get { return _höhe; }
            set
            {
                if (value.Equals(_höhe))
                {
                    return;
                }
                _höhe = value;
                OnPropertyChanged(nameof(Höhe));
            }
        }

        /// <summary>
        /// Nothing is cached, so the volume always reflects the current diameter and height.
        /// </summary>
        public Volumen Volumen => SchachtExtensions.ComputeVolumen(Durchmesser, Höhe);

        /// <summary>
        /// Unlike Durchmesser and Höhe, these auto-properties raise no PropertyChanged when they
        /// are set.
        /// </summary>
        public Länge? Deckelhöhe { get; set; }

        public Länge? Eingangshöhe { get; set; }
    }
}
