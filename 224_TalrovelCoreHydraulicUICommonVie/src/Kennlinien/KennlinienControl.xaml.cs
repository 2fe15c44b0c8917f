/*
 * Declares the inputs of a characteristic curve view as four WPF dependency properties: the curve
 * dependencies, the current selection, and two getters for the flow path and the flow divider
 * analysis result. None of them is registered with a change callback, so setting them runs no code
 * in this class. Any reaction to a new value comes from whatever binds to these properties.
 */
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien
{
	/// <summary>
	/// Interaktionslogik für KennlinienControl.xaml
	/// </summary>
	public partial class KennlinienControl : UserControl
    {
        public KennlinienControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered with KennlinienControl as the owner type, and the default value is null.
        /// </summary>
        public static readonly DependencyProperty KennlinienDependenciesProperty = DependencyProperty.Register(
            "KennlinienDependencies", typeof(IKennlinienDependencies), typeof(KennlinienControl), new PropertyMetadata(default(IKennlinienDependencies)));

        public IKennlinienDependencies KennlinienDependencies
        {
            get => (IKennlinienDependencies)GetValue(KennlinienDependenciesProperty);
            set => SetValue(KennlinienDependenciesProperty, value);
        }

        /// <summary>
        /// Unlike the property of the same name on KennlinienBasisControl, a change here does not
        /// trigger a rebuild by itself.
        /// </summary>
        public static readonly DependencyProperty SelectionContainerProperty = DependencyProperty.Register(
            "SelectionContainer", typeof(SelectionContainer), typeof(KennlinienControl), new PropertyMetadata(default(SelectionContainer)));

        public SelectionContainer SelectionContainer
        {
            get => (SelectionContainer)GetValue(SelectionContainerProperty);
            set => SetValue(SelectionContainerProperty, value);
        }

        /// <summary>
        /// Both getter properties default to null and store whatever is assigned without any check.
        /// </summary>
        public static readonly DependencyProperty UngünstigsterFließwegGetterProperty = DependencyProperty.Register(
            "UngünstigsterFließwegGetter", typeof(UngünstigsterFließwegGetter), typeof(KennlinienControl), new PropertyMetadata(default(UngünstigsterFließwegGetter)));

        public UngünstigsterFließwegGetter UngünstigsterFließwegGetter
        {
            get => (UngünstigsterFließwegGetter)GetValue(UngünstigsterFließwegGetterProperty);
            set => SetValue(UngünstigsterFließwegGetterProperty, value);
        }

        public static readonly DependencyProperty PwcStrömungsteilerAnalyseResultGetterProperty = DependencyProperty.Register(
            "PwcStrömungsteilerAnalyseResultGetter", typeof(PwcStrömungsteilerAnalyseResultGetter), typeof(KennlinienControl), new PropertyMetadata(default(PwcStrömungsteilerAnalyseResultGetter)));

        public PwcStrömungsteilerAnalyseResultGetter PwcStrömungsteilerAnalyseResultGetter
        {
            get => (PwcStrömungsteilerAnalyseResultGetter)GetValue(PwcStrömungsteilerAnalyseResultGetterProperty);
            set => SetValue(PwcStrömungsteilerAnalyseResultGetterProperty, value);
        }
    }
}
