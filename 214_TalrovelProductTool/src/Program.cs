using System;

namespace Talrovel.ProductTool;

internal class Program
{
    private static void Main(string[] args)
    {
        var reader = new ExcelReader(args[0]);

        var libary = new ComponentLibrary(args[1]);

        var articlesToDelete = reader.GetArticlesToDelete();
        libary.DeleteArticles(articlesToDelete);


        var newArticles = reader.GetNewArticles();
        libary.AddArticles(newArticles);

        var articlesToChangeProdukfolge = reader.GetArticlesToChangeProduktfolge();
        libary.ChangeProduktfolge(articlesToChangeProdukfolge);

        libary.SaveAll();

        Console.ReadKey();
    }
}
