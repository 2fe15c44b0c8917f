using System.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.VectorDraw;
using Talrovel.KTS.Cad;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.KTS.Commands
{
    /// <summary>
    /// Draws the schema of the design selected in the document: the KTS schema template of the CAD templates
    /// (Templates\CAD\KtsSchema.dwg, which holds the schema's blocks) is filled by the schema generator and saved as a
    /// drawing beside the document (same name, extension .dwg).
    /// </summary>
    public class GenerateKtsSchemaCommand : KtsCommand
    {
        private readonly IKtsSchemaGenerator _schemaGenerator;
        private readonly IApplicationFolders _applicationFolders;
        private readonly IProjectServices _projectServices;

        public GenerateKtsSchemaCommand(IKtsSchemaGenerator schemaGenerator, IApplicationFolders applicationFolders, IProjectServices projectServices)
        {
            _schemaGenerator = schemaGenerator;
            _applicationFolders = applicationFolders;
            _projectServices = projectServices;
        }

        public override void ExecuteNonInteractive()
        {
            var berechnungsErgebnis = Document.UnityContainer.Resolve<IKtsDocumentStateController>().SelectedBerechnungsErgebnis;
            if (berechnungsErgebnis == null)
                return;

            var vdDocument = new vdDocument();
            vdDocument.Open(Path.Combine(_applicationFolders.ApplicationDirectory, @"Templates\CAD\KtsSchema.dwg"));
            var drawing = new VectorDrawDrawing(vdDocument, new DrawingInfo());

            _schemaGenerator.CadHandlesToExplode.Clear();
            _schemaGenerator.GenerateStrangschema(berechnungsErgebnis, drawing.Blocks, drawing.CadObjects, _projectServices.ActiveProject.ProjektDeckblatt);
            foreach (var handle in _schemaGenerator.CadHandlesToExplode)
                drawing.ExplodeHandle(handle);

            vdDocument.SaveAs(Path.ChangeExtension(Document.FileName, ".dwg"));
        }
    }
}
