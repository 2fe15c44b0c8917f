/*
 * Connects a drawing's info object and a calculation callback to the control's markup.
 * IstGrundriss reads and writes the drawing type stored inside DrawingInfo, not a value of its
 * own. Replacing DrawingInfo raises PropertyChanged for IstGrundriss too, because the flag depends
 * on the new object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Core.CadApi.Ui.Controls
{
    public partial class InitDocumentControl : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty DrawingInfoProperty =
            DependencyProperty.Register("DrawingInfo", typeof(IDrawingInfo), typeof(InitDocumentControl), new PropertyMetadata(null, OnDrawingInfoChanged));

        public IDrawingInfo DrawingInfo
        {
            get { return (IDrawingInfo)GetValue(DrawingInfoProperty); }
            set { SetValue(DrawingInfoProperty, value); }
        }
        
        /// <summary>
        /// A new DrawingInfo may carry a different drawing type, so IstGrundriss is raised along
        /// with DrawingInfo.
        /// </summary>
        private static void OnDrawingInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (InitDocumentControl)d;
            control.OnPropertyChanged(nameof(DrawingInfo));
            control.OnPropertyChanged(nameof(IstGrundriss));
        }

        /// <summary>
        /// Holds the callback the hosting code supplies to start the calculation; this control only
        /// stores it and reports its changes.
        /// </summary>
        public static readonly DependencyProperty StartCalculationProperty =
            DependencyProperty.Register("StartCalculation", typeof(Action), typeof(InitDocumentControl), new PropertyMetadata(null, OnStartCalculationChanged));

        public Action StartCalculation
        {
            get { return (Action)GetValue(StartCalculationProperty); }
            set { SetValue(StartCalculationProperty, value); }
        }

        private static void OnStartCalculationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (InitDocumentControl)d;
            control.OnPropertyChanged(nameof(StartCalculation));
        }

        public InitDocumentControl()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The getter returns false while DrawingInfo is null. The setter maps true to Grundriss
        /// and false to Schema, writes only when the type really changes, and then raises the
        /// change itself, because writing into DrawingInfo does not pass through a dependency
        /// property.
        /// </summary>
        public bool IstGrundriss
        {
            get { return DrawingInfo?.DrawingType == DrawingType.plan; }
            set
            {
                DrawingType type = value ? DrawingType.plan : DrawingType.schema;
                if (DrawingInfo != null && type != DrawingInfo.DrawingType)
                {
                    DrawingInfo.DrawingType = type;
                    OnPropertyChanged(nameof(IstGrundriss));
                }
            }
        }
    }
}
