/*
 * Holds one spreadsheet row's article data, fixed at construction: manufacturer, article number,
 * owning component and target Produktfolge. ToString gives the text printed in console messages.
 */
namespace Talrovel.ProductTool;

public class ArticeInfo
{
    public ArticeInfo(string hersteller, string artikelNummer, string componentName, string produktfolge)
    {
        Hersteller = hersteller;
        ArtikelNummer = artikelNummer;
        ComponentName = componentName;
        Produktfolge = produktfolge;
    }

    public string ArtikelNummer { get; }
    public string ComponentName { get; }
    public string Hersteller { get; }
    public string Produktfolge { get; }

    public override string ToString()
    {
        return $"{Hersteller} - {ArtikelNummer} [Component: {ComponentName}, Produktfolge: {Produktfolge}]";
    }
}
