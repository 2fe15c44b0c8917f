/*
 * Decides whether two pipe connections fit together by connection form, connection type and
 * minimal diameter. Allowed form pairs come from the static default list when both connection
 * types are equal, and otherwise from an XML list that is loaded lazily from the program data
 * folder. Two small static lists add same-form pairs that count only when the caller allows them.
 * IsCompatibleTo looks up the form pair once, checks the forms, then compares the connection types
 * and diameters. Store writes a list in the same XML shape that Load reads.
 */
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Talrovel.Core.Produktdaten.Services
{
    public class AnschlussKompatibilitätsService : IAnschlussKompatibilitätsService
    {
        /// <summary>
        /// Joined to the program data path in the constructor; the file is read only on first
        /// access to AnschlussformKombinationen.
        /// </summary>
        private const string Filename = "AnschlussFormKombinationen.xml";
        /// <summary>
        /// Same-form pairs that are accepted only with erlaubeNippNipp set, and only when no
        /// regular pair was found for equal connection types.
        /// </summary>
        public static readonly AnschlussformKombination[] ZusätzlichErlaubteNippNippAnschlussFormKombinationen =
            new[]
            {
                new AnschlussformKombination
                {
                    Anschluss1 = AnschlussFormKennung.SphaeroPress,
                    Anschluss2 = AnschlussFormKennung.SphaeroPress,
                }
            };

        /// <summary>
        /// Counterpart of the list above, used only with erlaubeMuffMuff set.
        /// </summary>
        public static readonly AnschlussformKombination[] ZusätzlichErlaubteMuffMuffAnschlussFormKombinationen =
            new[]
            {
                new AnschlussformKombination
                {
                    Anschluss1 = AnschlussFormKennung.Flatmuff,
                    Anschluss2 = AnschlussFormKennung.Flatmuff,
                }
            };

        private readonly string _anschlussFormKombinationenFilename;
        
        public AnschlussKompatibilitätsService(string programDataPath)
        {
            _anschlussFormKombinationenFilename = Path.Combine(programDataPath, Filename);
        }

        /// <summary>
        /// Returns false if form checking is on and the forms fail. Otherwise it returns true only
        /// if the connection types are equal or accepted by the found pair, and both minimal
        /// diameters are Equal. With prüfeAnschlussForm false, a null pair leaves only the
        /// equal-type path open. Example: same VerbindungsArt with 15 mm on both sides gives true,
        /// and 15 mm against 18 mm gives false.
        /// </summary>
        public virtual bool IsCompatibleTo(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, bool erlaubeNippNipp = false, bool erlaubeMuffMuff = false, bool prüfeAnschlussForm = true)
        {
            // Looked up once, so the form check and the final type check use the same pair.
            var anschlussformKombination = TryGetKompatibleAnschlussFormKombination(
                anschluss1.AnschlussFormKennung,
                anschluss2.AnschlussFormKennung,
                anschluss1.VerbindungsArt,
                anschluss2.VerbindungsArt);

            if (prüfeAnschlussForm && !SindAnschlussFormenKompatibel(
                anschlussformKombination,
                anschluss1.AnschlussFormKennung,
                anschluss2.AnschlussFormKennung,
                anschluss1.VerbindungsArt,
                anschluss2.VerbindungsArt,
                erlaubeNippNipp,
                erlaubeMuffMuff))
            {
                return false;
            }
            
            if (anschluss1.MaximalerVerbindungsdurchmesserInMillimeter != null)
            {
                throw new NotImplementedException("'anschluss1.MaximalerVerbindungsdurchmesserInMillimeter != null' wird derzeit nicht unterstützt");
            }

            if (anschluss2.MaximalerVerbindungsdurchmesserInMillimeter != null)
            {
                throw new NotImplementedException("'anschluss2.MaximalerVerbindungsdurchmesserInMillimeter != null' wird derzeit nicht unterstützt");
            }

            if (anschluss1.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN)
            {
                throw new NotImplementedException($"'anschluss1.VerbindungsDurchmesserAngabe=={anschluss1.VerbindungsDurchmesserAngabe}' wird derzeit nicht unterstützt. Erwartet: 'DN'");
            }

            if (anschluss2.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN)
            {
                throw new NotImplementedException($"'anschluss2.VerbindungsDurchmesserAngabe=={anschluss2.VerbindungsDurchmesserAngabe}' wird derzeit nicht unterstützt. Erwartet: 'DN'");
            }

            // Unequal types pass only through a pair that the lookup has already tested with
            // SindKompatibleVerbindungsArten.
            if (string.Equals(anschluss1.VerbindungsArt, anschluss2.VerbindungsArt) ||
                (anschlussformKombination != null && anschlussformKombination.SindKompatibleVerbindungsArten(anschluss1.VerbindungsArt, anschluss2.VerbindungsArt)))
            {
                return anschluss1.MinimalerVerbindungsdurchmesserInMillimeter.Equals(
                    anschluss2.MinimalerVerbindungsdurchmesserInMillimeter);
            }

            return false;
        }

        /// <summary>
        /// Passes null for both connection types, so they count as equal: the default list is
        /// searched and the extra same-form lists can apply.
        /// </summary>
        public bool SindAnschlussFormenKompatibel(AnschlussFormKennung anschlussForm1, AnschlussFormKennung anschlussForm2, bool erlaubeNippNipp = false, bool erlaubeMuffMuff = false)
        {
            return SindAnschlussFormenKompatibel(anschlussForm1, anschlussForm2, null, null, erlaubeNippNipp, erlaubeMuffMuff);
        }

        /// <summary>
        /// Gathers the types from every pair that has the given form on either side. An entry of
        /// KompatibleVerbindungsArten is taken when it contains the given type as a substring, then
        /// split on '|' into single types; duplicates across pairs are removed.
        /// </summary>
        public string[] GetKompatibleVerbindungsArten(IGeometrieAnschlussDaten anschluss)
        {
            return AnschlussformKombinationen
                .Where(k => k.Anschluss1 == anschluss.AnschlussFormKennung || k.Anschluss2 == anschluss.AnschlussFormKennung)
                .SelectMany(afK => afK.KompatibleVerbindungsArten.Where(va => va.Contains(anschluss.VerbindungsArt)).SelectMany(s => s.Split('|')))
                .Distinct()
                .ToArray();
        }

        /// <summary>
        /// Uses the default list for equal connection types and the loaded or overridden list
        /// otherwise. Order matters, so A,B does not match B,A. Returns null unless the pair also
        /// accepts both types. SingleOrDefault throws if the same ordered pair appears twice.
        /// </summary>
        private AnschlussformKombination TryGetKompatibleAnschlussFormKombination(AnschlussFormKennung anschlussForm1, AnschlussFormKennung anschlussForm2,
            string verbindungsArt1, string verbindungsArt2)
        {
            var anschlussFormKombinationen =
                verbindungsArt1 == verbindungsArt2
                    ? DefaultAnschlussKompatibilitätsService.DefaultAnschlussFormKombinationen
                    : AnschlussformKombinationen;
            var anschlussformKombination =
                anschlussFormKombinationen
                    .SingleOrDefault(afk => afk.Anschluss1 == anschlussForm1 && afk.Anschluss2 == anschlussForm2);
            if (!(anschlussformKombination != null && anschlussformKombination.SindKompatibleVerbindungsArten(verbindungsArt1, verbindungsArt2)))
            {
                return null;
            }
            return anschlussformKombination;
        }

        public bool SindAnschlussFormenKompatibel(AnschlussFormKennung anschlussForm1, AnschlussFormKennung anschlussForm2,
            string verbindungsArt1, string verbindungsArt2, bool erlaubeNippNipp, bool erlaubeMuffMuff)
        {
            var anschlussformKombination = TryGetKompatibleAnschlussFormKombination(anschlussForm1, anschlussForm2,
                verbindungsArt1, verbindungsArt2);
            return SindAnschlussFormenKompatibel(anschlussformKombination, anschlussForm1, anschlussForm2,
                verbindungsArt1, verbindungsArt2, erlaubeNippNipp, erlaubeMuffMuff);
        }

        /// <summary>
        /// The extra lists are consulted only when no pair was found and both types are equal; with
        /// unequal types a missing pair is final. Example: SphaeroPress with SphaeroPress and equal
        /// types finds no default pair, so the result is false unless erlaubeNippNipp is set.
        /// </summary>
        public bool SindAnschlussFormenKompatibel(AnschlussformKombination anschlussformKombination,
            AnschlussFormKennung anschlussForm1, AnschlussFormKennung anschlussForm2, string verbindungsArt1, string verbindungsArt2,
            bool erlaubeNippNipp, bool erlaubeMuffMuff)
        {
            bool result = anschlussformKombination != null;
            if (!(result || !(verbindungsArt1 == verbindungsArt2)))
            {
                if (!result && erlaubeNippNipp && ZusätzlichErlaubteNippNippAnschlussFormKombinationen.Any(afk => afk.Anschluss1 == anschlussForm1 && afk.Anschluss2 == anschlussForm2))
                {
                    result = true;
                }

                if (!result && erlaubeMuffMuff && ZusätzlichErlaubteMuffMuffAnschlussFormKombinationen.Any(afk => afk.Anschluss1 == anschlussForm1 && afk.Anschluss2 == anschlussForm2))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the whole file as one serialized array; a missing or malformed file throws on
        /// first use of AnschlussformKombinationen, not in the constructor.
        /// </summary>
        private IEnumerable<AnschlussformKombination> Load(string anschlussFormKombinationenFilename)
        {
            using (var sr = new StreamReader(anschlussFormKombinationenFilename))
            {
                var serializer = new XmlSerializer(typeof(AnschlussformKombination[]));
                return (AnschlussformKombination[]) serializer.Deserialize(sr);
            }
        }
    
        private IEnumerable<AnschlussformKombination> _anschlussformKombinationen;
        public virtual IEnumerable<AnschlussformKombination> AnschlussformKombinationen
        {
            // Loaded once and cached in the field for later calls.
            get { return _anschlussformKombinationen ?? (_anschlussformKombinationen = Load(_anschlussFormKombinationenFilename)); }
        }

        /// <summary>
        /// Serializes the full list into memory first, then writes it in one call that replaces any
        /// existing file. This instance's cached list is not reset, so it keeps what it loaded
        /// before.
        /// </summary>
        public void Store(string anschlussFormKombinationenFilename, IEnumerable<AnschlussformKombination> anschlussformKombinationen)
        {
            using (var wtr = new StringWriter(new StringBuilder()))
            {
                var serializer = new XmlSerializer(typeof(AnschlussformKombination[]));
                serializer.Serialize(wtr, anschlussformKombinationen.ToArray());
                File.WriteAllText(anschlussFormKombinationenFilename, wtr.ToString()); 
            }
        }
    }
}
