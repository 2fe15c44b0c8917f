/*
 * Hidden command that plugs into the ErfasseHeizlastCommand capture flow; its Erfasse override has
 * an empty body, so the capture step contributes no work of its own.
 */
using System.Runtime.CompilerServices;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.CadApi.AcadSafe;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.Heizlast.Services;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Diese Kommandoklasse repariert Raumsymbole.
    /// </summary>
    public class RepairRoomSymbolsCommand : ErfasseHeizlastCommand
    {
        #region protected override void Erfasse()

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Erfasse()
        {
        }
        #endregion
    }
}
