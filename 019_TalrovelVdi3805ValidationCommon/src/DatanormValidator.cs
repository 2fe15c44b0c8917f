/*
 * Cross-checks the article numbers in a parsed VDI 3805 record tree against one or more Datanorm
 * files that the user picks in a file dialog. Validate passes every selected file through
 * LoadDatanormFile and pools the results into one list of article numbers. It then walks the
 * flattened record tree for Artikelnummern and ProduktZubehör records. It reports numbers that
 * none of the files contain and records that have no number at all. Active returns false for this
 * validator.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class DatanormValidator : IValidator
    {
        public string Name => "Datanorm";

        public bool Active => false;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            var openFileDialog = new OpenFileDialog()
            {
                Filter = "Datanorm Dateien (Datanorm.*)|Datanorm.*",
                Multiselect = true,
                Title = "Datanorm Dateien auswählen",
            };
            // GetValueOrDefault turns a null dialog result into false, so a cancelled or closed
            // dialog returns an empty result and no file is read.
            if (!openFileDialog.ShowDialog().GetValueOrDefault())
            {
                return Enumerable.Empty<Vdi3805Message>();
            }
            else
            {
                // Numbers from all selected files go into one pool, so a record passes if any file
                // lists its number. Contains on a List scans the whole list once per record.
                List<string> artikelNummern = new List<string>();
                foreach (var datanormFile in openFileDialog.FileNames)
                {
                    artikelNummern.AddRange(LoadDatanormFile(datanormFile));
                }


                // Null or empty numbers are left out here and reported by the queries below, so
                // each record gets at most one message.
                var products = root.GetFlattenSubRecords().OfType<Artikelnummern>()
                    .Where(r => !String.IsNullOrEmpty(r.DatanormNummer) && !artikelNummern.Contains(r.DatanormNummer));

                var productAccessorys = root.GetFlattenSubRecords().OfType<ProduktZubehör>()
                    .Where(r => !String.IsNullOrEmpty(r.DatanormNummerDesZubehörs) && !artikelNummern.Contains(r.DatanormNummerDesZubehörs));

                var productsWithoutDatanormNummer = root.GetFlattenSubRecords().OfType<Artikelnummern>()
                   .Where(r => String.IsNullOrEmpty(r.DatanormNummer));

                var productAccessorysWithoutDatanormNummer = root.GetFlattenSubRecords().OfType<ProduktZubehör>()
                    .Where(r => String.IsNullOrEmpty(r.DatanormNummerDesZubehörs));


                // The result is built in a fixed order: unknown product numbers, unknown accessory
                // numbers, products without a number, then accessories without a number.
                var ret = products.Select(rec =>
                {
                    return new Vdi3805Message($"Artikel '{rec.DatanormNummer} - {rec.Kommentarfeld}' nicht in Datanorm gefunden.",rec);
                }).ToList();

                ret.AddRange(productAccessorys.Select(rec =>
                {
                    return new Vdi3805Message($"Artikelnummer '{rec.DatanormNummerDesZubehörs} - {rec.Zubehörbeschreibung}' nicht in Datanorm gefunden.", rec);
                }));

                ret.AddRange(productsWithoutDatanormNummer.Select(rec =>
                {
                    return new Vdi3805Message($"Datanormnummer ist nicht angegeben für '{rec.HerstellerBestellnummer}'.", rec);
                }));

                ret.AddRange(productAccessorysWithoutDatanormNummer.Select(rec =>
                {
                    return new Vdi3805Message($"Datanormnummer ist nicht angegeben für '{rec.HerstellerBestellnummerDesZubehörs}'.", rec);
                }));

                return ret;
            }
        }

        private IEnumerable<string> LoadDatanormFile(string datanormFile)
        {
            // Only lines whose first character is 'A' count. Each one is split on ';' and its
            // third field is taken, so "A;N;12345;..." yields "12345".
            return File.ReadAllLines(datanormFile)
                .Where(l => l.Length > 0 && l[0] == 'A')
                .Select(line => line.Split(';'))
                .Select(values => values[2]);
        }
    }
}
