/*
 * Holds the header data of a sheet: its sheet number, manufacturer name and id, web address,
 * revision date and a comment. BlattDaten keeps it alongside its systems.
 */
namespace Talrovel.Material.TechnicalData.Model
{
    using System;

    public class VorlaufDaten
    {
        public int BlattNummer { get; set; }

        public string Hersteller { get; set; }

        public string HerstellerId { get; set; }

        public string WebAdresse { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime RevisiosDatum { get; set; }

        public string Kommentar { get; set; }
    }
}
