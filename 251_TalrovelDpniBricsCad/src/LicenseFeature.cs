/// <summary>
/// Numbered license features whose values are set explicitly and skip 5 and 6.
/// </summary>
public enum LicenseFeature
{
    Trinkwasser = 1,
    Abwasser = 2,
    Heizung = 3,
    Heizlast = 4,
    HeizlastHeizflaeche = 7,
    RBZ = 8,
    DruckrohrEntwässerung = 9,
    StudioPro = 10,
    Kts = 11,
    Raumbuch = 12,
    Vakuumentwässerung = 13,
    Multikessel = 14,
}
