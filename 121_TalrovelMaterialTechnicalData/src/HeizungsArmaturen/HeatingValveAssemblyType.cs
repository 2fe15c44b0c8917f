/*
 * Lists the assembly types of heating valves, which IHeizungsArmatur reports through its
 * HeatingValveAssemblyType property. Members up to Sicherheitsventil have explicit values from 0
 * to 19, and each carries an EnumDescription key that TechnicalDataResourceLoader resolves. The
 * last four members have no value written out, so the compiler numbers them on from 19.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  /// Unbekannt is 0, the default of any enum, so a HeatingValveAssemblyType field that is never
  /// assigned reads as Unbekannt. The explicit values 1 to 19 define what each stored number means,
  /// so renumbering a member changes how any number already kept for it is read back.
  /// </summary>
  public enum HeatingValveAssemblyType
  {
    /// <summary>
    /// Unbekannt
    /// </summary>
    [EnumDescription("HeatingValveAssemblyType_Unknown", typeof(TechnicalDataResourceLoader))]
    Unbekannt = 0,
        /// <summary>
        ///  Thermostatventil
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Thermostatventil", typeof(TechnicalDataResourceLoader))]
    Thermostatventil = 1,
        /// <summary>
        ///  Rücklaufverschraubung
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Rücklaufverschraubung", typeof(TechnicalDataResourceLoader))]
    Rücklaufverschraubung = 2,
        /// <summary>
        ///  Einrohrventil
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Einrohrventil", typeof(TechnicalDataResourceLoader))]
    Einrohrventil = 3,
        /// <summary>
        ///  Strangregulierventil
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Strangregulierventil", typeof(TechnicalDataResourceLoader))]
    Strangregulierventil = 4,
        /// <summary>
        ///  Differenzdruckregler
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Differenzdruckregler", typeof(TechnicalDataResourceLoader))]
    Differenzdruckregler = 5,
        /// <summary>
        ///  Überströmregler
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Überströmregler", typeof(TechnicalDataResourceLoader))]
    Überströmregler = 6,
        /// <summary>
        ///  Durchflussregler
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Durchflussregler", typeof(TechnicalDataResourceLoader))]
    Durchflussregler = 7,
        /// <summary>
        ///  Differenzdruckregler mit Durchflussregler
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_DifferenzdruckreglerMitDurchflussregler", typeof(TechnicalDataResourceLoader))]
    DifferenzdruckreglerMitDurchflussregler = 8,
        /// <summary>
        ///  Differenzdruckregler mit Durchflussbegrenzung
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_DifferenzdruckreglerMitDurchflussbegrenzung", typeof(TechnicalDataResourceLoader))]
    DifferenzdruckreglerMitDurchflussbegrenzung = 9,
        /// <summary>
        ///  Differenzdruckregler und Durchflussbegrenzer
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_DifferenzdruckreglerUndDurchflussbegrenzer", typeof(TechnicalDataResourceLoader))]
    DifferenzdruckreglerUndDurchflussbegrenzer = 10,
        /// <summary>
        ///  Festwiderstand
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Festwiderstand", typeof(TechnicalDataResourceLoader))]
    Festwiderstand = 11,
        /// <summary>
        ///  Druckunabhängiges Thermostatventil mit Durchflussregelung
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_DruckunabhängigesThermostatventilmitDurchflussregelung", typeof(TechnicalDataResourceLoader))]
    DruckunabhängigesThermostatventilmitDurchflussregelung = 12,
        /// <summary>
        ///  Regelungsarmatur mit Antrieb
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_RegelungsArmaturMitAntrieb", typeof(TechnicalDataResourceLoader))]
    RegelungsArmaturMitAntrieb = 13,
        /// <summary>
        ///  Druckunabhängiges Regelventil
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_DruckunabhängigesRegelventil", typeof(TechnicalDataResourceLoader))]
    DruckunabhängigesRegelventil = 14,
        /// <summary>
        ///  Rückschlagventil
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Rückschlagventil", typeof(TechnicalDataResourceLoader))]
    Rückschlagventil = 15,
        /// <summary>
        ///  Zähleinrichtung
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Zähleinrichtung", typeof(TechnicalDataResourceLoader))]
    Zähleinrichtung = 16,
        /// <summary>
        ///  Messeinrichtung
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_Messeinrichtung", typeof(TechnicalDataResourceLoader))]
    Messeinrichtung = 17,
        /// <summary>
        ///  Sechs-Wege-Regelungsarmatur
        /// </summary>
        [EnumDescription("HeatingValveAssemblyType_SechsWegeRegelungsarmatur", typeof(TechnicalDataResourceLoader))]
    SechsWegeRegelungsarmatur = 18,
    /// <summary>
    /// Sicherheitsventil
    /// </summary>
    [EnumDescription("HeatingValveAssemblyType_Sicherheitsventil", typeof(TechnicalDataResourceLoader))]
    Sicherheitsventil = 19,
    /// <summary>
    /// HeizkörperRücklaufventil gets the implicit value 20, one past Sicherheitsventil = 19. After
    /// it, Regelkugelhahn is 21, Dynamisch is 22 and Statisch_Stetig is 23, so a member inserted
    /// anywhere in this run moves every value after it.
    /// </summary>
    HeizkörperRücklaufventil,
    /// <summary>
    /// Neither this member nor the two after it has an EnumDescription attribute, so no resource
    /// key is declared for any of them.
    /// </summary>
    Regelkugelhahn,
    // Dynamic and static continuous valves (the kind that has a control deviation), read by 066's characteristic curves.
    Dynamisch,
    /// <summary>
    /// Statisch_Stetig is 23, the highest value in the enum; a new member added after it without a
    /// value would get 24.
    /// </summary>
    Statisch_Stetig

  }
}
