/*
 * Turns material cost settings into an immutable MaterialOptions value of four doubles. The
 * adapter takes the sales surcharge and purchase discount from the optional MaterialOptionen when
 * present, otherwise from MaterialKosten, always sets montage surcharge and hourly wage to 0.0,
 * and traces the inputs through System.Diagnostics.Trace.
 */
using System.Diagnostics;

using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;


namespace Talrovel.Core.Partslist.UI.Model {


    public class MaterialOptions {

        public MaterialOptions(double montagezeitZuschlag, double vkMaterialkostenZuschlag, double ekMaterialkostenRabatt, double stundenlohn) {
            MontagezeitZuschlag = montagezeitZuschlag;
            VkMaterialkostenZuschlag = vkMaterialkostenZuschlag;
            EkMaterialkostenRabatt = ekMaterialkostenRabatt;
            Stundenlohn = stundenlohn;
        }

        public double MontagezeitZuschlag { get; }
        public double VkMaterialkostenZuschlag { get; }
        public double EkMaterialkostenRabatt { get; }
        public double Stundenlohn { get; }

    }


    public class MaterialOptionsAdapter {

        public MaterialOptions MaterialOptions { get; }

        /// <summary>
        /// Each rate comes from materialOptionen when it is non-null and otherwise from
        /// materialKosten, so materialKosten may be null only when materialOptionen is not; for
        /// example, options with a sales surcharge of 0.2 and costs with 0.1 give 0.2.
        /// </summary>
        public MaterialOptionsAdapter(MaterialKosten materialKosten, MaterialOptionen materialOptionen) {
            // Both sources are traced before they are read, so their presence is logged even if
            // construction then fails on a null materialKosten.
            LogMaterialKosten(materialKosten);
            LogMaterialOptions(materialOptionen);

            MaterialOptions = new MaterialOptions(
                montagezeitZuschlag: 0.0,
                vkMaterialkostenZuschlag: materialOptionen != null ? materialOptionen.VkMaterialkostenZuschlag : materialKosten.VkMaterialkostenZuschlag,
                ekMaterialkostenRabatt: materialOptionen != null ? materialOptionen.EkMaterialkostenRabatt : materialKosten.EkMaterialkostenRabatt,
                stundenlohn: 0.0
            );
        }

        /// <summary>
        /// Writes one line when the argument is null, otherwise three: a presence message plus both
        /// rates.
        /// </summary>
        static void LogMaterialKosten(MaterialKosten materialKosten) {
            if (materialKosten != null) {
                Trace.TraceInformation("Materialkonfiguration vorhanden");
                Trace.TraceInformation("VkMaterialkostenZuschlag: {0}", materialKosten.VkMaterialkostenZuschlag);
                Trace.TraceInformation("EkMaterialkostenRabatt: {0}", materialKosten.EkMaterialkostenRabatt);
            } else {
                Trace.TraceInformation("Materialkonfiguration nicht vorhanden");
            }
        }

        static void LogMaterialOptions(MaterialOptionen materialOptionen) {
            if (materialOptionen != null) {
                Trace.TraceInformation("Material-Optionen vorhanden");
                Trace.TraceInformation("VkMaterialkostenZuschlag: {0}", materialOptionen.VkMaterialkostenZuschlag);
                Trace.TraceInformation("EkMaterialkostenRabatt: {0}", materialOptionen.EkMaterialkostenRabatt);
            } else {
                Trace.TraceInformation("Material-Optionen nicht vorhanden");
            }
        }

        /// <summary>
        /// Requires a non-null materialKosten; logging follows construction, so a null argument
        /// throws before anything is traced.
        /// </summary>
        public MaterialOptionsAdapter(MaterialKosten materialKosten) {
            MaterialOptions = new MaterialOptions(
                montagezeitZuschlag: 0.0,
                vkMaterialkostenZuschlag: materialKosten.VkMaterialkostenZuschlag,
                ekMaterialkostenRabatt: materialKosten.EkMaterialkostenRabatt,
                stundenlohn: 0.0
            );
            LogMaterialKosten(materialKosten);
        }

    }



}
