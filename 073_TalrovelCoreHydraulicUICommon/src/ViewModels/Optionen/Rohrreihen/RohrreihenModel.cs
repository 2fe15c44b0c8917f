using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen
{
    /// <summary>
    /// What the pipe series panel edits: the hidden pipes and the laying types of the options.
    /// </summary>
    public class RohrreihenModel
    {
        public List<AusgeblendetesRohrViewModel> AusgeblendeteRohre { get; set; } = new List<AusgeblendetesRohrViewModel>();

        public List<VerlegeArtViewModel> VerlegeArten { get; set; } = new List<VerlegeArtViewModel>();
    }
}
