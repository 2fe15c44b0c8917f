// Not part of the product: a short example that opens the Windows Forms dialogs of the HSI part
// (045) and the interface part (156) on a file given on the command line, so they can be looked at
// under Xvfb. Usage: DialogExample hsi <file.hsi> [seconds]
//                    DialogExample dhci <record file> [seconds]
// A record file holds one DHCI record as the heating-load program hands it over (its type name,
// then its data, code page 1252); the example reads it as the interface does and shows the
// record's properties in a property grid, as the CAD host's properties palette would.
namespace DialogExample
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Talrovel.HSI;
    using Talrovel.Interface.DHCI;

    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Form form;
            switch (args[0])
            {
                case "hsi":
                    HSIFile file = new HSIFile(args[1]);
                    if (!file.IsValid)
                    {
                        foreach (string message in file.ErrorMessages) Console.Error.WriteLine(message);
                        return 1;
                    }
                    // A file without surfaces opens the editor on a new one.
                    form = new HSEditor(file.Surfaces.Length > 0 ? file.Surfaces[0] : file.CreateSuface());
                    break;
                case "dhci":
                    IDHCIObj record;
                    using (BinaryReader br = new BinaryReader(File.OpenRead(args[1]), Encoding.GetEncoding(1252)))
                    {
                        string typeName = br.ReadString();
                        record = (IDHCIObj)typeof(IDHCIObj).Assembly.CreateInstance(typeof(IDHCIObj).Namespace + "." + typeName);
                        if (record == null)
                        {
                            Console.Error.WriteLine("no DHCI record type " + typeName);
                            return 1;
                        }
                        record.Load(br);
                    }
                    form = new Form { Text = record.GetType().Name, Width = 420, Height = 360 };
                    form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = record });
                    break;
                default:
                    Console.Error.WriteLine("unknown dialog " + args[0]);
                    return 2;
            }
            // Cancels the dialog after a while so the example ends by itself (as its Cancel button
            // does: Close would first validate the editor's bound fields).
            Timer timer = new Timer { Interval = 1000 * (args.Length > 2 ? int.Parse(args[2]) : 5) };
            timer.Tick += (s, e) => form.DialogResult = DialogResult.Cancel;
            timer.Start();
            Console.WriteLine(form.ShowDialog());
            return 0;
        }
    }
}
