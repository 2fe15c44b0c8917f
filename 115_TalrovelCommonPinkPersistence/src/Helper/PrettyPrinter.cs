namespace Talrovel.Common.PinkPersistence.Helper
{
    using System.Linq;
    using System.Text;
    using XML;

    /// <summary>
    /// Formatiert eine PinkObjektListe als lesbaren Text.
    /// </summary>
    public class PrettyPrinter
    {
        /// <summary>
        /// The Stringbuilder.
        /// </summary>
        private StringBuilder _sb;

        /// <summary>
        /// The nesting level.
        /// </summary>
        private int _nestingLevel;

        /// <summary>
        /// The nesting level constant.
        /// </summary>
        private const int MaxNestingLevel = 3;

        /// <summary>
        /// The pink object list.
        /// </summary>
        private pinkObjectList _pinkObjectList;

        #region Public Methods and Operators

        /// <summary>
        /// Formtiert die angegebene PinkObjektListe.
        /// </summary>
        /// <param name="pinkObjectList">Die PinkObjektListe welche gefomrtiert werden soll.</param>
        /// <returns>Die Formatierte PinkObjektListe.</returns>
        public string Format(pinkObjectList pinkObjectList)
        {
            _sb = new StringBuilder();
            _nestingLevel = 0;
            _pinkObjectList = pinkObjectList;

            // Each top-level object starts at nesting level 1, and referenced objects are printed
            // again under every object that points to them.
            foreach (var pinkObject in pinkObjectList.@object)
            {
                WriteSeparatorLine();
                WriteObject(pinkObject);
            }

            return _sb.ToString();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ausgabe einer Begrenzungslinie.
        /// </summary>
        private void WriteSeparatorLine()
        {
            WriteLine("_____________________________________");
        }

        /// <summary>
        /// Ausgabe einer Zeile.
        /// </summary>
        /// <param name="s">Der auszugebende String.</param>
        private void WriteLine(string s)
        {
            for (var i = 0; i < _nestingLevel; i++)
            {
                _sb.Append("    ");
            }
            _sb.AppendLine(s);
        }

        /// <summary>
        /// Ausgabe eines PinkObjekts.
        /// </summary>
        /// <param name="pinkObj">Das auszugebende PinkObjekt.</param>
        private void WriteObject(pinkObject pinkObj)
        {
            _nestingLevel++;
            // Deeper than three levels nothing is printed, which also stops endless recursion on
            // cyclic references; the level is still decremented below so callers stay balanced.
            if (_nestingLevel <= MaxNestingLevel)
            {
                if (!string.IsNullOrEmpty(pinkObj.id))
                {
                    WriteLine(pinkObj.type + " [id=" + pinkObj.id + "]");
                    foreach (var field in pinkObj.field ?? new pinkObject[0])
                    {
                        if (!string.IsNullOrEmpty(field.reference))
                        {
                            WriteObject(GetPinkObject(field.reference));
                        }
                        else if (field.field != null)
                        {
                            WriteLine(field.id + " =");
                            foreach (var item in field.field)
                            {
                                if (!string.IsNullOrEmpty(item.reference))
                                {
                                    WriteObject(GetPinkObject(item.reference));
                                }
                                else
                                {
                                    WriteLine("> " + item.id + " = " + item.value);
                                }
                            }
                        }
                        else
                        {
                            WriteLine("> " + field.id + " = " + field.value);
                        }
                    }
                }
                else
                {
                    WriteLine("???");
                }
            }
            _nestingLevel--;
        }

        /// <summary>
        /// Gibt ein PinkObjekt zu der angebenen ID zurück.
        /// </summary>
        /// <param name="reference">Id der Gesuchten Referenz .</param>
        /// <returns>Ein Objekt zu der angegebenen Id.</returns>
        private pinkObject GetPinkObject(string reference)
        {
            // Single throws when no object or more than one object carries the id.
            return _pinkObjectList.@object.Single(o => o.id == reference);
        }

        #endregion
    }
}
