/*
 * The comfort class a consumer of the calculation result carries as text (the VDI 6003 requirement
 * levels of the drinking-water calculation, "Keine" when none is set).
 */
namespace Talrovel.Raumbuch.Validation.ValidationRules;

internal enum VerbraucherKomfortklasse
{
    Keine = 0,
    Null = 1,
    I = 2,
    II = 3,
    III = 4,
}
