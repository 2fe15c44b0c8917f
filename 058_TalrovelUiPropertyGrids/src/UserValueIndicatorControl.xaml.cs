/*
 * WPF control that marks one named property of the objects edited in an enclosing property grid
 * with a coloured border, a tooltip and a context menu. The values come from
 * PropertyGridControlUtils.GetPropertyValues for PropertyName. They are read together with the
 * PropertyIsUserValue and PropertyIsExternalValue flags. The border colour is recomputed on Loaded
 * and whenever one of those three dependency properties changes. The tooltip text is built only
 * when the tooltip opens. The menu commands either set the property to null on every grid item
 * through reflection or write each item's current value back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Ui.PropertyGrids.Properties;
using Talrovel.Ui.Wpf.Commands;
using Telerik.Windows.Controls;
using DelegateCommand = Talrovel.Ui.Wpf.Commands.DelegateCommand;

namespace Talrovel.Ui.PropertyGrids
{
	public partial class UserValueIndicatorControl : UserControl
	{
		/// <summary>
		/// Changing the name reruns the brush update, because the name selects which values are
		/// read.
		/// </summary>
		public static readonly DependencyProperty PropertyNameProperty =
			DependencyProperty.Register("PropertyName", typeof(string), typeof(UserValueIndicatorControl),
				new PropertyMetadata(null, OnIsUserValueOrPropertyNameChanged));

		public static readonly DependencyProperty PropertyIsUserValueProperty =
			DependencyProperty.Register(
				"PropertyIsUserValue",
				typeof(bool?),
				typeof(UserValueIndicatorControl),
				new PropertyMetadata(null, OnIsUserValueOrPropertyNameChanged));

		/// <summary>
		/// Has no change callback, so changing it never recolours the border; only CanWertFestlegen
		/// reads it.
		/// </summary>
		public static readonly DependencyProperty PropertyIsEnabledProperty =
			DependencyProperty.Register(
				"PropertyIsEnabled",
				typeof(bool?),
				typeof(UserValueIndicatorControl),
				new PropertyMetadata(null));

		public static readonly DependencyProperty PropertyIsExternalValueProperty =
			DependencyProperty.Register(
				"PropertyIsExternalValue",
				typeof(bool?),
				typeof(UserValueIndicatorControl),
				new PropertyMetadata(null, OnIsUserValueOrPropertyNameChanged));

		/// <summary>
		/// Locates the enclosing property grid and reads the named property's values.
		/// </summary>
		private readonly PropertyGridControlUtils _propertyGridControlUtils = new PropertyGridControlUtils();

		public UserValueIndicatorControl()
		{
			InitializeComponent();
			// The commands must exist before CreateContextMenu runs, because the menu items take
			// these command references when they are built.
			ResetUserValueCommand = new DelegateCommand(ResetUserValue, CanResetUserValue);
			WertFestlegenCommand = new DelegateCommand(WertFestlegen, CanWertFestlegen);
			Loaded += UserValueIndicatorControl_Loaded;
			// A non-null ToolTip is needed for WPF to raise ToolTipOpening, where the real text is
			// filled in.
			UserValueBorder.ToolTip = "";
			UserValueBorder.ToolTipOpening += UserValueBorderOnToolTipOpening;
			CreateContextMenu();
		}

		private void CreateContextMenu()
		{
			var radContextMenu = new RadContextMenu();

			var resetUserValueMenuItem = new RadMenuItem
			{
				Header = Properties.Resources.UserValueControl_Auf_Standard_zurücksetzen,
				Command = ResetUserValueCommand
			};
			radContextMenu.Items.Add(resetUserValueMenuItem);

			var wertFestsetzenMenuItem = new RadMenuItem
			{
				Header = Properties.Resources.UserValueControl_Wert_festsetzen,
				Command = WertFestlegenCommand
			};
			radContextMenu.Items.Add(wertFestsetzenMenuItem);

			RadContextMenu.SetContextMenu(UserValueBorder, radContextMenu);
		}

		private void UserValueBorderOnToolTipOpening(object sender, ToolTipEventArgs toolTipEventArgs)
		{
			var toolTipText = GetToolTipText(PropertyName);
			// A null text means there are no values, and marking the event handled suppresses the
			// tooltip.
			toolTipEventArgs.Handled = toolTipText == null;
			UserValueBorder.ToolTip = toolTipText ?? "";
		}

		/// <summary>
		/// A single value yields a short description with no suffix. With several values, the flags
		/// choose the lead text and the count of distinct values is appended. For example, values
		/// 5, 5, 7 with PropertyIsUserValue null give the mixed text plus the formatted count 2.
		/// </summary>
		private string GetToolTipText(string propertyName)
		{
			var liste = _propertyGridControlUtils.GetPropertyValues(this, propertyName).ToArray();
			if (!liste.Any())
			{
				return null;
			}

			string returnvalue;
			if (liste.Length == 1)
			{
				if (PropertyIsUserValue == true)
				{
					if (PropertyIsExternalValue == true)
					{
						return Properties.Resources.UserValueControl_Externer_Wert;
					}

					return Properties.Resources.UserValueControl_Festgelegter_Wert;
				}

				return Properties.Resources.UserValueControl_Voreingestellter_Wert;
			}

			// True selects the external or fixed text, depending on PropertyIsExternalValue. False
			// selects the default text, and null selects the mixed text.
			if (PropertyIsUserValue == true)
			{
				if (PropertyIsExternalValue == true)
				{
					returnvalue = Properties.Resources.UserValueControl_Nur_externe_Werte;
				}
				else
				{
					returnvalue = Properties.Resources.UserValueControl_Nur_festgelegte_Werte;
				}
			}
			else
			{
				if (PropertyIsUserValue == false)
				{
					returnvalue = Properties.Resources.UserValueControl_Nur_voreingestellte_Werte;
				}
				else
				{
					returnvalue = Properties.Resources.UserValueControl_Sowohl_festgelegte_als_auch_voreingestellte_Werte;
				}
			}

			// Distinct uses the values' default equality.
			var anzahlVerschieden = liste.Distinct().Count();
			if (anzahlVerschieden > 1)
			{
				returnvalue += ". " +
							   string.Format(Properties.Resources.UserValueControl_Es_gibt_x_unterschiedliche_Werte,
								   anzahlVerschieden);
			}
			else
			{
				returnvalue += ". " + Properties.Resources.UserValueControl_Alle_Werte_sind_identisch;
			}

			return returnvalue;
		}

		public string PropertyName
		{
			get => (string) GetValue(PropertyNameProperty);
			set => SetValue(PropertyNameProperty, value);
		}

		public bool? PropertyIsUserValue
		{
			get => (bool?) GetValue(PropertyIsUserValueProperty);
			set => SetValue(PropertyIsUserValueProperty, value);
		}

		public bool? PropertyIsEnabled
		{
			get => (bool?) GetValue(PropertyIsEnabledProperty);
			set => SetValue(PropertyIsEnabledProperty, value);
		}

		public bool? PropertyIsExternalValue
		{
			get => (bool?) GetValue(PropertyIsExternalValueProperty);
			set => SetValue(PropertyIsExternalValueProperty, value);
		}

		public ICommand ResetUserValueCommand { get; set; }
		public ICommand WertFestlegenCommand { get; set; }

		private static void OnIsUserValueOrPropertyNameChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var userValueIndicatorControl = (UserValueIndicatorControl) obj;
			userValueIndicatorControl.UpdateBackgroundBrush();
		}

		private void UserValueIndicatorControl_Loaded(object sender, RoutedEventArgs e)
		{
			UpdateBackgroundBrush();
		}

		private void UpdateBackgroundBrush()
		{
			// Skips the update until a name is set and a grid is found. The Loaded handler retries
			// once the control is in place.
			if (PropertyName != null && _propertyGridControlUtils.GetPropertyGrid(this) != null)
			{
				UserValueBorder.Background = GetBackgroundBrush(PropertyName);
			}
		}

		private Brush GetBackgroundBrush(string propertyName)
		{
			var liste = _propertyGridControlUtils.GetPropertyValues(this, propertyName).ToArray();
			if (liste.Any())
			{
				// The order sets precedence: null or differing values give light sky blue before
				// the external check. External comes before the user check, and identical values
				// with PropertyIsUserValue false fall through to white.
				if (PropertyIsUserValue == null || liste.Distinct().Count() > 1)
				{
					return Brushes.LightSkyBlue;
				}

				if (PropertyIsExternalValue == true)
				{
					return Brushes.Magenta;
				}

				if (PropertyIsUserValue == true)
				{
					return Brushes.Blue;
				}
			}

			return Brushes.White;
		}

		private void ResetUserValue()
		{
			// Requires the grid's Item to be castable to IEnumerable<object>; items without the
			// named property are skipped.
			foreach (var item in (IEnumerable<object>) _propertyGridControlUtils.GetPropertyGrid(this).Item)
			{
				var propertyInfo = item.GetType().GetProperty(PropertyName);
				if (propertyInfo != null)
				{
					propertyInfo.SetValue(item, null);
				}
			}
		}

		private bool CanResetUserValue()
		{
			// Enabled when the values are user-set or mixed (null), and disabled only when all are
			// defaults.
			return PropertyIsUserValue != false;
		}

		private bool CanWertFestlegen()
		{
			return PropertyIsEnabled != false;
		}

		private void WertFestlegen()
		{
			// Each value is read and written back unchanged, so it passes through the item's
			// setter.
			foreach (var item in (IEnumerable<object>) _propertyGridControlUtils.GetPropertyGrid(this).Item)
			{
				var propertyInfo = item.GetType().GetProperty(PropertyName);
				if (propertyInfo != null)
				{
					var value = propertyInfo.GetValue(item);
					propertyInfo.SetValue(item, value);
				}
			}
		}

		/// <summary>
		/// A left click opens the same context menu; marking the event handled keeps the click from
		/// propagating.
		/// </summary>
		private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			SetContextMenu();
			e.Handled = true;
		}

		private void SetContextMenu()
		{
			// Positions the menu at this control, uses the border's Tag as its DataContext, and
			// opens it. It then reassigns the commands by index, which relies on the item order
			// from CreateContextMenu.
			var contextMenu = RadContextMenu.GetContextMenu(UserValueBorder);
			contextMenu.PlacementTarget = this;
			contextMenu.DataContext = UserValueBorder.Tag;
			contextMenu.IsOpen = true;
			((RadMenuItem) contextMenu.Items[0]).Command = ResetUserValueCommand;
			((RadMenuItem) contextMenu.Items[1]).Command = WertFestlegenCommand;
		}

		/// <summary>
		/// The right-click path reuses the same setup, so both routes show an identically
		/// configured menu.
		/// </summary>
		private void UserValueBorder_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			SetContextMenu();
		}
	}
}
