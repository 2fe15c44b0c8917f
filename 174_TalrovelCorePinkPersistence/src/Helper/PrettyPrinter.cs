/*
 * Builds an indented text dump of a pinkObjectList. Each top-level object follows a separator
 * line. Objects a field refers to are printed inline beneath it, four spaces deeper per level. The
 * fields carry state through the recursion and are reset by each Format call, so one instance must
 * not format two lists at once.
 */
using Talrovel.Core.PinkPersistence.XML;
using System.Linq;
using System.Text;

namespace Talrovel.Core.PinkPersistence.Helper
{
    public class PrettyPrinter
    {
        private StringBuilder _sb;
        private int _nestingLevel;
        /// <summary>
        /// Objects reached below depth three are left out, which also stops reference cycles from
        /// recursing endlessly.
        /// </summary>
        const int MaxNestingLevel = 3;
        private pinkObjectList _pinkObjectList;

        public string Format(pinkObjectList pinkObjectList)
        {
            _sb = new StringBuilder();
            _nestingLevel = 0;
            _pinkObjectList = pinkObjectList;
            foreach (var pinkObj in pinkObjectList.@object)
            {
                WriteSeparatorLine();
                WriteObject(pinkObj);
            }
            return _sb.ToString();
        }

        private void WriteSeparatorLine()
        {
            WriteLine("_____________________________________");
        }

        private void WriteLine(string s)
        {
            // Separators are written at level 0. A top-level object is at level 1 and gets four
            // spaces, and an object it refers to gets eight.
            for (int i = 0; i < _nestingLevel; i++)
                _sb.Append("    ");
            _sb.AppendLine(s);
        }

        private void WriteObject(pinkObject pinkObj)
        {
            _nestingLevel++;
            // Example: A refers to B, B to C, and C to D. A, B and C print at levels 1 to 3; D
            // would be level 4 and prints nothing. The decrement below still runs, so the level
            // stays balanced.
            if (_nestingLevel <= MaxNestingLevel)
            {
                if (!string.IsNullOrEmpty(pinkObj.id))
                {
                    WriteLine($"{pinkObj.type} [id={pinkObj.id}]");
                    // A null field array is treated as empty.
                    foreach (var field in pinkObj.field ?? new pinkObject[0])
                    {
                        // A referencing field prints the target object itself, not the field's
                        // name.
                        if (!string.IsNullOrEmpty(field.reference))
                            WriteObject(GetPinkObject(field.reference));
                        else if (field.field != null)
                        {
                            // A field that holds subfields prints "id =". Its subfields follow at
                            // the same indentation, each marked "> ", or printed as a nested
                            // object when they reference one.
                            WriteLine($"{field.id} =");
                            foreach (var subField in field.field)
                            {
                                if (!string.IsNullOrEmpty(subField.reference))
                                    WriteObject(GetPinkObject(subField.reference));
                                else
                                    WriteLine($"> {subField.id} = {subField.value}");
                            }
                        }
                        else
                            WriteLine($"> {field.id} = {field.value}");
                    }
                }
                else
                {
                    // An object without an id prints only "???".
                    WriteLine("???");
                }
            }

            _nestingLevel--;
        }

        private pinkObject GetPinkObject(string reference)
        {
            // Single throws when no object, or more than one, has this id.
            return _pinkObjectList.@object.Single(o => o.id == reference);
        }
    }
}
