/*
 * Four ConType values, None, In, Out, InOut, numbered 0 to 3.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum ConType
    {
        None,
        In,
        Out,
        InOut
    }
}
