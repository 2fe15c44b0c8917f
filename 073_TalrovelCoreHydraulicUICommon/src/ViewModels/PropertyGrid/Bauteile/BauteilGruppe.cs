/*
 * Groups pipe network components under a type name and a display name; the constructor copies the
 * given sequence into an array once, so later changes to the source sequence are not seen.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    public class BauteilGruppe
    {
        public BauteilGruppe(string typName, IEnumerable<IRohrnetzBauteil> bauteile,
            string displayName)
        {
            TypName = typName;
            Bauteile = bauteile.ToArray();
            DisplayName = displayName;
        }

        public IRohrnetzBauteil[] Bauteile { get; }

        public string TypName { get; }

        public string DisplayName { get; }
    }
}
