/*
 * Root state; Init is 0, so an unset field starts there.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum RootStatus
    {
        Init = 0,
        Root = 1,
        NoRoot = 2
    }
}
