/*
 * Describes one kind of file reference that the product-data service can attach to an article. It
 * holds an optional id from a fixed set of fifty named kinds, a display name and an image string.
 * The class only carries data: it is built through its constructor, where every argument is
 * optional, or by Newtonsoft.Json when reading JSON. It has no required fields, so validation
 * never reports anything. Because the class carries DataContract, Newtonsoft.Json serializes only
 * members marked DataMember, under the lower-case names given there. The nested enum is written as
 * its EnumMember string, such as "Data3D", not as its number.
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

namespace Talrovel.ralmeria.Export.Model
{ 
    /// <summary>
    /// Information about the file reference type.
    /// </summary>
    [DataContract(Name = "FileReferenceTypeInfo")]
    internal class FileReferenceTypeInfo : IValidatableObject
    {
        /// <summary>
        /// ID of the file reference type.
        /// </summary>
        /// <value>ID of the file reference type.</value>
        [JsonConverter(typeof(StringEnumConverter))]
        internal enum IdEnum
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
            Unspecified = 50        }

        /// <summary>
        /// ID of the file reference type.
        /// </summary>
        /// <value>ID of the file reference type.</value>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public IdEnum? Id { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileReferenceTypeInfo" /> class.
        /// </summary>
        /// <param name="id">ID of the file reference type..</param>
        /// <param name="name">name.</param>
        /// <param name="image">image.</param>
        public FileReferenceTypeInfo(IdEnum? id = default(IdEnum?), string name = default(string), string image = default(string))
        {
            // Id is nullable, and the enum members run from 1 to 50, so leaving the argument out
            // stores null rather than a zero that no member matches. EmitDefaultValue is false on
            // Id, so a null id is left out of the JSON entirely, while a null Name or Image is
            // written as an explicit null.
            this.Id = id;
            // Name is stored unchecked: null and empty strings are accepted here and pass
            // validation.
            this.Name = name;
            // Image is likewise stored as given, and no format is imposed on the string anywhere
            // in this class.
            this.Image = image;
        }
        
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Image
        /// </summary>
        [DataMember(Name = "image", EmitDefaultValue = true)]
        public string Image { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a fixed multi-line text block with one indented "Field: value" line per
            // property, for logs and debugging. It is not JSON, and nothing in this code reads it
            // back.
            var sb = new StringBuilder();
            sb.Append("class FileReferenceTypeInfo {\n");
            // Appending a null Id adds nothing, so an unset id prints as "  Id: " with no value. A
            // set id prints its enum member name, for example "TopView2D", which here is spelled
            // the same as its EnumMember string.
            sb.Append("  Id: ").Append(Id).Append("\n");
            // A null string also appends nothing, so a null Name and an empty Name look identical
            // in this output.
            sb.Append("  Name: ").Append(Name).Append("\n");
            // The same holds for Image: null and empty print the same.
            sb.Append("  Image: ").Append(Image).Append("\n");
            // The closing line ends with a newline, so dumps of several objects appended one after
            // another each start on a fresh line.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with indentation. Under the DataContract opt-in, the output holds only
            // the keys "id" (present only when set), "name" and "image". For example, new
            // FileReferenceTypeInfo(IdEnum.Logo) gives "id": "Logo", "name": null, "image": null,
            // spread over several lines. The method is virtual, so a subclass can replace this
            // format.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule applies to any field, so the sequence is always empty and every instance
            // passes, even one with all fields null. This is an explicit interface implementation,
            // reachable only through an IValidatableObject reference, such as the one the
            // DataAnnotations Validator uses.
            yield break;
        }
    }
}
