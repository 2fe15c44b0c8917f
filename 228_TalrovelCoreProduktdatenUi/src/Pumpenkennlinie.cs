/*
 * Wraps a pump curve in a Telerik scatter area series with a black outline and transparent fill.
 * The series is bound to each point's XValue and YValue. Points passed to the constructor replace
 * the empty default collection, and Datenpunkte reads them back from the series.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui
{
	#region Kennlinie

	/// <summary>
	/// Kennlinie einer Pumpe als Diagrammserie.
	/// </summary>
	public class Pumpenkennlinie
	{
		public ScatterAreaSeries Kennlinie { get; set; } = new ScatterAreaSeries
		{
			ItemsSource = new ObservableCollection<ScatterDataPoint>(),
			Stroke = Brushes.Black,
			XValueBinding = new PropertyNameDataPointBinding("XValue"),
			YValueBinding = new PropertyNameDataPointBinding("YValue"),
			Fill = Brushes.Transparent
		};

	    public string Id { get; set; }

		public Pumpenkennlinie()
		{
		}

		public Pumpenkennlinie(IEnumerable<ScatterDataPoint> datenpunkte )
			: this()
		{
			// Replaces the empty ObservableCollection created by the property initializer.
			Kennlinie.ItemsSource = datenpunkte;
		}

		#region Properties

		public IEnumerable<ScatterDataPoint> Datenpunkte
		{
			get { return (IEnumerable<ScatterDataPoint>)Kennlinie.ItemsSource; }
		}

		#endregion
	}

	#endregion

}
