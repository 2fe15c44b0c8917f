/*
 * Exposes the currently chosen zoom mode to consumers as a read-only value.
 */
namespace Talrovel.Studio.CadApi.Services
{
    public interface IZoomOptionsViewModel
	{
        ZoomOptionsViewModel.ZoomMode SelectedZoomMode { get; }
	}
}
