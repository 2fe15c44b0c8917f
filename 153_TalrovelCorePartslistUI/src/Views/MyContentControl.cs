/*
 * Adds no members or behaviour to ContentControl.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Partslist.UI.Views
{
    public class MyContentControl : ContentControl
    {
    }
}
