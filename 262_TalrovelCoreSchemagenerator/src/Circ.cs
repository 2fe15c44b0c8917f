/*
 * Six Circ values from NONE at 0; inline sketches draw three layouts.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Circ
    {
        NONE,
        L,
        R,
        LRR, /*   _|_|*/
        LRL, /*   |_|_*/
        M  /*   _|_*/
    }
}
