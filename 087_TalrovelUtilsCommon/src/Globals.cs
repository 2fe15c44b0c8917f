/*
 * Holds one shared instance whose UseCache switch, when turned on, raises three flags asking the
 * pipe, flexible-pipe and fitting caches to be cleared; nothing here resets those flags.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Utils.Common
{
    public class Globals : INotifyPropertyChanged
    {
        private static Globals _instance;
        private bool _useCache;

        private Globals()
        {
        }

        /// <summary>
        /// Created on first access; every later access returns the same object.
        /// </summary>
        public static Globals Instance => _instance ?? (_instance = new Globals());
        
        public bool UseCache
        {
            get => _useCache;
            set
            {
                _useCache = value;
                // Turning the switch on raises the flags and notifies listeners; turning it off
                // only stores false, with no notification and the flags left as they are.
                if (_useCache)
                {
                    ForceClearCache();
                    OnPropertyChanged(nameof(UseCache));
                }
            }
        }

        public void ForceClearCache()
        {
            // Does nothing while the switch is off, so the flags change only after UseCache is
            // true.
            if (!UseCache) return;


            ClearPipeSystemDict = true;
            ClearFlexPipeSystemDict = true;
            ClearFamilyInstanceDict = true;
        }


        public bool ClearPipeSystemDict { get; set; }
        public bool ClearFlexPipeSystemDict { get; set; }
        public bool ClearFamilyInstanceDict { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
