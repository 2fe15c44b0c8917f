/*
 * Carries the parameters of an export request as a serializable object: a list of accumulated
 * articles, an accessory mode, a locale, a file extension and optional client and project details.
 * The public constructor throws ArgumentNullException for a null in any of the four required
 * reference values, while Newtonsoft builds instances through the protected parameterless
 * constructor and so does not pass through those checks. ToJson writes the object, and Equals and
 * GetHashCode compare and hash it field by field in one shared order. The
 * IValidatableObject.Validate method reports required strings that are empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// GaebExportRequest
    /// </summary>
    [DataContract(Name = "GaebExportRequest")]
    public class GaebExportRequest : IEquatable<GaebExportRequest>, IValidatableObject
    {
        /// <summary>
        /// Defines AccessoryGenerationType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AccessoryGenerationTypeEnum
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
            AllAvailableAccessories = 3
        }
        /// <summary>
        /// Gets or Sets AccessoryGenerationType
        /// </summary>
        [DataMember(Name = "accessoryGenerationType", IsRequired = true, EmitDefaultValue = true)]
        public AccessoryGenerationTypeEnum AccessoryGenerationType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="GaebExportRequest" /> class.
        /// </summary>
        [JsonConstructorAttribute]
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
            // to ensure "assortmentId" is required (not null)
            if (assortmentId == null)
            {
                // Checks run in parameter order, so when several required values are null the
                // exception is about assortmentId; the throw leaves the constructor, so no partly
                // built instance is returned. An empty string passes this check and is only
                // reported later by Validate.
                throw new ArgumentNullException("assortmentId is a required property for GaebExportRequest and cannot be null");
            }
            else
            {
                this.AssortmentId = assortmentId;
            }

            // to ensure "accumulatedArticles" is required (not null)
            if (accumulatedArticles == null)
            {
                // Only null is rejected; an empty list is accepted here, and Validate does not
                // look at this list either.
                throw new ArgumentNullException("accumulatedArticles is a required property for GaebExportRequest and cannot be null");
            }
            else
            {
                this.AccumulatedArticles = accumulatedArticles;
            }
            // The enum is not nullable, so leaving the argument out stores the default 0, which
            // matches none of the named members, whose values start at 1.
            this.AccessoryGenerationType = accessoryGenerationType;
            // to ensure "locale" is required (not null)
            if (locale == null)
            {
                // The same null-only rule applies to locale and then fileExtension; an empty
                // string gets past it.
                throw new ArgumentNullException("locale is a required property for GaebExportRequest and cannot be null");
            }
            else
            {
                this.Locale = locale;
            }
            // to ensure "fileExtension" is required (not null)
            if (fileExtension == null)
            {
                // fileExtension is the last required value checked, so reaching the assignments
                // below means all four required references are non-null.
                throw new ArgumentNullException("fileExtension is a required property for GaebExportRequest and cannot be null");
            }
            else
            {
                this.FileExtension = fileExtension;
            }
            // Optional fields are stored as given, null included; a null one is still written to
            // JSON as null because its DataMember sets EmitDefaultValue = true, and Equals treats
            // two nulls as equal.
            this.ClientName = clientName;
            this.ClientVersion = clientVersion;
            this.ProjectNumber = projectNumber;
            this.ProjectName = projectName;
            this.ProjectCountry = projectCountry;
            this.ProjectPostalCode = projectPostalCode;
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
            // Lines follow the field order of the DataMembers; AccumulatedArticles appends the
            // list's type name from List<T>.ToString rather than the articles, and
            // AccessoryGenerationType appends the enum name, or the number 0 when unset.
            StringBuilder sb = new StringBuilder();
            sb.Append("class GaebExportRequest {\n");
            sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
            sb.Append("  AccumulatedArticles: ").Append(AccumulatedArticles).Append("\n");
            sb.Append("  AccessoryGenerationType: ").Append(AccessoryGenerationType).Append("\n");
            sb.Append("  Locale: ").Append(Locale).Append("\n");
            sb.Append("  ClientName: ").Append(ClientName).Append("\n");
            sb.Append("  ClientVersion: ").Append(ClientVersion).Append("\n");
            sb.Append("  FileExtension: ").Append(FileExtension).Append("\n");
            sb.Append("  ProjectNumber: ").Append(ProjectNumber).Append("\n");
            sb.Append("  ProjectName: ").Append(ProjectName).Append("\n");
            sb.Append("  ProjectCountry: ").Append(ProjectCountry).Append("\n");
            sb.Append("  ProjectPostalCode: ").Append(ProjectPostalCode).Append("\n");
            sb.Append("  ProjectCity: ").Append(ProjectCity).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys come from the DataMember names, such as assortmentId; the enum is written as
            // its EnumMember string through StringEnumConverter, and null optional strings are
            // written as null, since every member here emits defaults.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any argument that is not a GaebExportRequest, including null, becomes null through
            // the as cast and compares unequal.
            return this.Equals(input as GaebExportRequest);
        }

        /// <summary>
        /// Returns true if GaebExportRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of GaebExportRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(GaebExportRequest input)
        {
            // This check has to come before the field clauses, which read input's members and
            // would throw on null.
            if (input == null)
                return false;

            // Clauses run in field order and stop at the first mismatch. Strings compare with
            // string.Equals, which is ordinal and case-sensitive, so a locale of "de-DE" does not
            // equal "de-de"; the articles list matches only when both are the same object or both
            // non-null with equal elements in the same order.
            return
                (
                    this.AssortmentId == input.AssortmentId ||
                    (this.AssortmentId != null &&
                    this.AssortmentId.Equals(input.AssortmentId))
                ) &&
                (
                    this.AccumulatedArticles == input.AccumulatedArticles ||
                    this.AccumulatedArticles != null &&
                    input.AccumulatedArticles != null &&
                    this.AccumulatedArticles.SequenceEqual(input.AccumulatedArticles)
                ) &&
                (
                    this.AccessoryGenerationType == input.AccessoryGenerationType ||
                    this.AccessoryGenerationType.Equals(input.AccessoryGenerationType)
                ) &&
                (
                    this.Locale == input.Locale ||
                    (this.Locale != null &&
                    this.Locale.Equals(input.Locale))
                ) &&
                (
                    this.ClientName == input.ClientName ||
                    (this.ClientName != null &&
                    this.ClientName.Equals(input.ClientName))
                ) &&
                (
                    this.ClientVersion == input.ClientVersion ||
                    (this.ClientVersion != null &&
                    this.ClientVersion.Equals(input.ClientVersion))
                ) &&
                (
                    this.FileExtension == input.FileExtension ||
                    (this.FileExtension != null &&
                    this.FileExtension.Equals(input.FileExtension))
                ) &&
                (
                    this.ProjectNumber == input.ProjectNumber ||
                    (this.ProjectNumber != null &&
                    this.ProjectNumber.Equals(input.ProjectNumber))
                ) &&
                (
                    this.ProjectName == input.ProjectName ||
                    (this.ProjectName != null &&
                    this.ProjectName.Equals(input.ProjectName))
                ) &&
                (
                    this.ProjectCountry == input.ProjectCountry ||
                    (this.ProjectCountry != null &&
                    this.ProjectCountry.Equals(input.ProjectCountry))
                ) &&
                (
                    this.ProjectPostalCode == input.ProjectPostalCode ||
                    (this.ProjectPostalCode != null &&
                    this.ProjectPostalCode.Equals(input.ProjectPostalCode))
                ) &&
                (
                    this.ProjectCity == input.ProjectCity ||
                    (this.ProjectCity != null &&
                    this.ProjectCity.Equals(input.ProjectCity))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts at 41 and folds in each field as hash * 59 + fieldHash, in the same order
            // Equals compares them; unchecked lets the multiplication wrap rather than throw.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                // Null strings are skipped, which still agrees with Equals, since equal instances
                // have the same fields null; on .NET Core string hashes differ between process
                // runs, so this value is only stable within one process.
                if (this.AssortmentId != null)
                    hashCode = (hashCode * 59) + this.AssortmentId.GetHashCode();
                // The articles are hashed with Aggregate using the same 41 and 59 scheme, with 0
                // for a null article, so order matters: element hashes 3 and 5 give (41 * 59 + 3)
                // * 59 + 5 = 142903, while 5 and 3 give (2419 + 5) * 59 + 3 = 143019, and an empty
                // list gives 41.
                if (this.AccumulatedArticles != null)
                    hashCode = (hashCode * 59) + this.AccumulatedArticles.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));

                // The enum is always mixed in as its underlying value, so an unset 0 and
                // AllAvailableAccessories (3) hash differently.
                hashCode = (hashCode * 59) + this.AccessoryGenerationType.GetHashCode();
                if (this.Locale != null)
                    hashCode = (hashCode * 59) + this.Locale.GetHashCode();
                if (this.ClientName != null)
                    hashCode = (hashCode * 59) + this.ClientName.GetHashCode();
                if (this.ClientVersion != null)
                    hashCode = (hashCode * 59) + this.ClientVersion.GetHashCode();
                if (this.FileExtension != null)
                    hashCode = (hashCode * 59) + this.FileExtension.GetHashCode();
                if (this.ProjectNumber != null)
                    hashCode = (hashCode * 59) + this.ProjectNumber.GetHashCode();
                if (this.ProjectName != null)
                    hashCode = (hashCode * 59) + this.ProjectName.GetHashCode();
                if (this.ProjectCountry != null)
                    hashCode = (hashCode * 59) + this.ProjectCountry.GetHashCode();
                if (this.ProjectPostalCode != null)
                    hashCode = (hashCode * 59) + this.ProjectPostalCode.GetHashCode();
                if (this.ProjectCity != null)
                    hashCode = (hashCode * 59) + this.ProjectCity.GetHashCode();
                return hashCode;
            }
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
                // Only an empty string fails, since Length < 1 means Length 0; null is not
                // reported here because the public constructor rejects it, though an instance made
                // through the protected constructor can still hold null.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AssortmentId, length must be greater than 1.", new[] { "AssortmentId" });
            }

            // Locale (string) minLength
            if (this.Locale != null && this.Locale.Length < 1)
            {
                // Results are yielded lazily, so each check runs only when the caller enumerates
                // that far; every failing field is reported, not just the first.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Locale, length must be greater than 1.", new[] { "Locale" });
            }


            // FileExtension (string) minLength
            if (this.FileExtension != null && this.FileExtension.Length < 1)
            {
                // The same empty-string rule as AssortmentId applies; ClientName and the project
                // strings have no rule and pass even when empty.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FileExtension, length must be greater than 1.", new[] { "FileExtension" });
            }


            // Ends the sequence; AccumulatedArticles and AccessoryGenerationType are not
            // validated, so an empty list or an unset enum value of 0 yields no result.
            yield break;
        }
    }

}
