/*
 * A mutable label/value pair; the report filters these rows by Wert only.
 */
namespace Talrovel.Core.Printing.Reporting
{
    public class TabellenZeile
    {
        public TabellenZeile(string bezeichnung, string wert)
        {
            Bezeichnung = bezeichnung;
            Wert = wert;

        }
        public string Bezeichnung { get; set; }
        public string Wert { get; set; }
    }
}
