// Classes of the GAEB DA XML 3.1 exchange format (bill of quantities, phases 81 and 82) for the
// XmlSerializer, with the elements and attributes that GaebXmlExportFilter fills.
using System;
using System.Xml.Serialization;

namespace Talrovel.KTS.Material.Reports.Materialauszug.ExportFilter.GaebXml
{
    /// <summary>
    /// Every XmlType and XmlRoot below uses this namespace, so all elements are written in one
    /// namespace, and changing the value changes every element's namespace.
    /// </summary>
    internal static class GaebNamespace
    {
        public const string Uri = "http://www.gaeb.de/GAEB_DA_XML/200407";
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    [XmlRoot("GAEB", Namespace = GaebNamespace.Uri, IsNullable = false)]
    public class tgGAEB
    {
        public tgGAEBInfo GAEBInfo { get; set; }
        public tgPrjInfo PrjInfo { get; set; }
        public tgAward Award { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgGAEBInfo
    {
        public tgGAEBInfoVersion Version { get; set; }
        public tgGAEBInfoVersDate VersDate { get; set; }
        /// <summary>
        /// DataType "date" writes only the date part of the DateTime, and "time" on the next
        /// property writes only the time part, so both can take the same moment.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime Date { get; set; }
        [XmlElement(DataType = "time")] public DateTime Time { get; set; }
        public string ProgSystem { get; set; }
        public string ProgName { get; set; }
    }

    /// <summary>
    /// XmlEnum sets the text written for a member, so Version is written as "3.1".
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = GaebNamespace.Uri)]
    public enum tgGAEBInfoVersion
    {
        [XmlEnum("3.1")] Item31,
    }

