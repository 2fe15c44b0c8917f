/*
 * Numbers the licensable features with explicit values, which ILicenseService.GetLicenseType takes
 * as input.
 */
namespace Talrovel.Studio.Engine.Services.Licensing
{
    public enum LicenseFeature
    {
        Trinkwasser = 1,
        Abwasser = 2,
        Heizung = 3,
        Heizlast = 4,
        /// <summary>
        /// The values jump from 4 to 7, so the set is not a dense range.
        /// </summary>
        HeizlastHeizflaeche = 7,

        /// <summary>
        /// RohrbelegungszeichnungFunction, 
        /// </summary>
        RBZ = 8,
        
        DruckrohrEntwässerung = 9,

        Studio = 10,
        Kts = 11,

        Raumbuch = 12,

        Vakuumentwässerung = 13, 
        Multikessel = 14
    }
}
