/*
 * A base user control for command options, which places content at the top with a five-unit
 * padding on every side.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.Heizlast.Ui
{
	public class CommandOptionsControl : UserControl
	{
		public CommandOptionsControl()
		{
			VerticalContentAlignment = VerticalAlignment.Top;
			Padding = new Thickness(5, 5, 5, 5);
		}
	}
}
