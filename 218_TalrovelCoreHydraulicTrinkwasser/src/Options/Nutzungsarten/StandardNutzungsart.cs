/*
 * Lists twelve built-in usage types without attributes, numbered 0 to 11 in declaration order.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten
{
    public enum StandardNutzungsart
    {
        Wohngebäude,
        Hotel,
        Krankenhaus,
        Pflegeheim,
        Schule,
        BetreutesWohnen,
        Seniorenheim,
        Verwaltungsgebäude,
        Linear100Prozent,
        Gaststätten,
        Gewerbliche_Betriebe,
        Kaserne,
    }
}
