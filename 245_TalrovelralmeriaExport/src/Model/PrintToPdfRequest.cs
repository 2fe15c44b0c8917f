/*
 * Carries one print-to-PDF request and turns it into JSON through Newtonsoft.Json, which writes
 * only the DataMember properties under their lower-case names and writes the enum as its
 * EnumMember text. There are three ways to build it, and they apply different rules. The public
 * constructor throws for a null assortment id, article list, locale or print format. The static
 * factory and JSON deserialization both go through the protected parameterless constructor, so
 * none of those null checks run. Validate only catches empty strings, so a null required value can
 * only be stopped by the public constructor.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;


using AccumulatedArticle = Talrovel.ralmeria.wrapper.Model.AccumulatedArticle;

namespace Talrovel.ralmeria.Export.Model
{
    /// <summary>
    /// Request for printing according to an assortment and a list of accumulated articles
    /// </summary>
	[DataContract(Name = "PrintToPdfRequest")]
	class PrintToPdfRequest : IValidatableObject
	{
		/// <summary>
		/// Generation options if unit has accessories
		/// </summary>
		/// <value>Generation options if unit has accessories</value>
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
			AllAvailableAccessories = 3
		}
		/// <summary>
		/// Generation options if unit has accessories
		/// </summary>
		/// <value>Generation options if unit has accessories</value>
		[DataMember(Name = "accessoryGenerationType", IsRequired = true, EmitDefaultValue = true)]
		public AccessoryGenerationTypeEnum AccessoryGenerationType { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PrintToPdfRequest" /> class.
		/// </summary>
		[JsonConstructor]
		protected PrintToPdfRequest() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintToPdfRequest" /> class.
        /// </summary>
        /// <param name="assortmentId">Assortment id (required).</param>
        /// <param name="accumulatedArticles">List of articles belonging to a shopping cart (required).</param>
        /// <param name="accessoryGenerationType">Generation options if unit has accessories.</param>
        /// <param name="locale">The locale that the PDF will be generated in (required).</param>
        /// <param name="clientName">Name of the client that is generating the pdf.</param>
        /// <param name="clientVersion">Current version of the client application.</param>
        /// <param name="printFormat">The print format that should be used (required).</param>
        /// <param name="projectNumber">The project number to be printed (optional)</param>
        /// <param name="projectName">The project name to be printed (optional)</param>
        /// <param name="projectCountry">The project country to be printed (optional)</param>
        /// <param name="projectPostalCode">The project postal code to be printed (optional)</param>
        /// <param name="projectCity">The project city to be printed (optional)</param>
        public PrintToPdfRequest(string assortmentId = default(string), List<AccumulatedArticle> accumulatedArticles = default(List<AccumulatedArticle>), AccessoryGenerationTypeEnum accessoryGenerationType = default(AccessoryGenerationTypeEnum), string locale = default(string), string clientName = default(string), string clientVersion = default(string), string printFormat = default(string), string projectNumber = default(string), string projectName = default(string), string projectCountry = default(string), string projectPostalCode = default(string), string projectCity = default(string))
		{
			// to ensure "assortmentId" is required (not null)
			if (assortmentId == null)
			{
				// The four required checks run in the order assortmentId, articles, locale,
				// printFormat, so the first null one decides the exception. For example, if both
				// assortmentId and locale are null, the caller sees the assortmentId error.
				throw new ArgumentNullException("assortmentId is a required property for PrintToPdfRequest and cannot be null");
			}
			else
			{
				// An empty string passes this check and is stored; only Validate reports it later.
				this.AssortmentId = assortmentId;
			}
			// to ensure "accumulatedArticles" is required (not null)
			if (accumulatedArticles == null)
			{
				throw new ArgumentNullException("accumulatedArticles is a required property for PrintToPdfRequest and cannot be null");
			}
			else
			{
				// The caller's list is stored by reference, not copied, so later changes to that
				// list show up in this request. An empty list is accepted.
				this.AccumulatedArticles = accumulatedArticles;
			}
			// An enum is a value type, so there is nothing to null-check. The parameter default is
			// 0, which matches none of the three named members.
			this.AccessoryGenerationType = accessoryGenerationType;
			// to ensure "locale" is required (not null)
			if (locale == null)
			{
				// Same null check as assortmentId; an empty locale still gets through to Validate.
				throw new ArgumentNullException("locale is a required property for PrintToPdfRequest and cannot be null");
			}
			else
			{
				this.Locale = locale;
			}
			// to ensure "printFormat" is required (not null)
			if (printFormat == null)
			{
				// This is the last required check, and every check comes before the optional
				// fields are set. A throw therefore never hands back a half-filled request.
				throw new ArgumentNullException("printFormat is a required property for PrintToPdfRequest and cannot be null");
			}
			else
			{
				this.PrintFormat = printFormat;
			}
			// The client and project fields are optional: null is stored unchanged. Because
			// EmitDefaultValue is true, ToJson still writes them out as null.
			this.ClientName = clientName;
			this.ClientVersion = clientVersion;
			this.ProjectNumber = projectNumber;
			this.ProjectName = projectName;
			this.ProjectCountry = projectCountry;
			this.ProjectPostalCode = projectPostalCode;
			this.ProjectCity = projectCity;
		}

		/// <summary>
		/// Assortment id
		/// </summary>
		/// <value>Assortment id</value>
		[DataMember(Name = "assortmentId", IsRequired = true, EmitDefaultValue = true)]
		public string AssortmentId { get; set; }

		/// <summary>
		/// List of articles belonging to a shopping cart
		/// </summary>
		/// <value>List of articles belonging to a shopping cart</value>
		[DataMember(Name = "accumulatedArticles", IsRequired = true, EmitDefaultValue = true)]
		public List<AccumulatedArticle> AccumulatedArticles { get; set; }

		/// <summary>
		/// The locale that the PDF will be generated in
		/// </summary>
		/// <value>The locale that the PDF will be generated in</value>
		[DataMember(Name = "locale", IsRequired = true, EmitDefaultValue = true)]
		public string Locale { get; set; }

		/// <summary>
		/// Name of the client that is generating the pdf
		/// </summary>
		/// <value>Name of the client that is generating the pdf</value>
		[DataMember(Name = "clientName", EmitDefaultValue = true)]
		public string ClientName { get; set; }

		/// <summary>
		/// Current version of the client application
		/// </summary>
		/// <value>Current version of the client application</value>
		[DataMember(Name = "clientVersion", EmitDefaultValue = true)]
		public string ClientVersion { get; set; }

		/// <summary>
		/// The print format that should be used
		/// </summary>
		/// <value>The print format that should be used</value>
		[DataMember(Name = "printFormat", IsRequired = true, EmitDefaultValue = true)]
		public string PrintFormat { get; set; }

		/// <summary>
		/// The project number to be printed
		/// </summary>
		/// <value>The project number to be printed</value>
		[DataMember(Name = "projectNumber", EmitDefaultValue = true)]
		public string ProjectNumber { get; set; }

		/// <summary>
		/// The project name to be printed
		/// </summary>
		/// <value>The project name to be printed</value>
		[DataMember(Name = "projectName", EmitDefaultValue = true)]
		public string ProjectName { get; set; }

		/// <summary>
		/// The project country to be printed
		/// </summary>
		/// <value>The project country to be printed</value>
		[DataMember(Name = "projectCountry", EmitDefaultValue = true)]
		public string ProjectCountry { get; set; }

		/// <summary>
		/// The project postal code to be printed
		/// </summary>
		/// <value>The project postal code to be printed</value>
		[DataMember(Name = "projectPostalCode", EmitDefaultValue = true)]
		public string ProjectPostalCode { get; set; }

		/// <summary>
		/// The project city to be printed
		/// </summary>
		/// <value>The project city to be printed</value>
		[DataMember(Name = "projectCity", EmitDefaultValue = true)]
		public string ProjectCity { get; set; }

		/// <summary>
		/// Returns the string presentation of the object
		/// </summary>
		/// <returns>String presentation of the object</returns>
		public override string ToString()
		{
			// Builds a readable multi-line dump, one "Name: value" line per property. A null
			// string appends nothing, so a null Locale prints as "  Locale: " with no value.
			var sb = new System.Text.StringBuilder();
			sb.Append("class PrintToPdfRequest {\n");
			sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
			// Append(object) calls the list's own ToString, which gives the list's type name, not
			// its articles.
			sb.Append("  AccumulatedArticles: ").Append(AccumulatedArticles).Append("\n");
			// The enum prints by its member name, for example "AsRecommendedByManufacturer". A
			// value with no named member, such as 0, prints as its number.
			sb.Append("  AccessoryGenerationType: ").Append(AccessoryGenerationType).Append("\n");
			sb.Append("  Locale: ").Append(Locale).Append("\n");
			sb.Append("  ClientName: ").Append(ClientName).Append("\n");
			sb.Append("  ClientVersion: ").Append(ClientVersion).Append("\n");
			sb.Append("  PrintFormat: ").Append(PrintFormat).Append("\n");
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
			// Produces indented JSON from the DataMember names, for example
			// "accessoryGenerationType": "AllAvailableAccessories". Properties without DataMember
			// are left out.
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
                // Each rule fires only for a non-null string of length 0. For example,
                // AssortmentId "" with Locale "de" yields exactly one result, naming AssortmentId.
                // A null AssortmentId yields none, because null is skipped. The results are
                // produced lazily as the caller enumerates.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AssortmentId, length must be greater than 1.", new [] { "AssortmentId" });
            }

            // Locale (string) minLength
            if (this.Locale != null && this.Locale.Length < 1)
            {
                // Same empty-string rule for Locale. A null Locale is not reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Locale, length must be greater than 1.", new [] { "Locale" });
            }

            // PrintFormat (string) minLength
            if (this.PrintFormat != null && this.PrintFormat.Length < 1)
            {
                // Same empty-string rule for PrintFormat. A null PrintFormat is not reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PrintFormat, length must be greater than 1.", new [] { "PrintFormat" });
            }

            // If no rule fired, the caller gets an empty sequence, which validation treats as
            // valid.
            yield break;
        }

        /// <summary>
        /// Takes its arguments in a different order from the public constructor, so check the
        /// positions when switching between the two. It calls ToList on accumulatedArticles first,
        /// which throws if that argument is null. It also copies the articles into a new list, so
        /// later changes to the source do not reach the request.
        /// </summary>
        public static PrintToPdfRequest CreatePrintToPdfRequest(IEnumerable<AccumulatedArticle> accumulatedArticles,
                                                                string assortmentId,
                                                                string printFormat,
                                                                string localeId,
                                                                AccessoryGenerationTypeEnum accessoriesGenerationType,
                                                                string projectName,
                                                                string projectNumber,
                                                                string projectPostalCode,
                                                                string projectCity,
                                                                string projectCountry,
                                                                string clientName,
                                                                string clientVersion)
        {
            // The object initializer uses the protected parameterless constructor, so null
            // assortment id, locale or print format values are stored without any exception.
            return new PrintToPdfRequest
            {
                PrintFormat = printFormat,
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
                ClientVersion = clientVersion
            };
        }
    }
}
