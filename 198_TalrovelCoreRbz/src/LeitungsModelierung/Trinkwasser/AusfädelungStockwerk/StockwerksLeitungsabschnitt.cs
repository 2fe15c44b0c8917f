/*
 * Holds one floor pipe section: its layer and its Y position, converted from centimetres to
 * metres.
 */
namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk
{
    public class StockwerksLeitungsabschnitt
    {
        public StockwerksLeitungsabschnitt(double positionYInCm, string pipeLayer)
        {
            PipeLayer = pipeLayer;
            // For example, 250 cm gives 2.5 m.
            PositionY = positionYInCm / 100;
        }

        /// <summary>
        /// Die Position der Leitung in Metern
        /// </summary>
        public double PositionY { get; }
        public string PipeLayer { get; }
    }
}
