using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Services.Gruppierung
{
    /// <summary>
    /// Gibt jedem Stück seine Gruppierungsebenen (GruppiereStück) und dahinter eine Ebene für den
    /// Artikel selbst, auf der die Exportfilter die Stücke nummerieren. Die Stückliste wird nach den
    /// Ids aller Ebenen sortiert.
    /// </summary>
    public abstract class GruppierungsProvider : IGruppierungsProvider
    {
        public string Beschreibung { get; protected set; }

        public string DisplayName { get; protected set; }

        public bool IsEnabled { get; protected set; }

        public int Priority { get; protected set; }

        public virtual IEnumerable<TGroupAble> GruppiereStückliste<TGroupAble>(IEnumerable<TGroupAble> stückliste, GetManufacturerData getManufacturerData)
            where TGroupAble : IGroupAble
        {
            var stücke = stückliste.ToArray();
            foreach (var stück in stücke)
            {
                GruppiereStück(stück, getManufacturerData);
                var artikelEbene = new GliederungsEbene(stück.Stück.DatanormLink?.ArtikelId ?? string.Empty)
                {
                    DisplayName = stück.Stück.ArtikelBezeichnung
                };
                stück.GliederungsEbenen = stück.GliederungsEbenen.Concat(new[] { artikelEbene }).ToArray();
            }

            return stücke.OrderBy(stück => stück.GliederungsEbenen, EbenenComparer.Instance);
        }

        public IEnumerable<string> GetAnzuzeigendeGruppierungsEbenen()
        {
            string name;
            for (int i = 0; (name = TryGetNameVonAnzuzeigendeEbene(i)) != null; i++)
            {
                yield return name;
            }
        }

        /// <summary>
        /// Nummeriert die (gruppierten, sortierten) Stücke je Ebene, z.B. 1.1, 1.2, 2.1: ein Zähler
        /// zählt hoch, wo sich die Ebene gegenüber dem Vorgänger ändert, die Zähler darunter beginnen
        /// wieder bei 1.
        /// </summary>
        public void BildeGliederungsNummern(IEnumerable<GroupableStück> stückliste)
        {
            var zähler = new List<int>();
            GliederungsEbene[] vorgänger = null;
            foreach (var stück in stückliste)
            {
                var ebenen = stück.GliederungsEbenen;
                int ersteNeueEbene = 0;
                if (vorgänger != null)
                {
                    while (ersteNeueEbene < ebenen.Length - 1 && ersteNeueEbene < vorgänger.Length
                           && ebenen[ersteNeueEbene].Equals(vorgänger[ersteNeueEbene]))
                    {
                        ersteNeueEbene++;
                    }
                }

                for (int i = 0; i < ebenen.Length; i++)
                {
                    if (i == zähler.Count) zähler.Add(0);
                    if (i == ersteNeueEbene) zähler[i]++;
                    else if (i > ersteNeueEbene) zähler[i] = 1;
                }

                stück.Position = string.Join(".", zähler.Take(ebenen.Length));
                vorgänger = ebenen;
            }
        }

        protected abstract void GruppiereStück(IGroupAble stück, GetManufacturerData getManufacturerData);

        /// <summary>
        /// Liefert den Namen der angezeigten Ebene mit diesem Index oder null, wenn es sie nicht gibt.
        /// </summary>
        protected abstract string TryGetNameVonAnzuzeigendeEbene(int indexVonGruppierungsEbene);

        /// <summary>
        /// Die Ebene des Herstellers: Id ist die Hersteller-Id, der Name kommt aus den Herstellerdaten
        /// oder, für unbekannte Hersteller, vom Handler.
        /// </summary>
        protected static GliederungsEbene CreateHerstellerEbene(IGroupAble stück, GetManufacturerData getManufacturerData, GetUnknownManufacturerNameHandler getUnknownManufacturerNameHandler)
        {
            string herstellerId = stück.Stück.DatanormLink?.HerstellerId ?? string.Empty;
            var manufacturerData = getManufacturerData(herstellerId);
            return new GliederungsEbene(herstellerId)
            {
                DisplayName = manufacturerData?.Name ?? getUnknownManufacturerNameHandler()
            };
        }

        public override string ToString()
        {
            return DisplayName;
        }

        private class EbenenComparer : IComparer<GliederungsEbene[]>
        {
            public static readonly EbenenComparer Instance = new EbenenComparer();

            public int Compare(GliederungsEbene[] x, GliederungsEbene[] y)
            {
                for (int i = 0; i < Math.Min(x.Length, y.Length); i++)
                {
                    int ergebnis = string.CompareOrdinal(x[i].Id, y[i].Id);
                    if (ergebnis != 0) return ergebnis;
                }

                return x.Length.CompareTo(y.Length);
            }
        }
    }
}
