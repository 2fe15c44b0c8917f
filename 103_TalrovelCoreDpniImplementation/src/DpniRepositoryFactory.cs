/*
 * Builds the picker-data repository for a product by reading Database\Pickerdata.xml under the
 * given product data path into an XML-backed repository, then wrapping it in a filtered repository
 * bound to the given derivat.
 */
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.Persistence;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using System.IO;

namespace Talrovel.Core.Dpni.Implementation
{
    public static class DpniRepositoryFactory
    {
        public static IGefiltertesPickerDataRepository CreateGefiltertesPickerDataRepository(string productDataPath, Derivat derivat)
        {
            return new GefiltertesPickerDataRepository(new XmlPickerDataRepository(Path.Combine(productDataPath, "Database\\Pickerdata.xml"), null), derivat);
        }
    }
}
