using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.ralmeria.wrapper.Model
{
    [DataContract(Name = "ArticleLogData")]
    public class ArticleLogData : IEquatable<ArticleLogData>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArticleLogData" /> class.
        /// </summary>
        /// <param name="articleLink">ArticleLink.</param>
        /// <param name="languageId">LanguageId.</param>
        /// <param name="assortmentId">AssortmentId.</param>
        /// <param name="clientName">ClientName.</param>
        /// <param name="clientVersion">ClientVersion.</param>
        /// <param name="documentType">DocumentType.</param>
        /// <param name="documentName">DocumentName.</param>
        public ArticleLogData(ArticleLink articleLink = null, string languageId = null, string assortmentId = null, string clientName = null, string clientVersion = null, string documentType = null, string documentName = null)
        {
            this.ArticleLink = articleLink;
            this.LanguageId = languageId;
            this.AssortmentId = assortmentId;
            this.ClientName = clientName;
            this.ClientVersion = clientVersion;
            this.DocumentType = documentType;
            this.DocumentName = documentName;
        }
        
        /// <summary>
        /// Gets or Sets ArticleLink
        /// </summary>
        [DataMember(Name="articleLink", EmitDefaultValue=false)]
        public ArticleLink ArticleLink { get; set; }

        /// <summary>
        /// Gets or Sets LanguageId
        /// </summary>
        [DataMember(Name="languageId", EmitDefaultValue=true)]
        public string LanguageId { get; set; }

        /// <summary>
        /// Gets or Sets AssortmentId
        /// </summary>
        [DataMember(Name="assortmentId", EmitDefaultValue=true)]
        public string AssortmentId { get; set; }

        /// <summary>
        /// Gets or Sets ClientName
        /// </summary>
        [DataMember(Name="clientName", EmitDefaultValue=true)]
        public string ClientName { get; set; }

        /// <summary>
        /// Gets or Sets ClientVersion
        /// </summary>
        [DataMember(Name="clientVersion", EmitDefaultValue=true)]
        public string ClientVersion { get; set; }

        /// <summary>
        /// Gets or Sets DocumentType
        /// </summary>
        [DataMember(Name="documentType", EmitDefaultValue=true)]
        public string DocumentType { get; set; }

        /// <summary>
        /// Gets or Sets DocumentName
        /// </summary>
        [DataMember(Name="documentName", EmitDefaultValue=true)]
        public string DocumentName { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ArticleLogData {\n");
            sb.Append("  ArticleLink: ").Append(ArticleLink).Append("\n");
            sb.Append("  LanguageId: ").Append(LanguageId).Append("\n");
            sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
            sb.Append("  ClientName: ").Append(ClientName).Append("\n");
            sb.Append("  ClientVersion: ").Append(ClientVersion).Append("\n");
            sb.Append("  DocumentType: ").Append(DocumentType).Append("\n");
            sb.Append("  DocumentName: ").Append(DocumentName).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ArticleLogData);
        }

        /// <summary>
        /// Returns true if ArticleLogData instances are equal
        /// </summary>
        /// <param name="input">Instance of ArticleLogData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ArticleLogData input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.ArticleLink == input.ArticleLink ||
                    (this.ArticleLink != null &&
                    this.ArticleLink.Equals(input.ArticleLink))
                ) && 
                (
                    this.LanguageId == input.LanguageId ||
                    (this.LanguageId != null &&
                    this.LanguageId.Equals(input.LanguageId))
                ) && 
                (
                    this.AssortmentId == input.AssortmentId ||
                    (this.AssortmentId != null &&
                    this.AssortmentId.Equals(input.AssortmentId))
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
                    this.DocumentType == input.DocumentType ||
                    (this.DocumentType != null &&
                    this.DocumentType.Equals(input.DocumentType))
                ) && 
                (
                    this.DocumentName == input.DocumentName ||
                    (this.DocumentName != null &&
                    this.DocumentName.Equals(input.DocumentName))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.ArticleLink != null)
                    hashCode = hashCode * 59 + this.ArticleLink.GetHashCode();
                if (this.LanguageId != null)
                    hashCode = hashCode * 59 + this.LanguageId.GetHashCode();
                if (this.AssortmentId != null)
                    hashCode = hashCode * 59 + this.AssortmentId.GetHashCode();
                if (this.ClientName != null)
                    hashCode = hashCode * 59 + this.ClientName.GetHashCode();
                if (this.ClientVersion != null)
                    hashCode = hashCode * 59 + this.ClientVersion.GetHashCode();
                if (this.DocumentType != null)
                    hashCode = hashCode * 59 + this.DocumentType.GetHashCode();
                if (this.DocumentName != null)
                    hashCode = hashCode * 59 + this.DocumentName.GetHashCode();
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
            yield break;
        }
    }
}
