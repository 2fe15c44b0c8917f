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
    /// FileReference
    /// </summary>
    [DataContract(Name = "FileReference")]
    public class FileReference : IEquatable<FileReference>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets ReferenceType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ReferenceTypeEnum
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
        /// Gets or Sets ReferenceType
        /// </summary>
        [DataMember(Name = "referenceType", EmitDefaultValue = false)]
        public ReferenceTypeEnum? ReferenceType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileReference" /> class.
        /// </summary>
        /// <param name="articleLink">articleLink.</param>
        /// <param name="relativePath">relativePath.</param>
        /// <param name="referenceType">referenceType.</param>
        /// <param name="description">description.</param>
        /// <param name="languageId">languageId.</param>
        public FileReference(ArticleLink articleLink = default(ArticleLink), string relativePath = default(string), ReferenceTypeEnum? referenceType = default(ReferenceTypeEnum?), string description = default(string), LanguageId languageId = default(LanguageId))
        {
            this.ArticleLink = articleLink;
            this.RelativePath = relativePath;
            this.ReferenceType = referenceType;
            this.Description = description;
            this.LanguageId = languageId;
        }
        
        /// <summary>
        /// Gets or Sets ArticleLink
        /// </summary>
        [DataMember(Name = "articleLink", EmitDefaultValue = false)]
        public ArticleLink ArticleLink { get; set; }

        /// <summary>
        /// Gets or Sets RelativePath
        /// </summary>
        [DataMember(Name = "relativePath", EmitDefaultValue = true)]
        public string RelativePath { get; set; }


        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = true)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets LanguageId
        /// </summary>
        [DataMember(Name = "languageId", EmitDefaultValue = false)]
        public LanguageId LanguageId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class FileReference {\n");
            sb.Append("  ArticleLink: ").Append(this.ArticleLink).Append("\n");
            sb.Append("  RelativePath: ").Append(this.RelativePath).Append("\n");
            sb.Append("  ReferenceType: ").Append(this.ReferenceType).Append("\n");
            sb.Append("  Description: ").Append(this.Description).Append("\n");
            sb.Append("  LanguageId: ").Append(this.LanguageId).Append("\n");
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
            return this.Equals(input as FileReference);
        }

        /// <summary>
        /// Returns true if FileReference instances are equal
        /// </summary>
        /// <param name="input">Instance of FileReference to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(FileReference input)
        {
            if (input == null)
            {
                return false;
            }
            return 
                (
                    this.ArticleLink == input.ArticleLink ||
                    (this.ArticleLink != null &&
                    this.ArticleLink.Equals(input.ArticleLink))
                ) && 
                (
                    this.RelativePath == input.RelativePath ||
                    (this.RelativePath != null &&
                    this.RelativePath.Equals(input.RelativePath))
                ) && 
                (
                    this.ReferenceType == input.ReferenceType ||
                    (this.ReferenceType.Equals(input.ReferenceType))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.LanguageId == input.LanguageId ||
                    (this.LanguageId != null &&
                    this.LanguageId.Equals(input.LanguageId))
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
                {
                    hashCode = (hashCode * 59) + this.ArticleLink.GetHashCode();
                }
                if (this.RelativePath != null)
                {
                    hashCode = (hashCode * 59) + this.RelativePath.GetHashCode();
                }
                hashCode = (hashCode * 59) + this.ReferenceType.GetHashCode();
                if (this.Description != null)
                {
                    hashCode = (hashCode * 59) + this.Description.GetHashCode();
                }
                if (this.LanguageId != null)
                {
                    hashCode = (hashCode * 59) + this.LanguageId.GetHashCode();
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
            yield break;
        }
    }
}
