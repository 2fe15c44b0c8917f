namespace Talrovel.Core.Schemagenerator {
    using System.Globalization;
    using System.Resources;
    using System.Reflection;
    using System.Drawing;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    // Dies stellt eine stark typisierte Ressourcenklasse dar, die unter anderem
    // zum Nachschlagen lokalisierter Zeichenfolgen verwendet wird.
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Res_HZ_Icons {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Res_HZ_Icons() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("Talrovel.Core.Schemagenerator.Res_HZ_Icons", typeof(Res_HZ_Icons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Icon HZ__BEGIN {
            get {
                object obj = ResourceManager.GetObject("HZ__BEGIN", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_AngleLeft {
            get {
                object obj = ResourceManager.GetObject("HZ_AngleLeft", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_AngleLeftMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_AngleLeftMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_AngleRight {
            get {
                object obj = ResourceManager.GetObject("HZ_AngleRight", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_AngleRightMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_AngleRightMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_AngleUnknownDir {
            get {
                object obj = ResourceManager.GetObject("HZ_AngleUnknownDir", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_AngleUserLeft {
            get {
                object obj = ResourceManager.GetObject("HZ_AngleUserLeft", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_AngleUserRight {
            get {
                object obj = ResourceManager.GetObject("HZ_AngleUserRight", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Clear {
            get {
                object obj = ResourceManager.GetObject("HZ_Clear", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Empty {
            get {
                object obj = ResourceManager.GetObject("HZ_Empty", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Error {
            get {
                object obj = ResourceManager.GetObject("HZ_Error", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Filler {
            get {
                object obj = ResourceManager.GetObject("HZ_Filler", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_FillerMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_FillerMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_FillerVert {
            get {
                object obj = ResourceManager.GetObject("HZ_FillerVert", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_FillerVertMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_FillerVertMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Knot_Auto {
            get {
                object obj = ResourceManager.GetObject("HZ_Knot_Auto", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Knot_Auto_Left {
            get {
                object obj = ResourceManager.GetObject("HZ_Knot_Auto_Left", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Knot_Auto_LeftMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_Knot_Auto_LeftMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Knot_AutoMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_Knot_AutoMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Knot_User {
            get {
                object obj = ResourceManager.GetObject("HZ_Knot_User", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Pipe {
            get {
                object obj = ResourceManager.GetObject("HZ_Pipe", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_PipeMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_PipeMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_PipeVert {
            get {
                object obj = ResourceManager.GetObject("HZ_PipeVert", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_PipeVertMOD {
            get {
                object obj = ResourceManager.GetObject("HZ_PipeVertMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Strand_Fill {
            get {
                object obj = ResourceManager.GetObject("HZ_Strand_Fill", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ_Strand_Mid {
            get {
                object obj = ResourceManager.GetObject("HZ_Strand_Mid", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ00_Ventil {
            get {
                object obj = ResourceManager.GetObject("HZ00_Ventil", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ01_Plattenheizkoerper {
            get {
                object obj = ResourceManager.GetObject("HZ01_Plattenheizkoerper", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ02_Plattenheizkoerper_RT_OU {
            get {
                object obj = ResourceManager.GetObject("HZ02_Plattenheizkoerper_RT_OU", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ03_Plattenheizkoerper_RT_UU {
            get {
                object obj = ResourceManager.GetObject("HZ03_Plattenheizkoerper_RT_UU", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ04_Radiator {
            get {
                object obj = ResourceManager.GetObject("HZ04_Radiator", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ05_Konvektor {
            get {
                object obj = ResourceManager.GetObject("HZ05_Konvektor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ06_Ventilheizkoerper {
            get {
                object obj = ResourceManager.GetObject("HZ06_Ventilheizkoerper", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ07_T6Heizkoerper {
            get {
                object obj = ResourceManager.GetObject("HZ07_T6Heizkoerper", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ08_Badheizkoerper {
            get {
                object obj = ResourceManager.GetObject("HZ08_Badheizkoerper", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ09_Fussboden_meander {
            get {
                object obj = ResourceManager.GetObject("HZ09_Fussboden_meander", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ10_Fussboden_bifilar {
            get {
                object obj = ResourceManager.GetObject("HZ10_Fussboden_bifilar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ11_Fussboden_Meander_mit_rand {
            get {
                object obj = ResourceManager.GetObject("HZ11_Fussboden_Meander_mit_rand", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ12_Fussboden_bifilar_mit_rand {
            get {
                object obj = ResourceManager.GetObject("HZ12_Fussboden_bifilar_mit_rand", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ13_VERBRAUCHER_ALLGEMEIN {
            get {
                object obj = ResourceManager.GetObject("HZ13_VERBRAUCHER_ALLGEMEIN", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ14_VERBRAUCHER_FESTE_DATEN {
            get {
                object obj = ResourceManager.GetObject("HZ14_VERBRAUCHER_FESTE_DATEN", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ15_WARMETAUSCHER_ALLGEMEIN {
            get {
                object obj = ResourceManager.GetObject("HZ15_WARMETAUSCHER_ALLGEMEIN", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ16_WAERMETAUSCHER_KLIMAGERÄT {
            get {
                object obj = ResourceManager.GetObject("HZ16_WAERMETAUSCHER_KLIMAGERÄT", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ17_Konvektor_links {
            get {
                object obj = ResourceManager.GetObject("HZ17_Konvektor_links", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ18_T6HEIZKOERPER1 {
            get {
                object obj = ResourceManager.GetObject("HZ18_T6HEIZKOERPER1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ19_VENTILHEIZKOERPER2 {
            get {
                object obj = ResourceManager.GetObject("HZ19_VENTILHEIZKOERPER2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ20_RADIATOR_EINSEITIG_RECHTS {
            get {
                object obj = ResourceManager.GetObject("HZ20_RADIATOR_EINSEITIG_RECHTS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ21_RADIATOR_EINSEITIG_LINKS {
            get {
                object obj = ResourceManager.GetObject("HZ21_RADIATOR_EINSEITIG_LINKS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ22_RADIATOR_REITEND_LINKS {
            get {
                object obj = ResourceManager.GetObject("HZ22_RADIATOR_REITEND_LINKS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ23_RADIATOR_REITEND_RECHTS {
            get {
                object obj = ResourceManager.GetObject("HZ23_RADIATOR_REITEND_RECHTS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ24_RADIATOR_WECHSELSEITIG_LINKS {
            get {
                object obj = ResourceManager.GetObject("HZ24_RADIATOR_WECHSELSEITIG_LINKS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ25_RADIATOR_WECHSELSEITIG_RECHTS {
            get {
                object obj = ResourceManager.GetObject("HZ25_RADIATOR_WECHSELSEITIG_RECHTS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ26_Plattenheizkoerper_links {
            get {
                object obj = ResourceManager.GetObject("HZ26_Plattenheizkoerper_links", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ27_Plattenheizkoerper_RT_OU_links {
            get {
                object obj = ResourceManager.GetObject("HZ27_Plattenheizkoerper_RT_OU_links", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ28_Plattenheizkoerper_RT_UU_links {
            get {
                object obj = ResourceManager.GetObject("HZ28_Plattenheizkoerper_RT_UU_links", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HZ29_Badheizkoerper_links {
            get {
                object obj = ResourceManager.GetObject("HZ29_Badheizkoerper_links", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
