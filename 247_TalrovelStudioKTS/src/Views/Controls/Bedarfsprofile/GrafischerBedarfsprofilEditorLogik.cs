using Talrovel.Kts.OxyPlot;
using Talrovel.Common.Domaintypes;
using Talrovel.Studio.KTS.ViewModels;
using System.Collections.Generic;
using System;

namespace Talrovel.Studio.KTS.Views.Controls.Bedarfsprofile
{
    internal static class GrafischerBedarfsprofilEditorLogik
    {
        #region Public Methods

        /// <summary>
        /// Convert Leistung values to a List of DataPoints representing a minute each.
        /// </summary>
        /// <param name="leistungen">
        /// Power values of a faked day representing minutes.
        /// </param>
        /// <returns>
        /// List of Diagram Datapoints for each minute.
        /// </returns>
        public static List<DiagramDataPoint> ConvertLeistungToDiagramDataPoints(IEnumerable<Leistung> leistungen)
        {
            List<DiagramDataPoint> convertedData = new List<DiagramDataPoint>();

            DateTime time = new DateTime(2013, 1, 1);
            foreach (Leistung leistung in leistungen)
            {
                convertedData.Add(new DiagramDataPoint(time, leistung.InKW));
                time += new TimeSpan(0, 1, 0);
            }

            return convertedData;
        }

        /// <summary>
        /// Connect multiple minutes to one hour represented by one value, calculating the avarage value.
        /// </summary>
        /// <param name="data">
        /// List of Diagram Datapoints for each minute.
        /// </param>
        /// <returns>
        /// List of Diagram Datapoints, that always contain a value representing the power a which is hold for 60 minutes (starting
        /// at 30 minutes of the time point). The power value is calculated as the average value of the minute values.
        /// </returns>
        public static List<DiagramDataPoint> VerdichteDaten(List<DiagramDataPoint> data)
        {
            List<DiagramDataPoint> convertedData = new List<DiagramDataPoint>();

            double currentValue = 0.0;
            for (int i = 0; i < data.Count; i++)
            {
                currentValue += data[i].YValue;
                if ((i + 1) % 60 == 0)
                {
                    double average = currentValue / 60.0;
                    convertedData.Add(new DiagramDataPoint(data[i - 29].Time, average));
                    currentValue = 0.0;
                }
            }

            return convertedData;
        }

        /// <summary>
        /// Let other values in the hour be influenced by an value change of one hour value. 1 minute is changed 1/60, the second 2/60, for each user input
        /// change. different to the user change the values are additive.
        /// </summary>
        /// <param name="data">
        /// List of Diagram Datapoints, that always contain a value representing the power a which is hold for 60 minutes (starting
        /// at 30 minutes of the time point). The power value is calculated as the average value of the minute values.
        /// </param>
        /// <param name="index">
        /// Index of the changed hour value.
        /// </param>
        /// <param name="oldYValue">
        /// Old power value for the hour.
        /// </param>
        /// <param name="newYValue">
        /// New power value for the hour.
        /// </param>
        public static void VerschiebeWerte(List<DiagramDataPoint> data, int index, double oldYValue, double newYValue)
        {
            int position = 30 + (index * 60);
            for (int minute = 0; minute < 60; minute++)
            {
                double faktor = (60.0 - minute) / 60.0;
                if (position + minute < data.Count)
                { data[position + minute].YValue = Math.Max(0.0, data[position + minute].YValue + faktor * (newYValue - oldYValue)); }

                if (position - minute - 1 >= 0)
                { data[position - minute - 1].YValue = Math.Max(0.0, data[position - minute - 1].YValue += faktor * (newYValue - oldYValue)); }
            }
        }

        #endregion Public Methods
    }
}
