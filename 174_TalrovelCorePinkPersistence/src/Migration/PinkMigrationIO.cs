/*
 * Reads and writes the line-based text form of a PinkMigration. The first line holds "source ->
 * target" versions. After it, a line "A -> B:" opens a type block, and its indented lines are
 * instructions: "x -> y" renames, "delete:" and "setValue:". A top-level "deleteType:" line maps a
 * type to an empty target. ReadFrom parses the header and fully drains ReadTypeMappings, which
 * yields each block once the next unindented line or the end is reached. WriteTo emits the header
 * and the blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Core.PinkPersistence.Exceptions;

namespace Talrovel.Core.PinkPersistence.Migration
{
    public static class PinkMigrationIO
    {
        private const string ArrowString = "->";

        /// <summary>
        /// Reads up to four leading bytes and matches known byte-order marks. The UTF-32LE test
        /// must come before UTF-16LE because both start with FF FE. Bytes not read from a short
        /// file stay zero, and ASCII is returned when no mark matches.
        /// </summary>
        public static Encoding GetFileEncoding(string filename)
        {
            var bom = new byte[4];
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file.Read(bom, 0, 4);
            }
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76)
                return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf)
                return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe && bom[2] == 0 && bom[3] == 0)
                return Encoding.UTF32; //UTF-32LE
            if (bom[0] == 0xff && bom[1] == 0xfe)
                return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff)
                return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff)
                return new UTF32Encoding(true, true); //UTF-32BE
            return Encoding.ASCII;
        }

        public static PinkMigration ReadFrom(TextReader reader)
        {
            // The first line must be the version header; empty input throws.
            var versionLine = reader.ReadLine();
            if (versionLine == null)
                throw new PinkPersistanceException("Fehler beim Lesen der PinkMigration: der Input ist leer.");
            string left;
            string right;
            if (ParseArrowLine(versionLine, out left, out right))
            {
                var sourceVersion = SemanticVersion.TryParse(left);
                var targetVersion = SemanticVersion.TryParse(right);
                // ToArray forces the lazy ReadTypeMappings to run now, while the reader is still
                // open.
                var typeMappings = ReadTypeMappings(reader).ToArray();
                return new PinkMigration(sourceVersion, targetVersion, typeMappings);
            }
            throw new PinkPersistanceException("Fehler beim Lesen der PinkMigration: es wurde ein Pfeil '->' erwartet.");
        }

        /// <summary>
        /// Lazy iterator over all remaining lines. It collects instructions into
        /// declarationMappings and yields a PinkTypeMapping when an unindented line follows an open
        /// "A -&gt; B:" header. Comment lines (#) and empty lines are skipped without closing a
        /// block.
        /// </summary>
        private static IEnumerable<PinkTypeMapping> ReadTypeMappings(TextReader reader)
        {
            var text = reader.ReadToEnd().Split(new []{"\r\n", "\n"},StringSplitOptions.None);
            string sourceType = null;
            string targetType = null;
            var declarationMappings = new List<PinkMigrationInstruction>();
            // The appended "\r\n" is a sentinel: it is non-empty and counts as unindented, so it
            // closes the last open block, and it then matches no instruction.
            foreach (var line in text.Concat(new []{"\r\n"}) ) //additional empty line for correct processing of trailing blocks
            {
                // A whitespace-only line is not skipped here; because it is indented, it neither
                // closes a block nor matches anything below.
                if (line.Trim().StartsWith("#") || line.Length == 0)
                    continue;

                string left;
                string right;
                // Example: after "A -> B:" and "  int x -> int y", the next unindented line first
                // yields mapping A -> B with that rename, and only then is processed itself.
                if (!IsStartingWithWhiteSpaceCharacter(line) && sourceType != null && targetType != null)
                {
                    var mappings = declarationMappings.ToArray();

                    declarationMappings.Clear();

                    var mapping = new PinkTypeMapping(sourceType, targetType,
                        mappings);
                    sourceType = null;
                    targetType = null;
                    yield return mapping;

                }
                if (ParseArrowLine(line.Trim(), out left, out right))
                {
                    // A trailing colon marks a type header "A -> B:"; without one, the line is a
                    // field rename such as "int x -> int y".
                    if (right.EndsWith(":"))
                    {
                        sourceType = left;
                        // Drops the colon: "B:" gives "B".
                        targetType = right.Substring(0, right.Length - 1);
                    }
                    else
                    {
                        declarationMappings.Add(new PinkDeclarationMappingInstruction(ParseDeclaration(left),
                            ParseDeclaration(right)));
                    }
                }
                else
                {
                    var prefix = "deleteType:";
                    // The untrimmed line is tested, so deleteType must start in the first column;
                    // an unindented line has already closed any open block above.
                    if (line.StartsWith(prefix))
                    {
                        var deleteType = line.Substring(prefix.Length).Trim();
                        if (sourceType!=null || targetType!=null)
                            throw new PinkPersistanceException("Parse Error.");

                        yield return new PinkTypeMapping(deleteType, "");
                    }
                    else if (line.Trim().StartsWith("delete:"))
                    {
                        // Example: "  delete: int x" deletes the declaration with type int and
                        // name x.
                        var declaration = line.Trim().Substring("delete:".Length).Trim();
                        declarationMappings.Add(new PinkDeclarationDeleteInstruction(ParseDeclaration(declaration)));
                    }
                    else if (line.Trim().StartsWith("setValue:"))
                    {
                        // Splits into at most three parts on ':', so the value may itself contain
                        // colons: "setValue: int x: a:b" gives declaration "int x" and value
                        // "a:b". A line with only one colon throws at strings[2].
                        var strings = line.Split(new[] { ':' }, 3);
                        var decl = strings[1].Trim();
                        var value = strings[2].Trim();
                        declarationMappings.Add(new PinkDeclarationSetValueInstruction(ParseDeclaration(decl), value));
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a line continues a block; the sentinel "\r\n" counts as unindented even
        /// though '\r' is whitespace.
        /// </summary>
        private static bool IsStartingWithWhiteSpaceCharacter(string line)
        {
            if (string.IsNullOrEmpty(line))
                return false;
            if (line == "\r\n")
                return false;
            return char.IsWhiteSpace(line.First());
        }

        /// <summary>
        /// Splits at the first space: "int my name" gives type "int" and name "my name"; a string
        /// with no space throws.
        /// </summary>
        private static PinkDeclaration ParseDeclaration(string s)
        {
            var idx = s.IndexOf(" ", StringComparison.InvariantCulture);
            if(idx == -1)
                throw new PinkPersistanceException("PinkDeclaration kann nicht geparst werden, es wurde im String '"+s+"' kein Leerzeichen gefunden.");
            var type = s.Substring(0, idx);
            var name = s.Substring(idx + 1);
            return new PinkDeclaration(type, name);
        }

        /// <summary>
        /// Splits at the first "-&gt;" and trims both sides, so "1.0 -&gt; 2.0" gives "1.0" and
        /// "2.0"; with no arrow it returns false and sets both outputs to null.
        /// </summary>
        private static bool ParseArrowLine(string line, out string left, out string right)
        {
            var arrowIndex = line.IndexOf(ArrowString, StringComparison.InvariantCulture);
            if (arrowIndex == -1)
            {
                left = null;
                right = null;
                return false;
            }
            var leftStr = line.Substring(0, arrowIndex).Trim();
            var rightStr = line.Substring(arrowIndex + ArrowString.Length).Trim();
            left = leftStr;
            right = rightStr;
            return true;
        }

        /// <summary>
        /// The header is written without spaces around the arrow and type headers with them;
        /// ParseArrowLine trims either form. Instructions are indented two spaces so the reader
        /// keeps them inside their block.
        /// </summary>
        public static void WriteTo(TextWriter writer, PinkMigration migration)
        {
            writer.WriteLine($"{migration.SourceVersion}{ArrowString}{migration.TargetVersion}");
            foreach (var typeMapping in migration.TypeMappings)
            {
                writer.WriteLine(typeMapping.SourceType + " -> " + typeMapping.TargetType+":");
               
                foreach (var instruction in typeMapping.Instructions)
                {
                    writer.WriteLine($"  {instruction}");
                }
            }
        }
    }
}
