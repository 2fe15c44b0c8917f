using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;
using System.ComponentModel;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
    /// <summary>
    ///  Typ des Ablaufs
    /// </summary>
    [TypeConverter(typeof(VdiEnumConverter))]
    public enum TypDesAblaufs
    {
        /// <summary>
        /// Ablauf, Punktförmig
        /// </summary>
        [EnumDescription("TypDesAblaufs_AblaufPunktförmig", typeof(TechnicalDataResourceLoader))]
        AblaufPunktförmig = 1,
        /// <summary>
        /// Ablauf, Linienförmig
        /// </summary>
        [EnumDescription("TypDesAblaufs_AblaufLinienförmig", typeof(TechnicalDataResourceLoader))]
        AblaufLinienförmig = 2,
        /// <summary>
        /// Ablaufsystem
        /// </summary>
        [EnumDescription("TypDesAblaufs_AblaufSystem", typeof(TechnicalDataResourceLoader))]
        AblaufSystem = 3,
        /// <summary>
        /// Anschlussfertiges Sanitärobjekt
        /// </summary>
        [EnumDescription("TypDesAblaufs_SanitärobjektAnschluss", typeof(TechnicalDataResourceLoader))]
        SanitärobjektAnschluss = 4,
        /// <summary>
        /// Sonstige Ausführung
        /// </summary>
        [EnumDescription("TypDesAblaufs_SonstigeAusführung", typeof(TechnicalDataResourceLoader))]
        SonstigeAusführung = 100,
    }
    /// <summary>
    ///  Werkstoff Ablaufkörper
    /// </summary>
    [TypeConverter(typeof(VdiEnumConverter))]
    public enum WerkstoffAblaufKörper
    {
        /// <summary>
        /// Nicht rostender Stahl
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_NichtRostenderStahl", typeof(TechnicalDataResourceLoader))]
        NichtRostenderStahl = 1,
        /// <summary>
        /// Gusseisen
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_Gusseisen", typeof(TechnicalDataResourceLoader))]
        Gusseisen = 2,
        /// <summary>
        /// Kunststoff
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_Kunststoff", typeof(TechnicalDataResourceLoader))]
        Kunststoff = 3,
        /// <summary>
        /// Aluminium
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_Aluminium", typeof(TechnicalDataResourceLoader))]
        Aluminium = 4,
        /// <summary>
        /// Mineralwerkstoff
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_Mineralwerkstoff", typeof(TechnicalDataResourceLoader))]
        Mineralwerkstoff = 5,
        /// <summary>
        /// Verbundwerkstoff
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_Verbundwerkstoff", typeof(TechnicalDataResourceLoader))]
        Verbundwerkstoff = 6,
        /// <summary>
        /// Glas
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_Glas", typeof(TechnicalDataResourceLoader))]
        Glas = 7,
        /// <summary>
        /// Sonstige Ausführung
        /// </summary>
        [EnumDescription("WerkstoffAblaufKörper_SonstigeAusführung", typeof(TechnicalDataResourceLoader))]
        SonstigeAusführung = 100,
    }
    /// <summary>
    ///  Wärmedämmung
    /// </summary>
    [TypeConverter(typeof(VdiEnumConverter))]
    public enum Wärmedämmung
    {
        /// <summary>
        /// Mit
        /// </summary>
        [EnumDescription("Wärmedämmung_Mit", typeof(TechnicalDataResourceLoader))]
        Mit = 1,
        /// <summary>
        /// Ohne
        /// </summary>
        [EnumDescription("Wärmedämmung_Ohne", typeof(TechnicalDataResourceLoader))]
        Ohne = 2,
        /// <summary>
        /// Sonstige Ausführung
        /// </summary>
        [EnumDescription("Wärmedämmung_SonstigeAusführung", typeof(TechnicalDataResourceLoader))]
        SonstigeAusführung = 100,
    }
}
