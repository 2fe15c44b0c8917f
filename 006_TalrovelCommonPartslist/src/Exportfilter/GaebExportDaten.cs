using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Exportfilter
{
    public class GaebExportDaten
    {
        /// <summary>
        /// Defaultwaehrung der EUR (Euro).
        /// </summary>
        private const string DefaultWährung = "EUR";

        /// <summary>
        /// Initialisiert ein neues Objekt <see cref="GaebExportDaten"/> mit den zu exportierenden
        /// <paramref name="stücke"/>.
        /// </summary>
        /// <param name="stücke">Die zu exportiernden Stuecke.</param>
        public GaebExportDaten(IEnumerable<IGroupAble> stücke)
        {
            this.Stücke = stücke.ToArray();
            this.Erstellungsdatum = DateTime.Now;
            this.WaehrungKurz = this.WaehrungLang = DefaultWährung;
        }

        /// <summary>
        /// Gibt die zu exportierenden Stuecke zurueck.
        /// </summary>
        public IEnumerable<IGroupAble> Stücke { get; }

        /// <summary>
        /// Gibt das Erstellungsdatum des Angebotes zurueck oder legt dieses fest.
        /// </summary>
        public DateTime Erstellungsdatum { get; set; }

        /// <summary>
        /// Gibt den Bezeichnungstext des Projektes zurueck und legt diesen fest.
        /// </summary>
        public string Projektbezeichnung { get; set; }

        /// <summary>
        /// Gibt den Waehrungszeit des Angebotspreises zurueck oder legt dieses fest.
        /// </summary>
        public string WaehrungKurz { get; set; }

        /// <summary>
        /// Gibt den Waehrungszeit des Angebotspreises zurueck oder legt dieses fest.
        /// </summary>
        public string WaehrungLang { get; set; }

        /// <summary>
        /// Gibt die zu exportierenden Ebenen des Projektes zurueck oder legt diesen fest.
        /// </summary>
        public string[] ZuExportierendeEbenen { get; set; }
    }
}
