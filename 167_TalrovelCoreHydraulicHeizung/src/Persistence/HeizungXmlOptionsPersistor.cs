/*
 * Saves and loads HeizungsOptionen as XML through one ObjectSerializer, built with the option types
 * of its graph, as 079's TrinkwasserXmlOptionsPersistor does for the drinking-water options.
 * Written from its callers (103's DpniHeating and HeizungsOptionsLoader). The options are read as
 * written: 167's HeizungsOptionenKorrekturService is of another version's media and stays out.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Persistence
{
    using System.Xml;

    using Talrovel.Common.XmlSerialization;
    using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.Heizung.Contracts;
    using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
    using Talrovel.Material.Articles.Contract.Model;

    /// <summary>
    /// Save and Load go through the same serializer instance, so a file written by Save is read
    /// back against the same type list.
    /// </summary>
    public class HeizungXmlOptionsPersistor
    {
        /// <summary>
        /// Built when the class is first used; the constructor is public as well, so further
        /// instances with their own serializers can be created.
        /// </summary>
        public static HeizungXmlOptionsPersistor Instance = new HeizungXmlOptionsPersistor();

        /// <summary>
        /// Set once in the constructor and shared by every Save and Load call on this instance.
        /// </summary>
        private readonly ObjectSerializer _objectSerializer;

        public HeizungXmlOptionsPersistor()
        {
            // The list pairs the general base types with their heating subtypes (Optionen with
            // HeizungsOptionen, ErfassungsOptionen with HeizungsErfassungsOptionen). It also lists
            // element types such as TeilstreckenTypSpezifischeOption and ArticleLink next to the
            // types that hold them.
            _objectSerializer = new ObjectSerializer(
                new[]
                {
                    typeof( Optionen ),
                    typeof( HeizungsOptionen ),

                    typeof( ErfassungsOptionen ),
                    typeof( HeizungsErfassungsOptionen ),

                    typeof( HeizungsBerechnungsOptionen ),
                    typeof( HeizungsDimensionierungsOptionen ),
                    typeof( FluidId ),
                    typeof( NetzabschnittOptionen ),
                    typeof( HeizungsBauteileOptionen ),
                    typeof( HeizungHydraulischerAbgleichOptionen ),
                    typeof( HeizungsSystemTemperaturOptionen ),
                    typeof( TrinkwasserErwärmungsOptionen ),
                    typeof( HeizungsBauteilEigenschaftenOptionen ),

                    typeof( SymbolToProduktfolgeMappingOptionen ),
                    typeof( SymbolToPrefixMappingOptionen ),
                    typeof( AusgeblendetesRohrOptionen ),
                    typeof( VerlegeArtOptionen ),

                    typeof( TeilstreckenTypSpezifischeOptionen ),
                    typeof( TeilstreckenTypSpezifischeOption ),
                    typeof( DämmungsOptionen ),
                    typeof( ArticleLink )
                } );
        }

        public void Save( string filename, HeizungsOptionen optionen )
        {
            // The whole document is built in memory before anything is written, so a failure
            // during serialization leaves the file untouched.
            var xmlDoc = _objectSerializer.SerializeObjectToXmlDocument( optionen );
            // XmlDocument.Save creates the file or overwrites an existing one.
            xmlDoc.Save( filename );
        }

        public HeizungsOptionen Load( string filename )
        {
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws on a missing file or malformed XML before the serializer is
            // reached.
            doc.Load( filename );

            return _objectSerializer.DeserializeXmlDocumentObject<HeizungsOptionen>( doc );
        }
    }
}
