/*
 * A value that is either picked from a list (index: its place in the list; -1 entered directly,
 * -2 none) or entered, with the number of decimal places it is shown with (NK); Reset sets the
 * default of each kind (MinLW, TI_Norm). Written from its callers (the DHCI room symbol, DHCIPlan's
 * proposals).
 */
namespace Talrovel.Dimensioning
{
    internal abstract class ValueIndex
    {
        internal double value;
        internal int index;
        internal int NK;

        protected ValueIndex()
        {
            Reset();
        }

        internal abstract void Reset();
    }
}
