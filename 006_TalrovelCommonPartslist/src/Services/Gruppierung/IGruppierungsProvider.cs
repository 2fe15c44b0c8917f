/*
 * Contract of a grouping: assign levels to the rows, sort them by those levels, list the names of
 * the displayed levels and number the sorted rows.
 */
using System.Collections.Generic;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Services.Gruppierung
{
    /// <summary>
    /// Gliedert eine Stückliste in Ebenen (GliederungsEbenen), sortiert sie danach und nummeriert sie.
    /// </summary>
    public interface IGruppierungsProvider
    {
        string Beschreibung { get; }

        string DisplayName { get; }

        bool IsEnabled { get; }

        int Priority { get; }

        IEnumerable<TGroupAble> GruppiereStückliste<TGroupAble>(IEnumerable<TGroupAble> stückliste, GetManufacturerData getManufacturerData)
            where TGroupAble : IGroupAble;

        IEnumerable<string> GetAnzuzeigendeGruppierungsEbenen();

        /// <summary>
        /// Expects the rows in the order GruppiereStückliste returned them, since the numbering
        /// compares each row with the one before it.
        /// </summary>
        void BildeGliederungsNummern(IEnumerable<GroupableStück> stückliste);
    }
}
