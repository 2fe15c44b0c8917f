/*
 * Builds the report entry for a BedarfsprofilZusätzlicheEntnahmen. The constructor copies Name and
 * Beschreibung and flattens each item of Entnahmen into a plain Entnahme row holding only the
 * values the report shows. It then renders the profile chart into Image. The viewer control is
 * bound to the shared editor view model, like the other profile results.
 */
namespace Talrovel.KTS.UI.ReportModels.BedarfsprofileResults
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.Common.WPF.Conversion;
    using Talrovel.Common.WPF.Extensions;
    using Talrovel.Common.Domaintypes;
    using Talrovel.KTS.Services.Bedarfsermittlung;
    using Talrovel.KTS.UI.Views.Controls.Bedarfsprofile;
    using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;

    public class BedarfsprofilZusätzlicheEntnahmenResult : BedarfsprofilResult
    {
        public BedarfsprofilZusätzlicheEntnahmenResult(BedarfsprofilZusätzlicheEntnahmen bedarfsprofilZusätzlicheEntnahmen, GraphischerBedarfsprofilEditorViewModel graphischerBedarfsprofilEditorViewModel, IApplicationFolders applicationFolders)
        {
            BedarfsprofilViewerControl = new GraphischerBedarfsprofilViewerControl { Bedarfsprofil = bedarfsprofilZusätzlicheEntnahmen, DataContext = graphischerBedarfsprofilEditorViewModel };

            Bezeichnung = bedarfsprofilZusätzlicheEntnahmen.Name;
            Beschreibung = bedarfsprofilZusätzlicheEntnahmen.Beschreibung;
            Entnahmen = new List<Entnahme>();
            foreach (var entnahme in bedarfsprofilZusätzlicheEntnahmen.Entnahmen)
            {
                // Every item must be a ZusätzlicheEntnahme: for any other type the as cast yields
                // null and the property reads below throw NullReferenceException.
                var zusätzlicheEntnahme = entnahme as ZusätzlicheEntnahme;
                var localEntnahme = new Entnahme
                {
                    Vorgang = zusätzlicheEntnahme.Vorgang,
                    Anzahl = zusätzlicheEntnahme.Anzahl,
                    Volumenstrom = zusätzlicheEntnahme.Volumenstrom,
                    Auslauftemperatur = zusätzlicheEntnahme.Auslauftemperatur,
                    GleichzeitigkeitOptionen = zusätzlicheEntnahme.GleichzeitigkeitOptionen,
                    UhrzeitBis = zusätzlicheEntnahme.UhrzeitBis,
                    UhrzeitVon = zusätzlicheEntnahme.UhrzeitVon
                };
                Entnahmen.Add(localEntnahme);
            }

            // The converted bitmap is stored directly, rendered at 1000×400 pixels and 96 DPI.
            Image = BedarfsprofilViewerControl.CreateRenderedImage(1000, 400, 96d, 96d).ConvertBitmapSourceToBitmap();
        }

        public List<Entnahme> Entnahmen { get; set; }
    }

    /// <summary>
    /// Flat row copied from one ZusätzlicheEntnahme for report tables, with the time window also
    /// exposed as preformatted text.
    /// </summary>
    public class Entnahme
    {
        public int Anzahl { get; set; }

        public Temperatur Auslauftemperatur { get; set; }

        public Verhältnis GleichzeitigkeitOptionen { get; set; }

        public TimeSpan UhrzeitBis { get; set; }

        public TimeSpan UhrzeitVon { get; set; }

        public Volumenstrom Volumenstrom { get; set; }

        public string Vorgang { get; set; }

        /// <summary>
        /// TimeSpan custom formats need the colon escaped to print it as a literal; hh shows the
        /// hours part without days, so 6 h 30 min gives 06:30 and 1 day 2 h gives 02:00.
        /// </summary>
        public string UhrzeitBisFormat => UhrzeitBis.ToString(@"hh\:mm");

        public string UhrzeitVonFormat => UhrzeitVon.ToString(@"hh\:mm");
    }
}
