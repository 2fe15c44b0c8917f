/*
 * Returns DatanormLink values for a manufacturer ID, matching the input of
 * ITechnischeDatenRepository.GetProdukte.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using System.Collections.Generic;
    using Talrovel.Common.Domaintypes;

    public interface IExtensionArmaturAdapterErmittlungsService
    {
        IEnumerable<DatanormLink> GetExtensionArmaturAdapters(string herstellerId);
    }
}
