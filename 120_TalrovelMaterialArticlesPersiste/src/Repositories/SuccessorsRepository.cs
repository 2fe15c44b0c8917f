/*
 * Reads and writes successor pairs as a semicolon-separated file with a header row and four
 * columns: the article's manufacturer and article number, then the successor's. Manufacturer ids
 * are lower-cased in both directions, and article numbers are kept as written. Both methods catch
 * every exception and print it to the console instead of throwing, so a failed read returns
 * whatever rows were parsed before the error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class SuccessorsRepository
    {
        public static Successor[] ReadFile(string filename)
        {
            var result = new List<Successor>();
            try
            {
                using var reader = new StreamReader(filename);
                var lineCounter = 0;
                while (true)
                {
                    var line = reader.ReadLine();
                    if (line == null)
                    {
                        break;
                    }

                    var chunks = line.Split(';');
                    // Counts every line, including the header, so the reported row number equals
                    // the file's line number.
                    lineCounter++;
                    if (lineCounter > 1) // Skip the header line
                    {
                        // E.g. "acme;123;acme" splits into three parts and is reported and
                        // skipped; a field containing ';' likewise breaks the count.
                        if (chunks.Length != 4)
                        {
                            Console.WriteLine("File: " + filename + " Row: " + lineCounter + " incomplete columns");
                            continue;
                        }
                        result.Add(new Successor()
                        {
                            ArtikelLink = new ArticleLink(chunks[0].ToLower(), chunks[1]),
                            FolgeArtikelLink = new ArticleLink(chunks[2].ToLower(), chunks[3]),
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ArticleRelationsRepository.ParseArticleRelationsFromCsvFile Error: " + e);
            }
            return result.ToArray();
        }

        public static void Write(string filename, Successor[] successors)
        {
            try
            {
                using var writer = new StreamWriter(filename, append: false);
                writer.WriteLine("Hersteller;Werksartikelnummer;Folgehersteller;Folgeartikelnummer");
                foreach (var successor in successors)
                {
                    // Null fields are written as empty strings, and fields are joined with ';'
                    // unquoted.
                    var line = string.Join(";", successor.ArtikelLink.ManufacturerId?.ToLower() ?? "", successor.ArtikelLink.ArticleNumber ?? "", successor.FolgeArtikelLink.ManufacturerId?.ToLower() ?? "", successor.FolgeArtikelLink.ArticleNumber ?? "");
                    writer.WriteLine(line);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ArticleRelationsRepository.WriteArticleRelationsToCsvFile Error: " + e);
            }
        }
    }
}
