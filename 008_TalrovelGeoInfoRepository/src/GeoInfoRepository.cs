/*
 * Answers location queries from four tables embedded in the assembly. ReadCsvIntoArray splits each
 * table from semicolon-separated text. Each table is loaded into a dictionary the first time its
 * property is read and then kept for the life of the instance. Postcode queries go straight to a
 * dictionary: town names per country, climate values, or the averaged centre of all towns sharing
 * a postcode. Rain queries first turn a postcode into that centre, then scan every stored rain
 * grid point for the smallest plain degree distance from GetDistance. Keys are matched as given,
 * apart from trimming and the zero handling in each method, so different tables may need different
 * forms of the same code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Talrovel.GeoInfoRepository.Model;
using static Talrovel.GeoInfoRepository.Model.Postcode;

namespace Talrovel.GeoInfoRepository
{
    /// <summary>
    /// Klasse, welche Informationen zu verschiedenen Orten bereit stellen (Koordinaten, Niederschlagswerte, etc.)
    /// </summary>
    public class GeoInfoRepository
    {
        #region Felder

        /// <summary>
        /// Dictionary welches eine Postleitzahl mit ihren Geo-Informationen verknüpft
        /// </summary>
        private Dictionary<string, PlzGeoInfo> _plzGeoInfoDictionary;

        /// <summary>
        /// Dictionary, welches jeder Postleitzahl Orte zuweist
        /// </summary>
        private Dictionary<string, string>[] _plzOrtDictionary;

        /// <summary>
        /// Dictionary welches die Geoposition mit den Regenspenden verknüpft
        /// </summary>
        private Dictionary<GeoPosition, Regenspende> _geoPositionRegenspendenDictionary;

        /// <summary>
        /// Dictionary welches eine Postleitzahl mit den zugeordneten Klimadaten verknüpft.
        /// </summary>
        private Dictionary<string, KlimaDaten> _plzKlimadatenDictionary;
        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// Liest die nächste Regenspende anhand einer Postleitzahl ein.
        /// </summary>
        /// <param name="plz">Postleitzahl.</param>
        /// <returns>Regenspende oder null wenn zur übergebenen Position keine Regenspende ermittelt werden konnte.</returns>
        public Regenspende TryGetNearestRegenspendeFromPostleitzahl(string plz)
        {
            // Trimming here makes " 80331 " match. TryGetNearestGeoPositionFromPlz does not trim,
            // so its direct callers must pass the exact key. A null plz throws on Trim.
            var trimmedPlz = plz.Trim();
            // The postcode centre is the average of all its towns' coordinates. An unknown
            // postcode yields null, which skips the scan over the rain points entirely.
            GeoPosition geoPosition = TryGetNearestGeoPositionFromPlz(trimmedPlz);
            // The private overload compares against every rain grid point; the nearest position
            // and distance it reports are discarded here.
            return geoPosition != null ? TryGetNearestRegenspendeFromGeoPosition(geoPosition, out _, out _) : null;
        }

        /// <summary>
        /// Liest die nächste Regenspende anhand einer Postleitzahl mit dem Ort dieser Postleitzahl ein.
        /// </summary>
        /// <returns>null, wenn zur Postleitzahl keine Regenspende ermittelt werden konnte.</returns>
        public RegenspendeMitOrtsInformationen TryGetNearestRegenspendeMitOrtsInformationenFromPostleitzahl(string plz)
        {
            var regenspende = TryGetNearestRegenspendeFromPostleitzahl(plz);
            return regenspende == null ? null : new RegenspendeMitOrtsInformationen(regenspende, TryGetOrtFromPlz(plz.Trim()).Key, plz.Trim());
        }

        /// <summary>
        /// Liest die nächste Regenspende anhand einer (inkl. Höhe angepassten) Geoposition ein.
        /// </summary>
        /// <param name="geoPosition">Höhenverstärkte Geoposition.</param>
        /// <returns>Regenspende oder null wenn zur übergebenen Position keine Regenspende ermittelt werden konnte.</returns>
        public Regenspende TryGetNearestRegenspendeFromGeoPosition(GeoPosition geoPosition)
        {
            // A null position returns null before it could reach GetDistance, which reads its
            // coordinates.
            return geoPosition == null ? null : TryGetNearestRegenspendeFromGeoPosition(geoPosition, out _, out _);
        }

        /// <summary>
        /// Versucht für die übergebene Postleitzahl die zugeordneten Klimadaten zu extrahieren.
        /// Postleitzahlen sind im Datensatz länderübergreifend eindeutig.
        /// </summary>
        /// <param name="plz">Postleitzahl.</param>
        /// <returns>Klimadaten oder null.</returns>
        public KlimaDaten TryGetKlimaDatenFromPlz(string plz)
        {
            // Only whitespace is removed. The climate table stores four-digit codes with a leading
            // zero added, so a row read as "8001" is found only under "08001".
            string plzTrim = plz.Trim();
            return !PlzKlimadatenDictionary.TryGetValue(plzTrim, out KlimaDaten klimaDaten) ? null : klimaDaten;
        }

        /// <summary>
        /// Liest anhand der PLZ, welche der Ort ist
        /// </summary>
        /// <param name="countryCode">Ländercode</param>
        /// <param name="plz"></param>
        /// <returns>Ort oder null, wenn die Postleitzahl nicht vorhanden ist.</returns>
        public string TryGetOrtFromPlz(CountryCode countryCode, string plz)
        {
            // A null plz throws here on Trim, before any of the checks below.
            string plzTrim = plz.Trim();
            // Only four- or five-character codes go on to a lookup; "123" or "123456" return null
            // at once.
            if (string.IsNullOrWhiteSpace(plzTrim) || (plzTrim.Length < 4) || (plzTrim.Length > 5)) { return null; }
            // Exactly one leading zero is dropped, so "01067" is looked up as "1067", while "1067"
            // and "00123" keep their form apart from that single zero.
            plzTrim = (plzTrim[0] == '0') ? plzTrim.Remove(0, 1) : plzTrim;
            // The enum value indexes the three-element array directly, so CountryCode.Invalid (3)
            // throws IndexOutOfRangeException instead of returning null.
            return PlzOrtDictionary[(int)countryCode].TryGetValue(plzTrim, out string ort) ? ort : null;
        }

        /// <summary>
        /// Liest anhand der PLZ, welcher der Ort und welcher der Ländercode ist.
        /// </summary>
        /// <param name="plz"></param>
        /// <returns>
        ///     Ort und Ländercode<br/>
        ///     Ort = null wenn die Poslteitzahl nicht vorhanden ist.<br/>
        ///     Ländercode = CountryCode.INVALID wenn die Poslteitzahl nicht vorhanden ist.
        /// </returns>
        public KeyValuePair<string, CountryCode> TryGetOrtFromPlz(string plz)
        {
            // Counts how many of the three countries know the code, so a code unique to one
            // country can be told apart from one shared by several.
            int count = 0;
            string result = null;
            CountryCode resultCountryCode = CountryCode.Invalid;

            // The order decides the reported code: when several countries match, resultCountryCode
            // ends as the last match in DE, CH, AT order.
            List<CountryCode> countryCodes = new List<CountryCode> { CountryCode.DE, CountryCode.CH, CountryCode.AT };
            foreach (CountryCode countryCode in countryCodes)
            {
                string ort = TryGetOrtFromPlz(countryCode, plz);
                if (ort != null)
                {
                    count++;
                    result = ort;
                    resultCountryCode = countryCode;
                }
            }

            // Example: a code found only in AT gives (town, AT); found nowhere gives (null,
            // Invalid); found in both CH and AT gives (null, AT). A null town alone therefore does
            // not say whether the code was unknown or shared.
            return (count == 1) ? new KeyValuePair<string, CountryCode>(result, resultCountryCode) : new KeyValuePair<string, CountryCode>(null, resultCountryCode);
        }

        /// <summary>
        /// Überprüft, ob die übergebene Postleitzahl in den Datensätzen vorkommt
        /// </summary>
        /// <param name="plz">zu prüfende Postleitzahl</param>
        /// <returns>True, wenn die Postleitzahl in den Datensätzen vorkommt, sonst false.</returns>
        public bool IsValidRegenspendenPlz(string plz)
        {
            // No trimming or zero handling is done, so the key must match the first column of
            // zipcode_latlong.csv exactly. A null plz makes ContainsKey throw
            // ArgumentNullException.
            return PlzGeoInfoDictionary.ContainsKey(plz);
        }

        /// <summary>
        /// Liest die nächste Geoposition anhand einer Postleitzahl ein.
        /// The results do not take into account any regulations imposed by the Post Office that alter the assignment of post codes to particular locations.
        /// Source: https://public.opendatasoft.com/explore/embed/dataset/geonames-postal-code/
        /// </summary>
        /// <param name="plz">Postleitzahl.</param>
        /// <returns>GeoPosition oder null wenn zur übergebenen Position keine Geo-Position ermittelt werden konnte (bedeutet: es gibt die PLZ nicht in Deutschland).</returns>
        public GeoPosition TryGetNearestGeoPositionFromPlz(string plz)
        {
            // Takes the key as given, like IsValidRegenspendenPlz, and throws on null.
            // MiddleGeoPosition is recomputed on every call from all towns listed for the
            // postcode.
            return PlzGeoInfoDictionary.TryGetValue(plz, out PlzGeoInfo plzGeoInfo) ? plzGeoInfo.MiddleGeoPosition : null;
        }
        #endregion

        #region Neue Methoden

        /// <summary>
        /// Versucht von einer übergebenen GeoPosition die nächste PLZ plus die zugehörige PlzGeoInfo zu ermitteln.
        /// </summary>
        /// <param name="originalGeoPosition">Ursprüngliche Geoposition (Längen-/Breitengrad)</param>
        /// <param name="nearestPlzGeoInfo">Nächste Plz-Geo-Info, wenn gefunden.</param>
        /// <param name="minDistance">Distanz zum nächsten Punkt.</param>
        /// <returns>Nächste PLZ, wenn gefunden, sonst null.</returns>
        private string TryGetNearestPlzFromGeoPosition(GeoPosition originalGeoPosition, out PlzGeoInfo nearestPlzGeoInfo, out double minDistance)
        {
            // With an empty table the loop never runs, so the method returns null, sets
            // nearestPlzGeoInfo to null and reports a distance of 0.
            minDistance = 0;

            // The nullable pair marks that no candidate has been seen yet, which is how the first
            // entry is told apart from later ones.
            KeyValuePair<string, PlzGeoInfo>? temp = null;
            foreach (KeyValuePair<string, PlzGeoInfo> item in PlzGeoInfoDictionary)
            {
                PlzGeoInfo plzGeoInfo = item.Value;
                // Each postcode centre is rebuilt and compared, so every call costs one pass over
                // the whole table.
                var distance = GetDistance(plzGeoInfo.MiddleGeoPosition, originalGeoPosition);
                if (temp == null)
                {
                    //Der erste Wert, wird als "bisher bester" gesetzt.
                    temp = item;
                    minDistance = distance;
                }
                else
                {
                    //Der neue Wert wird genommen, wenn er kleiner ist.
                    if (distance < minDistance)
                    {
                        // Strict less-than keeps the earliest of equally distant entries, so a tie
                        // goes to whichever postcode the dictionary enumerates first.
                        temp = item;
                        minDistance = distance;
                    }
                }
            }

            //Wird null zurückgegenen, dann gab es nichts
            if (temp == null)
            {
                nearestPlzGeoInfo = null;
                return null;
            }

            nearestPlzGeoInfo = temp.Value.Value;
            return temp.Value.Key;
        }

        /// <summary>
        /// Versucht von einer übergebenen GeoPosition die nächsten Regenspende zu ermitteln.
        /// </summary>
        /// <param name="geoPosition">Geoposition (Längen-/Breitengrad)</param>
        /// <param name="nearestGeoPosition">Geoposition der Regenspende, wenn gefunden</param>
        /// <param name="minDistance">Distanz zur Quelle.</param>
        /// <returns>Regenspendendaten oder null.</returns>
        private Regenspende TryGetNearestRegenspendeFromGeoPosition(GeoPosition geoPosition, out GeoPosition nearestGeoPosition, out double minDistance)
        {
            // The outputs start at null and 0, so an empty table returns null with no position and
            // a distance of 0.
            KeyValuePair<GeoPosition, Regenspende>? temp = null;
            minDistance = 0;
            nearestGeoPosition = null;
            foreach (KeyValuePair<GeoPosition, Regenspende> item in GeoPositionRegenspendenDictionary)
            {
                GeoPosition keyGeoPosition = item.Key;
                // The distance is in degrees from GetDistance. The smallest value wins, which is
                // not necessarily the closest point in kilometres.
                var distance = GetDistance(keyGeoPosition, geoPosition);
                if (temp == null)
                {
                    //Der erste Wert, wird als "bisher bester" gesetzt.
                    temp = item;
                    minDistance = distance;
                    nearestGeoPosition = keyGeoPosition;
                }
                else
                {
                    //Der neue Wert wird genommen, wenn er kleiner ist.
                    if (distance < minDistance)
                    {
                        // Strict comparison keeps the first of equally near grid points in
                        // enumeration order.
                        temp = item;
                        minDistance = distance;
                        nearestGeoPosition = keyGeoPosition;
                    }
                }
            }

            // temp stays null only when no rain points were loaded, for example when every row was
            // dropped for a negative value.
            return temp?.Value;
        }

        /// <summary>
        /// Berechnet den euklidischen Abstand zweier Geopositionen auf Basis von Breiten- und Längengrad.
        /// </summary>
        /// <param name="geoPosition1">Geoposition 1</param>
        /// <param name="geoPosition2">Geoposition 2</param>
        /// <returns>Länge</returns>
        private double GetDistance(GeoPosition geoPosition1, GeoPosition geoPosition2)
        {
            // Example: (47.0, 8.0) and (48.0, 9.0) give latDiff -1 and longDiff -1, so the result
            // is sqrt(1 + 1) ≈ 1.414.
            var latDiff = geoPosition1.Latitude - geoPosition2.Latitude;
            var longDiff = geoPosition1.Longitude - geoPosition2.Longitude;
            // A degree of longitude counts the same as a degree of latitude. The value only ranks
            // candidates, which is how both callers use it.
            var distance = Math.Sqrt(Math.Pow(latDiff, 2) + Math.Pow(longDiff, 2));
            return distance;
        }
        #endregion

        #region Daten einlesen

        /// <summary>
        /// Liest das .csv-File (nur durch Semikolon (;) getrennt) anhand des eingebetteten Dateinamens als Dictionary ein
        /// </summary>
        /// <param name="embeddedFileName">Dateiname der eingebetteten Datei.</param>
        /// <param name="seperator">Trennzeichen, das sollte eigentlich immer Semikolon sein.</param>
        /// <returns>Liste von Arrays, welche durch Semikolon (;) getrennt sind.</returns>
        private IEnumerable<string[]> ReadCsvIntoArray(string embeddedFileName, char seperator = ';')
        {
            var result = new List<string[]>();
            // The lookahead lets a separator match only when an even number of double quotes
            // follows it to the end of the line, so separators inside quoted fields do not split.
            // The quotes stay in the field text: a;"b;c";d splits into a, "b;c" and d.
            var rx = new Regex($"{seperator}(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");

            // Resources are looked up in the assembly holding this class, under the GeoData
            // prefix. A wrong name returns a null stream, and the StreamReader constructor then
            // throws ArgumentNullException.
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream resourceStream = assembly.GetManifestResourceStream("Talrovel.GeoInfoRepository.GeoData." + embeddedFileName))
            {
                using (var reader = new StreamReader(resourceStream))
                {
                    // Every line is split, including the first and any blank ones; a blank line
                    // yields a single empty field.
                    while (!reader.EndOfStream)
                    {
                        string readLine = reader.ReadLine();
                        if (readLine != null)
                        {
                            result.Add(rx.Split(readLine));
                        }
                    }
                }
            }
            // The whole file is held in memory as split rows before any caller parses a value.
            return result;
        }
        #endregion

        #region Properties

        /// <summary>
        /// .csv-Datenquelle: zipcode_latlong.csv
        /// plz (string), ortsname (string), breitengrad (double), längengrad (double)
        /// Datenquelle: https://public.opendatasoft.com
        /// 
        /// Die Logik, wonach der Mittelpunkt einer Postleitzahl sich bestimmen lässt lautet wie folgt:
        /// Die Summe der Breitengrade der Postleitzahlen, welche durch die Anzahl an Ortsnamen dividiert wird ergibt den
        /// Breitengrad.
        /// Die Summe der Längengrade der Postleitzahlen, welche durch die Anzahl an Ortsnamen dividiert wird ergibt den
        /// Längengrad.
        /// </summary>
        private Dictionary<string, PlzGeoInfo> PlzGeoInfoDictionary
        {
            get
            {
                // Built once per instance on first access; later reads return the cached
                // dictionary.
                if (_plzGeoInfoDictionary == null)
                {
                    _plzGeoInfoDictionary = new Dictionary<string, PlzGeoInfo>();

                    // Columns are postcode, town name, latitude and longitude. Numbers use the
                    // invariant culture, so "50.1" parses and a malformed value throws
                    // FormatException.
                    IEnumerable<string[]> values = ReadCsvIntoArray("zipcode_latlong.csv");
                    foreach (string[] value in values)
                    {
                        // The postcode is used exactly as stored, without trimming or zero
                        // padding.
                        string plz = value[0];
                        string ortsname = value[1];
                        var latitude = Convert.ToDouble(value[2], CultureInfo.InvariantCulture);
                        var longitude = Convert.ToDouble(value[3], CultureInfo.InvariantCulture);

                        //Falls der Eintrag schon existiert, setze ihn als Ausgangslage
                        if (!_plzGeoInfoDictionary.TryGetValue(plz, out PlzGeoInfo plzGeoInfo))
                        {
                            //Falls nicht, setze einen neuen
                            plzGeoInfo = new PlzGeoInfo();
                            // Several rows may share a postcode. The first row creates the entry,
                            // and every row, the first included, appends one town, so each stored
                            // PlzGeoInfo has at least one location.
                            _plzGeoInfoDictionary.Add(plz, plzGeoInfo);
                        }

                        plzGeoInfo.GeoLocations.Add(new GeoLocation(ortsname, latitude, longitude));
                    }
                }
                return _plzGeoInfoDictionary;
            }
        }

        /// <summary>
        /// Datenquelle: https://public.opendatasoft.com
        /// The results do not take into account any regulations imposed by the Post Office that alter the assignment of post codes to particular locations.
        /// </summary>
        private Dictionary<string, string>[] PlzOrtDictionary
        {
            get
            {
                if (_plzOrtDictionary == null)
                {
                    // One dictionary per country, indexed by the integer values DE (0), CH (1) and
                    // AT (2).
                    _plzOrtDictionary = new Dictionary<string, string>[3];
                    for (int i = 0; i < _plzOrtDictionary.Length; i++)
                    {
                        _plzOrtDictionary[i] = new Dictionary<string, string>();
                    }
                    IEnumerable<string[]> values = ReadCsvIntoArray("zipcode_d_a_ch.csv");
                    foreach (string[] value in values)
                    {
                        string plz = value[0];
                        // The second column must name an enum member exactly or hold a number,
                        // otherwise Enum.Parse throws. A row marked Invalid parses to 3, which
                        // lies outside the array, so the indexing below throws.
                        CountryCode countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), value[1]);
                        string ort = value[2];

                        //Doppelte PLZs werden übersprungen, der erste Ort bleibt erhalten.
                        int countryCodeInt = (int)countryCode;
                        // The first town for a repeated code within a country is kept and later
                        // rows are ignored, so each code maps to one town per country.
                        if (!_plzOrtDictionary[countryCodeInt].ContainsKey(plz))
                            _plzOrtDictionary[countryCodeInt].Add(plz, ort);
                    }
                }

                return _plzOrtDictionary;
            }
        }

        /// <summary>
        /// .csv-Datenquelle: latlong_regenspende_kostra.csv
        /// Bereits berechnete Regemspenden mit Geoposition je gerundete ganze zahl
        /// </summary>
        private Dictionary<GeoPosition, Regenspende> GeoPositionRegenspendenDictionary
        {
            get
            {
                // Built once per instance on first access and then reused.
                if (_geoPositionRegenspendenDictionary == null)
                {

                    _geoPositionRegenspendenDictionary = new Dictionary<GeoPosition, Regenspende>();

                    IEnumerable<string[]> values = ReadCsvIntoArray("latlong_regenspende_kostra.csv");
                    foreach (string[] value in values)
                    {
                        // Columns are latitude, longitude, the 5-year value and the 100-year
                        // value, all invariant-culture numbers.
                        var latitude = Convert.ToDouble(value[0], CultureInfo.InvariantCulture);
                        var longitude = Convert.ToDouble(value[1], CultureInfo.InvariantCulture);
                        var niederschlagsWert5Jahre = Convert.ToDouble(value[2], CultureInfo.InvariantCulture);

                        //Wenn es einen Wert gibt, der kleiner wie Null ist, gibt es keine Regenspende, hier wird also geskipt
                        if (niederschlagsWert5Jahre < 0)
                        {
                            // A negative 5-year value drops the whole row, so no grid point exists
                            // there and the nearest-point search falls to a neighbour.
                            continue;
                        }

                        // Parsed only after the 5-year check has passed; a negative value here
                        // also drops the row.
                        var niederschlagsWert100Jahre = Convert.ToDouble(value[3], CultureInfo.InvariantCulture);
                        if (niederschlagsWert100Jahre < 0)
                        {
                            continue;
                        }

                        //Erstelle Geoposition
                        var geoPosition = new GeoPosition(latitude, longitude);

                        //Erstelle Regenspende
                        var regenspende = new Regenspende(niederschlagsWert5Jahre, niederschlagsWert100Jahre);

                        // Add throws ArgumentException if two rows give positions that GeoPosition
                        // treats as equal and that hash alike.
                        _geoPositionRegenspendenDictionary.Add(geoPosition, regenspende);
                    }
                }
                return _geoPositionRegenspendenDictionary;
            }
        }

        /// <summary>
        /// Eingebettete Datenquelle: zipcode_klimadaten.csv
        /// </summary>
        private Dictionary<string, KlimaDaten> PlzKlimadatenDictionary
        {
            get
            {
                // Built once per instance on first access and then reused.
                if (_plzKlimadatenDictionary == null)
                {
                    _plzKlimadatenDictionary = new Dictionary<string, KlimaDaten>();

                    IEnumerable<string[]> values = ReadCsvIntoArray("zipcode_klimadaten.csv");
                    foreach (string[] value in values)
                    {
                        // Columns are postcode, town, minimum temperature and average temperature.
                        string postleitzahl = value[0];

                        // A four-character code gets a leading zero, e.g. "8001" becomes "08001",
                        // so lookups must use the five-character form.
                        if (postleitzahl.Length == 4)
                        {
                            postleitzahl = "0" + postleitzahl;
                        }

                        string ort = value[1];
                        double? mindestAußentemperatur;

                        string mindestAußentemperaturValue = value[2];
                        // "-" marks a missing value and becomes null. Any other text must be an
                        // invariant-culture number, or Convert throws.
                        if (mindestAußentemperaturValue == "-")
                        {
                            mindestAußentemperatur = null;
                        }
                        else
                        {
                            mindestAußentemperatur = Convert.ToDouble(mindestAußentemperaturValue, CultureInfo.InvariantCulture);
                        }

                        double? durchschnittsTemperatur;
                        var durchschnittsTemperaturValue = value[3];
                        if (durchschnittsTemperaturValue == "-")
                        {
                            durchschnittsTemperatur = null;
                        }
                        else
                        {
                            durchschnittsTemperatur = Convert.ToDouble(durchschnittsTemperaturValue, CultureInfo.InvariantCulture);
                        }
                        var klimaDaten = new KlimaDaten(mindestAußentemperatur, durchschnittsTemperatur);

                        // Add throws on a postcode repeated after padding, so "8001" and "08001"
                        // in the same file would collide.
                        _plzKlimadatenDictionary.Add(postleitzahl, klimaDaten);
                    }
                }
                return _plzKlimadatenDictionary;
            }
        }
        #endregion
    }
}
