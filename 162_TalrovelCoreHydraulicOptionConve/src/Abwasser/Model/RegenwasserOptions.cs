/*
 * Holds a rainwater snapshot whose values are all supplied through a single constructor. Every
 * property except MaximalZulässigeStauhöhe is get-only, so that ponding height is the only value
 * that can change afterwards. The runoff-coefficient array is kept as the reference passed in, so
 * later changes to its elements by the caller show through here.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using System;

namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    [Serializable]
    public class RegenwasserOptions
    {
        /// <summary>
        /// Several neighbouring parameters share a type: the two intensities, the two return
        /// periods and three of the bools. Swapping any of them compiles without error and silently
        /// changes the result. There is no site return period or site intensity among the
        /// parameters.
        /// </summary>
        public RegenwasserOptions(double regenspende, double regenspendeNotentwässerung, string defaultAbflussbeiwertId, Abflussbeiwert[] abflussbeiwerte, bool istNotentwässerungsSchutz, Regenhäufigkeit regenhäufigkeit, Regenhäufigkeit regenhäufigkeitNotentwässerung, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe)
        {
            Regenspende = regenspende;
            RegenspendeNotentwässerung = regenspendeNotentwässerung;
            DefaultAbflussbeiwertId = defaultAbflussbeiwertId;
            Abflussbeiwerte = abflussbeiwerte;
            IstNotentwässerungsSchutz = istNotentwässerungsSchutz;
            Regenhäufigkeit = regenhäufigkeit;
            RegenhäufigkeitNotentwässerung = regenhäufigkeitNotentwässerung;
            IstFestgelegteRegenspende = istFestgelegteRegenspende;
            MaximalZulässigeStauhöhe = maximalZulässigeStauhöhe;
            IstSicherheitsZuschlag = istSicherheitsZuschlag;
        }

        /// <summary>
        /// This is the array reference passed to the constructor, stored as it is, and it may be
        /// null.
        /// </summary>
        public Abflussbeiwert[] Abflussbeiwerte
        {
            get;
        }

        public string DefaultAbflussbeiwertId
        {
            get;
        }

        public bool IstFestgelegteRegenspende
        {
            get;
        }

        public bool IstNotentwässerungsSchutz
        {
            get;
        }

        public bool IstSicherheitsZuschlag
        {
            get;
        }

        /// <summary>
        /// It has a public setter, unlike the other properties, so it can be replaced after
        /// construction.
        /// </summary>
        public Länge MaximalZulässigeStauhöhe
        {
            get;
            set;
        }
        public Regenhäufigkeit Regenhäufigkeit
        {
            get;
        }
        public Regenhäufigkeit RegenhäufigkeitNotentwässerung
        {
            get;
        }


        public double Regenspende
        {
            get;
        }

        public double RegenspendeNotentwässerung
        {
            get;
        }
    }
}
