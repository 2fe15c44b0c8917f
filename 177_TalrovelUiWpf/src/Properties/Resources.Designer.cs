namespace Talrovel.Ui.Wpf.Properties;

/// <summary>
///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
/// </summary>
// Von der StronglyTypedResourceBuilder-Klasse
// über ein Tool wie ResGen oder Visual Studio automatisch generiert.
// Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
// mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
class Resources
{
  static global::System.Resources.ResourceManager resourceMan;

  static global::System.Globalization.CultureInfo resourceCulture;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
  internal Resources()
  {
  }

  /// <summary>
  ///   Ruft die zwischengespeicherte ResourceManager-Instanz ab, die von dieser Klasse verwendet wird.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  internal static global::System.Resources.ResourceManager ResourceManager
  {
    get
    {
      if (ReferenceEquals(resourceMan, null))
      {
        var temp = new global::System.Resources.ResourceManager("Talrovel.Ui.Wpf.Properties.Resources", typeof(Resources).Assembly);
        resourceMan = temp;
      }

      return resourceMan;
    }
  }

  /// <summary>
  ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
  ///   Ressourcenlookups, die diese stark typisierte Ressourcenklasse verwenden.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  internal static global::System.Globalization.CultureInfo Culture
  {
    get => resourceCulture;
    set => resourceCulture = value;
  }

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
  /// </summary>
  internal static string CancelButtonText
  {
    get => ResourceManager.GetString("CancelButtonText", resourceCulture);
  }

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
  /// </summary>
  internal static string NoButtonText
  {
    get => ResourceManager.GetString("NoButtonText", resourceCulture);
  }

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
  /// </summary>
  internal static string OkButtonText
  {
    get => ResourceManager.GetString("OkButtonText", resourceCulture);
  }

  /// <summary>
  ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
  /// </summary>
  internal static string YesButtonText
  {
    get => ResourceManager.GetString("YesButtonText", resourceCulture);
  }
}
