using System;

namespace Talrovel.Printing.Contracts.UniversalReportModel
{
    /// <summary>
    /// Ein benannter Wert eines Reports mit seinem Datentyp; ohne Wert beschreibt das Feld nur das
    /// Layout (Schema-Datensatz).
    /// </summary>
    public class Field
    {
        public Field(string name, Type type, object value = null)
        {
            Name = name;
            Type = type;
            Value = value;
        }

        public string Name { get; }

        public Type Type { get; }

        public object Value { get; }
    }
}
