/*
 * Holds one launchable entry. Titel is what lists display through ToString, Befehl and Argumente
 * are handed to Process.Start, and Arbeitsverzeichnis and Icon are kept alongside them. Every
 * setter raises PropertyChanged only on a real change, so bound views refresh only then. The
 * repository XML-serializes these objects, and XmlIgnore keeps the command and Icon properties out of the
 * saved data.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Studio;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Xml.Serialization;

namespace Talrovel.Studio.ExternalTools.Model
{
    public class ExternalApplication : INotifyPropertyChanged
    {
        #region Properties
        
        /// <summary>
        /// XmlIgnore keeps this property out of the XML file the repository writes and reads.
        /// </summary>
        [XmlIgnore]
        public ICommand StartApplicationCommand { get; private set; }
        public string Titel
        {
            get { return _Titel; }

            set
            {
                // String == compares text, so assigning equal text raises no notification.
                if (_Titel != value)
                {
                    _Titel = value;
                    OnPropertyChanged("Titel");
                }
            }
        }

        public string Befehl
        {
            get { return _Befehl; }

            set
            {
                if (_Befehl != value)
                {
                    _Befehl = value;
                    OnPropertyChanged("Befehl");
                }
            }
        }

        public string Argumente
        {
            get { return _Argumente; }

            set
            {
                if (_Argumente != value)
                {
                    _Argumente = value;
                    OnPropertyChanged("Argumente");
                }
            }
        }

        public string Arbeitsverzeichnis
        {
            get { return _Arbeitsverzeichnis; }

            set
            {
                if (_Arbeitsverzeichnis != value)
                {
                    _Arbeitsverzeichnis = value;
                    OnPropertyChanged("Arbeitsverzeichnis");
                }
            }
        }
        [DataMember]
        [XmlIgnore]
        public ImageSource Icon
        {
            get { return _Icon; }

            set
            {
                if (_Icon != value)
                {
                    _Icon = value;
                    OnPropertyChanged("Icon");
                }
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Only Win32Exception is caught, for example when the file cannot be found or started; it
        /// becomes an information message box and a null result, so callers must allow for null.
        /// Any other exception reaches the caller.
        /// </summary>
        public Process StartApplication()
        {
            try
            {
                return Process.Start(Befehl, Argumente);
            }
            catch (Win32Exception ex)
            {
                StudioDialogs.ShowMessageBox(ex.Message, "Hinweis", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information);
                return null;
            }
        }

        #endregion Methods

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills the name when a caller omits it; the setters here pass their
        /// names explicitly.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged Members

        #region Object overrides
        #region Methods

        /// <summary>
        /// The list box shows items through ToString, so an entry without a Titel shows as an empty
        /// row.
        /// </summary>
        public override string ToString()
        {
            return Titel;
        }
        #endregion Methods
        #endregion Object overrides
        #region Members
        private string _Titel;
        private string _Befehl;
        private string _Argumente;
        private string _Arbeitsverzeichnis;
        private ImageSource _Icon;
        #endregion Members
    }
}
