/*
 * The room number of a room symbol (the part after unit and storey): '.' separates those parts of
 * the long number, so it is refused; with numeric room sorting the number must be a whole number and
 * is written with three digits (as the heat-load program's first number "000"). Written from its
 * caller (DHCIObjRoomSymbol.KBez).
 */
using System;

namespace Talrovel.Interface.DHCI
{
    internal class Raumnummer
    {
        private readonly bool numerisch;

        internal Raumnummer(bool numerisch)
        {
            this.numerisch = numerisch;
        }

        internal string GetValidatedRaumnummer(string value)
        {
            if (value.Contains("."))
                throw new ArgumentException("'.' ist in der Raumnummer nicht erlaubt.");
            if (!numerisch)
                return value;
            if (!int.TryParse(value, out int nummer) || nummer < 0)
                throw new ArgumentException("Bitte geben Sie eine Zahl als Raumnummer an.");
            return nummer.ToString("000");
        }
    }
}
