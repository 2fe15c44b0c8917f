namespace Talrovel.Core.EntityModel.Pipework.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Core.EntityModel.Pipework.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string BezugsEtageValidationRule_Bezugsetage_existiert_nicht_als_Etagenrahmen {
            get {
                return ResourceManager.GetString("BezugsEtageValidationRule_Bezugsetage_existiert_nicht_als_Etagenrahmen", resourceCulture);
            }
        }
        
        public static string EtagenValidationRule_Bauteil_liegt_außerhalb_der_Etagenrahmen {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Bauteil_liegt_außerhalb_der_Etagenrahmen", resourceCulture);
            }
        }

        public static string EtagenValidationRule_Etage_besitzt_keinen_Referenzpunkt {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Etage_besitzt_keinen_Referenzpunkt", resourceCulture);
            }
        }

        public static string EtagenValidationRule_Etage_besitzt_mehrere_Referenzpunkte {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Etage_besitzt_mehrere_Referenzpunkte", resourceCulture);
            }
        }

        public static string EtagenValidationRule_Etage_hat_eine_Deckendicke_von_0 {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Etage_hat_eine_Deckendicke_von_0", resourceCulture);
            }
        }

        public static string EtagenValidationRule_Etagen_sind_nicht_fortlaufend_nummeriert {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Etagen_sind_nicht_fortlaufend_nummeriert", resourceCulture);
            }
        }

        public static string EtagenValidationRule_Etagennummer_ist_mehrfach_vergeben {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Etagennummer_ist_mehrfach_vergeben", resourceCulture);
            }
        }

        public static string EtagenValidationRule_Geschosshöhe_der_Etage_beträgt_0 {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Geschosshöhe_der_Etage_beträgt_0", resourceCulture);
            }
        }
        
        public static string EtagenValidationRule_Geschosshöhe_ist_kleiner_als_die_Deckendicke {
            get {
                return ResourceManager.GetString("EtagenValidationRule_Geschosshöhe_ist_kleiner_als_die_Deckendicke", resourceCulture);
            }
        }
        
        public static string FindEntitiesWithZNotZeroValidationRule_Bei_Leitungen_wurden_z_Koordinaten_ungleich_0_gefunden {
            get {
                return ResourceManager.GetString("FindEntitiesWithZNotZeroValidationRule_Bei_Leitungen_wurden_z_Koordinaten_ungleich_0_gefunden", resourceCulture);
            }
        }
        
        public static string FindEntitiesWithZNotZeroValidationRule_Bei_Rohrnetzobjekten_wurden_z_Koordinaten_ungleich_0_gefunden {
            get {
                return ResourceManager.GetString("FindEntitiesWithZNotZeroValidationRule_Bei_Rohrnetzobjekten_wurden_z_Koordinaten_ungleich_0_gefunden", resourceCulture);
            }
        }
        
        public static string FindNonEntitiesOnTalrovelLayerValidationRule_Unbekanntes_Objekt_auf_Talrovel_Layer {
            get {
                return ResourceManager.GetString("FindNonEntitiesOnTalrovelLayerValidationRule_Unbekanntes_Objekt_auf_Talrovel_Layer", resourceCulture);
            }
        }
        
        public static string FindOpenConnectionsValidationRule_MarkerText_Unverbundener_Bauteilanschluss {
            get {
                return ResourceManager.GetString("FindOpenConnectionsValidationRule_MarkerText_Unverbundener_Bauteilanschluss", resourceCulture);
            }
        }
        
        public static string FindOpenConnectionsValidationRule_unverbundene_Bauteilanschlüsse {
            get {
                return ResourceManager.GetString("FindOpenConnectionsValidationRule_unverbundene_Bauteilanschlüsse", resourceCulture);
            }
        }
        
        public static string FindOpenConnectionsValidationRule_unverbundener_Bauteilanschluss {
            get {
                return ResourceManager.GetString("FindOpenConnectionsValidationRule_unverbundener_Bauteilanschluss", resourceCulture);
            }
        }
        
        public static string FindOpenPipesValidationRule_MarkerText_Offenes_Rohrende {
            get {
                return ResourceManager.GetString("FindOpenPipesValidationRule_MarkerText_Offenes_Rohrende", resourceCulture);
            }
        }
        
        public static string FindOpenPipesValidationRule_offene_Rohrenden {
            get {
                return ResourceManager.GetString("FindOpenPipesValidationRule_offene_Rohrenden", resourceCulture);
            }
        }
        
        public static string FindOpenPipesValidationRule_offenes_Rohrende {
            get {
                return ResourceManager.GetString("FindOpenPipesValidationRule_offenes_Rohrende", resourceCulture);
            }
        }
        
        public static string FindOverlappingEntitiesValidationRule_dicht_beieinander_liegende_Objekte_gefunden {
            get {
                return ResourceManager.GetString("FindOverlappingEntitiesValidationRule_dicht_beieinander_liegende_Objekte_gefunden", resourceCulture);
            }
        }
        
        public static string FindOverlappingEntitiesValidationRule_MarkerText_Dicht_beieinander_liegende_Objekte {
            get {
                return ResourceManager.GetString("FindOverlappingEntitiesValidationRule_MarkerText_Dicht_beieinander_liegende_Objekte", resourceCulture);
            }
        }
        
        public static string FindOverlappingEntitiesValidationRule_MarkerText_Übereinander_liegende_Objekte {
            get {
                return ResourceManager.GetString("FindOverlappingEntitiesValidationRule_MarkerText_Übereinander_liegende_Objekte", resourceCulture);
            }
        }
        
        public static string FindOverlappingEntitiesValidationRule_übereinander_liegende_Objekte_gefunden {
            get {
                return ResourceManager.GetString("FindOverlappingEntitiesValidationRule_übereinander_liegende_Objekte_gefunden", resourceCulture);
            }
        }
        
        public static string FindOverlappingPipesValidationRule_MarkerText_übereinander_liegendes_Rohr {
            get {
                return ResourceManager.GetString("FindOverlappingPipesValidationRule_MarkerText_übereinander_liegendes_Rohr", resourceCulture);
            }
        }
        
        public static string FindOverlappingPipesValidationRule_übereinander_liegende_Rohre_gefunden {
            get {
                return ResourceManager.GetString("FindOverlappingPipesValidationRule_übereinander_liegende_Rohre_gefunden", resourceCulture);
            }
        }
        
        public static string FindRohrnetzEntitiesWithoutConnectionsValidationRule_Objekte_mit_ungültigem_Anschluss {
            get {
                return ResourceManager.GetString("FindRohrnetzEntitiesWithoutConnectionsValidationRule_Objekte_mit_ungültigem_Anschluss" +
                        "", resourceCulture);
            }
        }
        
        public static string FindZeroLengthLinesValidationRule_zu_kurze_Rohrleitungen_wurden_gelöscht {
            get {
                return ResourceManager.GetString("FindZeroLengthLinesValidationRule_zu_kurze_Rohrleitungen_wurden_gelöscht", resourceCulture);
            }
        }
        
        public static string KurzschlussErrorMessage_Kurzschluss {
            get {
                return ResourceManager.GetString("KurzschlussErrorMessage_Kurzschluss", resourceCulture);
            }
        }
        
        public static string KurzschlussErrorMessage_Leitung_verursacht_Kurzschluss_innerhalb_von_Bauteil {
            get {
                return ResourceManager.GetString("KurzschlussErrorMessage_Leitung_verursacht_Kurzschluss_innerhalb_von_Bauteil", resourceCulture);
            }
        }
        
        public static string NichtVerbundeneRohrnetzAnschluesseError_Nicht_verbundener_Anschluss {
            get {
                return ResourceManager.GetString("NichtVerbundeneRohrnetzAnschluesseError_Nicht_verbundener_Anschluss", resourceCulture);
            }
        }
        
        public static string RohrnetzEntityWithoutConnectionsError_Dem_Objekt_fehlen_Anschlüsse {
            get {
                return ResourceManager.GetString("RohrnetzEntityWithoutConnectionsError_Dem_Objekt_fehlen_Anschlüsse", resourceCulture);
            }
        }
        
        public static string RohrnetzEntityWithoutConnectionsError_Kein_Anschluss {
            get {
                return ResourceManager.GetString("RohrnetzEntityWithoutConnectionsError_Kein_Anschluss", resourceCulture);
            }
        }
        
        public static string ZUngleich0RohrnetzEntitiesError_z_Koordinate_ungleich_0 {
            get {
                return ResourceManager.GetString("ZUngleich0RohrnetzEntitiesError_z_Koordinate_ungleich_0", resourceCulture);
            }
        }
    }
}
