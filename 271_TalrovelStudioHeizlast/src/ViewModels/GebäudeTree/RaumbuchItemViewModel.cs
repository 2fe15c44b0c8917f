/*
 * Mirrors a room-book item tree as view models for a tree view. Each constructor recursively
 * builds its children, creating VerbraucherViewModel for consumers and keying each child by its
 * Key. Selecting an item sets its parent's ActiveItem, which passes up to the root.
 * AssignIsExpanded copies expansion state from an older tree built from matching keys.
 */
using Talrovel.Studio.Heizlast.Dhci.VerbraucherModel;
using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
 
namespace Talrovel.Studio.Heizlast.ViewModels.GebäudeTree
{
	public class RaumbuchItemViewModel : ViewModelBase
	{
		private readonly RaumbuchItem _raumbuchItem;
		private readonly RaumbuchItemViewModel _parentViewModel;
		private readonly Dictionary<string, RaumbuchItemViewModel> _childrenViewModels;
		private bool _isExpanded;
		private bool _isSelected;
		private List<RaumbuchItemViewModel> _childrenViewModelsAsList;
		private RaumbuchItemViewModel _activeItem;

		public RaumbuchItemViewModel(RaumbuchItem raumbuchItem) : this(raumbuchItem, null) { }

		private KeyValuePair<string, RaumbuchItemViewModel> CreateViewModel(RaumbuchItem raumbuchItem, RaumbuchItemViewModel parentViewModel)
		{
			RaumbuchItemViewModel item;
			// Type is copied from the item only for children created here; items built through the
			// one-argument constructor keep the default.
			if (raumbuchItem is Verbraucher)
			{
				item = new VerbraucherViewModel(raumbuchItem as Verbraucher, parentViewModel){Type = raumbuchItem.Type};
			}
			else
			{
				item = new RaumbuchItemViewModel(raumbuchItem, parentViewModel){Type = raumbuchItem.Type};
			}
			return new KeyValuePair<string, RaumbuchItemViewModel>(raumbuchItem.Key, item);
		}
		public RaumbuchItemViewModel(RaumbuchItem raumbuchItem, RaumbuchItemViewModel parentViewModel)
		{
			_raumbuchItem = raumbuchItem;
			_parentViewModel = parentViewModel;

			var children = _raumbuchItem.Children.Select(child => { var res = child; return CreateViewModel(res.Value, this); });
			_childrenViewModels = new Dictionary<string, RaumbuchItemViewModel>();
			foreach (var kvp in children)
			{
				// Add throws when two children share a Key.
				_childrenViewModels.Add(kvp.Key, kvp.Value);
			}
		}

		public RaumbuchItemViewModel ActiveItem
		{
			get { return _activeItem; }
			// Passes the value on to every ancestor, so each root knows its active descendant. The
			// walk stops early at an ancestor that already holds the value; a null goes only to an
			// ancestor that still holds the item it replaces.
			protected set
			{
				if (value == _activeItem) return;

				var oldItem = _activeItem;
				_activeItem = value;

				if (_parentViewModel != null && (value != null || _parentViewModel.ActiveItem == oldItem))
					_parentViewModel.ActiveItem = value;
			}
		}

		public List<RaumbuchItemViewModel> ChildrenViewModels
		{
			get
			{
				// The list is built once and then reused. The dictionary does not change after the
				// constructor, so the list stays in step with it, in the dictionary's enumeration
				// order.
				if (_childrenViewModelsAsList == null)
				{
					_childrenViewModelsAsList = new List<RaumbuchItemViewModel>();
					foreach (var kvp in _childrenViewModels)
					{
						_childrenViewModelsAsList.Add(kvp.Value);
					}
				}


				return _childrenViewModelsAsList;
			}
		}

		public bool IsExpanded
		{
			get { return _isExpanded; }
			set
			{
				if (value == _isExpanded) return;

				_isExpanded = value;
				OnPropertyChanged("IsExpanded");
			}
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				if (value == _isSelected) return;

				_isSelected = value;
				OnPropertyChanged("IsSelected");

				// Deselecting clears the parent only if it still points here. For example, if B is
				// selected before A is deselected, the parent keeps B. A root has no parent, so
				// selecting a root sets no ActiveItem anywhere.
				if (_parentViewModel != null && (_isSelected || _parentViewModel.ActiveItem == this))
					_parentViewModel.ActiveItem = (_isSelected) ? this : null;
			}
		}

		public RaumbuchItemType Type { get; set; }

		public RaumbuchItem RaumbuchItem
		{
			get { return _raumbuchItem; }
		}

		public string Text
		{
			get { return _raumbuchItem.Text; }
		}

		internal void AssignIsExpanded(RaumbuchItemViewModel source)
		{
			// This sets the field without raising PropertyChanged, because GebaeudeTreeViewModel
			// calls it on new view models before it publishes the list. Children are matched by
			// key, and those without a match keep false.
			_isExpanded = source.IsExpanded;

			foreach (var kvp in _childrenViewModels)
			{
				if (source._childrenViewModels.ContainsKey(kvp.Key))
				{
					_childrenViewModels[kvp.Key].AssignIsExpanded(source._childrenViewModels[kvp.Key]);
				}
			}
		}
	}
}
