/*
 * The schematic wizard's main form as the pipe data opens it (DPNIPipeData.Schemagenerator) and as
 * SchemageneratorManager opens it for a trade: it is opened for a module in the working directory,
 * with the company, the symbol folder and the DLL folder, shown modally, and hands back the
 * pipe-network document it built (GetUPWDoc; null when none was built, as when the wizard is
 * cancelled). On showing it runs the wizard (the building and the layout of the trade); then the
 * symbols are dragged onto the floor, the floor is copied to the strands and "Übergeben" builds the
 * schematic and converts it to the document (Handler_AMainForm.TransferDataToTalrovel).
 * The module number is the classic trade number of the schematic's transfer (1 drinking water,
 * 2 waste water, 3 heating, 6 gas; the trade ids 1 to 3 of the CAD drawing are the same); any
 * other number starts in drinking water.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Talrovel.Core.Schemagenerator.UniversalPipework;

namespace Talrovel.Core.Schemagenerator
{
    public class AMainForm : Form, ICommandReceiver, IDropReceiver
    {
        UPWDocument m_upwDoc;
        readonly Handler_AMainForm m_handler;
        readonly Ctr_Object m_ctrObject = new Ctr_Object { Dock = DockStyle.Left, Width = 130 };
        readonly Ctr_Floor m_ctrFloor = new Ctr_Floor { Dock = DockStyle.Fill };
        readonly Ctr_StrandCollection m_ctrStrands = new Ctr_StrandCollection { Dock = DockStyle.Bottom, Height = 330 };
        readonly Ctr_Trash m_ctrTrash = new Ctr_Trash { Dock = DockStyle.Right, Width = 90 };
        readonly ToolStrip m_toolStrip = new ToolStrip();
        readonly ToolStripButton[] m_modulButtons = new ToolStripButton[(int)Modul.COUNT];
        readonly CheckBox m_checkRooms = new CheckBox { Text = "Räume übergeben", Checked = true };
        readonly DlgWizard_Strands[] m_dlgStrands = new DlgWizard_Strands[(int)Modul.COUNT];
        readonly DlgWizard_PropTW m_dlgPropTW;
        readonly DlgWizard_PropAW m_dlgPropAW;
        readonly DlgWizard_PropHZ m_dlgPropHZ;
        readonly DlgWizard_PropNG m_dlgPropNG;

        public AMainForm(string workingDirectory, string modulId, string company, string symbolsPath, string dllPath)
        {
            Text = ResString.strAppName;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 760);
            MyGlobals.g_startType = MyGlobals.StartType.ST_CAD;
            MyGlobals.g_startModul = GetModul(modulId);
            MyGlobals.g_strApplicationPath = string.IsNullOrEmpty(dllPath) ? AppDomain.CurrentDomain.BaseDirectory : dllPath;
            MyGlobals.g_AMainForm = this;
            new MyGlobals();

            // The pages draw the preview images, so they follow the tables MyGlobals fills.
            m_dlgPropTW = new DlgWizard_PropTW();
            m_dlgPropAW = new DlgWizard_PropAW();
            m_dlgPropHZ = new DlgWizard_PropHZ();
            m_dlgPropNG = new DlgWizard_PropNG();
            for (int i = 0; i < m_dlgStrands.Length; i++)
                m_dlgStrands[i] = new DlgWizard_Strands();

            for (Modul modul = Modul.TW; modul < Modul.COUNT; modul++)
            {
                Modul selected = modul;
                m_modulButtons[(int)modul] = new ToolStripButton(modul.ToString(), null, (s, e) => m_handler.Modulhandler(selected, false, true));
                m_toolStrip.Items.Add(m_modulButtons[(int)modul]);
            }
            m_toolStrip.Items.Add(new ToolStripSeparator());
            m_toolStrip.Items.Add("Neu", null, (s, e) => RunWizard());
            m_toolStrip.Items.Add("Öffnen", null, (s, e) => { string f = ShowFileDlg(new OpenFileDialog(), "sg2"); if (f != null) OpenFile(f); });
            m_toolStrip.Items.Add("Speichern", null, (s, e) => m_handler.saveAsFile());
            m_toolStrip.Items.Add(new ToolStripSeparator());
            m_toolStrip.Items.Add("Geschoss leeren", null, (s, e) => OnReceiveCommand(Command.cmdNew_Handler_Floor, 0, 0));
            m_toolStrip.Items.Add("Geschoss spiegeln", null, (s, e) => OnReceiveCommand(Command.cmdMirror_Handler_Floor, 0, 0));
            m_toolStrip.Items.Add("Geschoss kopieren", null, (s, e) => OnReceiveCommand(Command.cmdCopyDlg_Handler_Floor, 0, 0));
            m_toolStrip.Items.Add("Bibliothek", null, (s, e) => OnReceiveCommand(Command.cmdLoad_OpenLibrary, 0, 0));
            m_toolStrip.Items.Add("Geschoss/Strang einfügen", null, (s, e) => OnReceiveCommand(Command.cmdInsert_Floor_Strand, 0, 0));
            m_toolStrip.Items.Add("Geschoss/Strang löschen", null, (s, e) => OnReceiveCommand(Command.cmdDelete_Floor_Strand, 0, 0));
            m_toolStrip.Items.Add(new ToolStripSeparator());
            m_toolStrip.Items.Add("Vorschau", null, (s, e) => m_handler.openPreview());
            m_toolStrip.Items.Add(new ToolStripControlHost(m_checkRooms));
            m_toolStrip.Items.Add("Übergeben", null, (s, e) => Transfer());

            Controls.Add(m_ctrFloor);
            Controls.Add(m_ctrTrash);
            Controls.Add(m_ctrObject);
            Controls.Add(m_ctrStrands);
            Controls.Add(m_toolStrip);

            m_handler = new Handler_AMainForm(this, m_ctrObject, m_ctrFloor, m_ctrStrands, m_ctrTrash);
        }

        public AMainForm(string workingDirectory, int modulId)
            : this(workingDirectory, modulId.ToString(), "", "", "")
        {
        }

        static Modul GetModul(string modulId)
        {
            switch (modulId)
            {
                case "2": return Modul.AW;
                case "3": return Modul.HZ;
                case "6": return Modul.NG;
                default: return Modul.TW;
            }
        }

        /// <summary>The document the wizard built, or null.</summary>
        public UPWDocument GetUPWDoc()
        {
            return m_upwDoc;
        }

        /// <summary>The handler of the wizard's data; the schematic is built and transferred through it.</summary>
        public Handler_AMainForm Handler
        {
            get { return m_handler; }
        }

        /// <summary>The wizard pages: the building of each trade and the layout of each trade.</summary>
        public DlgWizard_Strands[] WizardStrands
        {
            get { return m_dlgStrands; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!RunWizard())
                Close();
        }

        /// <summary>Shows the building and layout pages of the current trade and starts a new project from them.</summary>
        public bool RunWizard()
        {
            Modul modul = MyGlobals.g_startModul;
            using (var dlg = new Form { Text = ResString.strAppName, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                                        MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(580, 400) })
            {
                var tabs = new TabControl { Bounds = new Rectangle(5, 5, 570, 355) };
                var building = new TabPage("Gebäude");
                building.Controls.Add(m_dlgStrands[(int)modul]);
                var layout = new TabPage("Aufbau " + modul);
                layout.Controls.Add(new Control[] { m_dlgPropTW, m_dlgPropAW, m_dlgPropHZ, m_dlgPropNG }[(int)modul]);
                tabs.TabPages.AddRange(new[] { building, layout });
                var ok = new Button { Text = "Fertig stellen", DialogResult = DialogResult.OK, Bounds = new Rectangle(395, 368, 95, 25) };
                var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(495, 368, 80, 25) };
                dlg.Controls.AddRange(new Control[] { tabs, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                DialogResult result = dlg.ShowDialog(this);
                building.Controls.Clear();
                layout.Controls.Clear();
                if (result != DialogResult.OK)
                    return false;
            }
            m_handler.setFileName(null, true);
            m_handler.Load(m_dlgStrands, m_dlgPropTW, m_dlgPropAW, m_dlgPropHZ, m_dlgPropNG);
            return true;
        }

        /// <summary>Opens a project file (*.sg2) of the schema generator.</summary>
        public void OpenFile(string strFileName)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(strFileName);
            m_handler.setFileName(strFileName, false);
            m_handler.XML_Load(xmlDoc, m_dlgPropTW, m_dlgPropAW, m_dlgPropHZ, m_dlgPropNG);
        }

        /// <summary>Builds the schematic of the current trade and closes with its document.</summary>
        public bool Transfer()
        {
            if (!m_handler.TransferDataToTalrovel(m_handler.GetCurrentModul(), m_checkRooms.Checked) || m_handler.m_upwDoc == null)
                return false;
            m_upwDoc = m_handler.m_upwDoc;
            DialogResult = DialogResult.OK;
            Close();
            return true;
        }

        static string ShowFileDlg(FileDialog dlg, string strExtension)
        {
            using (dlg)
            {
                dlg.Filter = string.Format("{0} (*.{1})|*.{1}", ResString.strAppName, strExtension);
                dlg.DefaultExt = strExtension;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }

        public void setCaptuteText(string strText)
        {
            Text = strText;
        }

        public void setModulToolStripHook(Modul modul)
        {
            for (int i = 0; i < m_modulButtons.Length; i++)
                m_modulButtons[i].Checked = i == (int)modul;
        }

        public void closeApp()
        {
            Close();
        }

        public void ShowHelp()
        {
            if (File.Exists(MyGlobals.g_strHelpPath))
                Help.ShowHelp(this, MyGlobals.g_strHelpPath);
        }

        public string ShowSaveFloorDlg()
        {
            return ShowFileDlg(new SaveFileDialog(), "sgf");
        }

        public string ShowOpenFloorDlg()
        {
            return ShowFileDlg(new OpenFileDialog(), "sgf");
        }

        public string ShowSaveFileDlg()
        {
            return ShowFileDlg(new SaveFileDialog(), "sg2");
        }

        public void OnReceiveDrop(GraphicObject_Base graphicObjectSender, GraphicObject_Base graphicObjectReceiver)
        {
            m_handler.OnReceiveDrop(graphicObjectSender, graphicObjectReceiver);
        }

        public void OnReceiveCommand(Command cmd, int nData1, int nData2)
        {
            m_handler.OnReceiveCommand(cmd, nData1, nData2);
        }

        public GridType GetHandlerGridType()
        {
            return m_handler.GetHandlerGridType();
        }

        public Modul GetModul()
        {
            return m_handler.GetCurrentModul();
        }
    }
}
