// Not part of the product: a short example that opens the Windows Forms dialogs of the HSI part
// (045) and the interface part (156) on a file given on the command line, so they can be looked at
// under Xvfb. Usage: DialogExample hsi <file.hsi> [seconds]
namespace DialogExample
{
    using System;
    using System.Windows.Forms;
    using Talrovel.HSI;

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
                default:
                    Console.Error.WriteLine("unknown dialog " + args[0]);
                    return 2;
            }
            // Closes the dialog after a while so the example ends by itself.
            Timer timer = new Timer { Interval = 1000 * (args.Length > 2 ? int.Parse(args[2]) : 5) };
            timer.Tick += (s, e) => form.Close();
            timer.Start();
            Console.WriteLine(form.ShowDialog());
            return 0;
        }
    }
}
