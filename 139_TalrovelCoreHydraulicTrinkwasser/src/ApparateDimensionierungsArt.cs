/*
 * Lists the sizing methods an appliance class selects through its ApparateDimensionierungsArt
 * attribute. Filters use FilterSpezifisch, meters ZählerSpezifisch and pipe separators
 * RohrtrennerSpezifisch; softeners, strainers and general appliances use ApparateSpezifisch.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile
{
    public enum ApparateDimensionierungsArt
    {
        /// <summary>
        /// Dimensionierung von Filtern
        /// </summary>
        FilterSpezifisch,
        /// <summary>
        /// Dimensionierung von Wasserzählern
        /// </summary>
        ZählerSpezifisch,

        /// <summary>
        /// Dimensionierung von Apparaten, wie Kesseln, Enthärtungsanlagen, usw.
        /// </summary>
        ApparateSpezifisch,

        /// <summary>
        /// Dimenisonierung von Rohrtrennern, die nicht mit der Kvs-Wert-Formel
        /// bestimmt werden kann, sondern je Rohrtrenner-Typ eine eigene
        /// Formelsammlung notwendig wird.
        /// </summary>
        RohrtrennerSpezifisch
    }
}
