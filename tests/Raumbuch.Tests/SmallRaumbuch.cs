/*
 * Builds the fixture shared by the validation and model tests: a room book with one building, one
 * storey and two rooms, each given one drinking-water requirement through the requirement service.
 * Static helpers make WC consumers and wrap them in a calculation result. Every instance builds
 * its own room book and repository, so a test can change requirements on its own copy.
 */
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using RaumbuchModell = Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch;

namespace Raumbuch.Tests
{
    /// <summary>
    /// A small room book: building 1, ground floor 0, bathroom 001 (comfort class I required) and
    /// shower room 002 (comfort class III required, which the consumer there does not reach).
    /// </summary>
    internal sealed class SmallRaumbuch
    {
        public RaumbuchModell Raumbuch { get; } = new RaumbuchModell("Testhaus");
        public RaumanforderungsRepository Repository { get; } = new RaumanforderungsRepository();
        public Raum Bad { get; }
        public Raum Dusche { get; }
        /// <summary>
        /// Requires hot-water comfort class I; only the bathroom gets it.
        /// </summary>
        public TrinkwasserAnforderung Standard { get; } = new TrinkwasserAnforderung("Standard") { KomfortklassePwh = KomfortklasseVdi6003.Eins };
        /// <summary>
        /// Requires hot-water comfort class III and is given to the shower room. Tests change this
        /// one, for example its water-meter flag.
        /// </summary>
        public TrinkwasserAnforderung Komfort { get; } = new TrinkwasserAnforderung("Komfort") { KomfortklassePwh = KomfortklasseVdi6003.Drei };

        public SmallRaumbuch()
        {
            // Building 1 and storey 0 become the first two parts of the rooms' location codes, as
            // in 01.00.001.
            var geschoss = Raumbuch.ErstelleGebäude(1, "Haus").ErstelleGeschoss(0, "EG");
            Bad = geschoss.ErstelleRaum(new RaumNummer(1), "Bad");
            Dusche = geschoss.ErstelleRaum(new RaumNummer(2), "Dusche");
            // The service is passed the repository together with each requirement, so both
            // requirements are put into it first.
            Repository.AddRange(new Raumanforderung[] { Standard, Komfort });
            var service = new RaumanforderungsService();
            service.FügeDemRaumAnforderungHinzu(Bad, Standard, Repository);
            service.FügeDemRaumAnforderungHinzu(Dusche, Komfort, Repository);
        }

        /// <summary>
        /// Copied on every read, so it includes requirements added to the repository later.
        /// </summary>
        public Raumanforderung[] Anforderungen => Repository.Elemente.ToArray();

        /// <summary>
        /// Handle, location code, reached comfort class and usage type go into the consumer. Its
        /// display name is 'WC ' plus the handle, which the validation messages quote. The usage
        /// type defaults to empty.
        /// </summary>
        public static Verbraucher Wc(string handle, string oks, string komfortklasse, string nutzungsart = "")
        {
            var data = new ComponentData("WC", new ArticleNumber("4711"), new CadHandle(handle), "Verbraucher", "WC",
                new ManufacturerId("H1"), "WC", "Spülkasten", handle, "WC " + handle, 15, oks);
            return new Wcmithygienespülungpwc(data, 3.0, "F1", 5, "1", 0, 0, 0.5, 1000, 1500, 0.13, 0.13, "DIN", 0, 1000,
                false, komfortklasse, "", "", nutzungsart, "", "", null, null, "");
        }

        public static CalculationResult Ergebnis(params Component[] components)
        {
            // Sections, flow paths, areas and messages stay empty, so the result carries nothing
            // but the given components.
            return new CalculationResult(new Section[0], new Flowpath[0], components, new Area[0], new Message[0], "");
        }
    }
}
