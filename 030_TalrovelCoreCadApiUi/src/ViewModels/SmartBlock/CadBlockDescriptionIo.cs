/*
 * Saves and loads a CadBlockDescription through PinkSerializer. Both directions build a fresh
 * serializer from the same map, made for this one type at version 2.0.0.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.PinkPersistence.Schema;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    public static class CadBlockDescriptionIo
    {
        public static void Save(CadBlockDescription cadBlockDescription, string fileName)
        {
            var serializer = CreateSerializer();
            // The root is named after the type, CadBlockDescription.
            serializer.Serialize(cadBlockDescription, nameof(CadBlockDescription), fileName);
        }

        private static PinkSerializer CreateSerializer()
        {
            var version = new SemanticVersion(2, 0, 0);
            var pinkMap = PinkMapBuilder.CreateMapForTypes(new[] { typeof(CadBlockDescription) }, version);
            var serializer = new PinkSerializer(pinkMap);
            return serializer;
        }

        public static CadBlockDescription Load(string fileName)
        {
            var serializer = CreateSerializer();
            var cadBlockDescription = serializer.Deserialize<CadBlockDescription>(fileName);
            return cadBlockDescription;

        }
    }
}
