/*
 * Three ZirkArmatur options; Etatherm is listed first and so is the default zero value.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public enum ZirkArmatur
    {
        Etatherm,
        Multitherm,
        Multifix
    }
}
