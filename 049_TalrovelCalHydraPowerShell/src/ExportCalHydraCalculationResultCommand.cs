/*
 * Cmdlet that writes a calculation result to an XML file, serializing it with a serializer built
 * from the public types of the result's own assembly.
 */
using System.Management.Automation;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Common.XmlSerialization;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsData.Save, "CalHydraCalculationResult")]
public class ExportCalHydraCalculationResultCommand : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1)]
    public CalculationResult CalculationResult { get; set; }

    [Parameter(Mandatory = true, Position = 2)]
    public string Filename { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        // The serializer is handed every exported type of the assembly that defines
        // CalculationResult, not just the one type of the object being saved.
        var serializer = new ObjectSerializer(typeof(CalculationResult).Assembly.GetExportedTypes());
        var xmlDocument = serializer.SerializeObjectToXmlDocument(CalculationResult);
        // Resolves the PowerShell path against the current location to a provider path without
        // requiring the file to exist yet, so a new file can be created.
        xmlDocument.Save(GetUnresolvedProviderPathFromPSPath(Filename));
    }
}
