/*
 * Declares one operation that adds a component's data record to an existing product.
 */
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt02.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider
{
    interface IMergeAbleAdapter
    {
        void AddAdapterData(IProdukt product, Bauteildaten bauteildaten);
    }
}
