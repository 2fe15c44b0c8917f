/*
 * Gives a drawing panel settable paths for configuration and product data.
 */
namespace Talrovel.Core.Dpni.Contracts.DrawingUtilities
{
    public interface IDrawingPanel
    {
        string ConfigurationPath { get; set; }
        string ProductDataPath { get; set; }
    }
}
