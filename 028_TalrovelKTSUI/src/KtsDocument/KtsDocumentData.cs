/*
 * Holds the persisted document state (wizard page index, calculation options and file version) as
 * data-contract members. Any change in the calculation options is passed on as a PropertyChanged
 * with an empty name, which WPF treats as "all properties changed". Also defines the event
 * arguments that carry a calculation's outcome.
 */
using Talrovel.KTS.Services.Berechnung;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Talrovel.KTS.UI.KtsDocument
{
    [DataContract]
    public class KtsDocumentData : INotifyPropertyChanged
    {
        #region Fields

        public const int CurrentFileVersion = 4;

        public const int FirstReadableFileVersion = 2;

        private int _aktiveWizardPageIndex;

        private BerechnungsOptionen _berechnungsOptionen;

        #endregion Fields

        #region Constructors

        public KtsDocumentData()
        {
            // New documents get CurrentFileVersion; a loaded document keeps whatever FileVersion
            // was stored as a data member.
            FileVersion = CurrentFileVersion;
            // Assigned through the property so that the change relay is also attached for the
            // default options.
            BerechnungsOptionen = new BerechnungsOptionen();
        }

        #endregion Constructors

        #region Properties

        [DataMember]
        public int AktiveWizardPageIndex
        {
            get => _aktiveWizardPageIndex;
            set => _aktiveWizardPageIndex = value;
        }

		[DataMember]
		public BerechnungsOptionen BerechnungsOptionen
		{
			get => _berechnungsOptionen;
			set
			{
                _berechnungsOptionen = value;
                // The value must not be null, because the handler is attached at once; after this,
                // every options change makes this object raise PropertyChanged for all properties.
                _berechnungsOptionen.PropertyChanged += (s, a) => OnPropertyChanged(string.Empty);
			}
		}

		[DataMember]
        public int FileVersion { get; set; }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion Events

        #region Methods

        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Methods
    }

    public class KtsCalculationEventArgs : EventArgs
	{
        /// <summary>
        /// True im Erfolgsfall
        /// </summary>
		public bool CalculationFinished { get; }

		public KtsCalculationEventArgs(bool calculationFinished) => this.CalculationFinished = calculationFinished;
	}
}
