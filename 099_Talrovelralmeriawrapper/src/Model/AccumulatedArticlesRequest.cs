using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// AccumulatedArticlesRequest
    /// </summary>
    [DataContract(Name = "AccumulatedArticlesRequest")]
    public partial class AccumulatedArticlesRequest : IEquatable<AccumulatedArticlesRequest>, IValidatableObject
    {
        /// <summary>
        /// Possible string values for parameters passed to accessoryGenerationType in URL parts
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
            AllAvailableAccessories = 3        }

        /// <summary>
        /// Gets or Sets AccessoryGenerationType
        /// </summary>
        [DataMember(Name = "accessoryGenerationType", IsRequired = true, EmitDefaultValue = true)]
        public AccumulatedArticlesRequest.AccessoryGenerationTypeEnum AccessoryGenerationType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="AccumulatedArticlesRequest" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected AccumulatedArticlesRequest() 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccumulatedArticlesRequest" /> class.
        /// </summary>
        /// <param name="assortmentId">assortmentId (required)</param>
        /// <param name="accumulatedArticles">accumulatedArticles (required).</param>
        /// <param name="accessoryGenerationType">accessoryGenerationType (required).</param>
        /// <param name="locale">locale (required).</param>
        /// <param name="clientName">clientName.</param>
        /// <param name="clientVersion">clientVersion.</param>
        public AccumulatedArticlesRequest(string assortmentId = default(string), List<AccumulatedArticle> accumulatedArticles = default(List<AccumulatedArticle>), AccumulatedArticlesRequest.AccessoryGenerationTypeEnum accessoryGenerationType = default(AccumulatedArticlesRequest.AccessoryGenerationTypeEnum), string locale = default(string), string clientName = default(string), string clientVersion = default(string))
        {
            // to ensure "assortmentId" is required (not null)
            if (assortmentId == null)
            {
                throw new ArgumentNullException("assortmentId is a required property for AccumulatedArticlesRequest and cannot be null");
            }
            else
            {
                this.AssortmentId = assortmentId;
            }
            // to ensure "accumulatedArticles" is required (not null)
            if (accumulatedArticles == null)
            {
                throw new ArgumentNullException("accumulatedArticles is a required property for AccumulatedArticlesRequest and cannot be null");
            }
            else
            {
                this.AccumulatedArticles = accumulatedArticles;
            }
            this.AccessoryGenerationType = accessoryGenerationType;
            // to ensure "locale" is required (not null)
            if (locale == null)
            {
                throw new ArgumentNullException("locale is a required property for AccumulatedArticlesRequest and cannot be null");
            }
            else
            {
                this.Locale = locale;
            }
            this.ClientName = clientName;
            this.ClientVersion = clientVersion;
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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class AccumulatedArticlesRequest {\n");
            sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
            sb.Append("  AccumulatedArticles: ").Append(AccumulatedArticles).Append("\n");
            sb.Append("  AccessoryGenerationType: ").Append(AccessoryGenerationType).Append("\n");
            sb.Append("  Locale: ").Append(Locale).Append("\n");
            sb.Append("  ClientName: ").Append(ClientName).Append("\n");
            sb.Append("  ClientVersion: ").Append(ClientVersion).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as AccumulatedArticlesRequest);
        }

        /// <summary>
        /// Returns true if AccumulatedArticlesRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of AccumulatedArticlesRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AccumulatedArticlesRequest input) {
            if (input == null)
                return false;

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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.AssortmentId != null)
                    hashCode = hashCode * 59 + this.AssortmentId.GetHashCode();
                if (this.AccumulatedArticles != null)
                    hashCode = hashCode * 59 + this.AccumulatedArticles.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
                    hashCode = hashCode * 59 + this.AccessoryGenerationType.GetHashCode();
                if (this.Locale != null)
                    hashCode = hashCode * 59 + this.Locale.GetHashCode();
                if (this.ClientName != null)
                    hashCode = hashCode * 59 + this.ClientName.GetHashCode();
                if (this.ClientVersion != null)
                    hashCode = hashCode * 59 + this.ClientVersion.GetHashCode();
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
            if(this.AssortmentId != null && this.AssortmentId.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AssortmentId, length must be greater than 1.", new [] { "AssortmentId" });
            }

            // Locale (string) minLength
            if(this.Locale != null && this.Locale.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Locale, length must be greater than 1.", new [] { "Locale" });
            }

            yield break;
        }
    }

}
