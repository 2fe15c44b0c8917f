using System.IO;
using Newtonsoft.Json;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Exporter
{
    /// <summary>Writes the model as JSON (the .d3 file). Null values, such as a missing unit, are not written.</summary>
    public class D3JsonExporter : ID3Exporter
    {
        public void Export(D3Model model, string fileName)
        {
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, Formatting = Formatting.Indented };
            File.WriteAllText(fileName, JsonConvert.SerializeObject(model, settings));
        }
    }
}
