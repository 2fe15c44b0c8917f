/*
 * Writes a fixed-width UGS text file: one 'V' header record with the date as yyMMdd, then one 'A'
 * record per Stück with dealer code, article number, quantity, unit, flag, article number again
 * and text. Each field is padded or cut to its width by FillCharLeftAdjusted or
 * FillCharRightAdjusted into reusable char buffers held as instance fields, refilled for every
 * record before it is appended. Records are collected as strings, then written line by line into a
 * MemoryStream that is returned rewound to the start.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Exportfilter.Ugs
{
    public class UgsExportFilter : PartsExportFilter
    {
        public UgsExportFilter(TryGetLangTextHandler tryGetLangTextHandler, TryGetKurzTexteHandler tryGetKurzTexteHandler, GaebProgressHandler gaebProgressHandler) : base("UGS", ".ugs", tryGetLangTextHandler)

        {
            _tryGetKurzTexteHandler = tryGetKurzTexteHandler;
            _gaebProgressHandler = gaebProgressHandler;
        }

        private readonly TryGetKurzTexteHandler _tryGetKurzTexteHandler;

        private readonly GaebProgressHandler _gaebProgressHandler;

        /// <summary>
        /// Only a single outline level is used for this format.
        /// </summary>
        protected override int MaxAnzahlEbenen => 1;

        #region "this is static tags"
        const char VorlaufSatz = 'V';
        const char Blank1 = ' ';
        /// <summary>
        /// Buffer lengths are the field widths; an 'A' record is 1+1+4+17+8+5+4+1+80+80 = 201
        /// characters.
        /// </summary>
        readonly char[] _datum = new char[6];
        readonly char[] _händlerKennzeichen = new char[4];
        const char ArtikelSatz = 'A';
        const char Blank2 = ' ';
        readonly char[] _artikelNummer = new char[17];
        readonly char[] _menge = new char[8];
        readonly char[] _leerzeichen = new char[5];
        readonly char[] _mengenEinheit = new char[4];
        readonly char[] _flag = new char[1];
        readonly char[] _artikelNummer2 = new char[80];
        readonly char[] _text = new char[80];
        #endregion

        // Beispiel:
        //V 040811
        //A 00140609M00000060000 St 1400145401A heizkreis_sek KV U-Scheibe M20
        //A 00140610M00000060000 St 1400111033A heizkreis_sek KV Spannscheibe M20
        //A 00140611M00000120000 St 1400111034A heizkreis_sek KV Mutter M20
        //A 00140690M00000400000 St168B 20B heizkreis_sek KM Bügelschelle

        public override MemoryStream CreateStream(GaebExportDaten exportDaten)
        {
            var progressMessage = Properties.Resources.GaebExport_Progress_Exportiere_UGS;

            _gaebProgressHandler?.Invoke(progressMessage, 0, exportDaten.Stücke.Count());
            
            // "V yyMMdd" is 8 characters but the buffer holds 6; right-adjusting with a negative
            // offset keeps the last 6, so "V 040811" gives "040811".
            FillCharRightAdjusted($"V {DateTime.Now:yyMMdd}", _datum);
            // Dealer code and flag are the same for every record, so they are filled once here.
            FillCharLeftAdjusted(string.Empty, _händlerKennzeichen);
            
            FillCharLeftAdjusted("1", _flag);

            var sb = new StringBuilder();
            var lines = new List<string>();
            //VorlaufSatz
            sb.Append(VorlaufSatz);
            sb.Append(Blank1);
            sb.Append(_datum);
            lines.Add(sb.ToString());
            sb.Clear();

            int progressValue = 0;
            //Artikelsätze
            foreach (var stück in exportDaten.Stücke)
            {
                var dnLink = stück.Stück.DatanormLink;
                // If the handler returns null the text field stays blank; otherwise its result and
                // the out value are joined by a space and cut to 80 characters, the width of
                // _text.
                var kurztext = _tryGetKurzTexteHandler(dnLink, out string langtext);
                string txt = kurztext == null
                    ? string.Empty
                    : $"{kurztext} {langtext}";
                if (txt.Length>80) txt = txt.Substring(0, 80);
                FillCharLeftAdjusted(dnLink.ArtikelId, _artikelNummer);
                FillCharLeftAdjusted(dnLink.ArtikelId, _artikelNummer2);
                FillCharLeftAdjusted(string.Empty, _leerzeichen);
                FillCharLeftAdjusted(stück.Stück.MengenEinheit ?? string.Empty, _mengenEinheit);
                // Quantity is right-adjusted with leading zeros: 6 becomes "6000", then
                // "00006000".
                FillCharRightAdjusted(ConvertToUgsMenge(stück.AnzahlGesamt), _menge, '0');
                FillCharLeftAdjusted(txt, _text);

                sb.Append(ArtikelSatz);
                sb.Append(Blank1);
                sb.Append(_händlerKennzeichen);
                sb.Append(_artikelNummer);
                sb.Append(_menge);
                sb.Append(_leerzeichen);
                sb.Append(_mengenEinheit);
                sb.Append(_flag);
                sb.Append(_artikelNummer2);
                sb.Append(_text);
                lines.Add(sb.ToString());
                sb.Clear();

                progressValue++;
                _gaebProgressHandler?.Invoke(progressMessage, progressValue, 0);
            }

            var memStream = new MemoryStream();
            var streamWriter = new StreamWriter(memStream);
            foreach (var line in lines)
            {
                streamWriter.WriteLine(line);
            }
            // Flush before rewinding so the buffered lines reach the stream; the writer is not
            // disposed, since that would also close the returned stream.
            streamWriter.Flush();
            memStream.Seek(0, SeekOrigin.Begin);
            return memStream;
        }

        public override void Save(GaebExportDaten exportDaten, string fileName)
        {
            using (MemoryStream memoryStream = this.CreateStream(exportDaten))
            {
                using (StreamReader reader = new StreamReader(memoryStream))
                {
                    string content = reader.ReadToEnd();

                    System.IO.File.WriteAllText(fileName, content);
                }
            }
        }

        /// <summary>
        /// Formats with three decimals in invariant culture and drops the point: 12.5 gives
        /// "12.500", then "12500". A result longer than the 8-character field throws, e.g. 100000
        /// gives "100000000".
        /// </summary>
        private string ConvertToUgsMenge(double menge)
        {
            //UGS (3 Nachkommastellen ohne Komma, rechtsbündig und mit führenden Nullen)
            string n3 = string.Format(CultureInfo.InvariantCulture, "{0:F3}", menge); 
            string ugsMenge = n3.Replace(".", "");
            if (ugsMenge.Length > _menge.Length)
                throw new InvalidOperationException($"Quantity {n3} does not fit into the UGS quantity field.");
            return ugsMenge;
        }

        /// <summary>
        /// Pads on the left with fillChar; a source longer than the target makes offset negative,
        /// so only its last characters are kept.
        /// </summary>
        private void FillCharRightAdjusted(string sourceString, char[] targetChar, char fillChar = ' ')
        {
            var lenghtSource = sourceString.Length;

            var targetLength = targetChar.Length;
            var offset = targetLength - lenghtSource;

            for (int i = 0; i < targetLength; i++)
            {
                if (i < offset)
                {
                    targetChar[i] = fillChar;
                }
                else
                {
                    targetChar[i] = sourceString[i - offset];
                }
            }
        }

        /// <summary>
        /// Pads on the right with fillChar; a source longer than the target is cut to the target
        /// width.
        /// </summary>
        private void FillCharLeftAdjusted(string sourceString, char[] targetChar, char fillChar = ' ')
        {
            var lenghtSource = sourceString.Length;
            var targetLength = targetChar.Length;

            for (int i = 0; i < targetLength; i++)
            {
                if (i >= lenghtSource)
                {
                    targetChar[i] = fillChar;
                }
                else
                {
                    targetChar[i] = sourceString[i];
                }
            }
        }
    }

}
