/*
 * Builds the report entry for a NormiertesBedarfsprofil, which serves for both reference and
 * special profiles. The constructor copies Name, Beschreibung, the Bezugsgröße label and value and
 * SpezifischerBedarf. It then renders the profile chart into Image, with the chart bound to the
 * shared editor view model.
 */
namespace Talrovel.KTS.UI.ReportModels.BedarfsprofileResults
{
    using System.Drawing;

    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.Common.WPF.Conversion;
    using Talrovel.Common.WPF.Extensions;
    using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
    using Talrovel.KTS.UI.Views.Controls.Bedarfsprofile;
    using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;

    public class NormiertesBedarfsprofilResult : BedarfsprofilResult
    {
        public NormiertesBedarfsprofilResult(NormiertesBedarfsprofil normiertesBedarfsprofil, GraphischerBedarfsprofilEditorViewModel graphischerBedarfsprofilEditorViewModel, IApplicationFolders applicationFolders)
        {
            BedarfsprofilViewerControl = new GraphischerBedarfsprofilViewerControl { Bedarfsprofil = normiertesBedarfsprofil, DataContext = graphischerBedarfsprofilEditorViewModel };

            Bezeichnung = normiertesBedarfsprofil.Name;
            Beschreibung = normiertesBedarfsprofil.Beschreibung;
            Bezugsgröße = normiertesBedarfsprofil.BezugsgrößeBezeichnung;
            // Anzahl holds BezugsgrößeWert, the numeric value that belongs to the Bezugsgröße
            // label above.
            Anzahl = normiertesBedarfsprofil.BezugsgrößeWert;
            SpezifischerBedarf = normiertesBedarfsprofil.SpezifischerBedarf;

            // Rendered at 1000×400 pixels and 96 DPI, the same size as the other profile charts.
            Image = BedarfsprofilViewerControl.CreateRenderedImage(1000, 400, 96d, 96d).ConvertBitmapSourceToBitmap();
        }

        public double Anzahl { get; set; }

        public string Bezugsgröße { get; set; }

        public double SpezifischerBedarf { get; set; }
    }
}
