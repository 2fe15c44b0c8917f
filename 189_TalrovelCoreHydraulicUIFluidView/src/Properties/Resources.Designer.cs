namespace Talrovel.Core.Hydraulic.UI.Fluid.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.UI.Fluid.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bauteildaten.
        /// </summary>
        public static string ApparatBasisEditorViewModel_GroupName_Bauteildaten {
            get {
                return ResourceManager.GetString("ApparatBasisEditorViewModel_GroupName_Bauteildaten", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maximaler Druckverlust.
        /// </summary>
        public static string ApparatBasisEditorViewModel_MaximalerDruckverlust {
            get {
                return ResourceManager.GetString("ApparatBasisEditorViewModel_MaximalerDruckverlust", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nennweite.
        /// </summary>
        public static string ApparatBasisEditorViewModel_Nennweite {
            get {
                return ResourceManager.GetString("ApparatBasisEditorViewModel_Nennweite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ventildaten.
        /// </summary>
        public static string BauteilMitZetaWertEditorViewModel_GroupName_Ventildaten {
            get {
                return ResourceManager.GetString("BauteilMitZetaWertEditorViewModel_GroupName_Ventildaten", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nennweite.
        /// </summary>
        public static string BauteilMitZetaWertEditorViewModel_Nennweite {
            get {
                return ResourceManager.GetString("BauteilMitZetaWertEditorViewModel_Nennweite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Regelwerk.
        /// </summary>
        public static string DämmstoffAuswahl_Regelwerk {
            get {
                return ResourceManager.GetString("DämmstoffAuswahl_Regelwerk", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Druckverlust muss zwischen 0,0001 und 1000 bar liegen..
        /// </summary>
        public static string KvWertBerechnungDialogViewModel_Druckverlust_Bereichsprüfung_ErrorMessage {
            get {
                return ResourceManager.GetString("KvWertBerechnungDialogViewModel_Druckverlust_Bereichsprüfung_ErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der kv-Wert muss zwischen 0,001 und 100000 m³/h liegen..
        /// </summary>
        public static string KvWertBerechnungDialogViewModel_KvWert_Bereichsprüfung_ErrorMessage {
            get {
                return ResourceManager.GetString("KvWertBerechnungDialogViewModel_KvWert_Bereichsprüfung_ErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Volumenstrom muss zwischen 0,001 und 100000 m³/h liegen..
        /// </summary>
        public static string KvWertBerechnungDialogViewModel_Volumenstrom_Bereichsprüfung_ErrorMessage {
            get {
                return ResourceManager.GetString("KvWertBerechnungDialogViewModel_Volumenstrom_Bereichsprüfung_ErrorMessage", resourceCulture);
            }
        }
    }
}
