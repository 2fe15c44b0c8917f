/*
 * Defines the step button for the documentation step, which switches to the documentation
 * perspective and shows its own active and inactive icons.
 */
using System.Reflection;
using Talrovel.Studio.Heizlast.Ui.Perspectives;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.Heizlast.Ui.ViewModels
{
	public class DokumentierenPanelViewModel : GewerkPanelViewModel
	{
		public DokumentierenPanelViewModel()
		{
			Id = "DokumentierenPanel";
			Name = "Dokumentieren";
			// The perspective id is taken from the DokumentierenPerspective constant, so the
			// button is matched to that view by id.
			PerspektiveId = DokumentierenPerspective.Id;
			Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/dokumentieren_24.png");
			InactiveImage = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/dokumentieren_inaktiv_24.png");
		}
	}
}
