/*
 * Represents one purge category for a WPF tree: a localized title, an icon, the items it covers
 * and a selection flag, each raising PropertyChanged when assigned. The constructor decides
 * visibility once, by whether the items yield anything. Purge hands off to the delegate given at
 * construction.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Studio.UI.WPF.Resources;
using Talrovel.Studio.CadApi.PelneFen.Properties;
using VectorDraw.Professional.vdObjects;
using Talrovel.Studio.CadApi.PelneFen.VDrawExtensionMethods;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels.PurgeDialog
{
    public class UnusedObjectList : INotifyPropertyChanged
    {
        #region Fields

        private string _name;
        private ImageSource _imageSource;
        private IEnumerable _items;
        private bool _isVisible;
        private bool _isSelected;
        private Func<int> PurgeAction;

        #endregion

        #region Constructors

        public UnusedObjectList(string name, string imageName, IEnumerable items, Func<int> purgeAction)
        {
            // The name argument is a resource key; ResourceManager.GetString returns null when the
            // key is missing, so Name can be null.
            Name = Resources.ResourceManager.GetString(name);
            // Icons load from a relative path under /Resources; e.g. "ImageLayers.png" becomes
            // "/Resources/ImageLayers.png".
            Image = ImageResources.GetDefaultImage(new Uri(String.Format("/Resources/{0}", imageName), UriKind.Relative));
            Items = items;
            // Any stops at the first element; items must not be null, and later changes to a lazy
            // source do not update IsVisible.
            IsVisible = items.Cast<object>().Any();
            IsSelected = false;

            PurgeAction = purgeAction;
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return _name; }
            private set { _name = value; OnPropertyChanged("Name"); }
        }

        public ImageSource Image
        {
            get { return _imageSource; }
            private set { _imageSource = value; OnPropertyChanged("Image"); }
        }

        public IEnumerable Items
        {
            get { return _items; }
            private set { _items = value; OnPropertyChanged("Items"); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            private set{_isVisible = value;OnPropertyChanged("IsVisible");}
        }

        public bool IsSelected 
        { 
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged("IsSelected"); } 
        }

        #endregion

        #region Methods

        public int Purge()
        {
            // purgeAction must be non-null; its return value passes through unchanged.
            return PurgeAction();
        }

        /// <summary>
        /// Fires on every set, even when the value is unchanged.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
