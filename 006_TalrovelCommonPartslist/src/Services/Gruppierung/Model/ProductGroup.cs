/*
 * A single node of a product group tree, where ChildGroups and ParentGroup link nodes in both
 * directions, but nothing here sets a child's ParentGroup, so callers must keep both sides in
 * step.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.Partslist.Services.Gruppierung.Model
{
    [DebuggerDisplay("{Id};{Kurztext}")]
    public class ProductGroup : INotifyPropertyChanged
    {
        public string Id { get; set; }

        [Required]
        public string Kurztext { get; set; }

        public string Langtext { get; set; }

        [Required]
        public int SortId { get; set; }

        public virtual ProductGroup ParentGroup { get; set; }

        private ObservableCollection<ProductGroup> _childGroups = new ObservableCollection<ProductGroup>();

        public ObservableCollection<ProductGroup> ChildGroups
        {
            get { return _childGroups; }
            // Raises PropertyChanged on every assignment, even for the same instance, while item
            // changes are signalled only by the collection's own CollectionChanged.
            set { _childGroups = value; OnPropertyChanged(nameof(ChildGroups)); }
        }


        /// <summary>
        /// Replacing this collection raises no notification, so bound views keep the old one.
        /// </summary>
        public ObservableCollection<ProductGroupItem> ProductGroupItems { get; set; } = new ObservableCollection<ProductGroupItem>();



        public override string ToString()
        {
            // Returns null while Kurztext is unset, because [Required] only takes effect when a
            // validator runs.
            return Kurztext;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
