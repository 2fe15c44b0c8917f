using System;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Editor.UI.Controls
{
    /// <summary>
    /// Carries the product record a drag starts from (see <see cref="Vdi3805ProductSelector.BeginDragVdiRecord"/>).
    /// </summary>
    public class VdiRecordEventArgs : EventArgs
    {
        public VdiRecordEventArgs(Vdi3805Record vdiRecord)
        {
            VdiRecord = vdiRecord;
        }

        public Vdi3805Record VdiRecord { get; }
    }
}
