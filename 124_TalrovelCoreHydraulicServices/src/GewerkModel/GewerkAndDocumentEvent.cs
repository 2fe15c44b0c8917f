namespace Talrovel.Core.Hydraulic.Services.GewerkModel
{
    /// <summary>
    /// Encapsulates messages used when updating a gewerk steckdose.
    /// </summary>
    public class GewerkAndDocumentEvent
    {
        /// <summary>
        /// Specifies the object from which the update message originated.
        /// </summary>
        public object Sender { get; set; }

        /// <summary>
        /// The just update gewerk.
        /// </summary>
        public IGewerk Gewerk { get; set; }
    }
}
