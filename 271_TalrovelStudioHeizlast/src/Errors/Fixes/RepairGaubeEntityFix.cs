using System.Windows;
using Talrovel.Studio.Heizlast.Entities.Gebäude;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Haustechnik.Errors;
using Talrovel.Studio.Haustechnik.Errors.GraphicErrors;
using Talrovel.Studio.Haustechnik.GewerkModel;
using Talrovel.Studio.Haustechnik.Services;
using Talrovel.Studio.Heizlast.GewerkModel;
using Talrovel.Interface.Global;
using Talrovel.Interface.UserMessages;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    /// <summary>
    /// Fix, welcher die falsche Blattebene der zugeordneten Polyline korrigiert.
    /// </summary>
    public class RepairGaubeEntityFix : TalrovelInterfaceMessage
    {
    }
}
