using System.Runtime.Serialization;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    #region Usings

    using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;

    #endregion // Usings

    /// <summary>
    /// Options for SmartPipe and it's command
    /// </summary>
    [DataContract]
    public class SmartPipeOptions
    {
        #region Properties

        /// <summary>
        /// Optionen für das Anbinden während der SmartPipe oder des DynamicPipe Command ausgeführt wird.
        /// </summary>
        [DataMember]
        public BauteilAnbindungsOptionen AnbindungsOptionen { get; set; }

        public bool IstErdVerlegt { get; set; }

        #region Umschmeissen Magic-Line

        /// <summary>
        /// Verwendet die Layer des Start/EinfügeObjektes
        /// </summary>
        [DataMember]
        public bool UseLayerFromStartObject { get; set; }
        #endregion Umschmeissen Magic-Line

        #endregion // Properties

        #region Constructors

        public SmartPipeOptions()
        {
            InitValues();
        }

        #endregion // Constructors

        #region Initalization

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }

        private void InitValues()
        {
            AnbindungsOptionen = new BauteilAnbindungsOptionen();

            UseLayerFromStartObject = true;
        }
        #endregion // Initalization
    }
}
