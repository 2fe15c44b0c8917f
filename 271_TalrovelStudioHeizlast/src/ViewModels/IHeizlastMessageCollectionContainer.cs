using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    /// <summary>
    /// Abstrakt zum Anbieten der MessageCollection
    /// </summary>
    public interface IHeizlastMessageCollectionContainer
    {
        MessageCollection MessageCollection { get; }
    }
}
