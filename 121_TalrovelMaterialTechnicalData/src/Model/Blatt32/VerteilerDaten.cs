/*
 * Holds one distributor product: its layout, side and outlet connections, outlet count and overall
 * flow coefficient, length, volume and cross-section. It is marked Serializable. Unlike most
 * models here, its quantities are non-nullable, so an unset value reads as the type's default
 * rather than as absent.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt32
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Material.TechnicalData.Verteiler;
    using System;

    [Serializable]
    public class VerteilerDaten : ProduktDaten
    {
        public VerteilerAufbau VerteilerAufbau { get; set; }

        /// <summary>
        /// The two connection properties have no initializer and stay null until assigned.
        /// </summary>
        public AnschlussDaten SeitlicherStutzenAnschluss { get; set; }

        public AnschlussDaten AbgangsAnschluss { get; set; }

        /// <summary>
        /// Plain int, so an unset count reads as 0.
        /// </summary>
        public int AnzahlAbgänge { get; set; }

        public KvWert GesamtKvWert { get; set; }

        public Länge GesamtLänge { get; set; }

        public Volumen GesamtInhalt { get; set; }

        public Fläche Querschnitt { get; set; }
    }
}
