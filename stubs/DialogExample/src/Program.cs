// Not part of the product: a short example that opens the Windows Forms dialogs of the HSI part
// (045) and the interface part (156) on a file given on the command line, so they can be looked at
// under Xvfb. Usage: DialogExample hsi <file.hsi> [seconds]
//                    DialogExample dhci <record file> [seconds]
//                    DialogExample labels <folder> [seconds]
//                    DialogExample symconf <folder> [seconds]
//                    DialogExample check <folder> [seconds]
//                    DialogExample analyse <folder> [seconds]
//                    DialogExample schema <folder> [seconds]
//                    DialogExample projectinfo <folder> [seconds]
//                    DialogExample section <folder> [seconds]
// A record file holds one DHCI record as the heating-load program hands it over (its type name,
// then its data, code page 1252); the example reads it as the interface does and shows the
// record's properties in a property grid, as the CAD host's properties palette would.
// The labels and symconf modes open the label options of a heating module's pipe data
// (DPNIPipeData.ShowLabelOptions) for the project "demo" in the folder: demo.pc1 is its label
// configuration, demo.SC1 its symbol labels, demo.host the pipe types and the section values the
// calculation host (ExampleCalcHost, a stand-in) names; the symbol groups come from SC1de.XML beside
// the program. symconf then presses the dialog's symbol-label button (SymConfDlg). check loads the
// module's pipe work demo.upw and opens its check (DPNIPipeData.CheckPipeWork), analyse the
// heating analyser's list (DPNIPipeData.AnalysePipeWork); both are modeless and are closed.
// schema opens the module's schematic wizard from its pipe data (DPNIPipeData.Schemagenerator),
// finishes the wizard, opens the project demo.sg2 of the folder in the main form, transfers it and
// prints what the built pipe-network document holds; screenshots of the wizard and the main form
// go to the temp folder.
// projectinfo shows the module's project state (DPNIBase.ProjectInfo, which the calculation host
// keeps) in a property grid, as the CAD host's properties palette would, after the CAD side has
// set it drawn and evaluated. section opens the section dialog (DPNIBase.SectionDialog) as the CAD
// side does on a picked section: section 7 of demo.host's network, then 8 by its index, then 9
// added to the selection, then section 99 that the network lacks; it prints what the module asks
// the CAD side to close and select, and closes the dialog. Both leave a screenshot in the temp folder.
namespace DialogExample
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Talrovel.HSI;
    using Talrovel.Interface;
    using Talrovel.Interface.DHCI;
    using Talrovel.Interface.DPNI;
    using Talrovel.Interface.ProjectServices;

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
                case "labels":
                case "symconf":
                    return ShowLabelOptions(args[1], args[0] == "symconf", args.Length > 2 ? int.Parse(args[2]) : 5);
                case "schema":
                    return ShowSchemaGenerator(args[1], args.Length > 2 ? int.Parse(args[2]) : 2);
                case "projectinfo":
                    return ShowProjectInfo(args[1], args.Length > 2 ? int.Parse(args[2]) : 5);
                case "section":
                    return ShowSectionDialog(args[1], args.Length > 2 ? int.Parse(args[2]) : 2);
                case "check":
                case "analyse":
                    return ShowPipeWorkDialog(args[1], args[0] == "check", args.Length > 2 ? int.Parse(args[2]) : 5);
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

        private static DPNIBase OpenHeatingModule(string folder)
        {
            ExampleCalcHost host = new ExampleCalcHost(Path.Combine(folder, "demo.host"));
            string pipeTypes = File.ReadAllLines(Path.Combine(folder, "demo.host"))[0].Substring("pipetypes=".Length);
            TalrovelBase talrovelBase = new TalrovelBase
            {
                ActiveProject = new Project(IntPtr.Zero, Path.Combine(folder, "demo.prj"), "de", "Talrovel", "scale=1")
            };
            return new DPNIBase(talrovelBase, 1, "HZ", pipeTypes, host);
        }

        private static int ShowSchemaGenerator(string folder, int seconds)
        {
            DPNIBase heating = OpenHeatingModule(folder);
            int step = 0;
            Timer timer = new Timer { Interval = 1000 * seconds };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                switch (step++)
                {
                    case 0:
                        Shot(top, "schema_wizard.png");
                        ((Button)top.AcceptButton).PerformClick();
                        break;
                    case 1:
                        ((Talrovel.Core.Schemagenerator.AMainForm)top).OpenFile(Path.Combine(folder, "demo.sg2"));
                        break;
                    default:
                        timer.Stop();
                        Shot(top, "schema_main.png");
                        ((Talrovel.Core.Schemagenerator.AMainForm)top).Transfer();
                        break;
                }
            };
            timer.Start();
            if (!heating.PipeData.Schemagenerator())
            {
                Console.WriteLine("no schematic");
                return 1;
            }
            foreach (var trade in ((DPNIPipeData)heating.PipeData).Data.Trades)
                foreach (var layer in trade.Layers)
                {
                    Console.WriteLine("{0} {1}: {2} objects", trade.ID, layer.ID, layer.Objects.Count);
                    foreach (var ob in layer.Objects)
                        Console.WriteLine("  {0} {1} at ({2:0.##}, {3:0.##}), {4} connections", ob.Class, ob.SymID, ob.Position.X, ob.Position.Y, ob.ConnectionList.Count);
                }
            return 0;
        }

        private static void Shot(Form form, string name)
        {
            using (var bmp = new System.Drawing.Bitmap(form.Width, form.Height))
            {
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                    g.CopyFromScreen(form.Location, System.Drawing.Point.Empty, form.Size);
                string file = Path.Combine(Path.GetTempPath(), name);
                bmp.Save(file);
                Console.WriteLine(form.Text + ": " + file);
            }
        }

        private static int ShowPipeWorkDialog(string folder, bool check, int seconds)
        {
            DPNIBase heating = OpenHeatingModule(folder);
            heating.PipeData.Load(Path.Combine(folder, "demo.upw"));
            heating.CloseDialog += (modulID, dialog) => Console.WriteLine("close " + dialog);
            if (check)
                heating.PipeData.CheckPipeWork();
            else
                heating.PipeData.AnalysePipeWork();
            Form form = Application.OpenForms[0];
            Console.WriteLine(form.Text);
            Timer timer = new Timer { Interval = 1000 * seconds };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // Closing a dialog of a module, as the CAD side does when the network changes; then ends.
                heating.CloseAllWindows(null);
                Application.ExitThread();
            };
            timer.Start();
            Application.Run();
            return 0;
        }

        private static int ShowProjectInfo(string folder, int seconds)
        {
            DPNIBase heating = OpenHeatingModule(folder);
            IDPNIProjectInfo info = heating.ProjectInfo;
            info.Drawing = true;
            info.Evaluate = true;
            Form form = new Form { Text = "IDPNIProjectInfo", Width = 420, Height = 360 };
            form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = info });
            Timer timer = new Timer { Interval = 1000 * seconds };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Shot(form, "projectinfo.png");
                form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            form.ShowDialog();
            ExampleCalcHost host = (ExampleCalcHost)heating.iBaseHost;
            Console.WriteLine("host: Deckblatt {0}, Zeichnung {1}, Uebersicht {2}, Erfasst {3}, Berechnet {4}, MSZ {5}, Plott {6}",
                host.HasDeckblatt, host.HasZeichnung, host.HasUebersicht, host.HasErfasst, host.HasBerechnet, host.HasMSZ, host.HasPlott);
            return 0;
        }

        private static int ShowSectionDialog(string folder, int seconds)
        {
            DPNIBase heating = OpenHeatingModule(folder);
            Project project = heating._talrovelBase.ActiveProject;
            heating.CloseDialog += (modulID, dialog) => Console.Write("close " + dialog + "; ");
            project.SelectObjects += modulID =>
                Console.WriteLine("\nselect (module {0}): {1}", modulID, string.Join(" ", project._selectedObjects.ConvertAll(o => o.ID)));
            IDPNISectionDialog dialog = heating.SectionDialog;
            Action report = () => Console.WriteLine("index {0}, visible {1}, modified {2}", dialog.Index, dialog.Visible, project.Modified);
            Console.WriteLine("show 7: " + dialog.Show(7));
            report();
            int step = 0;
            Timer timer = new Timer { Interval = 1000 * seconds };
            timer.Tick += (s, e) =>
            {
                // The window shown by the step before, once it has painted.
                Shot(Application.OpenForms[0], "section" + dialog.Index + ".png");
                switch (step++)
                {
                    case 0:
                        dialog.Index = 8;
                        report();
                        break;
                    case 1:
                        Console.WriteLine("show 9 (multi): " + dialog.Show(9, true));
                        report();
                        break;
                    case 2:
                        project.Modified = false;
                        Console.WriteLine("show 99: " + dialog.Show(99));
                        report();
                        break;
                    default:
                        timer.Stop();
                        dialog.Close();
                        Console.WriteLine();
                        report();
                        Application.ExitThread();
                        break;
                }
            };
            timer.Start();
            Application.Run();
            return 0;
        }

        private static int ShowLabelOptions(string folder, bool symbolLabels, int seconds)
        {
            DPNIBase heating = OpenHeatingModule(folder);

            // After a second symconf presses the symbol-label button of the label options; after the
            // given seconds each open dialog is cancelled, the last opened first.
            Timer press = new Timer { Interval = 1000 };
            press.Tick += (s, e) =>
            {
                press.Stop();
                if (symbolLabels && Application.OpenForms.Count > 0)
                    ((Button)Application.OpenForms[0].Controls.Find("btnSymConf", true)[0]).PerformClick();
            };
            Timer cancel = new Timer { Interval = 1000 * seconds };
            cancel.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                    Console.WriteLine(top.Name + ": " + top.Text);
                    top.DialogResult = DialogResult.Cancel;
                }
            };
            // Under Mono a list bound to "Table.Column" of a DataSet gets the DataSet's tables as items,
            // not the rows .NET gives, so the label dialog's owner-drawn lists fail to draw: report
            // that and let the dialog run on.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception.GetType().Name + ": " + e.Exception.Message);
            press.Start();
            cancel.Start();
            heating.PipeData.ShowLabelOptions();
            return 0;
        }
    }
}
