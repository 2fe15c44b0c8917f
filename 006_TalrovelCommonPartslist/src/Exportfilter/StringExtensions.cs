using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Partslist.Exportfilter
{
    public static class StringExtensions
    {
        /// <summary>
        /// Längste Zeile, die in jedes Textfeld der GAEB-Sätze passt (Langtext der Satzart 26).
        /// </summary>
        public const int MaxZeilenLänge = 55;

        /// <summary>
        /// Teilt einen Text an seinen Zeilenumbrüchen und, wo eine Zeile zu lang ist, zwischen den Wörtern in Zeilen
        /// von höchstens <see cref="MaxZeilenLänge"/> Zeichen; ein zu langes Wort wird geteilt.
        /// </summary>
        public static string[] SplitString2Array(this string text)
        {
            var zeilen = new List<string>();
            if (string.IsNullOrEmpty(text))
                return zeilen.ToArray();

            foreach (string absatz in text.Replace("\r\n", "\n").Split('\n'))
            {
                string zeile = string.Empty;
                foreach (string wort in absatz.Split(' ').Where(w => w.Length > 0))
                {
                    string rest = wort;
                    while (rest.Length > 0)
                    {
                        string kandidat = zeile.Length == 0 ? rest : zeile + " " + rest;
                        if (kandidat.Length <= MaxZeilenLänge)
                        {
                            zeile = kandidat;
                            rest = string.Empty;
                        }
                        else if (zeile.Length > 0)
                        {
                            zeilen.Add(zeile);
                            zeile = string.Empty;
                        }
                        else
                        {
                            zeilen.Add(rest.Substring(0, MaxZeilenLänge));
                            rest = rest.Substring(MaxZeilenLänge);
                        }
                    }
                }
                zeilen.Add(zeile);
            }
            return zeilen.ToArray();
        }
    }
}
