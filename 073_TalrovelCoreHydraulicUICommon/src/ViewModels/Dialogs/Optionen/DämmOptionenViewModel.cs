using System;
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.PinkPersistence;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    /// <summary>
    /// The insulation standard chosen for the project. It is kept as text and a new DämmNormId is
    /// built from it on every read.
    /// </summary>
    [Serializable]
    public class DämmOptionenViewModel : IDeserializable
    {
        private string _dämmNormId;

        public DämmNormId DämmNormId
        {
            get => new DämmNormId(_dämmNormId);
            set
            {
                // null is ignored, so the previous standard stays.
                if (value != null)
                {
                    _dämmNormId = value.ToString();
                }
            }
        }

        /// <summary>
        /// Older files without a standard get the EnEV standard.
        /// </summary>
        public void OnDeserialize()
        {
            if (string.IsNullOrEmpty(_dämmNormId))
            {
                _dämmNormId = DämmNormAnforderungenRepository.EnEvDämmNormId.ToString();
            }
        }
    }
}
