/*
 * Turns one DIN 4708 profile into a report entry. The constructor copies Name, Beschreibung,
 * Bedarfskennzahl and BedarfsspitzeUhrzeit, then renders the profile chart into Image; the chart
 * is bound to the shared editor view model.
 */
namespace Talrovel.KTS.UI.ReportModels.BedarfsprofileResults
{
    using System;
    using System.Drawing;

    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.Common.WPF.Conversion;
    using Talrovel.Common.WPF.Extensions;
    using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
    using Talrovel.KTS.UI.Views.Controls.Bedarfsprofile;
    using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;

    public class BedarfsprofilDin4708Result : BedarfsprofilResult
    {
        public BedarfsprofilDin4708Result(BedarfsprofilNachDin4708Adapter bedarfsprofilDin4708, GraphischerBedarfsprofilEditorViewModel graphischerBedarfsprofilEditorViewModel, IApplicationFolders applicationFolders)
        {
            BedarfsprofilViewerControl = new GraphischerBedarfsprofilViewerControl { Bedarfsprofil = bedarfsprofilDin4708, DataContext = graphischerBedarfsprofilEditorViewModel };

            Bezeichnung = bedarfsprofilDin4708.Name;
            Beschreibung = bedarfsprofilDin4708.Beschreibung;
            // Read from the wrapped BedarfsprofilNachDin4708 rather than from the adapter itself.
            Bedarfskennzahl = bedarfsprofilDin4708.BedarfsprofilNachDin4708.Bedarfskennzahl;
            BedarfsspitzeUhrzeit = bedarfsprofilDin4708.BedarfsspitzeUhrzeit;

            // The 1000×400 render at 96 DPI is disposed by the using block, so a separate Bitmap
            // copy is stored in Image to outlive it.
            using (var renderedBitmap = BedarfsprofilViewerControl.CreateRenderedImage(1000, 400, 96d, 96d).ConvertBitmapSourceToBitmap())
            {
                Image = new Bitmap(renderedBitmap);
            }
        }

        public double Bedarfskennzahl { get; set; }

        public TimeSpan BedarfsspitzeUhrzeit { get; set; }
    }
}