    [XmlType(AnonymousType = true, Namespace = GaebNamespace.Uri)]
    public enum tgGAEBInfoVersDate
    {
        [XmlEnum("2009-12")] Item200912,
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgPrjInfo
    {
        public string NamePrj { get; set; }
        public string LblPrj { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgAward
    {
        public tgAwardDP DP { get; set; }
        public tgAwardInfo AwardInfo { get; set; }
        public tgBoQ BoQ { get; set; }
    }

    /// <summary>
    /// C# identifiers can't start with a digit, so the members are named Item81 and Item82 and
    /// XmlEnum writes them as "81" and "82".
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = GaebNamespace.Uri)]
    public enum tgAwardDP
    {
        [XmlEnum("81")] Item81,
        [XmlEnum("82")] Item82,
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgAwardInfo
    {
        public string Cur { get; set; }
        public string CurLbl { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgBoQ
    {
        public tgBoQInfo BoQInfo { get; set; }
        public tgBoQBody BoQBody { get; set; }
        [XmlAttribute] public string ID { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgBoQInfo
    {
        public string Name { get; set; }
        public string LblBoQ { get; set; }
        public tgBoQInfoOutlCompl OutlCompl { get; set; }
        /// <summary>
        /// Without a wrapper element, each array entry is written as its own BoQBkdn element.
        /// </summary>
        [XmlElement("BoQBkdn")] public tgBoQBkdn[] BoQBkdn { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = GaebNamespace.Uri)]
    public enum tgBoQInfoOutlCompl
    {
        /// <summary>
        /// Enums without XmlEnum are written by member name, e.g. "AllTxt".
        /// </summary>
        OutlTxt,
        AllTxt,
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgBoQBkdn
    {
        public tgBoQBkdnType Type { get; set; }
        public string LblBoQBkdn { get; set; }
        public string Length { get; set; }
        public tgYesNo Num { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public enum tgBoQBkdnType
    {
        BoQLevel,
        Item,
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public enum tgYesNo
    {
        Yes,
        No,
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgBoQBody
    {
        /// <summary>
        /// The element name follows each entry's runtime type: tgBoQCtgy is written as BoQCtgy and
        /// tgItemlist as Itemlist. An entry of any other type makes serialization fail.
        /// </summary>
        [XmlElement("BoQCtgy", typeof(tgBoQCtgy))]
        [XmlElement("Itemlist", typeof(tgItemlist))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgBoQCtgy
    {
        public tgMLText LblTx { get; set; }
        /// <summary>
        /// A category holds its own body, so categories nest into a tree of any depth.
        /// </summary>
        public tgBoQBody BoQBody { get; set; }
        [XmlAttribute] public string ID { get; set; }
        [XmlAttribute] public string RNoPart { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgItemlist
    {
        /// <summary>
        /// Every entry must be a tgItem, which is written as an Item element.
        /// </summary>
        [XmlElement("Item", typeof(tgItem))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgItem
    {
        /// <summary>
        /// Each decimal in Items is written as a Qty element.
        /// </summary>
        [XmlElement("Qty", typeof(decimal))]
        public object[] Items { get; set; }
        /// <summary>
        /// A plain decimal with no Specified companion, so PredQty is always written, as 0 when
        /// unset.
        /// </summary>
        [XmlElement("PredQty")] public decimal Item1 { get; set; }
        public string QU { get; set; }
        /// <summary>
        /// By XmlSerializer's Specified convention, UP and IT are written only while UPSpecified
        /// and ITSpecified are true. UPSpecified mirrors ITSpecified, so the two prices appear
        /// together or not at all.
        /// </summary>
        public decimal UP { get; set; }
        public decimal IT { get; set; }
        [XmlIgnore] public bool ITSpecified { get; set; }
        public tgDescription Description { get; set; }
        public tgProduct Product { get; set; }
        [XmlAttribute] public string ID { get; set; }
        [XmlAttribute] public string RNoPart { get; set; }
        [XmlIgnore] public bool UPSpecified => ITSpecified;
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgDescription
    {
        /// <summary>
        /// Written as the CompleteText element.
        /// </summary>
        [XmlElement("CompleteText")] public tgCompleteText Item1 { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgCompleteText
    {
        /// <summary>
        /// DetailTxt becomes a wrapper element whose children are Text elements, one per tgFText
        /// entry.
        /// </summary>
        [XmlArrayItem("Text", typeof(tgFText), IsNullable = false)]
        public object[] DetailTxt { get; set; }
        public tgOutlineText OutlineText { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgOutlineText
    {
        /// <summary>
        /// OutlTxt becomes a wrapper element with one TextOutlTxt child per tgMLText entry.
        /// </summary>
        [XmlArrayItem("TextOutlTxt", typeof(tgMLText), IsNullable = false)]
        public object[] OutlTxt { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgMLText
    {
        [XmlElement("p", typeof(tgpMLText))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgpMLText
    {
        [XmlElement("span", typeof(tgspan))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgFText
    {
        /// <summary>
        /// XmlChoiceIdentifier takes each entry's element name from the entry with the same index
        /// in ItemsElementName, so the two arrays need the same length. With p as the only choice,
        /// every entry is written as p.
        /// </summary>
        [XmlElement("p", typeof(tgp))]
        [XmlChoiceIdentifier(nameof(ItemsElementName))]
        public object[] Items { get; set; }
        /// <summary>
        /// XmlIgnore keeps the choice array itself out of the XML.
        /// </summary>
        [XmlElement(nameof(ItemsElementName))]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
        /// <summary>
        /// A null width leaves the attribute out.
        /// </summary>
        [XmlAttribute] public string textWidth { get; set; }
    }

    /// <summary>
    /// The enum only serves as the choice identifier and is left out of a generated schema.
    /// </summary>
    [XmlType(IncludeInSchema = false, Namespace = GaebNamespace.Uri)]
    public enum ItemsChoiceType
    {
        p,
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgp
    {
        /// <summary>
        /// Mixed content: string entries are written as text and tgspan entries as span elements,
        /// in list order.
        /// </summary>
        [XmlElement("span", typeof(tgspan))]
        [XmlText(typeof(string))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgspan
    {
        /// <summary>
        /// The span's value is its text content.
        /// </summary>
        [XmlText] public string Value { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgProduct
    {
        /// <summary>
        /// Each article is written as a repeated Article element, without a wrapper.
        /// </summary>
        [XmlElement("Article")] public tgArticle[] Article { get; set; }
        public tgAddress Address { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgArticle
    {
        public string ArtNo { get; set; }
        /// <summary>
        /// A plain decimal, so Qty is always written, as 0 when unset.
        /// </summary>
        public decimal Qty { get; set; }
        public string QU { get; set; }
        public tgMLText ArtOutline { get; set; }
    }

    [XmlType(Namespace = GaebNamespace.Uri)]
    public class tgAddress
    {
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Name3 { get; set; }
        public string Name4 { get; set; }
        public string Street { get; set; }
        public string PCode { get; set; }
    }
}
