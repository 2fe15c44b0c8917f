namespace Talrovel.Lorrivan.Simulation.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Lorrivan.Simulation.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string LorrivanSimulation_Simulate_Die_Simulation_wurde_erfolgreich_in_der_Zeit_von__0__durchgeführt {
            get {
                return ResourceManager.GetString("LorrivanSimulation_Simulate_Die_Simulation_wurde_erfolgreich_in_der_Zeit_von__0__durchgeführt", resourceCulture);
            }
        }

        internal static string LorrivanSimulation_Simulate_Ergebnis_wird_validiert_ {
            get {
                return ResourceManager.GetString("LorrivanSimulation_Simulate_Ergebnis_wird_validiert_", resourceCulture);
            }
        }

        internal static string LorrivanSimulation_Simulate_Simulation_wurde_gestartet_ {
            get {
                return ResourceManager.GetString("LorrivanSimulation_Simulate_Simulation_wurde_gestartet_", resourceCulture);
            }
        }

        internal static string LorrivanSimulation_Simulate_Spülzeiten_werden_ermittelt_ {
            get {
                return ResourceManager.GetString("LorrivanSimulation_Simulate_Spülzeiten_werden_ermittelt_", resourceCulture);
            }
        }

        internal static string LorrivanSimulation_Simulate__0__von__1__Sequenzen_wurde_n__simuliert_ {
            get {
                return ResourceManager.GetString("LorrivanSimulation_Simulate__0__von__1__Sequenzen_wurde_n__simuliert_", resourceCulture);
            }
        }

        internal static string Message_100_Prozent_in_hh_mm_ss_ausgetauscht {
            get {
                return ResourceManager.GetString("Message_100_Prozent_in_hh_mm_ss_ausgetauscht", resourceCulture);
            }
        }

        internal static string Message_Alle_Teilstrecken_turbulent {
            get {
                return ResourceManager.GetString("Message_Alle_Teilstrecken_turbulent", resourceCulture);
            }
        }

        internal static string Message_Sequenz_x_abgebrochen_da_Teilstrecke_x_nicht_turbulent_durchströmt {
            get {
                return ResourceManager.GetString("Message_Sequenz_x_abgebrochen_da_Teilstrecke_x_nicht_turbulent_durchströmt", resourceCulture);
            }
        }

        internal static string Message_Sequenz_x_abgebrochen_da_Teilstrecken_xyz_nicht_turbulent_durchströmt {
            get {
                return ResourceManager.GetString("Message_Sequenz_x_abgebrochen_da_Teilstrecken_xyz_nicht_turbulent_durchströmt", resourceCulture);
            }
        }

        internal static string Message_Teilstrecke_nicht_vollständig_ausgetauscht {
            get {
                return ResourceManager.GetString("Message_Teilstrecke_nicht_vollständig_ausgetauscht", resourceCulture);
            }
        }

        internal static string Message_x_Teilstrecken_nicht_vollständig_ausgetauscht {
            get {
                return ResourceManager.GetString("Message_x_Teilstrecken_nicht_vollständig_ausgetauscht", resourceCulture);
            }
        }
    }
}
