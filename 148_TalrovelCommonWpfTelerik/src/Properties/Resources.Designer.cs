namespace Talrovel.Common.WpfTelerik.Properties;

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
        resourceMan = new global::System.Resources.ResourceManager("Talrovel.Common.WpfTelerik.Properties.Resources", typeof(Resources).Assembly);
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
  ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
  /// </summary>
  public static string CrudControl_Bearbeiten => ResourceManager.GetString("CrudControl_Bearbeiten", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Duplizieren ähnelt.
  /// </summary>
  public static string CrudControl_Duplizieren => ResourceManager.GetString("CrudControl_Duplizieren", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren ähnelt.
  /// </summary>
  public static string CrudControl_Exportieren => ResourceManager.GetString("CrudControl_Exportieren", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Importieren ähnelt.
  /// </summary>
  public static string CrudControl_Importieren => ResourceManager.GetString("CrudControl_Importieren", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
  /// </summary>
  public static string CrudControl_Löschen => ResourceManager.GetString("CrudControl_Löschen", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
  /// </summary>
  public static string CrudControl_Neu => ResourceManager.GetString("CrudControl_Neu", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Optionen ähnelt.
  /// </summary>
  public static string CrudControl_Optionen => ResourceManager.GetString("CrudControl_Optionen", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Umbenennen ähnelt.
  /// </summary>
  public static string CrudControl_Umbenennen => ResourceManager.GetString("CrudControl_Umbenennen", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
  /// </summary>
  public static string ErrorButtonText_Fehler => ResourceManager.GetString("ErrorButtonText_Fehler", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Hinweise ähnelt.
  /// </summary>
  public static string InformationButtonText_Hinweise => ResourceManager.GetString("InformationButtonText_Hinweise", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Meldungen ähnelt.
  /// </summary>
  public static string MeldungenButtonText_Meldungen => ResourceManager.GetString("MeldungenButtonText_Meldungen", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Erfolge ähnelt.
  /// </summary>
  public static string SuccessButtonText_Erfolge => ResourceManager.GetString("SuccessButtonText_Erfolge", resourceCulture);

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Warnungen ähnelt.
  /// </summary>
  public static string WarningButtonText_Warnungen => ResourceManager.GetString("WarningButtonText_Warnungen", resourceCulture);
}
