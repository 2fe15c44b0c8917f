/*
 * A read-only dialog that lists the fields of one simulation cover sheet as label and value rows.
 * A null cover still yields all eleven rows, each without a value.
 */
using System.Windows.Forms;

namespace Talrovel.Core.Simulation.UI.Dialoge
{
    /// <summary>
    /// Shows the cover sheet of the simulation (project and the one who made it).
    /// </summary>
    internal class DlgCover : Form
    {
        public DlgCover(SimulationCover cover)
        {
            Text = "Deckblatt";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(400, 300);

            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("", 130);
            list.Columns.Add("", 250);
            void Add(string name, string value) => list.Items.Add(new ListViewItem(new[] { name, value }));
            Add("Bezeichnung", cover?.Denotation);
            Add("Titel", cover?.Title);
            Add("Datum", cover?.Date);
            Add("Bearbeiter", cover?.Madeby);
            Add("Name", cover?.Name);
            Add("Vorname", cover?.Firstname);
            Add("Straße", cover?.Street);
            Add("Ort", cover?.CityEx);
            Add("Zuständig", cover?.Competentofficial);
            Add("Telefon", cover?.Phone);
            Add("Fax", cover?.Fax);

            // Docking is laid out from the last added control back, so the button takes the bottom
            // strip first and the list fills what is left. Using the same button as accept and
            // cancel button lets both Enter and Escape close the dialog.
            var close = new Button { Text = "Schließen", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(list);
            Controls.Add(close);
            AcceptButton = CancelButton = close;
        }
    }
}
