/*
 * Reads one named property from every item of the RadPropertyGrid that hosts a given control, and
 * turns the results into display text. Each public entry point first walks up the visual tree to
 * that grid. The private GetPropertyValues then reads the property by reflection from each object
 * in the grid's Item collection. GetValueStatistics picks its text by case: a breakdown of
 * differing values with counts, min/max and Länge sum/average, a count of equal lengths, a single
 * formatted value, or a watermark when nothing was read. GetWatermarkText uses the same values to
 * choose a placeholder, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.DomainTypes.WpfConverter.Collections;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;
using Talrovel.Common.DomainTypes.WpfConverter.Model;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Ui.PropertyGrids.Properties;
using Talrovel.Ui.Wpf.Services;
using Telerik.Windows.Controls;

namespace Talrovel.Ui.PropertyGrids
{
  public class PropertyGridControlUtils
  {
    /// <summary>
    /// Returns an empty sequence when the control has no grid ancestor; otherwise the values are
    /// materialized so that every reflection read happens here, once.
    /// </summary>
    public IEnumerable<object> GetPropertyValues(Control control, string propertyName)
    {
      RadPropertyGrid propertyGrid = GetPropertyGrid(control);
      if (propertyGrid == null)
        return Enumerable.Empty<object>();

      return GetPropertyValues(propertyGrid, propertyName).ToArray();
    }

    public RadPropertyGrid GetPropertyGrid(Control control)
    {
      // GetVisualParentsOfType yields the RadPropertyGrid ancestors of the control; the first one
      // it returns is used, or null when there is none.
      return VisualTreeUtils.GetVisualParentsOfType<RadPropertyGrid>(control).FirstOrDefault();
    }

    public IEnumerable<object> GetSelectedItems(Control control)
    {
      RadPropertyGrid propertyGrid = GetPropertyGrid(control);
      if (propertyGrid == null)
        return Enumerable.Empty<object>();

      // This returns null rather than an empty sequence when Item is not an IEnumerable<object>,
      // so callers must check for null.
      IEnumerable<object> selectedItems = propertyGrid.Item as IEnumerable<object>;
      return selectedItems;
    }

    private string TryGetWatermarkTextWennNull(RadPropertyGrid propertyGrid, string propertyName)
    {
      IEnumerable<object> selectedItems = propertyGrid.Item as IEnumerable<object>;
      object[] array = selectedItems?.ToArray();
      if (array == null || !array.Any())
        return null;

      // The attribute is looked up on the first item's runtime type only, and other items in a
      // mixed selection are not consulted. Null results from no items, an unknown property name or
      // a property without the attribute.
      PropertyInfo propertyInfo = array.First().GetType().GetProperty(propertyName);
      if (propertyInfo == null)
        return null;

      return propertyInfo.GetCustomAttribute<Attributes.PropertyGridWaterMarkTextAttribute>()?.WaterMarkText;
    }

    /// <summary>
    /// Yields one entry per item, in item order, and an item whose type lacks the property
    /// contributes null. A TargetInvocationException from a getter discards every value and leaves
    /// the empty sequence. A null name raises ArgumentNullException, which the catch does not
    /// handle, so it reaches the caller.
    /// </summary>
    private IEnumerable<object> GetPropertyValues(RadPropertyGrid propertyGrid, string propertyName)
    {
      IEnumerable<object> result = Enumerable.Empty<object>();
      try
      {
        if (propertyName == null)
          throw new ArgumentNullException(nameof(propertyName));

        IEnumerable<object> selectedItems = propertyGrid.Item as IEnumerable<object>;
        if (selectedItems != null)
          result = selectedItems.Select(viewModel => viewModel.GetType().GetProperty(propertyName)?.GetValue(viewModel, null)).ToArray();
      }
      catch (TargetInvocationException)
      {
        //ignorieren
      }
      return result;
    }

    public string GetValueStatistics(Control control, string propertyName)
    {
      RadPropertyGrid propertyGrid = GetPropertyGrid(control);

      if (propertyGrid == null)
        return null;

      object[] propertyValues = GetPropertyValues(propertyGrid, propertyName).ToArray();

      CommonValueTypeInfo datenTyp = null;
      // A type info is looked up only when every value has the same runtime type and none is null.
      // For example, two ints and one double give no common type, so the values are shown with
      // ToString.
      Type commonType = TryGetCommonType(propertyValues);
      if (commonType != null)
      {
        datenTyp = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(commonType, propertyName, GlobalizerSetting.MeasurementSystem);
        // Holding Shift while the text is built drops the type info for non-metric measurement
        // systems, so raw values appear instead of converted ones.
        if (datenTyp != null
            && Keyboard.Modifiers == ModifierKeys.Shift
            && GlobalizerSetting.MeasurementSystem != MeasurementSystem.Metric)
          datenTyp = null;
      }

      if (propertyValues.Any())
      {
        if (!propertyValues.AreAllValuesEqual())
          return GetValueStatistics(propertyValues, datenTyp);

        // Equal values that are all Länge and more than one get a count plus sum and average. A
        // single value, or equal values of other types, fall through to one formatted value.
        if (propertyValues.Length > 1 && AreAllValuesOfTypeLänge(propertyValues))
          return GetValueStatisticsForEqualPropertiesOfTypeLänge(propertyValues, datenTyp);

        if (datenTyp == null)
          return propertyValues.First()?.ToString();

        return datenTyp.GetGlobalDisplayString(propertyValues.First(), Precision.Plus2);
      }

      // Reached only when no values were read (no grid items, or a swallowed getter exception).
      // All is true on an empty array, so the attribute watermark or the 'being calculated'
      // resource is returned.
      if (propertyValues.All(value => value == null))
      {
        string watermarkTextWennNull = TryGetWatermarkTextWennNull(propertyGrid, propertyName);

        if (watermarkTextWennNull != null)
          return watermarkTextWennNull;

        return Resources.PropertyGridControlUtils_GetValueStatistics_Wert_wird_berechnet;
      }

      return null;
    }

    /// <summary>
    /// Null is shown as the 'not set' resource; without type info the value's ToString is used.
    /// </summary>
    private string GetGlobalDisplayString(object value, CommonValueTypeInfo datenTyp)
    {
      if (value == null)
        return Resources.PropertyGridControlUtils_GetDisplayNameOfPropertyValue_nicht_gesetzt;

      if (datenTyp == null)
        return value.ToString();

      return datenTyp.GetGlobalDisplayString(value, Precision.Plus2);
    }

    private string GetValueStatistics(object[] propertyValues, CommonValueTypeInfo datenTyp)
    {
      // Sorting needs every distinct key to be IComparable. A null key or a non-comparable object
      // leaves the groups in first-occurrence order, which GroupBy keeps.
      object[] distinctValues = propertyValues.Distinct().ToArray();
      object[] comparableObjects = distinctValues.Where(obj => obj is IComparable).ToArray();
      List<IGrouping<object, object>> groupsInAscendingOrder = propertyValues.GroupBy(value => value).ToList();
      if (comparableObjects.Length == distinctValues.Length)
        groupsInAscendingOrder.Sort(new GroupingComparer());

      StringBuilder resultString = new StringBuilder(string.Format(Resources.PropertyGridControlUtils_GetValueStatistics_unterschiedliche_Werte, groupsInAscendingOrder.Count));

      // Example: values 3, 1, 3 give two sorted groups, listed as '1' and '3 (2)' after a header
      // with count 2. Beyond ten groups, a trailing '...' stands for the rest.
      foreach (IGrouping<object, object> grouping in groupsInAscendingOrder.Take(10))
      {
        string value = GetGlobalDisplayString(grouping.Key, datenTyp);
        int count = grouping.Count();
        if (count > 1)
          resultString.AppendFormat("{0}{1} ({2})", "\n  ", value, count);
        else
          resultString.AppendFormat("{0}{1}", "\n  ", value);
      }

      if (groupsInAscendingOrder.Count > 10)
        resultString.Append("\n  ...");

      // Min and max consider only the distinct comparable values other than strings, bools and
      // objects of a type named ProduktLink, and they need at least two such values.
      object[] numericValues = comparableObjects.Where(obj => !(obj is string) && !(obj is bool) && obj.GetType().Name != "ProduktLink").ToArray();
      if (numericValues.Length > 1)
      {
        object minPropertyValue = numericValues.Min();
        // With mixed runtime types, a null among the values or Shift held, datenTyp is null here and
        // the raw ToString output is shown.
        string minPropertyValueString = GetGlobalDisplayString(minPropertyValue, datenTyp);
        object maxPropertyValue = numericValues.Max();
        string maxPropertyValueString = GetGlobalDisplayString(maxPropertyValue, datenTyp);
        resultString.AppendFormat(Resources.PropertyGridControlUtils_GetValueStatistics, minPropertyValueString, maxPropertyValueString);
      }

      // The returned builder is ignored here because, when sums apply, resultString itself is
      // appended to.
      AppendSummableWerte(propertyValues, resultString, datenTyp);

      return resultString.ToString();
    }

    /// <summary>
    /// Called only with two or more equal Länge values, so the result is the header, the shared
    /// value with its count, and the sum/average block.
    /// </summary>
    private string GetValueStatisticsForEqualPropertiesOfTypeLänge(object[] propertyValues, CommonValueTypeInfo datenTyp)
    {
      if (propertyValues.Length == 1)
        return propertyValues[0].ToString();

      StringBuilder result = new StringBuilder(string.Format(Resources.PropertyGridControlUtils_GetValueStatisticsForEqualPropertiesOfTypeLänge_gleiche_Werte, propertyValues.Length));

      string text = GetGlobalDisplayString(propertyValues.First(), datenTyp);
      result.AppendFormat("\n{0} ({1})", text, propertyValues.Length);

      return AppendSummableWerte(propertyValues, result, datenTyp).ToString();
    }

    private StringBuilder AppendSummableWerte(object[] propertyValues, StringBuilder stringBuilder, CommonValueTypeInfo datenTyp)
    {
      // Sum and average are added only for two or more Länge values. For example, lengths 2, 3 and
      // 4 give sum 9 and average 9 / 3.0 = 3, both formatted with the type info. Otherwise a fresh
      // empty builder is returned and the passed one is left unchanged.
      Länge[] propertyValuesAsLength = propertyValues.OfType<Länge>().ToArray();
      if (propertyValuesAsLength.Length > 1)
      {
        Länge sum = propertyValuesAsLength.Sum();
        string sumString = GetGlobalDisplayString(sum, datenTyp);
        string averageString = GetGlobalDisplayString(sum/(double) propertyValuesAsLength.Length, datenTyp);
        return stringBuilder.AppendFormat(Resources.PropertyGridControlUtils_AppendSummableWerte, sumString, averageString);
      }

      return new StringBuilder(string.Empty);
    }

    /// <summary>
    /// Returns null when nothing was read or all values are equal, so the field shows the value
    /// itself. All-null values yield the attribute text in angle brackets, unwrapped if it is
    /// whitespace, or else the 'being calculated' resource. Differing values yield the 'varies'
    /// resource.
    /// </summary>
    public string GetWatermarkText(Control control, string propertyName)
    {
      object[] propertyValues = GetPropertyValues(control, propertyName).ToArray();

      if (!propertyValues.Any())
        return null;

      if (propertyValues.All(value => value == null))
      {
        RadPropertyGrid propertyGrid = GetPropertyGrid(control);
        if (propertyGrid != null)
        {
          string watermarkTextWennNull = TryGetWatermarkTextWennNull(propertyGrid, propertyName);
          if (watermarkTextWennNull != null)
          {
            if (string.IsNullOrWhiteSpace(watermarkTextWennNull))
              return watermarkTextWennNull;

            return string.Concat("<", watermarkTextWennNull, ">");
          }
        }

        return Resources.PropertyGridControlUtils_GetWatermarkText_wird_berechnet;
      }

      if (propertyValues.AreAllValuesEqual())
        return null;

      return Resources.PropertyGridControlUtils_GetWatermarkText_variiert;
    }

    private bool AreAllValuesOfTypeLänge(object[] objects)
    {
      return objects.All(obj => obj is Länge);
    }

    /// <summary>
    /// A null first value, or any value whose runtime type differs from the first (including a
    /// later null), yields null.
    /// </summary>
    private Type TryGetCommonType(object[] objects)
    {
      if (objects == null || !objects.Any())
        return null;

      Type type = objects.First()?.GetType();
      if (type == null)
        return null;

      foreach (object o in objects.Skip(1))
      {
        if (o?.GetType() != type)
          return null;
      }

      return type;
    }

    /// <summary>
    /// Null groupings sort after non-null ones. Keys are cast to IComparable, which holds because
    /// sorting is applied only when every distinct key is comparable.
    /// </summary>
    private class GroupingComparer : IComparer<IGrouping<object, object>>
    {
      public int Compare(IGrouping<object, object> grouping1, IGrouping<object, object> grouping2)
      {
        if (grouping1 == null)
          return grouping2 != null ? 1 : 0;

        if (grouping2 == null)
          return -1;

        return (((IComparable)grouping1.Key).CompareTo(grouping2.Key));
      }
    }
  }
}
