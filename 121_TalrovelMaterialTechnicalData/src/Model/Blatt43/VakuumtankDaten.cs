/*
 * Adds an outlet connection to the shared pressure maintenance data for a vacuum tank.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt43
{
    public class VakuumtankDaten : DruckhalteEinrichtungDaten
    {
        /// <summary>
        /// Starts as an empty connection object, so it is never null unless reassigned.
        /// </summary>
        public AnschlussDaten Ausgang { get; set; } = new AnschlussDaten();
    }
}
