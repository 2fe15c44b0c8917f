/*
 * Internal event delegate for property grid edits that carries PropertyGridEditedEventArgs.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common;

internal delegate void PropertyGridEditedEventHandler(object sender, PropertyGridEditedEventArgs e);
