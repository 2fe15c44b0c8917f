/*
 * Root of a saved project document, written and read with DataContract serialization. It carries
 * the calculation options, the active wizard page and a file version, and it raises
 * PropertyChanged only for the wizard page index.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Talrovel.KTS.Contracts.Options.KtsDocument
{
    [DataContract]
    public class KtsDocumentData : INotifyPropertyChanged
    {
        public const int CurrentFileVersion = 7;

        public const int FirstReadableFileVersion = 2;

        private int _aktiveWizardPageIndex;

        /// <summary>
        /// DataContract deserialization does not run this constructor, so a loaded document keeps
        /// the version and options from the stream instead of 7 and a fresh options object.
        /// </summary>
        public KtsDocumentData()
        {
            FileVersion = CurrentFileVersion;
            BerechnungsOptionen = new BerechnungsOptionen();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public int AktiveWizardPageIndex
        {
            get => _aktiveWizardPageIndex;
            set
            {
                // Setting the same index again raises no event, and CallerMemberName fills in the
                // property name.
                if (_aktiveWizardPageIndex != value)
                {
                    _aktiveWizardPageIndex = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public BerechnungsOptionen BerechnungsOptionen { get; set; }

        [DataMember]
        public int FileVersion { get; set; }

        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
