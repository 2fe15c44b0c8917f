/*
 * Describes a drainage area with its size, peak runoff coefficient, rainfall intensity and target
 * discharges; the ValueDescription attributes give each property its display label, unit and
 * number format.
 */
using System;
using System.ComponentModel;


namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    [DisplayName("Fläche (Abwasser)")]
    public sealed class Area
    {
        public Area(string uniqueId, string bezeichnung, double fläche, double spitzenAbflussbeiwertCs,
                    string abflussbeiwertName, double sollAbfluss, double sollAbflussNot, double regenspende)
        {
            UniqueId = uniqueId;
            Bezeichnung = bezeichnung;
            Fläche = fläche;
            SpitzenAbflussbeiwertCs = spitzenAbflussbeiwertCs;
            AbflussbeiwertName = abflussbeiwertName;
            SollAbfluss = sollAbfluss;
            SollAbflussNot = sollAbflussNot;
            Regenspende = regenspende;
        }

        /// <summary>
        /// Compares by UniqueId only; object.Equals and GetHashCode are not overridden, so
        /// collections and == still use reference equality and only direct calls reach this method.
        /// </summary>
        public bool Equals(Area other)
        {
            return UniqueId == other.UniqueId;
        }

        [ValueDescription("UniqueId")]
        public string UniqueId { get; }

        [ValueDescription("Bezeichnung")]
        public string Bezeichnung { get; }

        /// <summary>
        /// F0 shows the area rounded to whole square meters, e.g. 12.6 as 13.
        /// </summary>
        [ValueDescription("Fläche (m²)", Unit = "m²", ValueFormat = "F0")]
        public double Fläche { get; }

        [ValueDescription("Spitzen Abflussbeiwert", Unit = "", ValueFormat = "F2")]
        public double SpitzenAbflussbeiwertCs { get; }

        /// <summary>
        /// Unlike area, coefficient and rainfall intensity, the coefficient name and both target
        /// discharges stay settable after construction.
        /// </summary>
        [ValueDescription("Spitzen Abflussbeiwert Bezeichung")]
        public string AbflussbeiwertName { get; set; }

        [ValueDescription("Soll-Abfluss", Unit = "l/s", ValueFormat = "F2")]
        public double SollAbfluss { get; set; }

        [ValueDescription("Soll-Abfluss Not", Unit = "l/s", ValueFormat = "F2")]
        public double SollAbflussNot { get; set; }

        [ValueDescription("Regenspende (l/(s·ha))", Unit = "l/(s·ha)", ValueFormat = "F2")]
        public double Regenspende { get; }
    }
}
