/*
 * Wraps a caller-supplied callback in a command that the control's button can bind to. The
 * callback comes in through a dependency property and runs only when the command fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.CadApi.Ui.Controls
{
    public partial class StartCalculationControl : UserControl
    {
        public static readonly DependencyProperty StartCalculationProperty =
            DependencyProperty.Register(nameof(StartCalculation), typeof(Action), typeof(StartCalculationControl), new PropertyMetadata(null));

        public Action StartCalculation
        {
            get { return (Action)GetValue(StartCalculationProperty); }
            set { SetValue(StartCalculationProperty, value); }
        }

        public ICommand StartCalculationCommand { get; }


        /// <summary>
        /// The command is created before InitializeComponent, so bindings in the markup find it
        /// already set; the property never raises a change notification.
        /// </summary>
        public StartCalculationControl()
        {
            this.StartCalculationCommand = new DelegateCommand(Start);
            InitializeComponent();
        }

        private void Start()
        {
            // Fails with an exception when no callback is bound, instead of doing nothing.
            if (StartCalculation == null)
            {
                throw new ArgumentNullException("StartCalculation-Property ist nicht gesetzt.");
            }

            StartCalculation();
        }
    }
}
