/*
 * Saves and loads TrinkwasserOptionen as XML through one ObjectSerializer, which is built with a
 * fixed list of option types. Load parses the file and deserializes the root as
 * TrinkwasserOptionen. It then passes the result through
 * TrinkwasserOptionenKorrekturService.Execute, so older files come back with the missing entries
 * added. Save writes the object as it is, without correction.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence
{
    using System.Xml;

    using Talrovel.Common.XmlSerialization;
    using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
    using Talrovel.Material.Articles.Contract.Model;

    public class TrinkwasserXmlOptionsPersistor
    {
        /// <summary>
        /// A shared instance for callers. The public constructor still allows separate instances,
        /// each with its own serializer.
        /// </summary>
        public static TrinkwasserXmlOptionsPersistor Instance = new TrinkwasserXmlOptionsPersistor();

        private readonly ObjectSerializer _objectSerializer;

        public TrinkwasserXmlOptionsPersistor()
        {
            // Registers the root TrinkwasserOptionen together with the nested option and item
            // types of its graph, grouped by the sub-options they belong to.
            _objectSerializer = new ObjectSerializer(
                new[]
                {
                    typeof( Optionen ),
                    typeof( TrinkwasserOptionen ),

                    typeof( NutzungsartOptionen ),
                    typeof( NutzungsartNachDinOptionen ),
                    typeof( LineareNutzungsartOptionen ),

                    typeof( NutzungseinheitOptionen ),

                    typeof( ApparateDimensionierungsOptionen ),
                    typeof( ApparateDruckverlustOptionen ),
                    typeof( ApparateGeschwindigkeitOptionen ),

                    typeof( BauteilEigenschaftenOptionen ),

                    typeof( TrinkwasserDimensionierungsOptionen ),
                    typeof( FließwegLängeMitRWertOptionen ),
                    typeof( MediumOptionen ),
                    typeof( TeilstreckenTypDimensionierungOptionen ),
                    typeof( NennweitenBerechnungsOptionen ),
                    typeof( ZirkulationsDimensionierungsOptionen ),

                    typeof( TrinkwasserValidierungsOptionen ),

                    typeof( VolumenstromBerechnungsOptionen ),

                    typeof( SymbolToProduktfolgeMappingOptionen ),
                    typeof( SymbolToPrefixMappingOptionen ),
                    typeof( AusgeblendetesRohrOptionen ),
                    typeof( VerlegeArtOptionen ),

                    typeof( StagnationBeiTerminierungsbauteilenValidierungsOptionen ),

                    typeof( TeilstreckenTypSpezifischeOptionen ),
                    typeof( TeilstreckenTypSpezifischeOption ),
                    typeof( DämmungsOptionen ),

                    typeof( MindestdruckOptionen ),

                    typeof( TrinkwasserMaterialOptionen ),
                    typeof( ArticleLink ),

                    typeof( HydrantenOptionen ),
                    typeof( HydrantOptionen ),

                    typeof( SimulationOptions ),
                    typeof( SimulationStrategy ),
                    typeof( ProbenahmeValidierung )
                } );
        }

        /// <summary>
        /// Writes an XSD for the TrinkwasserOptionen root to a fixed path, using the same type list
        /// as Save and Load.
        /// </summary>
        public void WriteSchemaFile()
        {
            _objectSerializer.WriteSchemaFile(
                "C:\\temp\\XmlTwOptions.xsd",
                "1",
                typeof( TrinkwasserOptionen ),
                null );
        }

        /// <summary>
        /// Serializes the whole graph to an XmlDocument first, so nothing is written unless
        /// serialization succeeds. Errors from XmlDocument.Save, such as an unwritable path, reach
        /// the caller.
        /// </summary>
        public void Save( string filename, TrinkwasserOptionen optionen )
        {
            var xmlDoc = _objectSerializer.SerializeObjectToXmlDocument( optionen );
            xmlDoc.Save( filename );
        }

        public TrinkwasserOptionen Load( string filename )
        {
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws on a missing file or malformed XML before any
            // deserialization happens.
            doc.Load( filename );

            var tw = _objectSerializer.DeserializeXmlDocumentObject<TrinkwasserOptionen>( doc );

            // Correction always runs after deserialization, so callers never see a Load result
            // that lacks the Medium.U entries or simulation strategies.
            return TrinkwasserOptionenKorrekturService.Execute( tw );
        }
    }
}
