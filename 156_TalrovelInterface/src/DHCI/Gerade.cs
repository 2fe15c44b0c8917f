/*
 * Internal value type holding two Vector_3 fields, O and R, with no methods.
 */
namespace Talrovel.Interface.DHCI
{
    internal struct Gerade
    {
        public Vector_3 O;
        public Vector_3 R;
    }
}
