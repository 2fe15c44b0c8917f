/*
 * Implements ILabeling for DPNI; every member, whether it is asked by labeling type, labeling id
 * or handle, throws NotImplementedException, so any caller reaching labeling through this class
 * gets that exception instead of a value.
 */
using System;

using Talrovel.Core.Dpni.Contracts;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public class DpniLabeling : ILabeling
    {
        #region Implementation of ILabeling

        public string[] GetAvailableIds(string labelingType)
        {
            throw new NotImplementedException();
        }

        public string GetDisplayName(string labelingType, string labelingId)
        {
            throw new NotImplementedException();
        }

        public string GetFormatedLabelingText(string handle)
        {
            throw new NotImplementedException();
        }

        public string GetLabelingType(string handle)
        {
            throw new NotImplementedException();
        }

        public string GetUnit(string labelingType, string labelingId)
        {
            throw new NotImplementedException();
        }

        public string GetValue(string handle, string labelingId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
