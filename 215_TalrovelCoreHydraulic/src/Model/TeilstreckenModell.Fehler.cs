using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Model
{
    public partial class TeilstreckenModell
    {
        /// <summary>
        /// The first severe message of network validation or section detection; null when the
        /// model was built without one. Set by the design service for the caller to show.
        /// </summary>
        public IMessage ErsterSchwerwiegenderFehler { get; set; }
    }
}
