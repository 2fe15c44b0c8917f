/*
 * Gives a fitting access to its FormstückZusatz data from the Blatt29 model.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using Talrovel.VDIErweiterungen.Model.Blatt29;

    public interface IFormstückZusatz
    {
        FormstückZusatz FormstückZusatz { get; }
    }
}
