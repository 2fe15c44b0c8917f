namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties {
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
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources", typeof(Resources).Assembly);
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
        
        public static string AbflussBerechnungsTyp_Dauereinleitung {
            get {
                return ResourceManager.GetString("AbflussBerechnungsTyp_Dauereinleitung", resourceCulture);
            }
        }
        
        public static string AbflussBerechnungsTyp_Ignorieren {
            get {
                return ResourceManager.GetString("AbflussBerechnungsTyp_Ignorieren", resourceCulture);
            }
        }
        
        public static string AbflussBerechnungsTyp_Normal {
            get {
                return ResourceManager.GetString("AbflussBerechnungsTyp_Normal", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Absperrventil {
            get {
                return ResourceManager.GetString("BauteilTyp_Absperrventil", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Abwasserhebeanlage {
            get {
                return ResourceManager.GetString("BauteilTyp_Abwasserhebeanlage", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Abwasserkleinhebeanlage {
            get {
                return ResourceManager.GetString("BauteilTyp_Abwasserkleinhebeanlage", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Anschlussteil {
            get {
                return ResourceManager.GetString("BauteilTyp_Anschlussteil", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Belüftungsventil {
            get {
                return ResourceManager.GetString("BauteilTyp_Belüftungsventil", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Boden_Rückstauverschlüsse {
            get {
                return ResourceManager.GetString("BauteilTyp_Boden_Rückstauverschlüsse", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Dachablauf {
            get {
                return ResourceManager.GetString("BauteilTyp_Dachablauf", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Entspannungspunkt {
            get {
                return ResourceManager.GetString("BauteilTyp_Entspannungspunkt", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Entwässerungsobjekt {
            get {
                return ResourceManager.GetString("BauteilTyp_Entwässerungsobjekt", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Fallrohrstütze {
            get {
                return ResourceManager.GetString("BauteilTyp_Fallrohrstütze", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Fettabscheider {
            get {
                return ResourceManager.GetString("BauteilTyp_Fettabscheider", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Fußstück {
            get {
                return ResourceManager.GetString("BauteilTyp_Fußstück", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Hausdurchführung {
            get {
                return ResourceManager.GetString("BauteilTyp_Hausdurchführung", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Hofablauf {
            get {
                return ResourceManager.GetString("BauteilTyp_Hofablauf", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Kanal {
            get {
                return ResourceManager.GetString("BauteilTyp_Kanal", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Kondensatablauf {
            get {
                return ResourceManager.GetString("BauteilTyp_Kondensatablauf", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Kondensatsammeltank {
            get {
                return ResourceManager.GetString("BauteilTyp_Kondensatsammeltank", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Lüftungshaube {
            get {
                return ResourceManager.GetString("BauteilTyp_Lüftungshaube", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Mischwasserschacht {
            get {
                return ResourceManager.GetString("BauteilTyp_Mischwasserschacht", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Notablauf {
            get {
                return ResourceManager.GetString("BauteilTyp_Notablauf", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Notauslauf {
            get {
                return ResourceManager.GetString("BauteilTyp_Notauslauf", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Pumpstation {
            get {
                return ResourceManager.GetString("BauteilTyp_Pumpstation", resourceCulture);
            }
        }
        
        public static string BauteilTyp_RW_Anschlussteil {
            get {
                return ResourceManager.GetString("BauteilTyp_RW_Anschlussteil", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Regenrückhalteraum {
            get {
                return ResourceManager.GetString("BauteilTyp_Regenrückhalteraum", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Regenspendenwechsel {
            get {
                return ResourceManager.GetString("BauteilTyp_Regenspendenwechsel", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Reinigungsöffnung {
            get {
                return ResourceManager.GetString("BauteilTyp_Reinigungsöffnung", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Rückstauverschluss {
            get {
                return ResourceManager.GetString("BauteilTyp_Rückstauverschluss", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Schacht {
            get {
                return ResourceManager.GetString("BauteilTyp_Schacht", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Schacht_mit_2_Eingängen {
            get {
                return ResourceManager.GetString("BauteilTyp_Schacht_mit_2_Eingängen", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Schacht_mit_3_Eingängen {
            get {
                return ResourceManager.GetString("BauteilTyp_Schacht_mit_3_Eingängen", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Stopfen {
            get {
                return ResourceManager.GetString("BauteilTyp_Stopfen", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Transporttasche {
            get {
                return ResourceManager.GetString("BauteilTyp_Transporttasche", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Vakuumpumpe {
            get {
                return ResourceManager.GetString("BauteilTyp_Vakuumpumpe", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Vakuumtank_MAG {
            get {
                return ResourceManager.GetString("BauteilTyp_Vakuumtank_MAG", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Vakuumventil {
            get {
                return ResourceManager.GetString("BauteilTyp_Vakuumventil", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Verteiler {
            get {
                return ResourceManager.GetString("BauteilTyp_Verteiler", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Übergabepunkt {
            get {
                return ResourceManager.GetString("BauteilTyp_Übergabepunkt", resourceCulture);
            }
        }
        
        public static string BauteilTyp_Übergang_auf_Teilfüllung {
            get {
                return ResourceManager.GetString("BauteilTyp_Übergang_auf_Teilfüllung", resourceCulture);
            }
        }
        
        public static string FlanschDichtung_EPDM {
            get {
                return ResourceManager.GetString("FlanschDichtung_EPDM", resourceCulture);
            }
        }
        
        public static string FlanschDichtung_NBR {
            get {
                return ResourceManager.GetString("FlanschDichtung_NBR", resourceCulture);
            }
        }
        
        public static string FlanschDichtung_PVC {
            get {
                return ResourceManager.GetString("FlanschDichtung_PVC", resourceCulture);
            }
        }
        
        public static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
    }
}
