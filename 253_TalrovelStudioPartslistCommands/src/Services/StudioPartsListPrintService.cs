using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.Report.Ui;
using Talrovel.Printing.UI;

namespace Talrovel.Studio.Services
{
    /// <summary>
    /// The studio's factory of the parts list print service: a <see cref="MaterialPrintService"/> on the printing,
    /// material and manufacturer services that the engine registers.
    /// </summary>
    public class StudioPartsListPrintService
    {
        private readonly IPrintServiceUI _printService;
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;

        public StudioPartsListPrintService(IPrintServiceUI printService, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
        {
            _printService = printService;
            _materialRepository = materialRepository;
            _manufacturerRepository = manufacturerRepository;
        }

        public MaterialPrintService CreatePrintService()
        {
            return new MaterialPrintService(_printService, _materialRepository, _manufacturerRepository);
        }
    }
}
