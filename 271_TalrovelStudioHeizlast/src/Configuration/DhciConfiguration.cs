/*
 * Holds a single flag, serialized as a data contract, that says whether the U-value dialog is
 * shown before horizontal components are created.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.Configuration
{
    [DataContract]
    public class DhciConfiguration
    {

        public bool ShowUValuesDialogBeforeCreatingHorizontaleBauteile
        {
            get
            {
                return _ShowUValuesDialogBeforeCreatingHorizontaleBauteile;
            }
            set
            {
                _ShowUValuesDialogBeforeCreatingHorizontaleBauteile = value;
            }
        }

        #region Fields
        /// <summary>
        /// The field, not the property, is the serialized member; its initializer makes true the
        /// value of a newly constructed instance.
        /// </summary>
        [DataMember]
        private bool _ShowUValuesDialogBeforeCreatingHorizontaleBauteile = true;
        #endregion
    }
}
