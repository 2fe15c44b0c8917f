/*
 * A Telerik grid aggregate that adds up Volumenstrom values and returns the total as formatted
 * text. VolumenstromSumFunction passes the name of the static aggregation method and its declaring
 * type to the base aggregate function, which then calls
 * VolumenstromAggregator.SumVolumenstromFormatted with the group's items and member selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.VolumeFlows
{
    public class VolumenstromSumFunction : EnumerableSelectorAggregateFunction
    {
        protected override string AggregateMethodName => nameof(VolumenstromAggregator.SumVolumenstromFormatted);
        protected override Type ExtensionMethodsType => typeof(VolumenstromAggregator);
    }

    public static class VolumenstromAggregator
    {
        /// <summary>
        /// Only Volumenstrom members are supported, and any other member type throws
        /// NotImplementedException. For an empty sequence the sum stays null and is passed to the
        /// formatter as null.
        /// </summary>
        public static object SumVolumenstromFormatted<TSource, TMember>(
            IEnumerable<TSource> items, Func<TSource, TMember> selector)
        {
            if (typeof(TMember) == typeof(Volumenstrom)) 
            {
                Volumenstrom? sum = null;
                foreach (TMember memberValue in items.Select(selector)) 
                {
#pragma warning disable CA1062 // Validate arguments of public methods
                    // The cast goes through object because a generic TMember cannot be cast
                    // straight to the Volumenstrom struct.
                    var volumenstrom = (Volumenstrom)(object)memberValue;
#pragma warning restore CA1062 // Validate arguments of public methods
                    sum = sum.HasValue ? sum.Value + volumenstrom: volumenstrom;
                }

                // The total is formatted in litres per second with two-digit precision. If no type
                // info is found, the null-conditional call returns null.
                var propertyInfo = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(typeof(Volumenstrom), nameof(Volumenstrom.LtrProS));
                return propertyInfo?.GetStringValue(sum, Precision.Precision2);
            }

            throw new NotImplementedException();
        }
    }
}
