/*
 * Takes the Excel file as the first argument and the component directory as the second. It applies
 * deletions, then additions, then Produktfolge changes, saves all components and waits for a key.
 */
using System;

namespace Talrovel.ProductTool;

internal class Program
{
    private static void Main(string[] args)
    {
        var reader = new ExcelReader(args[0]);

        var library = new ComponentLibrary(args[1]);

        var articlesToDelete = reader.GetArticlesToDelete();
        library.DeleteArticles(articlesToDelete);


        var newArticles = reader.GetNewArticles();
        library.AddArticles(newArticles);

        var articlesToChangeProdukfolge = reader.GetArticlesToChangeProduktfolge();
        library.ChangeProduktfolge(articlesToChangeProdukfolge);

        library.SaveAll();

        Console.ReadKey();
    }
}
