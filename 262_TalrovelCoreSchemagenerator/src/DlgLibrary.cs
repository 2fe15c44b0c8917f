/*
 * Added: the floor library (written from Handler_AMainForm's cmdLoad_OpenLibrary and
 * Handler_Floor.LoadFloorFromLib): it lists the flats of the start trade in lib.sgl in the
 * program folder; "Übernehmen" gives m_nRetValue 1 and the chosen flat's index, "Aufnehmen" adds
 * the current floor (its flat document) to the library.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Lists the flats stored under the start modul's trade in the library file, and can append the
    /// given floor document to it. FillList reloads the file on every call, so a floor that has
    /// just been added shows up immediately. TradeNode finds the trade element and creates it when
    /// adding. The result is passed back through the public fields m_nRetValue and
    /// m_nSelectedIndex, not through the dialog result.
    /// </summary>
    public class DlgLibrary : Form
    {
        /// <summary>
        /// 0 means nothing was taken (cancel, or take with no selection); 1 means the entry at
        /// m_nSelectedIndex was taken.
        /// </summary>
        public int m_nRetValue;
        /// <summary>
        /// Stays -1 until take is pressed. Otherwise it is the position of the flat among the
        /// trade's flat children, in file order.
        /// </summary>
        public int m_nSelectedIndex = -1;
        readonly XmlDocument m_floorDoc;
        readonly ListBox m_listBox = new ListBox { Bounds = new Rectangle(10, 10, 280, 200) };

        public DlgLibrary(XmlDocument floorDoc)
        {
            m_floorDoc = floorDoc;
            Text = "Bibliothek";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 250);
            var take = new Button { Text = "Übernehmen", Bounds = new Rectangle(10, 218, 90, 23) };
            var add = new Button { Text = "Aufnehmen", Bounds = new Rectangle(105, 218, 90, 23) };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(200, 218, 90, 23) };
            take.Click += (s, e) => { m_nSelectedIndex = m_listBox.SelectedIndex; m_nRetValue = m_nSelectedIndex < 0 ? 0 : 1; Close(); };
            add.Click += (s, e) => { AddFloor(); FillList(); };
            Controls.AddRange(new Control[] { m_listBox, take, add, cancel });
            CancelButton = cancel;
            FillList();
        }

        static string LibFile
        {
            get { return Path.Combine(MyGlobals.g_strApplicationPath, MyGlobals.g_libFileName); }
        }

        /// <summary>
        /// Matches the modul attribute against the text form of g_startModul. When bCreate is true
        /// and no trade matches, it appends a new trade element under the document element.
        /// </summary>
        XmlNode TradeNode(XmlDocument lib, bool bCreate)
        {
            foreach (XmlNode node in lib.SelectNodes("flatlib/trade"))
                if (node.Attributes["modul"].Value == MyGlobals.g_startModul.ToString())
                    return node;
            if (!bCreate)
                return null;
            XmlElement trade = lib.CreateElement("trade");
            trade.SetAttribute("modul", MyGlobals.g_startModul.ToString());
            return lib.DocumentElement.AppendChild(trade);
        }

        void FillList()
        {
            m_listBox.Items.Clear();
            if (!File.Exists(LibFile))
                return;
            var lib = new XmlDocument();
            lib.Load(LibFile);
            XmlNode trade = TradeNode(lib, false);
            if (trade == null)
                return;
            // Each entry is the trimmed floor text plus a running number from 1, so list index i
            // stands for the i-th flat child.
            for (int i = 0; i < trade.SelectNodes("flat").Count; i++)
                m_listBox.Items.Add(String.Format("{0} {1}", ResString.strGeschoss.TrimEnd(' ', ':'), m_listBox.Items.Count + 1));
        }

        /// <summary>
        /// If the file does not exist, a document with a flatlib root is created. The floor's root
        /// is imported as a deep copy, because a node from another XmlDocument cannot be appended
        /// directly. The whole file is then saved.
        /// </summary>
        void AddFloor()
        {
            var lib = new XmlDocument();
            if (File.Exists(LibFile))
                lib.Load(LibFile);
            else
                lib.AppendChild(lib.CreateElement("flatlib"));
            XmlNode trade = TradeNode(lib, true);
            trade.AppendChild(lib.ImportNode(m_floorDoc.DocumentElement, true));
            lib.Save(LibFile);
        }
    }
}
