/*
 * Immutable result that pairs a Vdi3805Record with two short texts and a product image; the
 * updater also uses it as its cache value.
 */
using Talrovel.VDI3805.Records;

using JetBrains.Annotations;

using System.Windows.Media;

namespace Talrovel.Vdi3805.Editor.UI.Controls.Model
{
    public class ProduktBildUndKurzText
    {
        public Vdi3805Record Vdi3805Record { get; }

        public string KurzText1 { get; }

        public string KurzText2 { get; }

        public ImageSource ProduktBild { get; }

        public ProduktBildUndKurzText(
            Vdi3805Record vdi3805Record,
            string kurzText1,
            string kurzText2,
            ImageSource produktBild
        ) {
            this.Vdi3805Record = vdi3805Record;
            this.KurzText1 = kurzText1;
            this.KurzText2 = kurzText2;
            this.ProduktBild = produktBild;
        }
    }
}
