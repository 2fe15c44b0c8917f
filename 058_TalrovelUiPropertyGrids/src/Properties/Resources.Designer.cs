namespace Talrovel.Ui.PropertyGrids.Properties;

using System.Diagnostics;
using System.Reflection;

/// <summary>
///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
/// </summary>
// Diese Klasse :wurde von der StronglyTypedResourceBuilder automatisch generiert.
[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
public class Resources
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources()
    {
    }

    /// <summary>
    ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                var temp = new global::System.Resources.ResourceManager("Talrovel.Ui.PropertyGrids.Properties.Resources", typeof(Resources).Assembly);
                resourceMan = temp;
            }

            return resourceMan;
        }
    }

    /// <summary>
    ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
    ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture
    {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    public static string PropertyGridControlUtils_AppendSummableWerte
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_AppendSummableWerte", resourceCulture);
        }
    }

    public static string PropertyGridControlUtils_GetDisplayNameOfPropertyValue_nicht_gesetzt
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_GetDisplayNameOfPropertyValue_nicht_gesetzt", resourceCulture);
        }
    }

    public static string PropertyGridControlUtils_GetValueStatistics
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_GetValueStatistics", resourceCulture);
        }
    }

    public static string PropertyGridControlUtils_GetValueStatistics_unterschiedliche_Werte
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_GetValueStatistics_unterschiedliche_Werte", resourceCulture);
        }
    }

    public static string PropertyGridControlUtils_GetValueStatistics_Wert_wird_berechnet
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_GetValueStatistics_Wert_wird_berechnet", resourceCulture);
        }
    }

    public static string PropertyGridControlUtils_GetValueStatisticsForEqualPropertiesOfTypeLänge_gleiche_Werte
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_GetValueStatisticsForEqualPropertiesOfTypeLänge_gleiche_Werte", resourceCulture);
        }
    }

    public static string PropertyGridControlUtils_GetWatermarkText_variiert
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_GetWatermarkText_variiert", resourceCulture);
        }
    }

    public static string PropertyGridControlUtils_GetWatermarkText_wird_berechnet
    {
        get
        {
            return ResourceManager.GetString("PropertyGridControlUtils_GetWatermarkText_wird_berechnet", resourceCulture);
        }
    }

    public static string UserValueControl_Alle_Werte_sind_identisch
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Alle_Werte_sind_identisch", resourceCulture);
        }
    }

    public static string UserValueControl_Auf_Standard_zurücksetzen
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Auf_Standard_zurücksetzen", resourceCulture);
        }
    }

    public static string UserValueControl_Es_gibt_anzahlVerschieden_unterschiedliche_Werte
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Es_gibt_anzahlVerschieden_unterschiedliche_Werte", resourceCulture);
        }
    }

    public static string UserValueControl_Es_gibt_x_unterschiedliche_Werte
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Es_gibt_x_unterschiedliche_Werte", resourceCulture);
        }
    }

    public static string UserValueControl_Externer_Wert
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Externer_Wert", resourceCulture);
        }
    }

    public static string UserValueControl_Festgelegter_Wert
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Festgelegter_Wert", resourceCulture);
        }
    }

    public static string UserValueControl_Nur_externe_Werte
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Nur_externe_Werte", resourceCulture);
        }
    }

    public static string UserValueControl_Nur_festgelegte_Werte
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Nur_festgelegte_Werte", resourceCulture);
        }
    }

    public static string UserValueControl_Nur_voreingestellte_Werte
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Nur_voreingestellte_Werte", resourceCulture);
        }
    }

    public static string UserValueControl_Sowohl_festgelegte_als_auch_voreingestellte_Werte
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Sowohl_festgelegte_als_auch_voreingestellte_Werte", resourceCulture);
        }
    }

    public static string UserValueControl_Voreingestellter_Wert
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Voreingestellter_Wert", resourceCulture);
        }
    }

    public static string UserValueControl_Wert_festsetzen
    {
        get
        {
            return ResourceManager.GetString("UserValueControl_Wert_festsetzen", resourceCulture);
        }
    }
}
