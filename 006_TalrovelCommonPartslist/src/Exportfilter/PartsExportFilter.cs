using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Exportfilter
{
    public abstract class PartsExportFilter
    {
        protected virtual int MaxAnzahlEbenen { get; set; } = 4;

        public string CompanyName { get; set; } = string.Empty;
        public string ProductName { get; set; } = string.Empty;

        protected PartsExportFilter(
            string name,
            string fileExtension,
            TryGetLangTextHandler tryGetLangTextHandler)
        {
            Name = name;
            FileExtension = fileExtension;
            TryGetLangTextHandler = tryGetLangTextHandler;
        }

        /// <summary>
        /// Gets the name of the Export filter
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the file extension used for filter export
        /// </summary>
        public string FileExtension { get; }

        public TryGetLangTextHandler TryGetLangTextHandler { get; }

        public override string ToString()
        {
            return Name;
        }

        public abstract void Save(GaebExportDaten exportDaten, string fileName);
        public abstract MemoryStream CreateStream(GaebExportDaten exportDaten);

        /// <summary>
        /// Die Zeilen einer Exportdatei in der Kodierung des Formats, als Stream ab seinem Anfang.
        /// </summary>
        protected static MemoryStream CreateZeilenStream(IEnumerable<string> zeilen, Encoding encoding)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream, encoding);
            foreach (var zeile in zeilen)
            {
                writer.WriteLine(zeile);
            }

            writer.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        /// <summary>
        /// Exportiert ein Element.
        /// </summary>
        /// <param name="stück">Das zu exportierende Element.</param>
        /// <param name="vorgängerStück">
        /// Das vorherige Element oder <see langword="null" /> wenn kein vorgehender existiert.
        /// </param>
        protected void ExportStück(IGroupAble stück, IGroupAble vorgängerStück)
        {
            int nachfolgerEbenenStartIndex = 0;

            if (vorgängerStück != null)
            {
                int vorgängerMaxEbene = this.GetIndexLetzteEbeneVonStück(vorgängerStück);
                nachfolgerEbenenStartIndex = vorgängerMaxEbene;

                for (int index = 0; index <= vorgängerMaxEbene; index++)
                {
                    if (!vorgängerStück.GliederungsEbenen[index].Equals(stück.GliederungsEbenen[index]))
                    {
                        this.BeendeEbenen(vorgängerStück, index + 1, vorgängerMaxEbene);
                        nachfolgerEbenenStartIndex = index;
                        break;
                    }
                }
            }


            int maxEbene = this.GetIndexLetzteEbeneVonStück(stück);
            for (int index = nachfolgerEbenenStartIndex; index <= maxEbene; index++)
            {
                if (vorgängerStück == null || index > nachfolgerEbenenStartIndex)
                {
                    this.BeginneEbene(stück, index, maxEbene);
                }

                this.ExportEbene(stück, index, maxEbene);
            }
        }

        protected virtual void BeginneEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
        }

        protected virtual void ExportEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            // Normale Ebene
            // Nichts zu tun
        }

        protected virtual void BeendeEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
        }

        /// <summary>
        /// Beendet die Ebenen in Abhängigkeit eines vorherigen Stücks.
        /// </summary>
        /// <param name="stück">Das letzte Stück.</param>
        /// <param name="neuZuBeginnendeStufe">Die erste nicht mehr zu beendende Stufe.</param>
        /// <param name="indexLetzteEbeneVonStück">
        /// Der Ebene Index der Ebenen für welche das Stück selber Artikeldetails liefert.
        /// </param>
        private void BeendeEbenen(
            IGroupAble stück,
            int neuZuBeginnendeStufe,
            int indexLetzteEbeneVonStück)
        {
            // unter letztem Artikel liegende Ebene schließen
            for (int index = indexLetzteEbeneVonStück; index >= neuZuBeginnendeStufe; index--)
            {
                this.BeendeEbene(stück, index, indexLetzteEbeneVonStück);
            }
        }

        /// <summary>
        /// Beendet alle Ebenen des letzten Artikels.
        /// </summary>
        /// <param name="letztesStück">das letzte Artikel im Exportstrom.</param>
        protected void BeendeEbenenVonLetztemStück(IGroupAble letztesStück)
        {
            if (letztesStück != null)
            {
                this.BeendeEbenen(letztesStück, 0, this.GetIndexLetzteEbeneVonStück(letztesStück));
            }
        }

        /// <summary>
        /// Gibt die maximal zu berücksichtigende Stückebene des übergebenen Items zurück.
        /// </summary>
        /// <param name="item">Das Stück dessen max. Ebene ermittelt werden soll.</param>
        /// <returns>
        /// Die maximal zu berücksichtigende Stückebene.
        /// </returns>
        private int GetIndexLetzteEbeneVonStück(IGroupAble item)
        {
            return Math.Min(this.MaxAnzahlEbenen, item.GliederungsEbenen.Length) - 1;
        }

        public static string KonvertiereMengenEinheit(string einheit)
        {
            if (einheit == Stück.MengenEinheitMeter)
            {
                einheit = Stück.MengenEinheitMeterAlt;
            }
            else if (einheit == Stück.MengenEinheitStück)
            {
                einheit = "Stk";
            }

            return einheit;
        }

        protected IEnumerable<TGliederungsEbenenStatus> CreateGliederungsEbenenStatus<TGliederungsEbenenStatus>(GaebExportDaten exportDaten)
            where TGliederungsEbenenStatus : GliederungsEbenenStatus, new()
        {
            this.MaxAnzahlEbenen = exportDaten.ZuExportierendeEbenen.Length + 1;

            var ergebnis = new TGliederungsEbenenStatus[this.MaxAnzahlEbenen];

            int anzahlStellenStückLevel = Math.Max(exportDaten.Stücke.Count().ToString().Length, 2);

            for (int i = 0; i < this.MaxAnzahlEbenen; i++)
            {
                ergebnis[i] = new TGliederungsEbenenStatus()
                {
                    // Fix für den höchsten Level (i==4, i steht für die Ebene, welche im selben Moment eine Gruppierung darstellt).
                    // Hier werden die Stücke nummeriert (analog ihres GA-Textes), hier gibt es daher 3-stellige Nummern, wenn viele Stücke vorhanden sind.
                    // Im Prinzip wird genau ausgehend von maximal zwei Ziffern gerechnet. Wäre das max. Level 99, dann hätten wir Strukturen der Form:
                    //
                    //      1   Gruppe
                    //      2   Gruppe
                    //      1.1 Stück
                    //      2.1 Stück
                    //      2.1.98 Stück
                    //      2.1.99 Stück
                    //
                    // Im Prinzip müssen dann die Methoden die ganzen Punkte in den Stücknummern selbst setzen, das wird über eine For-Schleife hier gemacht
                    ZiffernAnzahlEbenenZähler = i == this.MaxAnzahlEbenen - 1 ? anzahlStellenStückLevel : 2,
                };
            }

            return ergebnis;
        }
    }
}
