/*
 * Holds immutable rainwater drainage settings: design rain events for roof, emergency drainage and
 * open areas, a table of rain intensities per event, runoff coefficients, ponding limits and rain
 * data location. All constructors form one chain that ends in the full constructor. Older
 * overloads take plain intensities and frequency enums. These are turned into 5-minute rain events
 * and merged into the intensity table by UpdateRegenspendenInfos, which builds on the array
 * extensions. Legacy coefficient lists become custom coefficients, and the obsolete properties do
 * not take over the values passed in.
 */
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class RegenwasserOptionen : IImmutableOptions
    {
        /// <summary>
        /// Legacy entry point without an intensity table. It passes an empty table, so the chain
        /// builds the table only from the three given intensities and frequencies.
        /// </summary>
        public RegenwasserOptionen(double regenspendeGrundstück, double regenspende, double regenspendeNotentwässerung, string defaultAbflussbeiwertId, AbflussbeiwertOptionen[] abflussbeiwerte, bool istNotentwässerungsSchutz, Regenhäufigkeit regenhäufigkeitGrundstück, Regenhäufigkeit regenhäufigkeit, Regenhäufigkeit regenhäufigkeitNotentwässerung, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe, string defaultFreiflächenAbflussbeiwertId, CustomAbflussbeiwert[] customAbflussbeiwerte)
        : this(regenspendeGrundstück, regenspende, regenspendeNotentwässerung, defaultAbflussbeiwertId, abflussbeiwerte, istNotentwässerungsSchutz, regenhäufigkeitGrundstück, regenhäufigkeit, regenhäufigkeitNotentwässerung, Array.Empty<RegenspendenInfo>(), istFestgelegteRegenspende, istSicherheitsZuschlag, maximalZulässigeStauhöhe, defaultFreiflächenAbflussbeiwertId, customAbflussbeiwerte)
        {
        }

        /// <summary>
        /// Full constructor in which every overload ends. A null default id falls back to a fixed
        /// coefficient name. RegenspendenInfos is stored exactly as passed, including null, which
        /// the lookup extensions answer with null.
        /// </summary>
        public RegenwasserOptionen(string defaultAbflussbeiwertId, bool istNotentwässerungsSchutz, Regenereignis dachfläche, Regenereignis notentwässerung, Regenereignis freifläche, RegenspendenInfo[] regenspendenInfos, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, bool istKostra, string regenspendeOrt, string regenSpendePlz, string geoCoordinateString, Länge maximalZulässigeStauhöhe, Länge maximalZulässigeStauhöheAufFreiflächen, string defaultFreiflächenAbflussbeiwertId, CustomAbflussbeiwert[] customAbflussbeiwerte, AbflussbeiwertOptionen[] abflussbeiwerte = null, double regenspendeGrundstück = 0.0, double regenspende = 0.0, double regenspendeNotentwässerung = 0.0, Regenhäufigkeit regenhäufigkeitGrundstück = Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit regenhäufigkeit = Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit regenhäufigkeitNotentwässerung = Regenhäufigkeit.Regenhäufigkeit5Jahre)
    {
        DefaultAbflussbeiwertId = defaultAbflussbeiwertId ?? "Schrägdach: Metall, Glas, Schiefer, Faserzement";

        // Legacy coefficients are converted only when some are given and no custom ones are. A
        // non-empty custom list takes precedence. With neither, the result is an empty array, so
        // CustomAbflussbeiwerte is never null.
        if (abflussbeiwerte != null && abflussbeiwerte.Any() && (customAbflussbeiwerte == null || !customAbflussbeiwerte.Any()))
            CustomAbflussbeiwerte = ExtractCustomAbflussbeiwerte(abflussbeiwerte);
        else
            CustomAbflussbeiwerte = customAbflussbeiwerte ?? Array.Empty<CustomAbflussbeiwert>();

        // Null falls back to a fixed open-area coefficient name, just as the roof default above
        // does.
        DefaultFreiflächenAbflussbeiwertId = defaultFreiflächenAbflussbeiwertId ?? "Verkehrsfl.: Betonflächen";
        IstNotentwässerungsSchutz = istNotentwässerungsSchutz;
        Dachfläche = dachfläche;
        Notentwässerung = notentwässerung;
        Freifläche = freifläche;
        RegenspendenInfos = regenspendenInfos;
        IstFestgelegteRegenspende = istFestgelegteRegenspende;
        MaximalZulässigeStauhöhe = maximalZulässigeStauhöhe;
        MaximalZulässigeStauhöheAufFreiflächen = maximalZulässigeStauhöheAufFreiflächen;
        IstSicherheitsZuschlag = istSicherheitsZuschlag;
        IstKostra = istKostra;
        RegenspendeOrt = regenspendeOrt;
        RegenSpendePlz = regenSpendePlz;
        GeoCoordinateString = geoCoordinateString;

        // Als Defaults
        RegenhäufigkeitGrundstück = Regenhäufigkeit.Regenhäufigkeit5Jahre;
        Regenhäufigkeit = Regenhäufigkeit.Regenhäufigkeit5Jahre;
        // Emergency drainage gets the 100-year frequency while the other two get 5 years.
        RegenhäufigkeitNotentwässerung = Regenhäufigkeit.Regenhäufigkeit100Jahre;
        // Old coefficient data survive only as CustomAbflussbeiwerte, through the conversion
        // above.
        Abflussbeiwerte = Array.Empty<AbflussbeiwertOptionen>();
    }

        /// <summary>
        /// Overload without location data. It sets IstKostra to true and passes empty strings for
        /// place, postcode and coordinates.
        /// </summary>
        public RegenwasserOptionen(string defaultAbflussbeiwertId, bool istNotentwässerungsSchutz, Regenereignis dachfläche, Regenereignis notentwässerung, Regenereignis freifläche, RegenspendenInfo[] regenspendenInfos, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe, Länge maximalZulässigeStauhöheAufFreiflächen, string defaultFreiflächenAbflussbeiwertId, CustomAbflussbeiwert[] customAbflussbeiwerte, AbflussbeiwertOptionen[] abflussbeiwerte = null, double regenspendeGrundstück = 0.0, double regenspende = 0.0, double regenspendeNotentwässerung = 0.0, Regenhäufigkeit regenhäufigkeitGrundstück = Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit regenhäufigkeit = Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit regenhäufigkeitNotentwässerung = Regenhäufigkeit.Regenhäufigkeit5Jahre)
            : this(defaultAbflussbeiwertId, istNotentwässerungsSchutz, dachfläche, notentwässerung, freifläche, regenspendenInfos, istFestgelegteRegenspende, istSicherheitsZuschlag, true, string.Empty, string.Empty, string.Empty, maximalZulässigeStauhöhe, maximalZulässigeStauhöheAufFreiflächen, defaultFreiflächenAbflussbeiwertId, customAbflussbeiwerte, abflussbeiwerte, regenspendeGrundstück, regenspende, regenspendeNotentwässerung, regenhäufigkeitGrundstück, regenhäufigkeit, regenhäufigkeitNotentwässerung)
        {
        }

        /// <summary>
        /// Overload without an open-area ponding limit, which it sets to 100 mm before delegating.
        /// </summary>
        public RegenwasserOptionen(string defaultAbflussbeiwertId, bool istNotentwässerungsSchutz, Regenereignis dachfläche, Regenereignis notentwässerung, Regenereignis freifläche, RegenspendenInfo[] regenspendenInfos, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe, string defaultFreiflächenAbflussbeiwertId, CustomAbflussbeiwert[] customAbflussbeiwerte, AbflussbeiwertOptionen[] abflussbeiwerte = null, double regenspendeGrundstück = 0.0, double regenspende = 0.0, double regenspendeNotentwässerung = 0.0, Regenhäufigkeit regenhäufigkeitGrundstück = Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit regenhäufigkeit = Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit regenhäufigkeitNotentwässerung = Regenhäufigkeit.Regenhäufigkeit5Jahre)
            : this(defaultAbflussbeiwertId, istNotentwässerungsSchutz, dachfläche, notentwässerung, freifläche, regenspendenInfos, istFestgelegteRegenspende, istSicherheitsZuschlag, maximalZulässigeStauhöhe, Länge.FromMilliMeter(100.0), defaultFreiflächenAbflussbeiwertId, customAbflussbeiwerte, abflussbeiwerte, regenspendeGrundstück, regenspende, regenspendeNotentwässerung, regenhäufigkeitGrundstück, regenhäufigkeit, regenhäufigkeitNotentwässerung)
        {
        }

        /// <summary>
        /// Converts the legacy inputs. Each frequency becomes a 5-minute rain event whose return
        /// period in years is the enum's numeric value, so Regenhäufigkeit100Jahre gives (5 min,
        /// 100 a). Roof uses regenhäufigkeit, emergency drainage uses
        /// regenhäufigkeitNotentwässerung and the open area uses regenhäufigkeitGrundstück. The
        /// matching intensities are written into the table before it reaches the next constructor.
        /// </summary>
        public RegenwasserOptionen(double regenspendeGrundstück, double regenspende, double regenspendeNotentwässerung, string defaultAbflussbeiwertId, AbflussbeiwertOptionen[] abflussbeiwerte, bool istNotentwässerungsSchutz, Regenhäufigkeit regenhäufigkeitGrundstück, Regenhäufigkeit regenhäufigkeit, Regenhäufigkeit regenhäufigkeitNotentwässerung, RegenspendenInfo[] regenspendenInfos, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe, string defaultFreiflächenAbflussbeiwertId, CustomAbflussbeiwert[] customAbflussbeiwerte)
            : this(
            defaultAbflussbeiwertId, 
            istNotentwässerungsSchutz,
            new Regenereignis(5, (int)regenhäufigkeit), 
            new Regenereignis(5, (int)regenhäufigkeitNotentwässerung), 
            new Regenereignis(5, (int)regenhäufigkeitGrundstück),
            UpdateRegenspendenInfos(regenspendenInfos, regenspende, regenspendeNotentwässerung, regenspendeGrundstück, regenhäufigkeit, regenhäufigkeitNotentwässerung, regenhäufigkeitGrundstück),
            istFestgelegteRegenspende, 
            istSicherheitsZuschlag, 
            maximalZulässigeStauhöhe, 
            defaultFreiflächenAbflussbeiwertId,
            customAbflussbeiwerte: customAbflussbeiwerte,
            abflussbeiwerte: abflussbeiwerte,
            regenspendeGrundstück,
            regenspende,
            regenspendeNotentwässerung,
            regenhäufigkeitGrundstück,
            regenhäufigkeit,
            regenhäufigkeitNotentwässerung)
        {
        }

        /// <summary>
        /// Shortest legacy overload. It passes null as the default coefficient id, which the full
        /// constructor later replaces with its fixed default.
        /// </summary>
        public RegenwasserOptionen(double regenspende, double regenspendeNotentwässerung, AbflussbeiwertOptionen[] abflussbeiwerte, bool istNotentwässerungsSchutz, Regenhäufigkeit regenhäufigkeit, Regenhäufigkeit regenhäufigkeitNotentwässerung, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe)
            : this(regenspende, regenspendeNotentwässerung, null, abflussbeiwerte, istNotentwässerungsSchutz, regenhäufigkeit, regenhäufigkeitNotentwässerung, istFestgelegteRegenspende, istSicherheitsZuschlag, maximalZulässigeStauhöhe)
        {
        }

        /// <summary>
        /// Reuses the roof intensity and frequency for the open area. Both events then share the
        /// key (5 min, regenhäufigkeit) and therefore one table entry holding the roof value.
        /// </summary>
        public RegenwasserOptionen(double regenspende, double regenspendeNotentwässerung, string defaultAbflussbeiwertId, AbflussbeiwertOptionen[] abflussbeiwerte, bool istNotentwässerungsSchutz, Regenhäufigkeit regenhäufigkeit, Regenhäufigkeit regenhäufigkeitNotentwässerung, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe)
            : this(regenspende, regenspende, regenspendeNotentwässerung, defaultAbflussbeiwertId, abflussbeiwerte, istNotentwässerungsSchutz, regenhäufigkeit, regenhäufigkeit, regenhäufigkeitNotentwässerung, istFestgelegteRegenspende, istSicherheitsZuschlag, maximalZulässigeStauhöhe)
        {
        }

        /// <summary>
        /// Passes null for the open-area default id, which the full constructor replaces with its
        /// fixed default.
        /// </summary>
        public RegenwasserOptionen(double regenspendeGrundstück, double regenspende, double regenspendeNotentwässerung, string defaultAbflussbeiwertId, AbflussbeiwertOptionen[] abflussbeiwerte, bool istNotentwässerungsSchutz, Regenhäufigkeit regenhäufigkeitGrundstück, Regenhäufigkeit regenhäufigkeit, Regenhäufigkeit regenhäufigkeitNotentwässerung, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe)
            : this(regenspendeGrundstück, regenspende, regenspendeNotentwässerung, defaultAbflussbeiwertId, abflussbeiwerte, istNotentwässerungsSchutz, regenhäufigkeitGrundstück, regenhäufigkeit, regenhäufigkeitNotentwässerung, istFestgelegteRegenspende, istSicherheitsZuschlag, maximalZulässigeStauhöhe, null)
        {
        }

        /// <summary>
        /// Passes null custom coefficients, so a non-empty legacy coefficient list gets converted
        /// in the full constructor.
        /// </summary>
        public RegenwasserOptionen(double regenspendeGrundstück, double regenspende, double regenspendeNotentwässerung, string defaultAbflussbeiwertId, AbflussbeiwertOptionen[] abflussbeiwerte, bool istNotentwässerungsSchutz, Regenhäufigkeit regenhäufigkeitGrundstück, Regenhäufigkeit regenhäufigkeit, Regenhäufigkeit regenhäufigkeitNotentwässerung, bool istFestgelegteRegenspende, bool istSicherheitsZuschlag, Länge maximalZulässigeStauhöhe, string defaultFreiflächenAbflussbeiwertId)
            : this(regenspendeGrundstück, regenspende, regenspendeNotentwässerung, defaultAbflussbeiwertId, abflussbeiwerte, istNotentwässerungsSchutz, regenhäufigkeitGrundstück, regenhäufigkeit, regenhäufigkeitNotentwässerung, istFestgelegteRegenspende, istSicherheitsZuschlag, maximalZulässigeStauhöhe, defaultFreiflächenAbflussbeiwertId, null)
        {
        }

        /// <summary>
        /// Design events for roof, emergency drainage and open areas. The legacy overloads use them
        /// as the keys under which they store intensities in RegenspendenInfos.
        /// </summary>
        public Regenereignis Dachfläche { get; }
        public Regenereignis Notentwässerung { get; }
        public Regenereignis Freifläche { get; }
        /// <summary>
        /// When built through the legacy overloads, the table holds an entry for each of the three
        /// 5-minute events, with any earlier entries following.
        /// </summary>
        public RegenspendenInfo[] RegenspendenInfos { get; }
        public string DefaultAbflussbeiwertId { get; }
        public CustomAbflussbeiwert[] CustomAbflussbeiwerte { get; } // Liste der vom Nutzer angelegten Custom Abflussbeiwerte
        public string DefaultFreiflächenAbflussbeiwertId { get; }
        public bool IstNotentwässerungsSchutz { get; }
        public bool IstFestgelegteRegenspende { get; }
        public Länge MaximalZulässigeStauhöhe { get; }
        /// <summary>
        /// Set to 100 mm by the overloads that do not take it as a parameter.
        /// </summary>
        public Länge MaximalZulässigeStauhöheAufFreiflächen { get; }
        public bool IstSicherheitsZuschlag { get; }
        /// <summary>
        /// True whenever an overload without location data was used.
        /// </summary>
        public bool IstKostra { get; }
        public string RegenspendeOrt { get; }
        public string RegenSpendePlz { get; }
        public string GeoCoordinateString { get; }

        [Obsolete("Das Property 'RegenspendeGrundstück' ist obsolet!!!")] public double RegenspendeGrundstück { get; }
        [Obsolete("Das Property 'Regenspende' ist obsolet!!!")] public double Regenspende { get; }
        [Obsolete("Das Property 'RegenspendeNotentwässerung' ist obsolet!!!")] public double RegenspendeNotentwässerung { get; }
        /// <summary>
        /// The full constructor sets these frequency values to 5, 5 and 100 years no matter what
        /// arguments are passed.
        /// </summary>
        [Obsolete("Das Property 'RegenhäufigkeitGrundstück' ist obsolet!!!")] public Regenhäufigkeit RegenhäufigkeitGrundstück { get; }
        [Obsolete("Das Property 'Regenhäufigkeit' ist obsolet!!!")] public Regenhäufigkeit Regenhäufigkeit { get; }
        [Obsolete("Das Property 'RegenhäufigkeitNotentwässerung' ist obsolet!!!")] public Regenhäufigkeit RegenhäufigkeitNotentwässerung { get; }
        [Obsolete("Das Property 'Abflussbeiwerte' ist obsolet!!!")] public AbflussbeiwertOptionen[] Abflussbeiwerte { get; }

        /// <summary>
        /// Turns the plain intensities in litres per second and hectare into Regenspende values and
        /// the frequencies into 5-minute events, then merges them into the table.
        /// </summary>
        private static RegenspendenInfo[] UpdateRegenspendenInfos(RegenspendenInfo[] infos, double regenspendeDachfläche, double regenspendeNotentwässerung, double regenspendeGrundstück, Regenhäufigkeit regenhäufigkeitDachfläche, Regenhäufigkeit regenhäufigkeitNotentwässerung, Regenhäufigkeit regenhäufigkeitGrundstück)
        {
            return UpdateRegenspendenInfos(infos,
                Talrovel.Common.Domaintypes.Geometrie.Regenspende.FromInLtrProSekHa(regenspendeDachfläche),
                Talrovel.Common.Domaintypes.Geometrie.Regenspende.FromInLtrProSekHa(regenspendeNotentwässerung),
                Talrovel.Common.Domaintypes.Geometrie.Regenspende.FromInLtrProSekHa(regenspendeGrundstück),
                new Regenereignis(5, (int)regenhäufigkeitDachfläche),
                new Regenereignis(5, (int)regenhäufigkeitNotentwässerung),
                new Regenereignis(5, (int)regenhäufigkeitGrundstück));
        }

        /// <summary>
        /// Writes open area first, then emergency drainage, then roof, and each write puts a new
        /// entry in front when its event is missing. When events share a key, the later write wins.
        /// Example on an empty table with roof and open area both at 5 years, roof at 400 and open
        /// area at 300: the steps give [(5,5,300)], then [(5,100,n),(5,5,300)], then
        /// [(5,100,n),(5,5,400)]. If no value changes, the input instance comes back.
        /// </summary>
        public static RegenspendenInfo[] UpdateRegenspendenInfos(RegenspendenInfo[] infos, Talrovel.Common.Domaintypes.Geometrie.Regenspende regenspendeDachfläche, Talrovel.Common.Domaintypes.Geometrie.Regenspende regenspendeNotentwässerung, Talrovel.Common.Domaintypes.Geometrie.Regenspende regenspendeGrundstück, Regenereignis dachfläche, Regenereignis notentwässerung, Regenereignis freifläche)
        {
            infos = infos.UpdateRegenspende(freifläche, regenspendeGrundstück);
            infos = infos.UpdateRegenspende(notentwässerung, regenspendeNotentwässerung);
            infos = infos.UpdateRegenspende(dachfläche, regenspendeDachfläche);
            return infos;
        }

        /// <summary>
        /// Only entries not flagged as standard become custom coefficients, and each keeps its id
        /// and value. A null input gives an empty array.
        /// </summary>
        private static CustomAbflussbeiwert[] ExtractCustomAbflussbeiwerte(AbflussbeiwertOptionen[] alteBeiwerte)
        {
            return alteBeiwerte?.Where(b => !b.IstStandardAbflussbeiwert).Select(alt => new CustomAbflussbeiwert(alt.SpitzenabflussbeiwertId, alt.Spitzenabflussbeiwert, false, 1)).ToArray() ?? Array.Empty<CustomAbflussbeiwert>();
        }
    }
}
