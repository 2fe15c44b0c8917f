/*
 * A serializable holder that pairs a pipe sequence id and its group id with a Datanorm link. Its
 * text form shows only the sequence id and the link.
 */
using System;

using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels
{
    [Serializable]
    public class AusgeblendetesRohrViewModel
    {
        public override string ToString()
        {
            return string.Format("{0} - {1}", RohrfolgeId, DatanormLink);
        }


        public DatanormLink DatanormLink { get; set; }

        public string RohrFolgenGruppenId { get; set; }

        public string RohrfolgeId { get; set; }
    }
}
