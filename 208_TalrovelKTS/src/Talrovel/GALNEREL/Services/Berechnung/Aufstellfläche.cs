/*
 * Holds the width and length of an installation area, and notifies listeners when either one
 * actually changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.KTS.Services.Berechnung
{
    public class Aufstellfläche : INotifyPropertyChanged
    {
        private Länge _breite;
        private Länge _länge;

        public Länge Breite
        {
            get { return _breite; }
            set
            {
                // Equal values raise no notification, which avoids redundant updates in bindings.
                if (!value.Equals(_breite))
                {
                    _breite = value;
                    OnPropertyChanged();
                }
            }
        }

        public Länge Länge
        {
            get { return _länge; }
            set
            {
                if (!value.Equals(_länge))
                {
                    _länge = value;
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so each setter reports
        /// itself without a string literal.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
