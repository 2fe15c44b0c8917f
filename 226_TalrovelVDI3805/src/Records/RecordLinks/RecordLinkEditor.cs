/*
 * Supplies a property-grid editor that opens a modal record-links dialog for the record being
 * edited and its VDI3805File. EditValue unwraps the record from the grid's wrapper object, hands
 * the form the generated flag and the file, and raises a component-changed notification only when
 * the dialog returns OK.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Extensions;
using System.Drawing.Design;
using System.Windows.Forms;
using Talrovel.VDI3805.BaseClasses;

namespace Talrovel.VDI3805.Records.RecordLinks
{
    public class RecordLinkEditor : System.Drawing.Design.UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The direct cast throws if the grid instance isn't an IPropertyGridWrapper, while
            // "as" yields null for a value that isn't a Record.
            Record record = ((IPropertyGridWrapper)context.Instance).PropertyGridValueObject as Record;
            if (record == null)
            {
                return null;
            }

            var vdi3805File = record.VDI3805File;
            if (vdi3805File == null)
            {
                return null;
            }

            using (frmRecordLinks frmRecordLinks = new frmRecordLinks())
            {
                frmRecordLinks.RecordGenerated = record.IsGenerated;
                frmRecordLinks.ShowRecords(vdi3805File);
                if (frmRecordLinks.ShowDialog() == DialogResult.OK)
                {
                    context.OnComponentChanged();
                }
            }

            return null;
        }
    }
}
