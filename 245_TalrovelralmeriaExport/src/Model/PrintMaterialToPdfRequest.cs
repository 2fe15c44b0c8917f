/*
 * Holds the body of a request asking the service to render print material, given as an XML string,
 * into a PDF in a named print format. AssortmentId, Locale, XmlData and PrintFormat are required.
 * The public constructor throws ArgumentNullException for a null one, and
 * IValidatableObject.Validate reports each one that is empty. Newtonsoft.Json deserializes through
 * the protected parameterless constructor, so JSON input skips the null checks and relies on
 * DataMember IsRequired and Validate instead. ToJson produces the wire form and ToString a
 * readable dump.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Talrovel.ralmeria.Export.Model
{ 
    /// <summary>
    /// DataContract limits serialization to DataMember members. Each IsRequired member must appear
    /// as a key when JSON is read, though its value may be null.
    /// </summary>
    [DataContract(Name = "PrintMaterialToPdfRequest")]
    internal class PrintMaterialToPdfRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintMaterialToPdfRequest" /> class.
        /// </summary>
        [JsonConstructor]
        protected PrintMaterialToPdfRequest() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintMaterialToPdfRequest" /> class.
        /// </summary>
        /// <param name="assortmentId">assortmentId (required).</param>
        /// <param name="locale">locale (required).</param>
        /// <param name="xmlData">xmlData (required).</param>
        /// <param name="clientName">clientName.</param>
        /// <param name="clientVersion">clientVersion.</param>
        /// <param name="printFormat">printFormat (required).</param>
        /// <param name="projectNumber">projectNumber.</param>
        /// <param name="projectName">projectName.</param>
        /// <param name="projectCountry">projectCountry.</param>
        /// <param name="projectPostalCode">projectPostalCode.</param>
        /// <param name="projectCity">projectCity.</param>
        public PrintMaterialToPdfRequest(string assortmentId = default(string), string locale = default(string), string xmlData = default(string), string clientName = default(string), string clientVersion = default(string), string printFormat = default(string), string projectNumber = default(string), string projectName = default(string), string projectCountry = default(string), string projectPostalCode = default(string), string projectCity = default(string))
        {
            // The checks run in parameter order, interleaved with assignments, and the first null
            // throws. Example: with locale and printFormat both null, the exception names locale
            // and the printFormat check is never reached. No instance escapes a failed
            // constructor.
            if (assortmentId == null)
                throw new ArgumentNullException("assortmentId is a required property for PrintMaterialToPdfRequest and cannot be null");
            this.AssortmentId = assortmentId;
            // to ensure "locale" is required (not null)
            if (locale == null)
                throw new ArgumentNullException("locale is a required property for PrintMaterialToPdfRequest and cannot be null");
            // Locale is stored as given; its content is not parsed here.
            this.Locale = locale;
            // to ensure "xmlData" is required (not null)
            if (xmlData == null)
                throw new ArgumentNullException("xmlData is a required property for PrintMaterialToPdfRequest and cannot be null");
            // XmlData is stored as given, with no XML parsing or well-formedness check. Only null
            // is rejected here, and only "" later in Validate.
            this.XmlData = xmlData;
            // ClientName and ClientVersion are optional. When null they are still written to JSON
            // as explicit nulls.
            this.ClientName = clientName;
            this.ClientVersion = clientVersion;
            // to ensure "printFormat" is required (not null)
            if (printFormat == null)
                throw new ArgumentNullException("printFormat is a required property for PrintMaterialToPdfRequest and cannot be null");
            // PrintFormat is the last required value and is free text here. Any non-null string
            // passes the constructor.
            this.PrintFormat = printFormat;
            // The five project fields are optional and are never checked.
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
        /// Gets or Sets Locale
        /// </summary>
        [DataMember(Name = "locale", IsRequired = true, EmitDefaultValue = true)]
        public string Locale { get; set; }

        /// <summary>
        /// Gets or Sets XmlData
        /// </summary>
        [DataMember(Name = "xmlData", IsRequired = true, EmitDefaultValue = true)]
        public string XmlData { get; set; }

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
        /// Gets or Sets PrintFormat
        /// </summary>
        [DataMember(Name = "printFormat", IsRequired = true, EmitDefaultValue = true)]
        public string PrintFormat { get; set; }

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
            // Writes one line per property in constructor parameter order, with null values shown
            // as nothing after the label.
            var sb = new StringBuilder();
            sb.Append("class PrintMaterialToPdfRequest {\n");
            sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
            sb.Append("  Locale: ").Append(Locale).Append("\n");
            // XmlData is appended in full, so the dump can be as large as the XML document and
            // spans several lines if the XML contains line breaks.
            sb.Append("  XmlData: ").Append(XmlData).Append("\n");
            sb.Append("  ClientName: ").Append(ClientName).Append("\n");
            sb.Append("  ClientVersion: ").Append(ClientVersion).Append("\n");
            sb.Append("  PrintFormat: ").Append(PrintFormat).Append("\n");
            sb.Append("  ProjectNumber: ").Append(ProjectNumber).Append("\n");
            sb.Append("  ProjectName: ").Append(ProjectName).Append("\n");
            sb.Append("  ProjectCountry: ").Append(ProjectCountry).Append("\n");
            sb.Append("  ProjectPostalCode: ").Append(ProjectPostalCode).Append("\n");
            sb.Append("  ProjectCity: ").Append(ProjectCity).Append("\n");
            sb.Append("}\n");
            // Returns the text; each call builds a fresh string.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Writes every member with indentation. XmlData becomes a single JSON string, with its
            // quotes and line breaks escaped by the serializer.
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
                // Fires only on "", since Length < 1 excludes null, which the constructor already
                // rejects.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AssortmentId, length must be greater than 1.", new [] { "AssortmentId" });
            }

            // Locale (string) minLength
            if (this.Locale != null && this.Locale.Length < 1)
            {
                // Checks are independent, so every empty required field gets its own result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Locale, length must be greater than 1.", new [] { "Locale" });
            }

            // XmlData (string) minLength
            if (this.XmlData != null && this.XmlData.Length < 1)
            {
                // An XmlData of "" is reported here, while any non-empty text passes, whatever its
                // XML content.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for XmlData, length must be greater than 1.", new [] { "XmlData" });
            }

            // PrintFormat (string) minLength
            if (this.PrintFormat != null && this.PrintFormat.Length < 1)
            {
                // PrintFormat "" is reported under the member name "PrintFormat".
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PrintFormat, length must be greater than 1.", new [] { "PrintFormat" });
            }

            // Ends the iterator after zero to four results, in the order AssortmentId, Locale,
            // XmlData, PrintFormat. Optional fields are never reported.
            yield break;
        }
    }
}
