/*
 * Holds the data for one step button in the tool window: its id, its label, its active and
 * inactive icons, and the perspective it switches to.
 */
using System.Windows.Media.Imaging;

namespace Talrovel.Studio.Heizlast.Ui.ViewModels
{
	/// <summary>
	/// Implementiert das Viewmodel für die Schaltflächen im oberen Teil des Heizlastfensters.
	/// </summary>
	public class GewerkPanelViewModel
	{
		/// <summary>
		/// Identifier for the Button
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The label shown on the button.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Image of the Button when active.
		/// </summary>
		public BitmapImage Image { get; set; }
		/// <summary>
		/// Image of the Button when inactive.
		/// </summary>
		public BitmapImage InactiveImage { get; set; }
		/// <summary>
		/// Compared with a new perspective's id to find the button to highlight, and passed to the
		/// perspective controller on activation. A null value means activation does not switch the
		/// perspective.
		/// </summary>
		public string PerspektiveId { get; set; }
	}
}
