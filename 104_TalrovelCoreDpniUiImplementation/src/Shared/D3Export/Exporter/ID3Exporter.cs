using Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Exporter
{
    /// <summary>Writes a D3 model to a file.</summary>
    public interface ID3Exporter
    {
        void Export(D3Model model, string fileName);
    }
}
