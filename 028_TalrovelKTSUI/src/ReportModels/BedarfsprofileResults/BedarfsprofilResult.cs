/*
 * Common base for demand-profile report entries, holding the texts and chart image that each
 * derived result fills in its constructor.
 */
namespace Talrovel.KTS.UI.ReportModels.BedarfsprofileResults
{
    using System.Drawing;

    using Talrovel.KTS.UI.Views.Controls.Bedarfsprofile;

    public abstract class BedarfsprofilResult
    {
        protected GraphischerBedarfsprofilViewerControl BedarfsprofilViewerControl;

        public string Beschreibung { get; set; }

        public string Bezeichnung { get; set; }

        public Image Image { get; set; }
    }
}
