using Talrovel.VDI3805.Tools;

namespace Talrovel.VDI3805.Blatt02
{
  /// <summary>
  /// Armaturenarten
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(VdiEnumConverter))]
  public enum ArmaturenType
  {
    /// <summary>
    /// Unbekannt
    /// </summary>
    [EnumDescription("ArmaturenType_Unbekannt", typeof(ArmaturenTypeLoader))]
    Unbekannt = 0,
    /// <summary>
    /// Thermostatventil
    /// </summary>
    [EnumDescription("ArmaturenType_Thermostatventil", typeof(ArmaturenTypeLoader))]
    Thermostatventil = 1,
    /// <summary>
    /// Rücklaufverschraubung
    /// </summary>
    [EnumDescription("ArmaturenType_Rücklaufverschraubung", typeof(ArmaturenTypeLoader))]
    Rücklaufverschraubung = 2,
    /// <summary>
    /// Einrohrventil
    /// </summary>
    [EnumDescription("ArmaturenType_Einrohrventil", typeof(ArmaturenTypeLoader))]
    Einrohrventil = 3,
    /// <summary>
    /// Strangregulierventil
    /// </summary>
    [EnumDescription("ArmaturenType_Strangregulierventil", typeof(ArmaturenTypeLoader))]
    Strangregulierventil = 4,
    /// <summary>
    /// Differenzdruckregler
    /// </summary>
    [EnumDescription("ArmaturenType_Differenzdruckregler", typeof(ArmaturenTypeLoader))]
    Differenzdruckregler = 5,
    /// <summary>
    /// Überströmregler
    /// </summary>
    [EnumDescription("ArmaturenType_Überströmregler", typeof(ArmaturenTypeLoader))]
    Überströmregler = 6,
    /// <summary>
    /// Durchflussregler
    /// </summary>
    [EnumDescription("ArmaturenType_Durchflussregler", typeof(ArmaturenTypeLoader))]
    Durchflussregler = 7,
    /// <summary>
    /// Differenzdruckregler mit Durchflussregler
    /// </summary>
    [EnumDescription("ArmaturenType_DifferenzdruckreglerMitDurchflussregler", typeof(ArmaturenTypeLoader))]
    DifferenzdruckreglerMitDurchflussregler = 8,
    /// <summary>
    /// Differenzdruckregler mit Durchflussbegrenzung
    /// </summary>
    [EnumDescription("ArmaturenType_DifferenzdruckreglerMitDurchflussbegrenzung", typeof(ArmaturenTypeLoader))]
    DifferenzdruckreglerMitDurchflussbegrenzung = 9,
    /// <summary>
    /// Differenzdruckregler und Durchflussbegrenzer
    /// </summary>
    [EnumDescription("ArmaturenType_DifferenzdruckreglerUndDurchflussbegrenzer", typeof(ArmaturenTypeLoader))]
    DifferenzdruckreglerUndDurchflussbegrenzer = 10,
    /// <summary>
    /// Festwiderstand
    /// </summary>
    [EnumDescription("ArmaturenType_Festwiderstand", typeof(ArmaturenTypeLoader))]
    Festwiderstand = 11,
    /// <summary>
    /// Druckunabhängiges Thermostatventilmit Durchflussregelung
    /// </summary>
    [EnumDescription("ArmaturenType_DruckunabhängigesThermostatventilmitDurchflussregelung", typeof(ArmaturenTypeLoader))]
    DruckunabhängigesThermostatventilmitDurchflussregelung = 12,
    /// <summary>
    /// Regelungs-/Armatur mit Antrieb
    /// </summary>
    [EnumDescription("ArmaturenType_RegelungsArmaturMitAntrieb", typeof(ArmaturenTypeLoader))]
    RegelungsArmaturMitAntrieb = 13,
    /// <summary>
    /// Druckunabhängiges Regelventil
    /// </summary>
    [EnumDescription("ArmaturenType_DruckunabhängigesRegelventil", typeof(ArmaturenTypeLoader))]
    DruckunabhängigesRegelventil = 14,
    /// <summary>
    /// Rückschlagventil
    /// Ein Rückschlagventil verhindert die Flussumkehr EN1717
    /// </summary>
    [EnumDescription("ArmaturenType_Rückschlagventil", typeof(ArmaturenTypeLoader))]
    Rückschlagventil = 15,
    /// <summary>
    /// Zähleinrichtung
    /// Z. B: Mono-Jet-Messprodukte
    /// </summary>
    [EnumDescription("ArmaturenType_Zähleinrichtung", typeof(ArmaturenTypeLoader))]
    Zähleinrichtung = 16,
    /// <summary>
    /// Messeinrichtung
    /// </summary>
    [EnumDescription("ArmaturenType_Messeinrichtung", typeof(ArmaturenTypeLoader))]
    Messeinrichtung = 17,
    /// <summary>
    /// 6-Wege-Regelungsarmatur
    /// für die Anlage in Solaranlage
    /// </summary>
    [EnumDescription("ArmaturenType_SechsWegeRegelungsarmatur", typeof(ArmaturenTypeLoader))]
    SechsWegeRegelungsarmatur = 18,
    /// <summary>
    /// Sicherheitsventil
    /// </summary>
    [EnumDescription("ArmaturenType_Sicherheitsventil", typeof(ArmaturenTypeLoader))]
    Sicherheitsventil = 19,
    ThermoTauchsensorhuelse,
  }
}
