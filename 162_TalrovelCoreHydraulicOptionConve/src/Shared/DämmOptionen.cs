/*
 * Stores the selected insulation standard as a string and builds a new DämmNormId from it on every
 * read.
 */
using System;
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Core.PinkPersistence;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    public class DämmOptionen : IDeserializable
    {
        private string _dämmNormId;

        public DämmNormId DämmNormId
        {
            get => new DämmNormId(_dämmNormId);
            set
            {
                // A null assignment is ignored, so the previous standard stays in place.
                if (value == null)
                {
                    return;
                }

                if (value.ToString() != _dämmNormId)
                {
                    _dämmNormId = value?.ToString();
                }
            }
        }

        /// <inheritdoc />
        public void OnDeserialize()
        {
            // A null or empty id after loading falls back to
            // DämmNormAnforderungenRepository.EnEvDämmNormId.
            if (string.IsNullOrEmpty(_dämmNormId))
            {
                _dämmNormId = DämmNormAnforderungenRepository.EnEvDämmNormId.ToString();
            }
        }
    }
}
