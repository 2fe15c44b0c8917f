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
    /// DocumentsDownloadRequest
    /// </summary>
    [DataContract(Name = "DocumentsDownloadRequest")]
    public class DocumentsDownloadRequest : IEquatable<DocumentsDownloadRequest>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets AccessoryGenerationType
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
        /// Gets or Sets DocumentTypes
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DocumentTypesEnum
        {
            /// <summary>
            /// Enum UncalibratedImage for value: UncalibratedImage
            /// </summary>
            [EnumMember(Value = "UncalibratedImage")]
            UncalibratedImage = 1,

            /// <summary>
            /// Enum CalibratedImage for value: CalibratedImage
            /// </summary>
            [EnumMember(Value = "CalibratedImage")]
            CalibratedImage = 2,

            /// <summary>
            /// Enum ExplodedDrawing for value: ExplodedDrawing
            /// </summary>
            [EnumMember(Value = "ExplodedDrawing")]
            ExplodedDrawing = 3,

            /// <summary>
            /// Enum Milieu for value: Milieu
            /// </summary>
            [EnumMember(Value = "Milieu")]
            Milieu = 4,

            /// <summary>
            /// Enum TopView2D for value: TopView2D
            /// </summary>
            [EnumMember(Value = "TopView2D")]
            TopView2D = 5,

            /// <summary>
            /// Enum FrontView2D for value: FrontView2D
            /// </summary>
            [EnumMember(Value = "FrontView2D")]
            FrontView2D = 6,

            /// <summary>
            /// Enum SideView2D for value: SideView2D
            /// </summary>
            [EnumMember(Value = "SideView2D")]
            SideView2D = 7,

            /// <summary>
            /// Enum Data3D for value: Data3D
            /// </summary>
            [EnumMember(Value = "Data3D")]
            Data3D = 8,

            /// <summary>
            /// Enum Data3DWeb for value: Data3DWeb
            /// </summary>
            [EnumMember(Value = "Data3DWeb")]
            Data3DWeb = 9,

            /// <summary>
            /// Enum Animation for value: Animation
            /// </summary>
            [EnumMember(Value = "Animation")]
            Animation = 10,

            /// <summary>
            /// Enum DataSheet for value: DataSheet
            /// </summary>
            [EnumMember(Value = "DataSheet")]
            DataSheet = 11,

            /// <summary>
            /// Enum DataSheetHazardous for value: DataSheetHazardous
            /// </summary>
            [EnumMember(Value = "DataSheetHazardous")]
            DataSheetHazardous = 12,

            /// <summary>
            /// Enum Manual for value: Manual
            /// </summary>
            [EnumMember(Value = "Manual")]
            Manual = 13,

            /// <summary>
            /// Enum AssemblyInstruction for value: AssemblyInstruction
            /// </summary>
            [EnumMember(Value = "AssemblyInstruction")]
            AssemblyInstruction = 14,

            /// <summary>
            /// Enum AssemblyVideo for value: AssemblyVideo
            /// </summary>
            [EnumMember(Value = "AssemblyVideo")]
            AssemblyVideo = 15,

            /// <summary>
            /// Enum TechnicalInfo for value: TechnicalInfo
            /// </summary>
            [EnumMember(Value = "TechnicalInfo")]
            TechnicalInfo = 16,

            /// <summary>
            /// Enum Tutorial for value: Tutorial
            /// </summary>
            [EnumMember(Value = "Tutorial")]
            Tutorial = 17,

            /// <summary>
            /// Enum TechnicalDrawing for value: TechnicalDrawing
            /// </summary>
            [EnumMember(Value = "TechnicalDrawing")]
            TechnicalDrawing = 18,

            /// <summary>
            /// Enum Video for value: Video
            /// </summary>
            [EnumMember(Value = "Video")]
            Video = 19,

            /// <summary>
            /// Enum MaintenanceManual for value: MaintenanceManual
            /// </summary>
            [EnumMember(Value = "MaintenanceManual")]
            MaintenanceManual = 20,

            /// <summary>
            /// Enum ProductVideo for value: ProductVideo
            /// </summary>
            [EnumMember(Value = "ProductVideo")]
            ProductVideo = 21,

            /// <summary>
            /// Enum PlanningInstruction for value: PlanningInstruction
            /// </summary>
            [EnumMember(Value = "PlanningInstruction")]
            PlanningInstruction = 22,

            /// <summary>
            /// Enum Brochures for value: Brochures
            /// </summary>
            [EnumMember(Value = "Brochures")]
            Brochures = 23,

            /// <summary>
            /// Enum Permission for value: Permission
            /// </summary>
            [EnumMember(Value = "Permission")]
            Permission = 24,

            /// <summary>
            /// Enum SchematicDiagram for value: SchematicDiagram
            /// </summary>
            [EnumMember(Value = "SchematicDiagram")]
            SchematicDiagram = 25,

            /// <summary>
            /// Enum Slide for value: Slide
            /// </summary>
            [EnumMember(Value = "Slide")]
            Slide = 26,

            /// <summary>
            /// Enum DetailView for value: DetailView
            /// </summary>
            [EnumMember(Value = "DetailView")]
            DetailView = 27,

            /// <summary>
            /// Enum MaintenanceInstruction for value: MaintenanceInstruction
            /// </summary>
            [EnumMember(Value = "MaintenanceInstruction")]
            MaintenanceInstruction = 28,

            /// <summary>
            /// Enum KeyVisuals for value: KeyVisuals
            /// </summary>
            [EnumMember(Value = "KeyVisuals")]
            KeyVisuals = 29,

            /// <summary>
            /// Enum Lifestyle for value: Lifestyle
            /// </summary>
            [EnumMember(Value = "Lifestyle")]
            Lifestyle = 30,

            /// <summary>
            /// Enum Logo for value: Logo
            /// </summary>
            [EnumMember(Value = "Logo")]
            Logo = 31,

            /// <summary>
            /// Enum BuildingProductAct for value: BuildingProductAct
            /// </summary>
            [EnumMember(Value = "BuildingProductAct")]
            BuildingProductAct = 32,

            /// <summary>
            /// Enum ErPLabel for value: ErPLabel
            /// </summary>
            [EnumMember(Value = "ErPLabel")]
            ErPLabel = 33,

            /// <summary>
            /// Enum SingleBrochure for value: SingleBrochure
            /// </summary>
            [EnumMember(Value = "SingleBrochure")]
            SingleBrochure = 34,

            /// <summary>
            /// Enum UbaWhiteList for value: UbaWhiteList
            /// </summary>
            [EnumMember(Value = "UbaWhiteList")]
            UbaWhiteList = 35,

            /// <summary>
            /// Enum WELLLabel for value: WELLLabel
            /// </summary>
            [EnumMember(Value = "WELLLabel")]
            WELLLabel = 36,

            /// <summary>
            /// Enum FireProtection for value: FireProtection
            /// </summary>
            [EnumMember(Value = "FireProtection")]
            FireProtection = 37,

            /// <summary>
            /// Enum ExplosionProtection for value: ExplosionProtection
            /// </summary>
            [EnumMember(Value = "ExplosionProtection")]
            ExplosionProtection = 38,

            /// <summary>
            /// Enum WorkSafety for value: WorkSafety
            /// </summary>
            [EnumMember(Value = "WorkSafety")]
            WorkSafety = 39,

            /// <summary>
            /// Enum CorrosionProtection for value: CorrosionProtection
            /// </summary>
            [EnumMember(Value = "CorrosionProtection")]
            CorrosionProtection = 40,

            /// <summary>
            /// Enum CEConformityCertificate for value: CEConformityCertificate
            /// </summary>
            [EnumMember(Value = "CEConformityCertificate")]
            CEConformityCertificate = 41,

            /// <summary>
            /// Enum VdsPermission for value: VdsPermission
            /// </summary>
            [EnumMember(Value = "VdsPermission")]
            VdsPermission = 42,

            /// <summary>
            /// Enum SoundProtectionCertificate for value: SoundProtectionCertificate
            /// </summary>
            [EnumMember(Value = "SoundProtectionCertificate")]
            SoundProtectionCertificate = 43,

            /// <summary>
            /// Enum HtmlDocument for value: HtmlDocument
            /// </summary>
            [EnumMember(Value = "HtmlDocument")]
            HtmlDocument = 44,

            /// <summary>
            /// Enum Rfa for value: Rfa
            /// </summary>
            [EnumMember(Value = "Rfa")]
            Rfa = 45,

            /// <summary>
            /// Enum Dwg for value: Dwg
            /// </summary>
            [EnumMember(Value = "Dwg")]
            Dwg = 46,

            /// <summary>
            /// Enum Step for value: Step
            /// </summary>
            [EnumMember(Value = "Step")]
            Step = 47,

            /// <summary>
            /// Enum Dxf for value: Dxf
            /// </summary>
            [EnumMember(Value = "Dxf")]
            Dxf = 48,

            /// <summary>
            /// Enum Ifc for value: Ifc
            /// </summary>
            [EnumMember(Value = "Ifc")]
            Ifc = 49,

            /// <summary>
            /// Enum Unspecified for value: Unspecified
            /// </summary>
            [EnumMember(Value = "Unspecified")]
            Unspecified = 50
        }
        /// <summary>
        /// Empty constructor for initialization.
        /// </summary>
        [JsonConstructor]
        protected DocumentsDownloadRequest() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsDownloadRequest" /> class.
        /// </summary>
        /// <param name="accumulatedArticles">accumulatedArticles (required).</param>
        /// <param name="documentTypes">documentTypes (required).</param>
        /// <param name="locale">locale (required).</param>
        /// <param name="assortmentId">assortmentId (required).</param>
        /// <param name="accessoryGenerationType">accessoryGenerationType (required).</param>
        /// <param name="clientName">clientName.</param>
        /// <param name="clientVersion">clientVersion.</param>
        public DocumentsDownloadRequest(List<AccumulatedArticle> accumulatedArticles = default(List<AccumulatedArticle>), List<DocumentTypesEnum> documentTypes = default(List<DocumentTypesEnum>), string locale = default(string), string assortmentId = default(string), AccessoryGenerationTypeEnum accessoryGenerationType = default(AccessoryGenerationTypeEnum), string clientName = default(string), string clientVersion = default(string))
        {
            // to ensure "accumulatedArticles" is required (not null)
            if (accumulatedArticles == null)
            {
                throw new ArgumentNullException("accumulatedArticles is a required property for DocumentsDownloadRequest and cannot be null");
            }
            this.AccumulatedArticles = accumulatedArticles;
            // to ensure "documentTypes" is required (not null)
            if (documentTypes == null)
            {
                throw new ArgumentNullException("documentTypes is a required property for DocumentsDownloadRequest and cannot be null");
            }
            this.DocumentTypes = documentTypes;
            // to ensure "locale" is required (not null)
            if (locale == null)
            {
                throw new ArgumentNullException("locale is a required property for DocumentsDownloadRequest and cannot be null");
            }
            this.Locale = locale;
            // to ensure "assortmentId" is required (not null)
            if (assortmentId == null)
            {
                throw new ArgumentNullException("assortmentId is a required property for DocumentsDownloadRequest and cannot be null");
            }
            this.AssortmentId = assortmentId;
            this.AccessoryGenerationType = accessoryGenerationType;
            this.ClientName = clientName;
            this.ClientVersion = clientVersion;
        }
        
        /// <summary>
        /// Gets or Sets AccumulatedArticles
        /// </summary>
        [DataMember(Name = "accumulatedArticles", IsRequired = true, EmitDefaultValue = true)]
        public List<AccumulatedArticle> AccumulatedArticles { get; set; }

        /// <summary>
        /// Gets or Sets DocumentTypes
        /// </summary>
        [DataMember(Name = "documentTypes", IsRequired = true, EmitDefaultValue = true)]
        public List<DocumentTypesEnum> DocumentTypes { get; set; }

        /// <summary>
        /// Gets or Sets Locale
        /// </summary>
        [DataMember(Name = "locale", IsRequired = true, EmitDefaultValue = true)]
        public string Locale { get; set; }

        /// <summary>
        /// Gets or Sets AssortmentId
        /// </summary>
        [DataMember(Name = "assortmentId", IsRequired = true, EmitDefaultValue = true)]
        public string AssortmentId { get; set; }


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
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DocumentsDownloadRequest {\n");
            sb.Append("  AccumulatedArticles: ").Append(AccumulatedArticles).Append("\n");
            sb.Append("  DocumentTypes: ").Append(DocumentTypes).Append("\n");
            sb.Append("  Locale: ").Append(Locale).Append("\n");
            sb.Append("  AssortmentId: ").Append(AssortmentId).Append("\n");
            sb.Append("  AccessoryGenerationType: ").Append(AccessoryGenerationType).Append("\n");
            sb.Append("  ClientName: ").Append(ClientName).Append("\n");
            sb.Append("  ClientVersion: ").Append(ClientVersion).Append("\n");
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
            return this.Equals(input as DocumentsDownloadRequest);
        }

        /// <summary>
        /// Returns true if DocumentsDownloadRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of DocumentsDownloadRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(DocumentsDownloadRequest input)
        {
            if (input == null)
            {
                return false;
            }
            return 
                (
                    this.AccumulatedArticles == input.AccumulatedArticles ||
                    this.AccumulatedArticles != null &&
                    input.AccumulatedArticles != null &&
                    this.AccumulatedArticles.SequenceEqual(input.AccumulatedArticles)
                ) && 
                (
                    this.DocumentTypes == input.DocumentTypes ||
                    this.DocumentTypes != null &&
                    input.DocumentTypes != null &&
                    this.DocumentTypes.SequenceEqual(input.DocumentTypes)
                ) && 
                (
                    this.Locale == input.Locale ||
                    (this.Locale != null &&
                    this.Locale.Equals(input.Locale))
                ) && 
                (
                    this.AssortmentId == input.AssortmentId ||
                    (this.AssortmentId != null &&
                    this.AssortmentId.Equals(input.AssortmentId))
                ) && 
                (
                    this.AccessoryGenerationType == input.AccessoryGenerationType ||
                    (this.AccessoryGenerationType.Equals(input.AccessoryGenerationType))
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
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.AccumulatedArticles != null)
                {
                    hashCode = (hashCode * 59) + this.AccumulatedArticles.Aggregate(41, (h, x) => h * 59 + (x == null ? 0 : x.GetHashCode()));
                }
                if (this.DocumentTypes != null)
                {
                    hashCode = (hashCode * 59) + this.DocumentTypes.Aggregate(41, (h, x) => h * 59 + x.GetHashCode());
                }
                if (this.Locale != null)
                {
                    hashCode = (hashCode * 59) + this.Locale.GetHashCode();
                }
                if (this.AssortmentId != null)
                {
                    hashCode = (hashCode * 59) + this.AssortmentId.GetHashCode();
                }
                hashCode = (hashCode * 59) + this.AccessoryGenerationType.GetHashCode();
                if (this.ClientName != null)
                {
                    hashCode = (hashCode * 59) + this.ClientName.GetHashCode();
                }
                if (this.ClientVersion != null)
                {
                    hashCode = (hashCode * 59) + this.ClientVersion.GetHashCode();
                }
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
            // Locale (string) minLength
            if (this.Locale != null && this.Locale.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Locale, length must be greater than 1.", new [] { "Locale" });
            }

            // AssortmentId (string) minLength
            if (this.AssortmentId != null && this.AssortmentId.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AssortmentId, length must be greater than 1.", new [] { "AssortmentId" });
            }
        }

    }
}
