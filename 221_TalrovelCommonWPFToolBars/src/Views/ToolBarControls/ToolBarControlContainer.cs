/*
 * Groups toolbar controls under a category. ContentProperty sends child elements written inside it
 * in XAML into Items. The class enumerates that collection itself, so a container can be used
 * directly in foreach or LINQ.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a controlcontainer
    /// </summary>
    [ContentProperty("Items")]
    public class ToolBarControlContainer : IEnumerable<ToolBarControl> {
        /// <summary>
        /// The TooLBarControls property
        /// </summary>
        private ObservableCollection<ToolBarControl> _toolBarControls = new ObservableCollection<ToolBarControl>();

        /// <summary>
        /// Gets or sets the categorie.
        /// </summary>
        /// <value>The categorie.</value>
        public string? Categorie { get; set; }
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        public ObservableCollection<ToolBarControl> Items { get { return _toolBarControls; } set { this._toolBarControls = value; } }

        /// <summary>
        /// Returns an enumerator that iterates through the items.
        /// </summary>
        /// <returns>
        /// An enumerator for the items.
        /// </returns>
        public IEnumerator<ToolBarControl> GetEnumerator() {
            // Enumerates whatever collection Items holds now; assigning Items replaces the backing
            // collection rather than copying into it.
            return _toolBarControls.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"></see> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator() {
            // The non-generic form returns the same enumerator for callers that only know
            // IEnumerable.
            return _toolBarControls.GetEnumerator();
        }
    }
}
