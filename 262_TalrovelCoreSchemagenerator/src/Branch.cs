/*
 * Two branch kinds, branch45 at 0 and branch885 at 1.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Branch
    {
        branch45,
        branch885
    }
}
