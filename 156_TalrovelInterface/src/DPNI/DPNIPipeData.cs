/*
 * Holds a pipe network as a UPWDocument, with objects grouped by the module's trade and by layer,
 * and hands it to the calculation host through DPNIBase.iBaseHost for evaluation and calculation.
 * Evaluate first writes the document to a ".upw" file beside the working project and passes that
 * path to the host. Calc and Evaluate both discard the cached section infos and close the module's
 * windows before the host runs, then refresh messages and mark the project modified. Symbol label
 * text comes from the symbol plot configuration when it matches, otherwise from section technical
 * data laid out by the label configuration DataSet, with "@" as the line break that GetSymbolText
 * turns into a newline. Loading, importing and the schema generator replace the whole document
 * rather than merging into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using Talrovel.Interface.DPNI;
using Talrovel.Interface.DPNI.DataCache;
using Talrovel.Core.Schemagenerator;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using ClassicPipeWork = Talrovel.Core.Schemagenerator.ClassicPipework;

namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// COM visibility is switched off and no class interface is generated, so COM clients see this
    /// type only through IDPNIPipeData.
    /// </summary>
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DPNIPipeData : IDPNIPipeData
    {
        /// <summary>
        /// The working document. Clear, Load, import and the schema generator assign a new instance
        /// here, so a reference obtained earlier from Data keeps pointing at the old document.
        /// </summary>
        UPWDocument data = new UPWDocument();

        /// <summary>
        /// Its schema comes from the embedded LabelConfig.xsd in the constructor. GetSectionTecData
        /// reads its Params, PipeLabels, Types and TypeValues tables.
        /// </summary>
        readonly DataSet labelconfig = new DataSet();
        /// <summary>
        /// Maps symbol type numbers to group ids, loaded from SymbolBaseConfigFile when that file
        /// exists. A null XmlResolver stops external entities and DTDs from being fetched while
        /// loading.
        /// </summary>
        internal XmlDocument symbolBaseConfig = new XmlDocument { XmlResolver = null };
        /// <summary>
        /// Per-project plot layout for each group (column count, separator, value ids).
        /// GetSymbolLabel returns nothing unless both this document and symbolBaseConfig have a
        /// root element.
        /// </summary>
        internal XmlDocument symbolPlottConfig = new XmlDocument { XmlResolver = null };

        /// <summary>
        /// Parses a "name=value;name=value" string and returns the value of the first section whose
        /// name matches exactly (case-sensitive), or "" when none does. Example:
        /// ReadValue("DN=50;V=1.2", "V") returns "1.2".
        /// </summary>
        static string ReadValue(string basestring, string valuename)
        {
            char[] delimiter1 = { ';' };
            string[] sections = basestring.Split(delimiter1);

            for (int i = 0; i < sections.Length; i++)
            {
                char[] delimiter2 = { '=' };
                string[] sectionstemp = sections[i].Split(delimiter2);

                if (sectionstemp[0] == valuename)
                {
                    return sectionstemp[1];
                }
            }
            return "";
        }

        /// <summary>
        /// The section cache is created first and the embedded schema is read before
        /// LoadLabelConfig, so ReadXml with IgnoreSchema fills the predefined tables. dpnibase is
        /// assigned before the config loaders run because both build their file names from it. A
        /// failure while loading the base symbol config shows a message box and does not stop
        /// construction.
        /// </summary>
        public DPNIPipeData(DPNIBase dpnibase, string pipeTypes, DPNIPipeWorkAnalyser analyser)
        {
            _teilstreckenInfos = new DataCache.TeilstreckenInfos(this);
            using (Stream streamLabelConfigXsd = Assembly.GetExecutingAssembly().GetManifestResourceStream("Talrovel.Interface.DPNI.LabelConfig.xsd"))
            {
                labelconfig.ReadXmlSchema(streamLabelConfigXsd);
            }

            this.dpnibase = dpnibase;
            // Split keeps empty entries, so "A;B" gives ["A","B"] and "A;;B" gives three entries
            // including an empty one.
            this.modulPipeTypes = pipeTypes.Split(";".ToCharArray());
            this.analyser = analyser;
            LoadLabelConfig();
            LoadSymbolConfig();
            try
            {
                // If the file is missing, symbolBaseConfig stays empty and GetSymbolLabel yields
                // an empty label for every symbol.
                if (File.Exists(SymbolBaseConfigFile))
                    symbolBaseConfig.Load(SymbolBaseConfigFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public UPWDocument Data
        {
            get { return data; }
        }
        public DPNIBase DPNIBase
        {
            get { return dpnibase; }
        }
        public DataSet LabelConfig
        {
            get { return labelconfig; }
        }
        public string[] ModulPipeTypes
        {
            get { return modulPipeTypes; }
        }
        internal string SymbolBaseConfigFile
        {
            // Built from the DLL folder, "SC", the module id and the active project's language,
            // followed by ".XML".
            get { return Path.Combine(DPNIBase._talrovelBase.DLLPath, string.Format("SC{0}{1}.XML", DPNIBase.ModulID, DPNIBase._talrovelBase.ActiveProject.Language)); }
        }
        internal string SymbolPlotConfigFile
        {
            // The working project path followed by ".SC" and the module id. LoadSymbolConfig
            // resolves this name through Global.AppInfo.GetConfigFileName.
            get { return string.Format("{0}.SC{1}", DPNIBase._talrovelBase.ActiveProject.WorkingProject, DPNIBase.GetModulID()); }
        }
        public DataCache.TeilstreckenInfos TeilstreckenInfos
        {
            get
            {
                return _teilstreckenInfos;
            }
        }

        /// <summary>
        /// Resolves the object by GOID within the module's trade. It returns silently without
        /// adding anything when the trade or the object is not found. No check is made for an
        /// existing connection at the same position.
        /// </summary>
        public void AddConnection(string GOID,
                                  double x,
                                  double y,
                                  double z,
                                  string type,
                                  string LayerTypes,
                                  double GeoHeight)
        {
            UPWTrade trade = Data.Trades[DPNIBase.ModulString];
            if (trade == null) return;
            UPWObject obj = trade.GetObject(GOID);
            if (obj == null) return;

            UPWConnection connection = new UPWConnection(obj,
                                                         x,
                                                         y,
                                                         z,
                                                         type,
                                                         LayerTypes,
                                                         GeoHeight);
            obj.ConnectionList.Add(connection);
        }

        /// <summary>
        /// Adds directly to the given object without any trade lookup, so obj must not be null.
        /// </summary>
        public void AddConnection(UPWObject obj,
                                  double x,
                                  double y,
                                  double z,
                                  string type,
                                  string LayerTypes,
                                  double GeoHeight)
        {
            UPWConnection connection = new UPWConnection(obj,
                                                        x,
                                                        y,
                                                        z,
                                                        type,
                                                        LayerTypes,
                                                        GeoHeight);

            obj.ConnectionList.Add(connection);
        }
        /// <summary>
        /// Copies the fields of the Connection into the overload above.
        /// </summary>
        public void AddConnection(UPWObject upwObj, Connection obj)
        {
            AddConnection(upwObj, obj.X, obj.Y, obj.Z, obj.Type, obj.LayerTypes, obj.GeoHeight);
        }
        /// <summary>
        /// Goes through the GOID lookup, so a connection whose GOID matches no object is dropped
        /// silently.
        /// </summary>
        public void AddConnection(Connection obj)
        {
            AddConnection(obj.GOID, obj.X, obj.Y, obj.Z, obj.Type, obj.LayerTypes, obj.GeoHeight);
        }
        /// <summary>
        /// Creates the module trade and the named layer on demand, so the first object for a layer
        /// also creates that layer. The object is appended without checking for an existing ID.
        /// DataType is cast between the two enums by numeric value. Any exception is shown in a
        /// message box and null is returned, so callers must check the result.
        /// </summary>
        public UPWObject AddGraphicObject(string ID,
                                             string Class,
                                             string SymID,
                                             string LayerID,
                                             double x,
                                             double y,
                                             double z,
                                             double rx,
                                             double ry,
                                             double rz,
                                             double sx,
                                             double sy,
                                             double sz,
                                             ObjectDataType DataType,
                                             double Length,
                                             int Angle45,
                                             int Angle90,
                                             string technicalData)
        {
            try
            {
                //Strang suchen
                UPWTrade trade = Data.Trades[DPNIBase.ModulString];
                if (trade == null)
                {
                    //Strang erzeugen falls noch nicht vorhanden
                    trade = new UPWTrade(DPNIBase.ModulString);
                    Data.Trades.Add(trade);
                }

                //Nach Layer suchen
                UPWLayer layer = trade.Layers[LayerID];
                if (layer == null)
                {
                    //Layer erzeugen falls noch nicht vorhanden
                    layer = new UPWLayer(LayerID);
                    trade.Layers.Add(layer);
                }
                //Graphikobjekt erzeugen
                UPWObject obj = new UPWObject(layer,
                                              ID,
                                              Class,
                                              SymID,
                                              x,
                                              y,
                                              z,
                                              rx,
                                              ry,
                                              rz,
                                              sx,
                                              sy,
                                              sz,
                                              (UPWObjectDataType)DataType,
                                              Length,
                                              Angle45,
                                              Angle90,
                                              technicalData);
                layer.Objects.Add(obj);
                return obj;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Passes zero for all rotation and scale values and derives the data type from Length: 2.5
        /// gives ElementData, 0 or a negative value gives AutoMeasuring. The created object is not
        /// returned.
        /// </summary>
        [Obsolete]
        public void AddGraphicObject(string ID,
                                     string Class,
                                     string SymID,
                                     string LayerID,
                                     double x,
                                     double y,
                                     double z,
                                     double Length,
                                     int Angle45,
                                     int Angle90,
                                     string technicalData)
        {
            ObjectDataType datatype;
            if (Length > 0)
                datatype = ObjectDataType.ElementData;
            else
                datatype = ObjectDataType.AutoMeasuring;
            AddGraphicObject(ID, Class, SymID, LayerID, x, y, z, 0, 0, 0, 0, 0, 0, datatype, Length, Angle45, Angle90, technicalData);
        }

        public UPWObject AddGraphicObject(GraphicObject obj)
        {
            return AddGraphicObject(obj.ID,
                                    obj.Class,
                                    obj.SymID,
                                    obj.LayerID,
                                    obj.X,
                                    obj.Y,
                                    obj.Z,
                                    obj.RX, obj.RY, obj.RZ, obj.SX, obj.SY, obj.SZ,
                                    obj.DataType, obj.Length,
                                    obj.Angle45, obj.Angle90,
                                    obj.TechnicalData);
        }

        /// <summary>
        /// Opens a new modeless analyse dialog on each call, handing it the analyser given to the
        /// constructor.
        /// </summary>
        public void AnalysePipeWork()
        {
            DPNIAnalysePipeWorkDlg dlg = new DPNIAnalysePipeWorkDlg(dpnibase, analyser);
            dlg.Show();
        }

        /// <summary>
        /// The host calculates on its own current state. Unlike Evaluate, the document is not saved
        /// first. Messages are cleared before the run and refreshed after it, so the list holds
        /// only this run's output. The project is marked modified whether or not the host reports
        /// success.
        /// </summary>
        public bool Calc()
        {
            _teilstreckenInfos.DestroyTeilstreckenInfos();
            dpnibase.CloseAllWindows(this);

            dpnibase.Messages.Clear();

            bool result = DPNIBase.iBaseHost.Calc();

            dpnibase.Messages.RefreshMessages();

            dpnibase._talrovelBase.ActiveProject.Modified = true;

            return result;
        }

        /// <summary>
        /// A single dialog instance is created on first use and reused afterwards. Its ParentHandle
        /// is set only when it is created.
        /// </summary>
        public void CheckPipeWork()
        {
            if (checkPipeWorkDlg == null)
                checkPipeWorkDlg = new DPNICheckPipeWorkDlg(dpnibase) { ParentHandle = dpnibase._talrovelBase.ActiveProject.ParentHandle };
            checkPipeWorkDlg.Show();
        }

        /// <summary>
        /// Only the document is replaced. The label and symbol configs and the section cache are
        /// left as they are.
        /// </summary>
        public void Clear()
        {
            data = new UPWDocument();
        }

        public void DeFrost()
        {
            DPNIBase.iBaseHost.DeFrost();
        }


        /// <summary>
        /// Passed to the analyse dialog in AnalysePipeWork.
        /// </summary>
        readonly DPNIPipeWorkAnalyser analyser;
        /// <summary>
        /// Created lazily by CheckPipeWork and kept for reuse.
        /// </summary>
        DPNICheckPipeWorkDlg checkPipeWorkDlg;
        readonly DPNIBase dpnibase;
        string[] modulPipeTypes;
        readonly DataCache.TeilstreckenInfos _teilstreckenInfos;

        /// <summary>
        /// Same as Evaluate(true), so the host is asked to show its options.
        /// </summary>
        public bool Evaluate()
        {
            return Evaluate(true);
        }
        /// <summary>
        /// Cached section infos are dropped and the module's windows closed before the document is
        /// written and handed to the host.
        /// </summary>
        public bool Evaluate(bool ShowOptions)
        {
            _teilstreckenInfos.DestroyTeilstreckenInfos();
            dpnibase.CloseAllWindows(this);

            double scale;

            string sScale = dpnibase._talrovelBase.ActiveProject.GetParam("scale");
            // LCID 1033 (en-US) makes the "scale" parameter parse with a dot decimal separator,
            // e.g. "0.5" gives 0.5. A missing parameter gives a scale of 1.
            CultureInfo lParinfo = new CultureInfo(1033);
            if (sScale != null)
                scale = double.Parse(sScale, lParinfo);
            else
                scale = 1;
            // Ensures the module trade exists, so the written file always contains it even when no
            // objects were added.
            if (data.Trades[DPNIBase.ModulString] == null)
            {
                data.Trades.Add(new UPWTrade(DPNIBase.ModulString));
            }
            // For a working project "proj" this gives "proj.upw". Any earlier file of that name is
            // overwritten on each evaluation.
            string tempFileName = string.Format("{0}.{1}", DPNIBase._talrovelBase.ActiveProject.WorkingProject, "upw");
            SaveUPW(tempFileName);

            dpnibase.Messages.Clear();

            bool result = DPNIBase.iBaseHost.Evaluate(tempFileName, scale, ShowOptions);

            dpnibase.Messages.RefreshMessages();
            dpnibase._talrovelBase.ActiveProject.Modified = true;

            return result;
        }

        /// <summary>
        /// Writes the current document only when the user confirms the dialog. Cancelling does
        /// nothing.
        /// </summary>
        public void ExportPipeWork()
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = Talrovel_Interface_DPNI.UPWExportFilter })
                if (dlg.ShowDialog() == DialogResult.OK)
                    data.Save(dlg.FileName);
        }

        public int FlowPathCount
        {
            get { return DPNIBase.iBaseHost.GetFlowPathCount(); }
        }

        public void Freeze()
        {
            DPNIBase.iBaseHost.Freeze();
        }

        /// <summary>
        /// objectIndex is zero-based into the flattened object list of the module trade. The trade
        /// must exist and the index must be below GetGraphicObjectCount().
        /// </summary>
        public int GetConectionCount(int objectIndex)
        {
            var graphicObjects = data.Trades[dpnibase.ModulString].GetAllObjects();
            UPWObject obj = graphicObjects[objectIndex];
            return obj.ConnectionList.Count;
        }

        /// <summary>
        /// The object list is rebuilt by GetAllObjects on every call. The result is a new
        /// Connection filled from the stored connection.
        /// </summary>
        public Connection GetConnection(int objectIndex, int connectionIndex)
        {
            var graphicObjects = data.Trades[dpnibase.ModulString].GetAllObjects();
            UPWObject obj = graphicObjects[objectIndex];
            UPWConnection upwConnection = obj.ConnectionList[connectionIndex];
            return UPWConnection2Connection(upwConnection);
        }

        public int GetFlowPathSectionID(int FlowPath, int SectionIndex)
        {
            return DPNIBase.iBaseHost.GetFlowPathSectionID(FlowPath, SectionIndex);
        }

        public GraphicObject GetGraphicObject(int objectIndex)
        {
            var graphicObjects = data.Trades[dpnibase.ModulString].GetAllObjects();
            UPWObject obj = graphicObjects[objectIndex];
            return UPWObject2GraphicObject(obj);
        }

        /// <summary>
        /// Returns 0 when the module trade does not exist yet. The index-based getters rely on this
        /// count for their range.
        /// </summary>
        public int GetGraphicObjectCount()
        {
            UPWTrade trade = data.Trades[dpnibase.ModulString];
            if (trade == null)
                return 0;
            return trade.GetAllObjects().Count;
        }

        /// <summary>
        /// Asks the host for the number of sections in one flow path. The parameterless overload
        /// below counts the cached sections instead.
        /// </summary>
        public int GetSectionCount(int FlowPath)
        {
            return DPNIBase.iBaseHost.GetFlowPathSectionCount(FlowPath);
        }

        public int GetSectionCount()
        {
            return _teilstreckenInfos.TeilstreckenCount;
        }

        public int GetSectionFlowPath(int SectionID)
        {
            return DPNIBase.iBaseHost.GetSectionFlowPath(SectionID);
        }

        public int GetSectionSymbolCount(int Section)
        {
            return _teilstreckenInfos.GetTeilstrecke(Section).Symbols.Count();
        }

        /// <summary>
        /// SymbolIndex is one-based: 1 returns the first symbol of the section.
        /// </summary>
        public string GetSectionSymbolID(int Section, int SymbolIndex)
        {
            return _teilstreckenInfos.GetTeilstrecke(Section).Symbols.ElementAt(SymbolIndex - 1).SymbolId;
        }


        public int GetSectionType(int sectionIndex)
        {
            return _teilstreckenInfos.GetTeilstrecke(sectionIndex).Type;
        }

        public int GetSymbolFlowPath(string SymbolID)
        {
            return DPNIBase.iBaseHost.GetSymbolFlowPath(SymbolID);
        }

        /// <summary>
        /// Scans every cached section and returns the Nummer of the first one that contains the
        /// symbol, or -1 when none does.
        /// </summary>
        public int GetSymbolSection(string SymbolID)
        {
            TeilstreckenInfo teilstr = _teilstreckenInfos.Teilstrecken.Where(ts => ts.Symbols.Where(sym => sym.SymbolId == SymbolID).Any()).FirstOrDefault();
            if (teilstr != null)
                return teilstr.Nummer;
            return -1;
        }

        public int GetSymbolKennung(string SymbolID)
        {
            return DPNIBase.iBaseHost.GetSymbolKennung(SymbolID);
        }

        /// <summary>
        /// The plot-config label wins. Without one, the cached symbol's TecData is used with "@ "
        /// collapsed to "@" and trimmed. The result "_" means the label is suppressed, and "" means
        /// the symbol has no text of its own, so GetSymbolText falls back to section text. When the
        /// section's ApparateBeschriften is false and ForceLabel is not set, existing text is
        /// replaced by "_". Exceptions are shown in a message box and give "".
        /// </summary>
        string GetSymbolTecData(string SymbolID, bool ForceLabel)
        {
            try
            {
                string tecData = GetSymbolLabel(SymbolID);
                if (tecData == string.Empty)
                {
                    var sym = _teilstreckenInfos.GetSymbol(SymbolID);
                    if (sym != null)
                        tecData = sym.TecData;
                    if (tecData != null)
                    {
                        tecData = tecData.Replace("@ ", "@").Trim();
                    }
                }
                // A literal "_" from the data is returned before the section check, so it stays
                // suppressed even with ForceLabel.
                if (string.Compare(tecData, "_") == 0)
                    return tecData;
                if (string.IsNullOrEmpty(tecData))
                    return string.Empty;

                int section = GetSymbolSection(SymbolID);
                // The section lookup runs only for non-empty text. Its result decides between
                // returning the text and returning "_".
                if ((ForceLabel) || (_teilstreckenInfos.GetTeilstrecke(section).ApparateBeschriften))
                    return tecData;

                return "_";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, SymbolID, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps the three results of GetSymbolTecData: "" falls back to the section text, "_" gives
        /// an empty label, and anything else has "@" turned into line breaks. Example: "DN 50@V
        /// 1.2" becomes two lines.
        /// </summary>
        public string GetSymbolText(string SymbolID, bool forceLabel)
        {
            string tecData = GetSymbolTecData(SymbolID, forceLabel);
            if (string.IsNullOrEmpty(tecData))
                return GetTeilstreckenText(SymbolID, forceLabel);
            if (string.Compare(tecData, "_") == 0)
                return string.Empty;
            return tecData.Replace('@', '\n');
        }

        /// <summary>
        /// Host values take precedence. When the host returns null, the technical data of the
        /// symbol's section is used. null is returned when the symbol belongs to no section.
        /// </summary>
        public string GetSymbolValues(string SymbolID)
        {
            string values = DPNIBase.iBaseHost.GetSymbolValues(SymbolID);
            if (values != null)
                return values;
            int section = GetSymbolSection(SymbolID);
            if (section == -1)
                return null;
            return _teilstreckenInfos.GetTeilstrecke(section).TectData;
        }

        public string GetUnusedObjectID(int Index)
        {
            return DPNIBase.iBaseHost.GetUnusedObjectID(Index);
        }

        /// <summary>
        /// Returns false when the dialog is cancelled or the extension is not supported. On success
        /// the current document is replaced.
        /// </summary>
        public bool ImportPipeWork()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = Talrovel_Interface_DPNI.UPWImportFilter })
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Upper-casing lets ".cpw" and ".upw" match the cases below.
                    string ext = Path.GetExtension(dlg.FileName).ToUpper();
                    switch (ext)
                    {
                        case ".CPW":
                            {
                                string symbolsDir = Path.Combine(DPNIBase._talrovelBase.DLLPath, "Symbols");

                                // 262's converter takes its symbols from the component library and asks whether rooms are carried over.
                                ClassicPipeWork.Converter conv = new ClassicPipeWork.Converter();
                                ClassicPipeWork.CPWDocument src = new ClassicPipeWork.CPWDocument();
                                src.LoadFromFile(dlg.FileName);
                                // The classic document is converted into a new UPW document that
                                // replaces the current one.
                                data = conv.Convert(src, false);
                            }
                            break;
                        case ".UPW":
                            data = new UPWDocument(dlg.FileName);
                            break;
                        default:
                            MessageBox.Show(Talrovel_Interface.WrongFileFormat,
                                            Talrovel_Interface_DPNI.Error,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return false;
                    }
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Same as LoadUPW.
        /// </summary>
        public void Load(string FileName)
        {
            LoadUPW(FileName);
        }
        public void LoadUPW(string FileName)
        {
            data = new UPWDocument(FileName);
        }

        public void Save(string FileName)
        {
            SaveUPW(FileName);
        }
        public void SaveUPW(string FileName)
        {
            data.Save(FileName);
        }

        /// <summary>
        /// Runs the schema generator modally. When it yields no document, the current one is kept
        /// and false is returned.
        /// </summary>
        public bool Schemagenerator()
        {
            var dllPath = Path.Combine(DPNIBase._talrovelBase.DLLPath, "Symbols");
            using (var mainform = new AMainForm(Environment.CurrentDirectory, DPNIBase.ModulID.ToString(), DPNIBase._talrovelBase.ActiveProject.Company, dllPath, DPNIBase._talrovelBase.DLLPath))
            {
                mainform.ShowDialog();
                var upw = mainform.GetUPWDoc();
                if (upw == null)
                    return false;
                this.data = upw;
            }
            // Reached only after a generated document has replaced the current one.
            DPNIBase.iBaseHost.ClearTSTDatenFile();
            return true;
        }

        /// <summary>
        /// Returns true as soon as the worker thread has started, not when the replacement is done.
        /// Exceptions thrown inside the worker fall outside this try/catch.
        /// </summary>
        public bool SearchAndReplace(string ID)
        {
            try
            {
                (dpnibase.ProjectInfo as DPNIProjectInfo).Calculate = false;
                // The dispatcher is captured on the calling thread before the worker starts, so
                // the dialog-close callback is posted back to that thread rather than running on
                // the worker.
                System.Windows.Threading.Dispatcher currentDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                Thread thread = new Thread(() =>
                {
                    DPNIBase.iBaseHost.SearchAndReplace(ID);

                    dpnibase._talrovelBase.ActiveProject._selectedObjects.Clear();

                    // The selection is cleared first, then selection listeners are notified for
                    // this module.
                    dpnibase._talrovelBase.ActiveProject.OnSelectObjects(dpnibase.ModulID);

                    currentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)
                        delegate
                        {
                            dpnibase.OnCloseDialog(DpniDialog.SEARCHANDREPLACEDIALOG);
                        });
                });
                thread.Start();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// The cached section infos are discarded after the dialog closes, whatever the user chose
        /// in it.
        /// </summary>
        public void ShowLabelOptions()
        {
            try
            {
                using (LabelOptionDlg dlg = new LabelOptionDlg(this))
                {
                    dlg.ShowDialog();
                    _teilstreckenInfos.DestroyTeilstreckenInfos();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Together with GetUnusedObjectID(Index), lets callers enumerate the objects the host
        /// reports as unused.
        /// </summary>
        public int UnusedObjectsCount
        {
            get { return DPNIBase.iBaseHost.GetUnusedObjectsCount(); }
        }

        /// <summary>
        /// Builds the label text of a section. Section -1 yields "". Unless ForceLabel is set, the
        /// text is also suppressed when the Params table enables BadFlowPath and the section is not
        /// in flow path 1, or enables DNChanges and the section has the same DN as the previous
        /// one. Any exception yields "".
        /// </summary>
        string GetSectionTecData(int Section, bool ForceLabel)
        {
            if (Section == -1)
                return "";
            try
            {
                DataRow[] rows;
                if (!ForceLabel)
                {
                    rows = this.LabelConfig.Tables["Params"].Select("Name='BadFlowPath'");
                    if ((rows.Length > 0) && (rows[0]["Value"].ToString() == "1") &&
                        (!DPNIBase.iBaseHost.GetIsSecInFlowPath(Section, 1)))
                        return "";
                    rows = this.LabelConfig.Tables["Params"].Select("Name='DNChanges'");
                    if ((rows.Length > 0) && (rows[0]["Value"].ToString() == "1") && (DPNIBase.iBaseHost.GetHasSameDnAsPrev(Section)))
                        return "";
                }
                string tecdata = _teilstreckenInfos.GetTeilstrecke(Section).TectData;
                string desc = GetSectionTecDataDesc();
                string units = DPNIBase.iBaseHost.GetSectionTecDataUnits();
                if (tecdata == "DEMO")
                    return Talrovel_Interface.DemoVersion;

                // The host's section type selects a PipeLabels row. Type 0 or -1, or a type beyond
                // the row count, yields "".
                int stype = DPNIBase.iBaseHost.GetSectionType(Section);
                if (stype == -1)
                    return "";
                string s_ret = "";
                if (this.LabelConfig.Tables["PipeLabels"].Rows.Count < stype)
                    return s_ret;
                if (stype == 0)
                    return s_ret;
                // PipeLabels rows are indexed one-based by section type, so type 1 reads row 0.
                string labelType = this.LabelConfig.Tables["PipeLabels"].Rows[stype - 1]["Type"].ToString();
                if (labelType == string.Empty)
                    return s_ret;
                DataRow[] dr = this.LabelConfig.Tables["Types"].Select(string.Format("Name='{0}'", labelType));
                // The label type must match exactly one row in Types. That row supplies
                // UseDescription, Columns and Separator.
                if (dr.Length != 1)
                    return s_ret;
                DataRow[] drs = this.LabelConfig.Tables["TypeValues"].Select(string.Format("Name='{0}'", labelType));
                // Each TypeValues row names a key that is looked up in the description, data and
                // unit strings. After every Columns entries an "@" starts a new line, otherwise
                // Separator is inserted. Example: three values with Columns 2 and Separator ", "
                // give "v1 u1, v2 u2@v3 u3".
                for (int i = 0; i < drs.Length; i++)
                {
                    string value = drs[i]["Value"].ToString();
                    if ((bool)dr[0]["UseDescription"])
                    {
                        s_ret += ReadValue(desc, value) + " ";
                    }
                    s_ret += ReadValue(tecdata, value).Trim();
                    string unit = ReadValue(units, value).Trim();
                    if (unit != "")
                        s_ret += " " + unit;
                    if (i < drs.Length - 1)
                    {
                        if ((i + 1) % (int)dr[0]["Columns"] == 0)
                            s_ret += '@';
                        else
                            s_ret += dr[0]["Separator"];
                    }
                }

                return s_ret;
            }
            catch
            {
                return "";
            }
        }

        internal string GetSectionTecDataDesc()
        {
            return DPNIBase.iBaseHost.GetSectionTecDataDesc();
        }

        /// <summary>
        /// The host's symbol type is a ';' list of type numbers. The first group in the base
        /// config, in document order, that has a symbol whose type matches any of them ignoring
        /// case is used, and the matched number becomes the type passed to GetSymbolValue. The plot
        /// group with that id then sets the layout. Errors are shown in a message box and give "".
        /// </summary>
        string GetSymbolLabel(string SymbolID)
        {
            try
            {
                if ((symbolBaseConfig.DocumentElement == null) || (symbolPlottConfig.DocumentElement == null))
                    return string.Empty;
                string groupID = string.Empty;
                var type = DPNIBase.iBaseHost.GetSymbolType(SymbolID);
                if (type == null)
                    return String.Empty;
                string[] numbers = type.Split(";".ToCharArray());
                // The break inside the number loop leaves only that loop. The groupID checks after
                // it end the symbol and group loops.
                foreach (XmlNode gr in symbolBaseConfig.DocumentElement.ChildNodes)
                {
                    string id = gr.Attributes["id"].Value;
                    foreach (XmlNode child in gr.SelectSingleNode("symbols").ChildNodes)
                    {
                        foreach (string number in numbers)
                            if (child.Attributes["type"].Value.ToUpper() == number.ToUpper())
                            {
                                type = number;
                                groupID = id;
                                break;
                            }
                        if (groupID != string.Empty)
                            break;
                    }
                    if (groupID != string.Empty)
                        break;
                }
                if (groupID == string.Empty)
                    return string.Empty;
                XmlNode groupNode = symbolPlottConfig.SelectSingleNode(string.Format("plotconfig/group[@id=\"{0}\"]", groupID));
                if (groupNode == null)
                    return string.Empty;
                int colcount = Int32.Parse(groupNode.Attributes["colcount"].Value);
                string separator = groupNode.Attributes["separator"].Value;
                string plotValue = String.Empty;
                int i = 0;
                // Values are joined with the group's separator, and once colcount values fill a
                // row, "@" starts a new one. Example: colcount 2 and values a, b, c give "a" +
                // separator + "b@c".
                foreach (XmlNode symbolValue in groupNode.ChildNodes)
                {
                    string value = DPNIBase.iBaseHost.GetSymbolValue(SymbolID, type, symbolValue.Attributes["id"].Value);
                    i++;
                    if (i > colcount)
                    {
                        i = 1;
                        plotValue += "@" + value;
                        continue;
                    }
                    if (i > 1)
                        plotValue += separator;
                    plotValue += value.Trim();
                }
                return plotValue;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, SymbolID, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return string.Empty;
            }
        }

        /// <summary>
        /// Section text is placed on one symbol only: among the section's symbols that have no text
        /// of their own, the one at index Count/2 receives it. Example: with 4 such symbols the
        /// third one gets the text. forceLabel returns the section text for any symbol in a
        /// section. A symbol without a section gets "".
        /// </summary>
        string GetTeilstreckenText(string SymbolID, bool forceLabel)
        {
            string tecData = string.Empty;
            int Section = GetSymbolSection(SymbolID);
            if (Section != -1)
            {
                int count = GetSectionSymbolCount(Section);
                List<string> userLabelsSymbolIDs = new List<string>();
                for (int i = 1; i <= count; i++)
                {
                    var symid = GetSectionSymbolID(Section, i);
                    if (string.IsNullOrEmpty(GetSymbolTecData(symid, forceLabel)))
                        userLabelsSymbolIDs.Add(symid);
                }

                int midPostion = userLabelsSymbolIDs.Count / 2;
                if (((userLabelsSymbolIDs.Count > 0) && (userLabelsSymbolIDs[midPostion] == SymbolID)) || forceLabel)
                {
                    tecData = GetSectionTecData(Section, forceLabel);
                }
            }
            return tecData.Replace('@', '\n');
        }

        internal void LoadLabelConfig()
        {
            // The default name is the working project path followed by ".pc" and the module id.
            LoadLabelConfig(string.Format("{0}.pc{1}", dpnibase._talrovelBase.ActiveProject.WorkingProject, dpnibase.GetModulID()));
        }
        internal void LoadLabelConfig(string FileName)
        {
            // DataSet.Clear removes the rows but keeps the tables and schema read in the
            // constructor.
            LabelConfig.Clear();
            // When this resolves to an empty name, the config stays cleared, and GetSectionTecData
            // then finds no PipeLabels rows and returns "".
            string fn = Global.AppInfo.GetConfigFileName(FileName, "LabelConfig.pc" + dpnibase.GetModulID());
            if (fn != string.Empty)
            {
                try
                {
                    // IgnoreSchema keeps the embedded schema and ignores any inline schema in the
                    // file.
                    LabelConfig.ReadXml(fn, XmlReadMode.IgnoreSchema);
                }
                catch
                {
                    string sText = string.Format(Talrovel_Interface.LoadFileError, FileName);
                    MessageBox.Show(sText,
                                    Talrovel_Interface_DPNI.Error,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    // A failed read leaves an empty config rather than partly loaded rows.
                    LabelConfig.Clear();
                }
            }
        }

        internal void LoadSymbolConfig()
        {
            LoadSymbolConfig(SymbolPlotConfigFile);
        }
        /// <summary>
        /// The document is not cleared beforehand. When no file name resolves, whatever was loaded
        /// before is kept.
        /// </summary>
        internal void LoadSymbolConfig(string FileName)
        {
            string fn = Global.AppInfo.GetConfigFileName(FileName, "SymbolConfig.sc" + dpnibase.GetModulID());
            if (fn != string.Empty)
            {
                try
                {
                    symbolPlottConfig.Load(fn);
                }
                catch
                {
                    string sText = string.Format(Talrovel_Interface.LoadFileError, FileName);
                    MessageBox.Show(sText,
                                    Talrovel_Interface_DPNI.Error,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes nothing when the working directory does not exist. The schema is not written to
        /// the file.
        /// </summary>
        internal void SaveLabelConfig()
        {
            if (Directory.Exists(dpnibase._talrovelBase.ActiveProject.WorkingDirectory))
                LabelConfig.WriteXml(string.Format("{0}.pc{1}", dpnibase._talrovelBase.ActiveProject.WorkingProject, dpnibase.GetModulID()), XmlWriteMode.IgnoreSchema);
        }

        internal void SaveSymbolConfig()
        {
            // Nothing is written when no plot config was ever loaded.
            if (symbolPlottConfig.DocumentElement == null)
                return;
            try
            {
                symbolPlottConfig.Save(string.Format("{0}.sc{1}", dpnibase._talrovelBase.ActiveProject.WorkingProject, dpnibase.GetModulID()));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// GOID is taken from the parent object's ID, so passing the result to
        /// AddConnection(Connection) resolves to the same object again.
        /// </summary>
        static Connection UPWConnection2Connection(UPWConnection con)
        {
            Connection connection = new Connection()
                                        {
                                            GOID = con.Parent.ID,
                                            X = con.Position.X,
                                            Y = con.Position.Y,
                                            Z = con.Position.Z,
                                            Type = con.Type,
                                            LayerTypes = con.Layertypes,
                                            GeoHeight = con.Geoheight
                                        };
            return connection;
        }

        /// <summary>
        /// LayerID comes from the parent layer's ID, and DataType is cast back to ObjectDataType by
        /// numeric value.
        /// </summary>
        static GraphicObject UPWObject2GraphicObject(UPWObject obj)
        {
            GraphicObject graphobj = new GraphicObject()
                                         {
                                             ID = obj.ID,
                                             Class = obj.Class,
                                             SymID = obj.SymID,
                                             LayerID = obj.Parent.ID,
                                             X = obj.Position.X,
                                             Y = obj.Position.Y,
                                             Z = obj.Position.Z,
                                             RX = obj.Rotation.X,
                                             RY = obj.Rotation.Y,
                                             RZ = obj.Rotation.Z,
                                             SX = obj.Scale.X,
                                             SY = obj.Scale.Y,
                                             SZ = obj.Scale.Z,
                                             DataType = (ObjectDataType)obj.DataType,
                                             Length = obj.Length,
                                             Angle45 = obj.Angle45,
                                             Angle90 = obj.Angle90,
                                             TechnicalData = obj.TechnicalData
                                         };
            return graphobj;
        }
    }
}
