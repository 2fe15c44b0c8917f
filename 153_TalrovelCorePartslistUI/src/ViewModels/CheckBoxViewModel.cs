/*
 * A tree of checkboxes. Checking a node also checks all of its ancestors and pushes the new state
 * down to its enabled children. Unchecking only pushes down. Each real change raises
 * PropertyChanged and calls the callback given to the constructor. Equality and hash code rest on
 * Id alone. GroupCheckBoxViewModel adds a FilterGroup.
 */
namespace Talrovel.Core.Partslist.UI.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;

    [DebuggerDisplay ("CheckBoxViewModel: Name={Name}, Id={Id}, IsEnabled={IsEnabled}, IsChecked={IsChecked}")]
    public class CheckBoxViewModel :INotifyPropertyChanged
    {
        /// <summary>
        /// Only Id counts, so nodes with different names but the same Id are equal, and two null
        /// Ids are equal as well.
        /// </summary>
        protected bool Equals(CheckBoxViewModel other)
        {
            return string.Equals(this.Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return this.Equals((CheckBoxViewModel)obj);
        }

        /// <summary>
        /// A null Id hashes to 0, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id?.GetHashCode() * 397 ?? 0;
        }

        /// <summary>
        /// object.Equals handles nulls and then calls the override, so comparing with null never
        /// throws.
        /// </summary>
        public static bool operator ==(CheckBoxViewModel left, CheckBoxViewModel right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(CheckBoxViewModel left, CheckBoxViewModel right)
        {
            return !Equals(left, right);
        }

        public string Name { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// Passing false for isCheckingEnabled makes IsEnabled always false, whatever is assigned
        /// to it later.
        /// </summary>
        public CheckBoxViewModel(Action isCheckedChanged, bool isCheckingEnabled)
        {
            this._isCheckedChanged = isCheckedChanged;
            this._isCheckingEnabled = isCheckingEnabled;
        }

        public bool IsChecked
        {
            get
            {
                return this._isChecked;
            }
            set
            {
                // Returning early on an unchanged value ends the recursion, because each child
                // assignment goes back through this setter.
                if (value == this._isChecked) return;
                this._isChecked = value;
                // MakeSureIsChecked sets the ancestors' fields directly. Their setters do not run,
                // so their other children stay as they are and their callbacks are not invoked.
                if (this.IsChecked && this.Parent != null)
                {
                    this.Parent.MakeSureIsChecked();
                }

                if (this.CheckBoxViewModels != null)
                {
                    // Disabled children keep their state. Each enabled child runs its own setter
                    // and callback, so one click on a parent can call the callback once per
                    // changed descendant.
                    foreach (var checkBoxViewModel in this.CheckBoxViewModels.Where(pvvM => pvvM.IsEnabled))
                    {
                        checkBoxViewModel.IsChecked = this.IsChecked;
                    }
                }
                this.OnPropertyChanged("IsChecked");
                // Runs after the whole subtree has been updated, so the callback sees the final
                // state.
                this._isCheckedChanged?.Invoke();
            }
        }

        public bool IsEnabled
        {
            get
            {
                // Reports the effective state. The setter and its change check use only the stored
                // flag.
                return this._isEnabled && this._isCheckingEnabled;
            }
            set
            {
                if (value == this._isEnabled) return;
                this._isEnabled = value;
                this.OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Parent and CheckBoxViewModels are linked by whoever builds the tree. Neither setter sets
        /// the other side.
        /// </summary>
        public CheckBoxViewModel Parent { get; set; }

        public ObservableCollection<CheckBoxViewModel> CheckBoxViewModels { get; set; }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private readonly Action _isCheckedChanged;

        private readonly bool _isCheckingEnabled;

        private bool _isChecked;

        private bool _isEnabled;

        /// <summary>
        /// Walks up to the root. It raises PropertyChanged only for nodes that were unchecked and
        /// never calls their callbacks.
        /// </summary>
        private void MakeSureIsChecked()
        {
            if (!this.IsChecked)
            {
                this._isChecked = true;
                this.OnPropertyChanged("IsChecked");
            }

            this.Parent?.MakeSureIsChecked();
        }
    }

    /// <summary>
    /// Adds a FilterGroup to a checkbox node. Equality still rests on Id alone.
    /// </summary>
    [DebuggerDisplay ("GroupCheckBoxViewModel: FilterGroup={FilterGroup}, Name={Name}, Id={Id}, IsEnabled={IsEnabled}, IsChecked={IsChecked}")]
    public class GroupCheckBoxViewModel : CheckBoxViewModel
    {
        public GroupCheckBoxViewModel(Action isCheckedChanged, bool isCheckingEnabled) : base(isCheckedChanged, isCheckingEnabled) { }

        public FilterGroup FilterGroup { get; set; }
    }
}
