/*
 * Holds one part record read from the parts XML. It carries concrete values for every criterion
 * that a Key row may leave open, plus a quantity and a unit.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Talrovel.Studio.Heizlast.Services.Model
{
    public sealed class Part
    {
        public string HerstellerId { get; set; }
        public string ArtikelId { get; set; }
        public string CadHandle { get; set; }
        public string BauabschnittId { get; set; }
        public string Bezeichnung { get; set; }
        public string SymbolId { get; set; }
        public string Rohrart { get; set; }
        public int DN { get; set; }
        public int DA { get; set; }
        public string FlaechenheizungsTyp { get; set; }
        public string Aufbauvariante { get; set; }
        public int Teilung { get; set; }
        public string Zone { get; set; }
        public bool IRZ { get; set; }
        public string Verlegesystem { get; set; }
        public string Rohrfuehrung { get; set; }
        public int Daemmvariante { get; set; }
        public bool Aussen { get; set; }
        public bool Kuehlung { get; set; }
        public bool Industrie { get; set; }

        public string Verteiler { get; set; }
        public string Verteilerschrank { get; set; }
        public int AnzahlAbgaenge { get; set; }
        public int AnzahlKreise { get; set; }
        public int AnzRa { get; set; }

        public double Menge { get; set; }

        public string Einheit { get; set; }

        /// <summary>
        /// Joins all public property values with ';', ordered by metadata token, which keeps the
        /// column order the same from call to call. A null value becomes an empty field.
        /// IFormattable values such as numbers use invariant culture, so Menge 2.5 prints as "2.5"
        /// rather than "2,5".
        /// </summary>
        public override string ToString()
        {
            var s = from p in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).OrderBy(p=>p.MetadataToken)
                select p.GetValue(this) == null
                    ? string.Empty
                    : (p.GetValue(this) as IFormattable)?.ToString(null, CultureInfo.InvariantCulture) ??
                      p.GetValue(this).ToString();
            return string.Join(";", s);
        }
    }
}
