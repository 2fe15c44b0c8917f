/*
 * Wizard page for the heating-supply side of a project. Every property converts between the units
 * shown in the form and the ProjektBerechnung behind KtsProjekt.Berechnung, so the page keeps no
 * values of its own and edits land directly in the calculation. Quantities are stored as typed
 * domain values (Leistung, Temperatur, DomainValue) and are converted to kilowatt, degrees Celsius
 * or percent on each access. The pressure stage is not stored but derived each time from the
 * calculation's pressure loss. Field validation runs through the IDataErrorInfo indexer, which
 * hands the column name and this instance to the shared validator.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using DataAnnotationsExtensions;
using Talrovel.DomainTypes;
using Talrovel.Product.WaterSystems.HeatingSystem;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Projekthandling;
using Talrovel.Product.WaterSystems.DhwSystem;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Util;

#endregion

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
	public class WärmeversorgungViewModel : KtsWizardPageViewModel, IDataErrorInfo
	{
        [MinAttribute(0, ErrorMessage = "Die Anzahl der Winkel darf nicht negativ sein")]
        [Required(ErrorMessage = "Das Feld 'Anzahl der Winkel' wird benötigt.")]
        public int? AnzahlWinkel
        {
            get
            {
                // Each accessor casts Berechnung to ProjektBerechnung. Any other calculation type
                // throws InvalidCastException.
                return ((ProjektBerechnung)KtsProjekt.Berechnung).AnzahlWinkel;
            }
            set
            {
                ((ProjektBerechnung)KtsProjekt.Berechnung).AnzahlWinkel = value;
            }
        }

        public bool MitDreiwegeVentil
        {
            get { 
                return true;
            }
            set { 
            }
        }

        [MinAttribute(0.0001, ErrorMessage = "Die summierte Rohrlänge muss mindestens 1 Millimeter betragen")]
	    [Required(ErrorMessage = "Das Feld 'summierte Rohrlänge' wird benötigt.")]
	    public double RohrlängeInMeter
	    {
            // The length is held in meters on the calculation, with no conversion.
            get { return ((ProjektBerechnung)KtsProjekt.Berechnung).RohrlängeHeizungInMeter; }
            set { 
                ((ProjektBerechnung)KtsProjekt.Berechnung).RohrlängeHeizungInMeter = value;
            }
	    }

        [MaxAttribute(100000, ErrorMessage = "Die maximale Wärmeerzeugerleistung darf höchstens 100.000 kW betragen.")]
        [Required(ErrorMessage = "Das Feld 'LeistungWärmeErzeuger' wird benötigt.")]
        public double LeistungWärmeErzeugerInkW
        {
            get
            {
               // The getter converts the stored Leistung to kilowatt, and the setter wraps the
               // entered number as kilowatt. Entering 250 stores a Leistung of 250 kW, and reading
               // it back gives 250.
               return ((ProjektBerechnung)KtsProjekt.Berechnung).LeistungWärmeerzeuger.In(KilowattLeistung);
            }
            set
            {
                ((ProjektBerechnung)KtsProjekt.Berechnung).LeistungWärmeerzeuger = new Leistung(value, KilowattLeistung);
            }
        }

        [Required(ErrorMessage = "Das Feld 'MaximaleWärmequellenVorlaufTemperatur' wird benötigt.")]
        [System.ComponentModel.DataAnnotations.Range(40, 100, ErrorMessage = "Die temperatur muß zwischen 40°C und 100 °C liegen.")]
        public double MaximaleWärmequellenVorlaufTemperaturInGrad
        {
            get
            {
                // The 40–100 range applies to the Celsius value produced here, whatever unit the
                // Temperatur was stored in.
                return ((ProjektBerechnung)KtsProjekt.Berechnung).MaxVorlaufTemperaturInletHeating.In(CelsiusTemperatur);
            }
            set
            {
                ((ProjektBerechnung)KtsProjekt.Berechnung).MaxVorlaufTemperaturInletHeating = new Temperatur(value, CelsiusTemperatur);
            }
        }
        
        [Required(ErrorMessage = "Das Feld 'MaximaleWärmequellenVorlaufTemperaturDesinfektion' wird benötigt.")]
        [MinAttribute(75, ErrorMessage = "Die Wärmeerzeugervorlauftemperautr für die Desinfektion muss mindestens 75 °C betragen.")]
        public double MaximaleWärmequellenVorlaufTemperaturDesinfektionInGrad
        {
            get
            {
                return ((ProjektBerechnung)KtsProjekt.Berechnung).MaxVorlaufTemperaturInletHeatExchangerDisinfection.In(CelsiusTemperatur);
            }
            set
            {
                ((ProjektBerechnung)KtsProjekt.Berechnung).MaxVorlaufTemperaturInletHeatExchangerDisinfection = new Temperatur(value, CelsiusTemperatur);
            }
        }

        [MinAttribute(0, ErrorMessage = "Geben Sie einen positiven Wert ein.")]
        [Required(ErrorMessage = "Das Feld 'Schalthysterese' wird benötigt.")]
        public double SicherheitsZuschlagInProzent
        {
            get { return ((ProjektBerechnung)KtsProjekt.Berechnung).SicherheitsZuschlagInProzent; }
            set { ((ProjektBerechnung)KtsProjekt.Berechnung).SicherheitsZuschlagInProzent = value; }
        }

        [MinAttribute(10, ErrorMessage = "Geben Sie einen Wert von mindestens 10 % ein !")]
        [Required(ErrorMessage = "Das Feld 'Rücklaufpuffervolumen' wird benötigt.")]
        public double RücklaufPufferVolumenInProzent
        {
            get
            {
                // Stored as a DomainValue in the Prozent unit; entering 10 creates DomainValue(10,
                // Prozent), the lowest value the Min rule allows.
                return ((ProjektBerechnung)KtsProjekt.Berechnung).SchichtungsVolumenHeizung.In(Prozent);
            }
            set { ((ProjektBerechnung)KtsProjekt.Berechnung).SchichtungsVolumenHeizung = new DomainValue(value, Prozent); }
        }

        public string ToolTipLeistungWärmeerzeuger
        {
            get
            {
                // Formats the tooltip from the current kilowatt value on each read, so it reflects
                // the calculation only when the binding re-reads it.
                return String.Format(
                    ViewResources.WärmeversorgungViewResources.ToolTip_Leistunggbedarf_wärmerzeuger,
                    LeistungWärmeErzeugerInkW);
            }
        }

        [Required(ErrorMessage = "Bitte passen Sie die Druckstufe an Ihre Anlage an")]
        public Druckstufe? MaximalHeizungsseitigerBetriebsdruckInBar
        {
            get
            {
                // Picks the first available stage whose DruckInBar covers both the operating
                // pressure and the back pressure computed from PressureLoss, so the list's order
                // decides the result. With computed pressures of 5.2 and 4.0 bar and stages of 6
                // and 10 bar in that order, 6 bar is chosen. If no stage is high enough, First
                // throws InvalidOperationException.
                return VerfügbareDruckstufen.First(d => BerechnungWasserStoff.BerechneBetriebsdruckInBar(((ProjektBerechnung)KtsProjekt.Berechnung).PressureLoss) <= d.DruckInBar && BerechnungWasserStoff.BerechneProjektRückdruckInBar(((ProjektBerechnung)KtsProjekt.Berechnung).PressureLoss) <= d.DruckInBar);
            }
            set
            {
                // A null selection is ignored. Otherwise the stage's DruckwerteOhneAbsolutdruck
                // replaces PressureLoss, and the getter then derives the shown stage again from
                // those values.
                if (value != null)
                    ((ProjektBerechnung)KtsProjekt.Berechnung).PressureLoss = value.Value.DruckwerteOhneAbsolutdruck;
            }
        }

        public IEnumerable<Druckstufe> VerfügbareDruckstufen
        {
            // Exposes the shared Druckstufenliste.Druckstufen sequence that both the selection
            // list and the getter above search.
            get { return Druckstufenliste.Druckstufen; }
        }

        public int[] VerfügbareMaximaleAnzahlThermotanks
        {
            get
            {
                // A new array of 1 to 6 is built on every read.
                return new[] { 1, 2, 3, 4, 5, 6 };
            }
        }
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
                // The validator receives the property name and this page. A null result means the
                // field is valid, as IDataErrorInfo expects.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool IsPageValid()
        {
            return true;
        }
    }
}
