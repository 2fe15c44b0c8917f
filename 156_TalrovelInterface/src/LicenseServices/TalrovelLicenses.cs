/*
 * The licences of the interface modules that the Talrovel base is handed and answers
 * (TalrovelBase.GetLicense). Written from its caller (HH.GetLicenseArguments: the heat-load program
 * is started with these four, in this order).
 */
namespace Talrovel.Interface.LicenseServices
{
    public enum TalrovelLicenses
    {
        HH,
        HH_MITDOCCAPTURETOOL,
        HH_MITENERGIEAUSWEIS,
        HH_MITSOLARDOCCAPTURETOOL,
    }
}
