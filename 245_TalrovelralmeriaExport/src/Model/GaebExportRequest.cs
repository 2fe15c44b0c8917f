/*
 * Holds the body of a request asking the service to export a list of articles with quantities into
 * a GAEB tender file of a chosen extension. AssortmentId, the article list, Locale and
 * FileExtension are required. The public constructor rejects null for any of them with
 * ArgumentNullException. IValidatableObject.Validate afterwards reports each of the three required
 * strings that is empty. Two paths skip the constructor's null checks: Newtonsoft.Json uses the
 * protected parameterless constructor when reading JSON, and the static CreateGaebExportRequest
 * factory fills properties through setters. ToJson gives the wire form and ToString a readable
 * dump.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


using AccumulatedArticle = Talrovel.ralmeria.wrapper.Model.AccumulatedArticle;

namespace Talrovel.ralmeria.Export.Model
{ 
    /// <summary>
    /// DataContract makes Newtonsoft.Json serialize only DataMember members. IsRequired on a member
    /// makes reading JSON fail when its key is absent, but an explicit null value still passes that
    /// check.
    /// </summary>
    [DataContract(Name = "GaebExportRequest")]
    internal class GaebExportRequest : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets AccessoryGenerationType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        internal enum AccessoryGenerationTypeEnum
        {
            
            /// <summary>
            /// Enum NoAccessoryGeneration for value: NoAccessoryGeneration
            /// </summary>
            [EnumMember(Value = "NoAccessoryGeneration")]
            NoAccessoryGeneration = 1,

            /// <summary>
            /// Enum AsRecommendedByManufacturer for value: AsRecommendedByManufacturer
            /// </summary>
            [EnumMember(Value = "AsRecommendedByManufacturer")]
            AsRecommendedByManufacturer = 2,

            /// <summary>
            /// Enum AllAvailableAccessories for value: AllAvailableAccessories
            /// </summary>
            [EnumMember(Value = "AllAvailableAccessories")]
            AllAvailableAccessories = 3        }

        /// <summary>
        /// Gets or Sets AccessoryGenerationType
        /// </summary>
        [DataMember(Name = "accessoryGenerationType", IsRequired = true, EmitDefaultValue = true)]
        public AccessoryGenerationTypeEnum AccessoryGenerationType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GaebExportRequest" /> class.
        /// </summary>
        [JsonConstructor]
        protected GaebExportRequest() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="GaebExportRequest" /> class.
        /// </summary>
        /// <param name="assortmentId">assortmentId (required).</param>
        /// <param name="accumulatedArticles">accumulatedArticles (required).</param>
        /// <param name="accessoryGenerationType">accessoryGenerationType (required).</param>
        /// <param name="locale">locale (required).</param>
        /// <param name="clientName">clientName.</param>
        /// <param name="clientVersion">clientVersion.</param>
        /// <param name="fileExtension">fileExtension (required).</param>
        /// <param name="projectNumber">projectNumber.</param>
        /// <param name="projectName">projectName.</param>
        /// <param name="projectCountry">projectCountry.</param>
        /// <param name="projectPostalCode">projectPostalCode.</param>
        /// <param name="projectCity">projectCity.</param>
        public GaebExportRequest(string assortmentId = default(string), List<AccumulatedArticle> accumulatedArticles = default(List<AccumulatedArticle>), AccessoryGenerationTypeEnum accessoryGenerationType = default(AccessoryGenerationTypeEnum), string locale = default(string), string clientName = default(string), string clientVersion = default(string), string fileExtension = default(string), string projectNumber = default(string), string projectName = default(string), string projectCountry = default(string), string projectPostalCode = default(string), string projectCity = default(string))
        {
            // Required arguments are checked in parameter order, and each is assigned right after
            // its check. The first null among assortmentId, accumulatedArticles, locale and
            // fileExtension throws, and the later checks are never reached. Because the
            // constructor throws, no half-filled instance is ever returned. Empty strings pass
            // here and are caught only by Validate.
            if (assortmentId == null)
                throw new ArgumentNullException("assortmentId is a required property for GaebExportRequest and cannot be null");
            // Stored as given: any non-null string, including "", is accepted at this point.
            this.AssortmentId = assortmentId;
            // to ensure "accumulatedArticles" is required (not null)
            if (accumulatedArticles == null)
                throw new ArgumentNullException("accumulatedArticles is a required property for GaebExportRequest and cannot be null");
            // The caller's own list instance is stored, not a copy. Adding or removing articles
            // through the caller's reference therefore changes this request too.
            this.AccumulatedArticles = accumulatedArticles;
            // Being an enum, this value cannot be null and is not checked. An omitted argument
            // gives the default 0, which matches none of the named members, since they start at 1.
            this.AccessoryGenerationType = accessoryGenerationType;
            // to ensure "locale" is required (not null)
            if (locale == null)
                throw new ArgumentNullException("locale is a required property for GaebExportRequest and cannot be null");
            // Locale is required but its content is not parsed or checked here; only null is
            // rejected.
            this.Locale = locale;
            // ClientName is optional and may stay null. Because EmitDefaultValue is true, a null
            // is still written to JSON as an explicit null.
            this.ClientName = clientName;
            // ClientVersion is optional in the same way as ClientName.
            this.ClientVersion = clientVersion;
            // to ensure "fileExtension" is required (not null)
            if (fileExtension == null)
                throw new ArgumentNullException("fileExtension is a required property for GaebExportRequest and cannot be null");
            // FileExtension is the last required value; every property assigned after it is
            // optional.
            this.FileExtension = fileExtension;
            // The project fields are copied as given. None is checked for null or empty anywhere
            // in this class.
            this.ProjectNumber = projectNumber;
            this.ProjectName = projectName;
            this.ProjectCountry = projectCountry;
            this.ProjectPostalCode = projectPostalCode;
            // ProjectCity is the last property set; after this line every DataMember holds the
            // caller's value or null.
            this.ProjectCity = projectCity;
        }
        
        /// <summary>
        /// Gets or Sets AssortmentId
        /// </summary>
        [DataMember(Name = "assortmentId", IsRequired = true, EmitDefaultValue = true)]
        public string AssortmentId { get; set; }

        /// <summary>
        /// Gets or Sets AccumulatedArticles
        /// </summary>
        [DataMember(Name = "accumulatedArticles", IsRequired = true, EmitDefaultValue = true)]
        public List<AccumulatedArticle> AccumulatedArticles { get; set; }

        /// <summary>
        /// Gets or Sets Locale
        /// </summary>
        [DataMember(Name = "locale", IsRequired = true, EmitDefaultValue = true)]
        public string Locale { get; set; }

        /// <summary>
        /// Gets or Sets ClientName
        /// </summary>
        [DataMember(Name = "clientName", EmitDefaultValue = true)]
        public string ClientName { get; set; }

        /// <summary>
        /// Gets or Sets ClientVersion
        /// </summary>
        [DataMember(Name = "clientVersion", EmitDefaultValue = true)]
        public string ClientVersion { get; set; }

        /// <summary>
        /// Gets or Sets FileExtension
        /// </summary>
        [DataMember(Name = "fileExtension", IsRequired = true, EmitDefaultValue = true)]
        public string FileExtension { get; set; }

        /// <summary>
        /// Gets or Sets ProjectNumber
        /// </summary>
        [DataMember(Name = "projectNumber", EmitDefaultValue = true)]
        public string ProjectNumber { get; set; }

        /// <summary>
        /// Gets or Sets ProjectName
        /// </summary>
        [DataMember(Name = "projectName", EmitDefaultValue = true)]
        public string ProjectName { get; set; }

        /// <summary>
        /// Gets or Sets ProjectCountry
        /// </summary>
        [DataMember(Name = "projectCountry", EmitDefaultValue = true)]
        public string ProjectCountry { get; set; }

        /// <summary>
        /// Gets or Sets ProjectPostalCode
        /// </summary>
        [DataMember(Name = "projectPostalCode", EmitDefaultValue = true)]
        public string ProjectPostalCode { get; set; }

        /// <summary>
        /// Gets or Sets ProjectCity
        /// </summary>
        [DataMember(Name = "projectCity", EmitDefaultValue = true)]
        public string ProjectCity { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes one line per property, in the same order as the public constructor's
            // parameters.
            var sb = new StringBuilder();
            sb.Append("class GaebExportRequest {\n");
            // A null AssortmentId, possible after the factory or deserialization, prints as an
            // empty value after the label.
            sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
            // StringBuilder.Append(object) calls the list's ToString. For List<T> that is the type
            // name, so this line shows the list's type, not its articles or their count.
            sb.Append("  AccumulatedArticles: ").Append(AccumulatedArticles).Append("\n");
            // Prints the enum member name, such as "AllAvailableAccessories", or "0" for the
            // unnamed default value.
            sb.Append("  AccessoryGenerationType: ").Append(AccessoryGenerationType).Append("\n");
            sb.Append("  Locale: ").Append(Locale).Append("\n");
            sb.Append("  ClientName: ").Append(ClientName).Append("\n");
            sb.Append("  ClientVersion: ").Append(ClientVersion).Append("\n");
            // The required FileExtension shows here even when it is empty, so "" and null cannot
            // be told apart in this dump.
            sb.Append("  FileExtension: ").Append(FileExtension).Append("\n");
            sb.Append("  ProjectNumber: ").Append(ProjectNumber).Append("\n");
            sb.Append("  ProjectName: ").Append(ProjectName).Append("\n");
            sb.Append("  ProjectCountry: ").Append(ProjectCountry).Append("\n");
            sb.Append("  ProjectPostalCode: ").Append(ProjectPostalCode).Append("\n");
            sb.Append("  ProjectCity: ").Append(ProjectCity).Append("\n");
            sb.Append("}\n");
            // Returns the finished text; the builder is local and not kept between calls.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with indentation. Required and optional strings are all written, with
            // null for unset ones. The enum is written as its EnumMember string through the
            // StringEnumConverter declared on the enum type.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // AssortmentId (string) minLength
            if (this.AssortmentId != null && this.AssortmentId.Length < 1)
            {
                // Length < 1 is true only for an empty string, so this fires on "" and skips null;
                // null required values are left to the constructor. Example: AssortmentId "",
                // Locale "de-DE", FileExtension "" yields two results, first for AssortmentId and
                // then for FileExtension.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AssortmentId, length must be greater than 1.", new [] { "AssortmentId" });
            }

            // Locale (string) minLength
            if (this.Locale != null && this.Locale.Length < 1)
            {
                // Each field is checked independently, so several failing fields are all reported
                // rather than stopping at the first one.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Locale, length must be greater than 1.", new [] { "Locale" });
            }

            // FileExtension (string) minLength
            if (this.FileExtension != null && this.FileExtension.Length < 1)
            {
                // The second argument names the member, so a caller can map the result back to the
                // property that failed.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FileExtension, length must be greater than 1.", new [] { "FileExtension" });
            }

            // Ends the iterator after zero to three results, always in the order AssortmentId,
            // Locale, FileExtension. AccumulatedArticles and AccessoryGenerationType have no rule
            // here, so an empty article list passes.
            yield break;
        }
        /// <summary>
        /// Creates an instance of GaebExportRequest with required information for the InitiateGaebExport API.
        /// </summary>
        /// <param name="fileExtension">The file extension of the GAB type to export.</param>
        /// <param name="accumulatedArticles">A set of articles and the quantity thereof that should be included in the export.</param>
        /// <param name="assortmentId">The assortment that should be utilized for the export. The article ids refered to in the accumulatedArticle parameter is expected to be found within this assortment (not necessarily as main items). If the assortment is in the draft state, then the draft version will be utilized.</param>
        /// <param name="accessoriesGenerationType">Defines the scope of automatically determined accessories to be generated.</param>
        /// <param name="localeId">The locale id for the language and country, in which the result should be generated.</param>
        /// <param name="projectName">The name of the project, to which the GAEB file will be written.</param>
        /// <param name="projectNumber">An optional project number of the project, to which the GAEB file will be written.</param>
        /// <param name="projectPostalCode">An optional postal code of the location of the project, to which the GAEB file will be written.</param>
        /// <param name="projectCity">An optional name of the city of the project, to which the GAEB file will be written.</param>
        /// <param name="projectCountry">An optional name of the country of the project, to which the GAEB file will be written.</param>
        /// <param name="clientName">An optional name of the client initiating the call to the RALMERIA. Please provide this information for debugging purposes.</param>
        /// <param name="clientVersion">An optional version of the client initiating the call to the RALMERIA. Please provide this information for debugging purposes.</param>
        /// <returns><see cref="GaebExportRequest" /></returns>
        public static GaebExportRequest CreateGaebExportRequest(string fileExtension, IEnumerable<AccumulatedArticle> accumulatedArticles, string assortmentId, AccessoryGenerationTypeEnum accessoriesGenerationType, string localeId, string projectName, string projectNumber, string projectPostalCode, string projectCity, string projectCountry, string clientName, string clientVersion)
        {
            // This goes through the protected parameterless constructor and setters, so unlike the
            // public constructor it throws for no null string. Only a null accumulatedArticles
            // throws, from ToList. ToList copies the sequence into a new list and enumerates any
            // lazy sequence once, here. Later changes to the source therefore do not reach the
            // request. The factory's parameter order differs from the public constructor's, so
            // callers must follow the factory's own order.
            return new GaebExportRequest()
            {
                FileExtension = fileExtension,
                AssortmentId = assortmentId,
                AccumulatedArticles = accumulatedArticles.ToList(),
                ProjectName = projectName,
                ProjectNumber = projectNumber,
                ProjectPostalCode = projectPostalCode,
                ProjectCity = projectCity,
                ProjectCountry = projectCountry,
                AccessoryGenerationType = accessoriesGenerationType,
                Locale = localeId,
                ClientName = clientName,
                ClientVersion = clientVersion,
            };
        }
    }
}
