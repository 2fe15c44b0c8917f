/*
 * Three one-way WPF converters turn a PwcStrömungsteilerAnalyseResult into display values. The
 * first picks a brush from the result's dashboard status. The second builds a tooltip view model
 * from the result and the material and manufacturer repositories supplied by a multi-binding, and
 * caches it per result. The third adds the two flow values and formats the sum through
 * CommonValueConverter.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Windows.Media;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PwcStrömungsteilerAnalyse;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PwcStrömungsteiler;

/// <summary>
/// A new brush is created on every call, and anything other than a result gets the same fixed ARGB
/// fallback brush.
/// </summary>
internal class PwcStrömungsteilerAnalyseResultToColorBrushConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult = value as PwcStrömungsteilerAnalyseResult;
		if (pwcStrömungsteilerAnalyseResult != null)
		{
			// Finished maps to green, Warning to yellow and Attention to red; any other status
			// falls through to the fallback brush.
			switch (pwcStrömungsteilerAnalyseResult.GetDashboardButtonStatus())
			{
			case Talrovel.TelerikUtils.Dashboard.DashboardButtonStatus.Finished:
				return new SolidColorBrush(Colors.LimeGreen);
			case Talrovel.TelerikUtils.Dashboard.DashboardButtonStatus.Warning:
				return new SolidColorBrush(Colors.Yellow);
			case Talrovel.TelerikUtils.Dashboard.DashboardButtonStatus.Attention:
				return new SolidColorBrush(Colors.Red);
			default:
				return (SolidColorBrush)new BrushConverter().ConvertFromString("#ffe1e1e1");
			}
		}
		// Reached for null or for any value that is not a result, so the binding still gets a
		// brush.
		return (SolidColorBrush)new BrushConverter().ConvertFromString("#ffe1e1e1");
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}

internal class PwcStrömungsteilerAnalyseResultToPwcStrömungsteilerKennlinienViewModelConverter : IMultiValueConverter
{
	/// <summary>
	/// ConditionalWeakTable keys by reference and holds each entry only while its result object is
	/// reachable, so repeated bindings reuse one tooltip view model without keeping old results
	/// alive.
	/// </summary>
	private static readonly ConditionalWeakTable<object, PwcStrömungsteilerKennlinienTooltipViewModel> Cache = new ConditionalWeakTable<object, PwcStrömungsteilerKennlinienTooltipViewModel>();

	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		// The expected order is [0] the result view model, [1] the material repository and [2] the
		// manufacturer repository; any other count leaves the target unchanged via
		// Binding.DoNothing.
		if (values.Length == 3)
		{
			// A direct cast is used here, so a value of another type throws and only null is
			// handled.
			PwcStrömungsteilerAnalyseResultViewModel pwcStrömungsteilerAnalyseResultViewModel = (PwcStrömungsteilerAnalyseResultViewModel)values[0];
			if (pwcStrömungsteilerAnalyseResultViewModel == null)
			{
				return Binding.DoNothing;
			}
			PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult = pwcStrömungsteilerAnalyseResultViewModel.PwcStrömungsteilerAnalyseResult;
			// The cache key is the inner result, not the view model, so two view models wrapping
			// one result share a tooltip. The repositories are read only on a cache miss.
			if (!Cache.TryGetValue(pwcStrömungsteilerAnalyseResult, out var value))
			{
				IMaterialRepository materialRepository = (IMaterialRepository)values[1];
				IManufacturerRepository manufacturerRepository = (IManufacturerRepository)values[2];
				value = new PwcStrömungsteilerKennlinienTooltipViewModel(materialRepository, manufacturerRepository, pwcStrömungsteilerAnalyseResult);
				Cache.Add(pwcStrömungsteilerAnalyseResult, value);
			}
			return value;
		}
		return Binding.DoNothing;
	}

	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}

internal class PwcStrömungsteilerAnalyseResultToVsNachgeschaltet : IValueConverter
{
	/// <summary>
	/// Selects the unit and format that CommonValueConverter applies; it defaults to VolumenstromLs
	/// and can be replaced through the setter.
	/// </summary>
	public CommonValueConverterTag Kennung { get; set; }

	public PwcStrömungsteilerAnalyseResultToVsNachgeschaltet()
	{
		Kennung = CommonValueConverterTag.VolumenstromLs;
	}

	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult)
		{
			CommonValueConverter commonValueConverter = new CommonValueConverter();
			commonValueConverter.Kennung = Kennung;
			Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom? durchgangsVolumenstrom = pwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom;
			Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom? ringVolumenstrom = pwcStrömungsteilerAnalyseResult.RingVolumenstrom;
			// The values are summed only when both are present, for example 0.2 and 0.3 give 0.5;
			// if either is null, null is passed on for formatting.
			Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom? value2 = ((durchgangsVolumenstrom.HasValue & ringVolumenstrom.HasValue) ? new Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom?(durchgangsVolumenstrom.GetValueOrDefault() + ringVolumenstrom.GetValueOrDefault()) : null);
			return commonValueConverter.Convert(value2, targetType, parameter, culture);
		}
		// Input that is not a result yields null instead of formatted text.
		return null;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
