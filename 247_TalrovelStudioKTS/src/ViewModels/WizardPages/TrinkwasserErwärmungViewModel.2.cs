/*
 * Backs the TrinkwasserErwärmung wizard page. Its properties read and write straight through to
 * the project's calculation, cast to ProjektBerechnung, so every edit lands at once in
 * DhtConfiguration or Thermoboxdaten and no copy is kept here. Validation runs through
 * IDataErrorInfo, with each property's message coming from Util.Validation.Validator, while
 * IsPageValid reports true whatever those messages say. A command opens a dialog showing
 * ThermoBoxAusfuehrungInfoViewModel.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Talrovel.DomainTypes;
using Talrovel.KTS.Interfaces.Anlagenkonfiguration;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Projekthandling;
using Talrovel.Product.WaterSystems.DhwSystem;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Util;
using Talrovel.Util.Attributes;
using Telerik.Windows.Controls;

#endregion

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
	/// <summary>
	/// Every property getter and setter casts KtsProjekt.Berechnung to ProjektBerechnung, so a
	/// calculation of another type throws InvalidCastException and a null calculation throws
	/// NullReferenceException.
	/// </summary>
	public class TrinkwasserErwärmungViewModel : KtsWizardPageViewModel, IDataErrorInfo
	{
        #region Command Properties

	   #region ShowAusfuehrungsInfoCommand

	   private ICommand _showAusfuehrungsInfoCommand;

	   public ICommand ShowAusfuehrungsInfoCommand
      {
         get
         {
	         // The command is built on first read and then reused. Assigning through the setter
	         // replaces it; assigning null makes the next read build a new one.
	         return _showAusfuehrungsInfoCommand ??
	                (_showAusfuehrungsInfoCommand = new DelegateCommand(
		                param => ShowAusfuehrungsInfo()));
         }
         set { _showAusfuehrungsInfoCommand = value; }
      }

      #endregion

      #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
	   private void ShowAusfuehrungsInfo()
	   {
            // Shows the dialog centred on the application's main window, which must exist. The
            // empty Closed handler means closing the dialog triggers nothing further.
            RadWindow.Alert(new DialogParameters
                                                            {
	                          					    			  Header = "Ausführungshinweise",
                                                                  Content = new ThermoBoxAusfuehrungInfoViewModel(),
	                          						   		      Owner = Application.Current.MainWindow,
                                                                  Closed = (sender, args) =>
                                                                  {
                                                                  },
                                                                  DialogStartupLocation = WindowStartupLocation.CenterOwner,

                                                           });
	   }

        private ThermoBoxOptionen _thermoBoxOptionen;
        public ThermoBoxOptionen ThermoBoxOptionen
        {
            get
            {
                // Created on first access and kept for the life of the view model. There is no
                // setter, so bindings always see the same instance.
                if (_thermoBoxOptionen == null)
                {
                    _thermoBoxOptionen = new ThermoBoxOptionen();
                }
                return _thermoBoxOptionen;
            }
        }

        public ThermoBoxAusführung SelectedThermoBoxAusführung
        {
            get { return ((ProjektBerechnung) KtsProjekt.Berechnung).Thermoboxdaten; }
            set
            {
                // Change is raised only when the stored value differs, so selecting the same item
                // again sends no notification.
                if (((ProjektBerechnung) KtsProjekt.Berechnung).Thermoboxdaten != value)
                {
                    ((ProjektBerechnung) KtsProjekt.Berechnung).Thermoboxdaten = value;
                    OnPropertyChanged();
                }
            }

        }

        [Required(ErrorMessage = "Das Feld 'Spitzenvolumenstrom nach DIN' wird benötigt.")]
        [GreaterThan(typeof(Volumenstrom), 0, ErrorMessage = "Bitte geben Sie einen Wert größer als 0 ein.")]
        public Volumenstrom? SpitzenvolumenstromNachDIN
        {
            get
            {
                return ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.DischargeFlow;
            }
            // The attributes do not stop the write: the value is stored in DhtConfiguration even
            // when it is null or 0, and change is raised every time.
            set
            {
                ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.DischargeFlow = value;
                OnPropertyChanged();
            }
        }

        public string ToolTipSpitzenvolumenstrom
        {
            get { return ViewResources.DhtViewResources.ToolTip_SpitzenvolumenstromNachDin; }
        }
        /// <summary>
        /// Gets or sets the PWC inlet temperature.
        /// </summary>
        /// <value>The PWC inlet temperature.</value>
        [System.ComponentModel.DataAnnotations.Range(5, 25, ErrorMessage = "Die PWC-Temperatur muß zwischen 5° und 25° liegen.")]
        [Required(ErrorMessage = "Das Feld 'Temperatur PWC' wird benötigt.", AllowEmptyStrings = false)]
        public double? TemperaturPWCInGrad
        {
            get
            {
                return ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.PWCInletTemperature;
            }
            // Out-of-range input is stored as well. For example, 30 passes the write, and only the
            // indexer then returns the 5 to 25 message.
            set
            {
                ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.PWCInletTemperature = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Gets or sets the PWH inlet temperature.
        /// </summary>
        /// <value>The PWH inlet temperature.</value>
        [Required(ErrorMessage = "Das Feld 'Temperatur PWH' wird benötigt.")]
        public double? TemperaturPWHInGrad
        {
            get
            {
                return ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.PWHInletTemperature;
            }
            // Only Required applies here, so any non-null temperature is stored without a range
            // check.
            set
            {
                ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.PWHInletTemperature = value;
                OnPropertyChanged();
            }
        }

        [Required(ErrorMessage = "Das Feld 'Maximal zulässiger Druckverlust' wird benötigt.")]
        public Druck? MaximalerDruckVerlust
        {
            get
            {
                return ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.PressureLoss;
            }
            // Null clears the pressure loss in DhtConfiguration, and the indexer then reports the
            // Required message.
            set
            {
                ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.PressureLoss = value;
                OnPropertyChanged();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ValidatePwhKleiner60()
        {
            return string.Empty;
        }

        public string PwhKleiner60
        {
            // Shows the value as text using ToString in the current culture.
            get { return TemperaturEinlageregisterUndDesinfektionInGrad.ToString(); }
            set
            {
                double eingabe;
                // Text that does not parse as a number in the current culture is ignored, so the
                // stored temperature stays as it was.
                if (!double.TryParse(value, out eingabe))
                {
                    return;
                }
                // The number is taken in DefaultUnits.Temperatur and converted to Kelvin before
                // storing; if that unit is degrees Celsius, "60" becomes 333.15 K. This setter
                // raises no change notification.
                var domänenWert = new Temperatur(ConverterManager.Convert(eingabe, DefaultUnits.Temperatur, "Kelvin"));
                ((ProjektBerechnung) KtsProjekt.Berechnung).DhtConfiguration.TemperatureInletObsolete = domänenWert;
            }
        }

        protected override bool IsPageValid()
        {
            // Always reports the page as valid; the messages from the indexer take no part in this
            // check.
            return true;
        }

      
        #region IDataErrorInfo

        ///<summary>
        ///Returns the validation message, if there is any. If no error message was generated, returns null.
        ///</summary>
        ///<param name="columnName"></param>
        ///<returns>
        ///Null if the data can be validated, otherwise returns an error message
        ///</returns>
        public string this[string columnName]
        {
            get
            {
                // Called with a property name such as "TemperaturPWCInGrad"; the whole check is
                // passed to Util.Validation.Validator together with this object.
                return Util.Validation.Validator.Validate(columnName, this);
            }
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <value></value>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        [Browsable(false)]
        public string Error { get; private set; }

        #endregion
	}
}
