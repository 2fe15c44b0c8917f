/*
 * The toolbar that lists the trades of the open document. Selecting a trade deactivates the one
 * selected before and activates the new one; setting null only deactivates.
 */
using System.Windows.Controls;

namespace Talrovel.Core.HaustechnikToolbar
{
    public class HaustechnikToolbar : Control
    {
        private Context _selectedContext;

        public Context[] Trades { get; set; }

        public Context SelectedContext
        {
            get => _selectedContext;
            set
            {
                if (ReferenceEquals(_selectedContext, value))
                    return;
                _selectedContext?.SetActive(false);
                _selectedContext = value;
                _selectedContext?.SetActive(true);
            }
        }
    }
}
