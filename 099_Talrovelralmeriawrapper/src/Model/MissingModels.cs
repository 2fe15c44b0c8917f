/*
 * Data contracts of the ralmeria service that the API classes and the other models name and that
 * the first commit does not hold; each carries the fields its name and its callers imply.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>A manufacturer id with an article number.</summary>
    [DataContract(Name = "DatanormLink")]
    public class DatanormLink
    {
        /// <summary>
        /// The DataMember names are the JSON member names; with EmitDefaultValue false, a null id
        /// is left out when written rather than sent as null.
        /// </summary>
        [DataMember(Name = "herstellerId", EmitDefaultValue = false)]
        public string HerstellerId { get; set; }

        [DataMember(Name = "artikelId", EmitDefaultValue = false)]
        public string ArtikelId { get; set; }
    }

    /// <summary>One point of a characteristic curve (x: volume flow, y: pressure).</summary>
    [DataContract(Name = "KennlinienPunkt")]
    public class KennlinienPunkt
    {
        /// <summary>
        /// Neither coordinate is written when it is 0, because EmitDefaultValue false skips the
        /// default of a double; a point (0, 2.5) is written with only "y".
        /// </summary>
        [DataMember(Name = "x", EmitDefaultValue = false)]
        public double X { get; set; }

        [DataMember(Name = "y", EmitDefaultValue = false)]
        public double Y { get; set; }
    }

    /// <summary>One point of a splitter's characteristic.</summary>
    [DataContract(Name = "CharacteristicDataPoint")]
    public class CharacteristicDataPoint
    {
        /// <summary>
        /// As in KennlinienPunkt, a value of 0 is left out when written, so a point at the origin
        /// is written as an empty object.
        /// </summary>
        [DataMember(Name = "xValue", EmitDefaultValue = false)]
        public double XValue { get; set; }

        [DataMember(Name = "yValue", EmitDefaultValue = false)]
        public double YValue { get; set; }
    }

    /// <summary>A pipe connection of an article.</summary>
    [DataContract(Name = "Connection")]
    public class Connection
    {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// A nominal diameter of 0, the default of int, is not written.
        /// </summary>
        [DataMember(Name = "nominalDiameter", EmitDefaultValue = false)]
        public int NominalDiameter { get; set; }
    }

    /// <summary>A language id, read from JSON.</summary>
    [DataContract(Name = "LanguageId")]
    public class LanguageId
    {
        /// <summary>
        /// Unlike the other members here, EmitDefaultValue is true, so a null value is written
        /// explicitly as null.
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = true)]
        public string Value { get; set; }
    }

    /// <summary>An empty row of an article's main parts.</summary>
    [DataContract(Name = "MainPartRow")]
    public class MainPartRow
    {
    }

    /// <summary>The GAEB exchange formats.</summary>
    [DataContract(Name = "GaebFormat")]
    public enum GaebFormat
    {
        /// <summary>
        /// The enum starts at 1, so the default value 0 of a GaebFormat field is none of the four
        /// named members; EnumMember gives the text each member is written as.
        /// </summary>
        [EnumMember(Value = "X81")] X81 = 1,
        [EnumMember(Value = "X83")] X83 = 2,
        [EnumMember(Value = "D81")] D81 = 3,
        [EnumMember(Value = "D83")] D83 = 4
    }

    /// <summary>
    /// A string id and a string name under the JSON names "id" and "name", each left out when null.
    /// </summary>
    [DataContract(Name = "Manufacturer")]
    public class Manufacturer
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }

    /// <summary>
    /// Same shape as Manufacturer: a string id and a string name, each left out when null.
    /// </summary>
    [DataContract(Name = "Category")]
    public class Category
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }

    /// <summary>
    /// Three strings, each left out when null; the currency is kept as text.
    /// </summary>
    [DataContract(Name = "Assortment")]
    public class Assortment
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }
    }

    /// <summary>
    /// A string id and a string name, each left out when null.
    /// </summary>
    [DataContract(Name = "ProductSeries")]
    public class ProductSeries
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }

    /// <summary>
    /// Pairs an ArticleLink with a product series id; either is left out when null.
    /// </summary>
    [DataContract(Name = "ProductSeriesArticle")]
    public class ProductSeriesArticle
    {
        [DataMember(Name = "articleLink", EmitDefaultValue = false)]
        public ArticleLink ArticleLink { get; set; }

        [DataMember(Name = "productSeriesId", EmitDefaultValue = false)]
        public string ProductSeriesId { get; set; }
    }

    /// <summary>
    /// Count is a double, so fractional counts can be held; a count of 0 is not written.
    /// </summary>
    [DataContract(Name = "ArticleWithCount")]
    public class ArticleWithCount
    {
        [DataMember(Name = "article", EmitDefaultValue = false)]
        public Article Article { get; set; }

        [DataMember(Name = "count", EmitDefaultValue = false)]
        public double Count { get; set; }
    }

    /// <summary>
    /// A null list is left out; an empty list is not the default value, so it is written as an
    /// empty array.
    /// </summary>
    [DataContract(Name = "GetComponentsRequest")]
    public class GetComponentsRequest
    {
        [DataMember(Name = "articleLinks", EmitDefaultValue = false)]
        public List<ArticleLink> ArticleLinks { get; set; }
    }

    /// <summary>
    /// The preset comes back as a string, not as a number.
    /// </summary>
    [DataContract(Name = "ValvePresetStringCalculationResult")]
    public class ValvePresetStringCalculationResult
    {
        [DataMember(Name = "presetValue", EmitDefaultValue = false)]
        public string PresetValue { get; set; }
    }

    /// <summary>
    /// Carries both the Kv value and the preset; a Kv value of 0 is left out when written.
    /// </summary>
    [DataContract(Name = "PrintKvCalculationResultRequest")]
    public class PrintKvCalculationResultRequest
    {
        [DataMember(Name = "kvValueInCubicMetersPerHour", EmitDefaultValue = false)]
        public double KvValueInCubicMetersPerHour { get; set; }

        [DataMember(Name = "presetValue", EmitDefaultValue = false)]
        public string PresetValue { get; set; }
    }
}
