namespace Talrovel.Common.PinkPersistence.Migration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Exceptions;

    /// <summary>
    /// Die Klasse PinkMigrationIO ermöglicht die Serialisierung und Deserialierung von PinkMigrations.
    /// </summary>
    public static class PinkMigrationIO
    {
        /// <summary>
        /// Der Text der Arrow.
        /// </summary>
        private const string ArrowString = "->";

        /// <summary>
        /// Stellt das verwendete Encoding für die angegebene Datei im Dateisystem
        /// </summary>
        /// <param name="filename">Dateipfad</param>
        /// <returns>Das verwendete Encoding für die angegebene Datei im Dateisystem</returns>
        public static Encoding GetFileEncoding(string filename)
        {
            // Only the first four bytes are inspected; a file shorter than four bytes leaves the
            // remaining entries zero, so it falls through to ASCII unless its first bytes match a
            // mark.
            var utf8EncodingBom = new byte[4];

            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file.Read(utf8EncodingBom, 0, 4);
            }

            // Checks run in order and the first match wins, so a four-byte mark must not be
            // shadowed by an earlier two-byte test on the same leading bytes.
            if (utf8EncodingBom[0] == 0x2b && utf8EncodingBom[1] == 0x2f && utf8EncodingBom[2] == 0x76) return Encoding.UTF7;
            if (utf8EncodingBom[0] == 0xef && utf8EncodingBom[1] == 0xbb && utf8EncodingBom[2] == 0xbf) return Encoding.UTF8;
            if (utf8EncodingBom[0] == 0xff && utf8EncodingBom[1] == 0xfe && utf8EncodingBom[2] == 0 && utf8EncodingBom[3] == 0) return Encoding.UTF32; //UTF-32LE
            if (utf8EncodingBom[0] == 0xff && utf8EncodingBom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (utf8EncodingBom[0] == 0xfe && utf8EncodingBom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (utf8EncodingBom[0] == 0 && utf8EncodingBom[1] == 0 && utf8EncodingBom[2] == 0xfe && utf8EncodingBom[3] == 0xff) return new UTF32Encoding(true, true); //UTF-32BE

            // With no recognised byte order mark the file is treated as ASCII, so bytes above 0x7F
            // are not decoded as UTF-8.
            return Encoding.ASCII;
        }

        /// <summary>
        /// Erstellt eine PinkMigration aus den Daten des angegebenen TextReaders.
        /// Dieser wird nicht geschlossen.
        /// </summary>
        /// <param name="reader">TextReader, der für das Einlesen der Eingabe verwendet werden soll.</param>
        /// <returns>Die deserialisierte PinkMigration.</returns>
        public static PinkMigration ReadFrom(TextReader reader)
        {
            // The first line must hold the version pair, e.g. "1.2.0->1.3.0"; everything after it
            // is read as type mappings.
            var versionsLine = reader.ReadLine();
            if (versionsLine == null) throw new PinkPersistanceException("Fehler beim Lesen der PinkMigration: der Input ist leer.");

            string sourceVersionString;
            string targetVersionString;
            var parsed = ParseArrowLine(versionsLine, out sourceVersionString, out targetVersionString);

            if (!parsed) throw new PinkPersistanceException("Fehler beim Lesen der PinkMigration: es wurde ein Pfeil '->' erwartet.");

            // The results of TryParse are handed on as they are; no check here rejects a version
            // string that fails to parse.
            var sourceVersion = SemanticVersion.TryParse(sourceVersionString);
            var targetVersion = SemanticVersion.TryParse(targetVersionString);

            var typeMappings = ReadTypeMappings(reader).ToArray();

            return new PinkMigration(sourceVersion, targetVersion, typeMappings);
        }

        /// <summary>
        /// Erstellt eine PinkTypeMappings aus den Daten des angegebenen TextReaders.
        /// </summary>
        /// <param name="reader">TextReader, der für das Einlesen der Eingabe verwendet werden soll.</param>
        /// <returns>Die deserialisierten TypMappings.</returns>
        private static IEnumerable<PinkTypeMapping> ReadTypeMappings(TextReader reader)
        {
            // Both "\r\n" and bare "\n" separate lines.
            var lines = reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            string sourceType = null;
            string targetType = null;
            var declarationMappings = new List<PinkMigrationInstruction>();

            // The extra trailing entry is not indented, so it forces the last pending type mapping
            // to be emitted after the final real line.
            foreach (var line in lines.Concat(new[] { "\r\n" }))
            {
                if (line.Trim().StartsWith("#") || line.Length == 0)
                {
                    continue;
                }

                // A non-indented line closes the current type block; its collected instructions
                // become one mapping before the line itself is parsed.
                if (!IsStartingWithWhiteSpaceCharacter(line))
                {
                    if (sourceType != null && targetType != null)
                    {
                        var declarationMappingsInstruction = declarationMappings.ToArray();
                        declarationMappings.Clear();
                        var typeMapping = new PinkTypeMapping(sourceType, targetType, declarationMappingsInstruction);
                        sourceType = null;
                        targetType = null;
                        yield return typeMapping;
                    }
                }

                string left, right;
                var parsed = ParseArrowLine(line.Trim(), out left, out right);
                if (parsed)
                {
                    // A trailing colon marks a type header such as "A -> B:"; without it the arrow
                    // line maps one declaration to another.
                    if (right.EndsWith(":"))
                    {
                        sourceType = left;
                        targetType = right.Substring(0, right.Length - 1);
                    }
                    else
                    {
                        declarationMappings.Add(new PinkDeclarationMappingInstruction(ParseDeclaration(left), ParseDeclaration(right)));
                    }
                }
                else
                {
                    var deleteType = "deleteType:";
                    // Unlike the other keywords this is matched on the untrimmed line, so it only
                    // counts at column zero, and it may not appear while a type block is open.
                    if (line.StartsWith(deleteType))
                    {
                        var toBeDeletedType = line.Substring(deleteType.Length).Trim();
                        if (sourceType != null || targetType != null)
                        {
                            throw new PinkPersistanceException("Parse Error.");
                        }
                        // An empty target type marks the source type for deletion.
                        yield return new PinkTypeMapping(toBeDeletedType, "");
                    }
                    else if (line.Trim().StartsWith("delete:"))
                    {
                        var declarationToDelete = line.Trim().Substring("delete:".Length).Trim();
                        declarationMappings.Add(new PinkDeclarationDeleteInstruction(ParseDeclaration(declarationToDelete)));
                    }
                    else if (line.Trim().StartsWith("setValue:"))
                    {
                        // Only the first two colons split the line, so the value may contain ':';
                        // a line lacking a second colon throws.
                        var split = line.Split(new[] { ':' }, 3);
                        var decl = split[1].Trim();
                        var value = split[2].Trim();

                        declarationMappings.Add(new PinkDeclarationSetValueInstruction(ParseDeclaration(decl), value));
                    }
                }
            }
        }

        /// <summary>
        /// Gibt zurück, ob die angegebene Zeile mit einem Whitespace-Charakter beginnt.
        /// </summary>
        /// <param name="line">Angegebene Line</param>
        /// <returns>True, wenn die Line mit einem Whitespace-Charakter beginnt.</returns>
        private static bool IsStartingWithWhiteSpaceCharacter(string line)
        {
            if (string.IsNullOrEmpty(line))
                return false;

            // The sentinel added after the real lines must count as non-indented so that it closes
            // the last block.
            if (line == "\r\n")
                return false;

            return char.IsWhiteSpace(line.First());
        }

        /// <summary>
        /// Erzeugt aus einem string eine Declaration.
        /// Der String muss sich erlaubten Namen und Typnamen teilen. Die Reihenfolge ist egal.
        /// Es darf kein Leerzeichen im namen und Typnamen vorhanden sein.
        /// </summary>
        /// <param name="s">Das Ausgangsstring</param>
        /// <returns>Das erzeugte Declaration-Objekt</returns>
        private static PinkDeclaration ParseDeclaration(string s)
        {
            // Splits at the first space only, e.g. "int count" gives "int" and "count"; any
            // further spaces stay in the second part.
            var indexOfSpace = s.IndexOf(" ", StringComparison.InvariantCulture);
            if (indexOfSpace == -1) throw new PinkPersistanceException("PinkDeclaration kann nicht geparst werden, es wurde im String '" + s + "' kein Leerzeichen gefunden.");

            var first = s.Substring(0, indexOfSpace);
            var second = s.Substring(indexOfSpace + 1);

            return new PinkDeclaration(first, second);
        }


        /// <summary>
        /// Extrahiert aus einer String die beiden Seiten eines Pfeiles ("->") .
        /// </summary>
        /// <param name="line">Angegebene Liene</param>
        /// <param name="left">Ausgabe, die linke Seite des Pfeiles</param>
        /// <param name="right">Ausgabe, die rechte Seite des Pfeiles</param>
        /// <returns>True, wenn ein Pfeil gefunden wurde.</returns>
        private static bool ParseArrowLine(string line, out string left, out string right)
        {
            // Only the first arrow splits the line, so "a -> b -> c" gives left "a" and right "b
            // -> c".
            var indexOfArrow = line.IndexOf(ArrowString, StringComparison.InvariantCulture);
            if (indexOfArrow == -1)
            {
                left = null;
                right = null;
                return false;
            }

            var leftString = line.Substring(0, indexOfArrow).Trim();
            var rightString = line.Substring(indexOfArrow + ArrowString.Length).Trim();

            left = leftString;
            right = rightString;
            return true;
        }

        /// <summary>
        /// Schreibt die angegebene PinkMigration in einen TextWriter.
        /// </summary>
        /// <param name="writer">TextWriter, der für die Ausgabe des Typen verwendet werden soll.</param>
        /// <param name="migration">PinkMigration, die geschrieben werden sol.</param>
        public static void WriteTo(TextWriter writer, PinkMigration migration)
        {
            // The header is written without spaces around the arrow; ParseArrowLine trims both
            // sides, so either form reads back.
            writer.WriteLine($"{migration.SourceVersion}{ArrowString}{migration.TargetVersion}");

            foreach (var mapping in migration.TypeMappings)
            {
                // The trailing colon is what ReadTypeMappings uses to tell a type header from a
                // declaration mapping.
                writer.WriteLine(mapping.SourceType + " -> " + mapping.TargetType + ":");
                foreach (var declarationMapping in mapping.Instructions)
                {
                    // Instructions are indented so that the reader keeps them inside the current
                    // type block.
                    writer.WriteLine($"  {declarationMapping}");
                }

            }
        }
    }
}
