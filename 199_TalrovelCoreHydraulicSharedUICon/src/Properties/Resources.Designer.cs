namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.Properties;

/// <summary>
///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public class Resources
{
  static global::System.Resources.ResourceManager resourceMan;

  static global::System.Globalization.CultureInfo resourceCulture;

  internal Resources()
  {
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  public static global::System.Resources.ResourceManager ResourceManager
  {
    get
    {
      if (ReferenceEquals(resourceMan, null))
      {
        resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.Shared.UI.Controls.Properties.Resources", typeof(Resources).Assembly);
      }

      return resourceMan;
    }
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  public static global::System.Globalization.CultureInfo Culture
  {
    get => resourceCulture;
    set => resourceCulture = value;
  }

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Abgewickelte Fließweglänge [{0}] ähnelt.
  /// </summary>
  public static string Druckverlauf_AbgewickelteFließweglänge => ResourceManager.GetString("Druckverlauf_AbgewickelteFließweglänge", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Aus Apparaten ähnelt.
  /// </summary>
  public static string Druckverlauf_AusApparaten => ResourceManager.GetString("Druckverlauf_AusApparaten", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Aus Einzelwiderständen ähnelt.
  /// </summary>
  public static string Druckverlauf_AusEinzelwiderständen => ResourceManager.GetString("Druckverlauf_AusEinzelwiderständen", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Aus Reguliereinrichtungen ähnelt.
  /// </summary>
  public static string Druckverlauf_AusReguliereinrichtungen => ResourceManager.GetString("Druckverlauf_AusReguliereinrichtungen", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Aus Rohrreibung ähnelt.
  /// </summary>
  public static string Druckverlauf_AusRohrreibung => ResourceManager.GetString("Druckverlauf_AusRohrreibung", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Aus Rückflussverhinderern ähnelt.
  /// </summary>
  public static string Druckverlauf_AusRückflussverhinderern => ResourceManager.GetString("Druckverlauf_AusRückflussverhinderern", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Aus Strömungsteilern ähnelt.
  /// </summary>
  public static string Druckverlauf_AusStrömungsteilern => ResourceManager.GetString("Druckverlauf_AusStrömungsteilern", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Druck [{0}] ähnelt.
  /// </summary>
  public static string Druckverlauf_DruckIn_hPa => ResourceManager.GetString("Druckverlauf_DruckIn_hPa", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Volumenstrom [{0}] ähnelt.
  /// </summary>
  public static string Druckverlauf_VolumenstromInLtrProH => ResourceManager.GetString("Druckverlauf_VolumenstromInLtrProH", resourceCulture);
}
