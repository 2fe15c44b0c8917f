/*
 * Lets the user apply preset flow and return temperature pairs for the Mischer or
 * Thermischererzeuger settings of the view model. Each preset button's caption holds a pair such
 * as "70/50". The click handler splits the caption and assigns each half to a string property
 * backed by a TemperaturGlobalizer, which the constructor builds over the matching Temperatur
 * property. It then reads both Temperatur properties and passes them to the view model method
 * chosen by the button name.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    public partial class SystemTemperaturenControl : UserControl
    {
        /// <summary>
        /// Each globalizer is given a getter and a setter lambda over one Temperatur property, and
        /// the string properties read and write only through it.
        /// </summary>
        TemperaturGlobalizer _gVorlaufTemperatur;
        TemperaturGlobalizer _gRücklaufTemperatur;

        public SystemTemperaturenControl()
        {
            InitializeComponent();

            _gVorlaufTemperatur = new TemperaturGlobalizer(
                () => VorlaufTemperatur,
                t => SetVorlaufTemperatur(t)
            );

            _gRücklaufTemperatur = new TemperaturGlobalizer(
                    () => RücklaufTemperatur,
                    t => SetRücklaufTemperatur(t)
                );
        }

        /// <summary>
        /// The cast is unchecked: it throws InvalidCastException for a DataContext of another type
        /// and yields null when DataContext is null.
        /// </summary>
        public SystemTemperaturenViewModel ViewModel => (SystemTemperaturenViewModel)DataContext;
        public Temperatur VorlaufTemperatur
        {
            get;
            set;
        }

        public Temperatur RücklaufTemperatur
        {
            get;
            set;
        }

        public string VorlaufTemperaturString
        {
            get => _gVorlaufTemperatur.StringValue;
            set => _gVorlaufTemperatur.StringValue = value;
        }

        public string RücklaufTemperaturString
        {
            get => _gRücklaufTemperatur.StringValue;
            set => _gRücklaufTemperatur.StringValue = value;
        }

        private void SetVorlaufTemperatur(Temperatur value)
        {
            VorlaufTemperatur = value;
        }

        private void SetRücklaufTemperatur(Temperatur value)
        {
            RücklaufTemperatur = value;
        }

        private void OnButtonClicked(object sender, RoutedEventArgs e)
        {
            var button = (RadButton)sender;
            // For example, "70/50" splits into "70" and "50". Parts after a second slash are
            // ignored, and a caption without a slash throws IndexOutOfRangeException at
            // temperaturen[1].
            var temperaturen = button.Content.ToString()!.Split('/');
            VorlaufTemperaturString = temperaturen[0];
            RücklaufTemperaturString = temperaturen[1];
            var name = button.Name;
            // Only the name prefix picks the target. A button matching neither prefix still
            // updates both local temperatures but calls no view model method.
            if (name.StartsWith("Mischer"))
            {
                ViewModel!.SetMischerTemperaturen(VorlaufTemperatur, RücklaufTemperatur);
            }
            else if (name.StartsWith("Thermischererzeuger"))
            {
                ViewModel!.SetErzeugerTemperaturen(VorlaufTemperatur, RücklaufTemperatur);
            }
        }
    }
}
