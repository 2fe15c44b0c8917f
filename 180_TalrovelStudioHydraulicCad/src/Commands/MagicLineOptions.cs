/*
 * MagicLine options: the SmartPipe options with the three maximum connection distances set to
 * zero, applied both at construction and at deserialization.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    #region Usings

    using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;

    #endregion // Usings

    /// <summary>
    /// Options for MagicLine and it's command
    /// </summary>
    [DataContract]
    public class MagicLineOptions : SmartPipeOptions
    {
        #region Constructors

        public MagicLineOptions()
        {
            InitValues();
        }

        #endregion // Constructors

        #region Initalization

        /// <summary>
        /// DataContractSerializer skips constructors, so this callback zeroes the distances again;
        /// the base callback runs first and creates AnbindungsOptionen, which InitValues needs.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }

        #endregion // Initalization

        #region Initalization

        protected virtual void InitValues()
        {
            this.AnbindungsOptionen.MaxDistanceSchemaVerticalInCm = 0;
            this.AnbindungsOptionen.MaxDistanceSchemaHorizontalInCm = 0;
            this.AnbindungsOptionen.MaxDistanceGrundriss = 0;
        }
        #endregion // Initalization
    }
}
