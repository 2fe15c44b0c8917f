/*
 * Holds the editor state for four trade modules, indexed by (int)Modul from TW to NG, and keeps
 * one floor, strand-collection, object and trash handler per module. Load builds these handlers
 * from wizard data, and XML_Load rebuilds them from a project document. Modulhandler then points
 * the m_curhandler_* fields at the active module's set and registers them with the receivers.
 * Commands from the form replace or reload the active floor handler. XML_CreateProject walks every
 * module to write the project XML used for saving, for floor/strand edits and for the transfer
 * that builds the pipework documents.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Microsoft.Win32;
using System.Runtime.Serialization;
using Talrovel.Core.Schemagenerator.ClassicPipework;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using System.Reflection;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// The class is marked serializable and is carried with a version string by VersionWrapper. The
    /// receiver and handler references are rebuilt afterwards through SetNonSerialized.
    /// </summary>
    [Serializable()]
    public class Handler_AMainForm
    {
        /// <summary>
        /// This is the placeholder project name; saveFile treats a file name still equal to it as
        /// "never saved" and asks the user for a name.
        /// </summary>
        private static readonly string m_strFileNamePreset = "schema.sg2";
        private static readonly string m_strAppName = ResString.strAppName;
        /// <summary>
        /// This is the number of modules and the size of every per-module array. It must match the
        /// count of Modul values from TW to NG, because those values are cast to int and used as
        /// indexes 0 to 3.
        /// </summary>
        private static readonly int m_nMaxIndex = 4;
        /// <summary>
        /// This is the current project path, shown in the caption and stored in the registry after
        /// each save. It is reset to the preset through setFileName.
        /// </summary>
        private string m_strFileName = m_strFileNamePreset;
        private ICommandReceiver m_CommandReceiver;
        /// <summary>
        /// This version string is public and static, so it is shared by all instances;
        /// VersionWrapper stores a string under the key "STRVERSION".
        /// </summary>
        public static string STRVERSION = "5.3.2.0.0";
        private IReceiver_ObjectData m_ctr_Object;
        private IReceiver_FloorData m_ctr_Floor;
        private IReceiver_StrandCollectionData m_ctr_Strands;
        private IReceiver_TrashData m_ctr_Trash;
        private IDropReceiver m_DropReceiver;

        private Handler_Trash m_curhandler_Trash;
        private Handler_Trash[] m_handler_Trash;

        private Handler_Object m_curhandler_Object;
        private Handler_Object[] m_handler_Object;

        private Handler_Floor m_curhandler_Floor;
        /// <summary>
        /// This holds one floor handler per module. The array is readonly, but its slots are
        /// replaced by loading, importing, library and clone commands.
        /// </summary>
        private readonly Handler_Floor[] m_handler_Floor;


        public HandlerStrandCollection[] m_handler_StrandCollection;

        private HandlerStrandCollection m_curhandler_StrandCollection;
        /// <summary>
        /// These are strand collections built from the embedded preview XML; they are kept apart
        /// from m_handler_StrandCollection, so previews never touch the edited project.
        /// </summary>
        private readonly HandlerStrandCollection[] m_handler_StrandCollectionPreview;

        /// <summary>
        /// The two pipework documents are filled only by the non-classic path of
        /// TransferDataToTalrovel. They are null after construction, after Init, and when that
        /// transfer fails.
        /// </summary>
        public ClassicPipework.CPWDocument m_cpwDoc;
        public UniversalPipework.UPWDocument m_upwDoc;

        private readonly DlgWizard_Floors_Data[] m_DataFloors;
        private readonly DlgWizard_Strands_Data[] m_DataStrands;

        /// <summary>
        /// These are the four property-data objects in module order TW, AW, HZ, NG. The same array
        /// reference is handed to every floor and strand handler, so replacing an entry is visible
        /// to handlers that were already built.
        /// </summary>
        private readonly DlgWizard_Prop_Data_Base[] m_DataPropArray;

        private DlgWizard_PropTW_Data m_DataPropTW;
        private DlgWizard_PropAW_Data m_DataPropAW;
        private DlgWizard_PropHZ_Data m_DataPropHZ;
        private DlgWizard_PropNG_Data m_DataPropNG;
        private Modul m_curModul;

        /// <summary>
        /// The form acts as both the drop receiver and the command receiver. The module starts at
        /// MyGlobals.g_startModul, and the per-module handler arrays are allocated here but filled
        /// later by Load or XML_Load.
        /// </summary>
        public Handler_AMainForm(AMainForm aMainForm,
                                 IReceiver_ObjectData ctr_Object,
                                 IReceiver_FloorData ctr_Floor,
                                 IReceiver_StrandCollectionData ctr_Strands,
                                 IReceiver_TrashData ctr_Trash)
        {
            // The prop fields have not been assigned yet at this point. The entries are filled for
            // real by Load, XML_Load and the insert/delete floor-strand commands.
            m_DataPropArray = new DlgWizard_Prop_Data_Base[m_nMaxIndex];
            m_DataPropArray[0] = m_DataPropTW;
            m_DataPropArray[1] = m_DataPropAW;
            m_DataPropArray[2] = m_DataPropHZ;
            m_DataPropArray[3] = m_DataPropNG;

            m_handler_Floor = new Handler_Floor[m_nMaxIndex];
            m_handler_StrandCollection = new HandlerStrandCollection[m_nMaxIndex];
            m_handler_StrandCollectionPreview = new HandlerStrandCollection[m_nMaxIndex];

            m_curModul = MyGlobals.g_startModul;
            m_curhandler_Object = null;
            m_curhandler_Floor = null;
            m_curhandler_StrandCollection = null;
            m_curhandler_Trash = null;
            m_CommandReceiver = aMainForm;
            m_cpwDoc = null;
            m_upwDoc = null;

            m_DataFloors = new DlgWizard_Floors_Data[m_nMaxIndex];
            m_DataStrands = new DlgWizard_Strands_Data[m_nMaxIndex];

            // Each module gets its own empty floor and strand wizard data, so getData_Floors and
            // getData_Strands can return an object before any load.
            for (int i = 0; i < m_nMaxIndex; i++)
            {
                m_DataFloors[i] = new DlgWizard_Floors_Data();
                m_DataStrands[i] = new DlgWizard_Strands_Data();
            }

            // Init resets the trash and object arrays and the pipework documents. It runs again
            // from SetNonSerialized.
            Init(aMainForm, aMainForm, ctr_Object, ctr_Floor, ctr_Strands, ctr_Trash);
        }


        /// <summary>
        /// This stores the receiver interfaces that every handler built later receives. It
        /// allocates fresh, empty trash and object arrays of four, so those handlers must be
        /// rebuilt afterwards, for example by SetNonSerialized, Load or XML_Load.
        /// </summary>
        public void Init(IDropReceiver DropReceiver,
                         ICommandReceiver CommandReceiver,
                         IReceiver_ObjectData ctr_Object,
                         IReceiver_FloorData ctr_Floor,
                         IReceiver_StrandCollectionData ctr_Strands,
                         IReceiver_TrashData ctr_Trash)
        {
            m_handler_Trash = new Handler_Trash[4];
            m_handler_Object = new Handler_Object[4];
            m_DropReceiver = DropReceiver;
            m_CommandReceiver = CommandReceiver;

            m_ctr_Object = ctr_Object;
            m_ctr_Floor = ctr_Floor;
            m_ctr_Strands = ctr_Strands;
            m_ctr_Trash = ctr_Trash;
            m_cpwDoc = null;
            m_upwDoc = null;
        }

        /// <summary>
        /// Runs Init, builds new trash and object handlers for each module, and passes the
        /// receivers on to the floor and strand handlers already held in the arrays. It therefore
        /// needs an instance whose m_handler_Floor and m_handler_StrandCollection slots are already
        /// filled.
        /// </summary>
        public void SetNonSerialized(IDropReceiver DropReceiver,
                                     ICommandReceiver CommandReceiver,
                                     IReceiver_ObjectData ctr_Object,
                                     IReceiver_FloorData ctr_Floor,
                                     IReceiver_StrandCollectionData ctr_Strands,
                                     IReceiver_TrashData ctr_Trash)
        {
            Init(DropReceiver, CommandReceiver, ctr_Object, ctr_Floor, ctr_Strands, ctr_Trash);

            // The loop relies on Modul values TW through NG being consecutive, so that
            // incrementing the enum visits each array slot once.
            for (Modul modul = Modul.TW; modul <= Modul.NG; modul++)
            {
                var index = (int)modul;
                m_handler_Trash[index] = new Handler_Trash(m_DropReceiver, m_ctr_Trash); // aber der ursprüngliche m_handler_Trash wird auch von m_curhandler_Trash verwendet!!!
                m_handler_Trash[index].Init(modul);
                m_handler_Object[index] = new Handler_Object(m_DropReceiver, m_ctr_Object); // aber der ursprüngliche m_handler_Object wird auch von m_curhandler_Object verwendet!!!
                m_handler_Object[index].Init(modul);
                m_handler_Floor[index].SetNonSerialized(ctr_Floor, DropReceiver, GridType.Floor);
                m_handler_StrandCollection[index].SetNonSerialized(ctr_Strands, DropReceiver);
            }
        }


        /// <summary>
        /// Loads the preview XML embedded in the assembly, builds a strand collection for one
        /// module, and returns it from the preview array. The four prop objects passed in are
        /// overwritten from the same document.
        /// </summary>
        public HandlerStrandCollection BuildPreviewStrandCollections(Modul modul,
                                                                     DlgWizard_PropTW_Data propTW,
                                                                     DlgWizard_PropAW_Data propAW,
                                                                     DlgWizard_PropHZ_Data propHZ,
                                                                     DlgWizard_PropNG_Data propNG)
        {
            var xmlDoc = new XmlDocument();
            string strFile = "Preview";
            // The resource name is namespace-qualified, so this gives
            // "Talrovel.Core.Schemagenerator.Preview.xml"; renaming the folder or the namespace
            // breaks the lookup.
            var stream = GetType().Assembly.GetManifestResourceStream(string.Format("Talrovel.Core.Schemagenerator.{0}.xml", strFile));
            // The stream is closed right after loading because XmlDocument has read it fully;
            // nothing below reads the stream again.
            xmlDoc.Load(stream);
            stream.Close();

            XML_Load_StrandCollection_PREVIEW(xmlDoc, modul, propTW, propAW, propHZ, propNG);
            return m_handler_StrandCollectionPreview[(int)modul];
        }

        /// <summary>
        /// Copies the wizard results into this handler, using Clone so that later edits in the
        /// dialogs do not change the stored data. It then rebuilds every module's handlers from
        /// scratch and activates the current module.
        /// </summary>
        public void Load(DlgWizard_Strands[] dlgStrands,
                         DlgWizard_PropTW dlgPropTW,
                         DlgWizard_PropAW dlgPropAW,
                         DlgWizard_PropHZ dlgPropHZ,
                         DlgWizard_PropNG dlgPropNG)
        {
            // dlgStrands must have at least four entries, one per module in index order.
            for (var index = 0; index < m_nMaxIndex; index++)
            {
                m_DataFloors[index] = (DlgWizard_Floors_Data)dlgStrands[index].DataFloors.Clone();
                m_DataStrands[index] = (DlgWizard_Strands_Data)dlgStrands[index].DataStrands.Clone();
            }

            m_DataPropTW = (DlgWizard_PropTW_Data)dlgPropTW.DataPropTW.Clone();
            m_DataPropAW = (DlgWizard_PropAW_Data)dlgPropAW.DataPropAW.Clone();
            m_DataPropHZ = (DlgWizard_PropHZ_Data)dlgPropHZ.DataPropHZ.Clone();
            m_DataPropNG = (DlgWizard_PropNG_Data)dlgPropNG.DataPropNG.Clone();

            // The array is refilled after cloning, so that handlers built in the loop below see
            // the new prop objects rather than the old ones.
            m_DataPropArray[0] = m_DataPropTW;
            m_DataPropArray[1] = m_DataPropAW;
            m_DataPropArray[2] = m_DataPropHZ;
            m_DataPropArray[3] = m_DataPropNG;

            m_CommandReceiver.setCaptuteText(m_strAppName + "  -  " + m_strFileName);

            for (Modul modul = Modul.TW; modul <= Modul.NG; modul++)
            {
                var index = (int)modul;
                m_handler_Trash[index] = new Handler_Trash(m_DropReceiver, m_ctr_Trash); // aber der ursprüngliche m_handler_Trash wird auch von m_curhandler_Trash verwendet!!!
                m_handler_Trash[index].Init(modul);
                m_handler_Object[index] = new Handler_Object(m_DropReceiver, m_ctr_Object); // aber der ursprüngliche m_handler_Object wird auch von m_curhandler_Object verwendet!!!
                m_handler_Object[index].Init(modul);
                // Every module gets a fresh floor handler, initialised with the value 2. The
                // import command uses 4 instead.
                m_handler_Floor[index] = new Handler_Floor(m_DropReceiver, m_ctr_Floor, GridType.Floor, m_DataPropArray);
                m_handler_Floor[index].Init(modul, 2);
                // floors
                var levels = new Levels(m_DataFloors[index].getFloorHeight(0));
                // For example, min floor -1 and max floor 3 give nStart 0 and nEnd 3, so the loop
                // runs for floors 0, 1 and 2 with heights 1, 2 and 3. The max floor itself gets no
                // level here.
                var nStart = m_DataFloors[index].getMinFloor() + 1;
                var nEnd = m_DataFloors[index].getMaxFloor();
                var nList = 1;
                for (var nFl = nStart; nFl < nEnd; nFl++)
                {
                    var levelData = new LevelData
                    {
                        m_dFloorHeight = m_DataFloors[index].getFloorHeight(nList),
                        m_nDistribution = Distribution.DistFloor
                    };
                    levelData.setLevelLabel(nFl, nStart, nEnd);
                    var aLevel = new Level(levelData);
                    levels.AddLevel(aLevel);
                    nList++;
                }

                //  strands
                var cabels = new Cabels();
                // nList runs in step with nstr, so strand i takes label i.
                nList = 0;
                for (var nstr = 0; nstr < m_DataStrands[index].getStrandLabelCount(); nstr++)
                {
                    var objCable = new Cable(new CableData { m_strCableLabel = m_DataStrands[index].getStrandLabel(nList) });
                    cabels.AddCable(objCable);
                    nList++;
                }

                m_handler_StrandCollection[index] = new HandlerStrandCollection(m_DropReceiver, m_ctr_Strands, m_DataPropArray);

                m_handler_StrandCollection[index].Init(levels,
                                                       cabels,
                                                       modul);
            }
            // Forces activation even if the module did not change, because every handler was just
            // replaced.
            Modulhandler(m_curModul, true, true);
        }

        /// <summary>
        /// Restores a saved project. For each module it builds fresh trash, object and floor
        /// handlers, reloads the strand collection and floor from the matching trade node, and
        /// refreshes that module's prop data from the document. Finally it activates the module
        /// named in the cur_trade attribute.
        /// </summary>
        public void XML_Load(XmlDocument xmlDoc,
                             DlgWizard_PropTW dlgPropTW,
                             DlgWizard_PropAW dlgPropAW,
                             DlgWizard_PropHZ dlgPropHZ,
                             DlgWizard_PropNG dlgPropNG)
        {
            // These clones are overwritten through Copy further down, once each module's prop data
            // has been read from the XML.
            m_DataPropTW = (DlgWizard_PropTW_Data)dlgPropTW.DataPropTW.Clone();
            m_DataPropAW = (DlgWizard_PropAW_Data)dlgPropAW.DataPropAW.Clone();
            m_DataPropHZ = (DlgWizard_PropHZ_Data)dlgPropHZ.DataPropHZ.Clone();
            m_DataPropNG = (DlgWizard_PropNG_Data)dlgPropNG.DataPropNG.Clone();

            dlgPropAW.m_bFirstStart = false;

            m_CommandReceiver.setCaptuteText(m_strAppName + "  -  " + m_strFileName);

            for (Modul modul = Modul.TW; modul <= Modul.NG; modul++)
            {
                int index = (int)modul;
                m_handler_Trash[index] = new Handler_Trash(m_DropReceiver, m_ctr_Trash); // aber der ursprüngliche m_handler_Trash wird auch von m_curhandler_Trash verwendet!!!
                m_handler_Trash[index].Init(modul);
                m_handler_Object[index] = new Handler_Object(m_DropReceiver, m_ctr_Object); // aber der ursprüngliche m_handler_Object wird auch von m_curhandler_Object verwendet!!!
                m_handler_Object[index].Init(modul);
                m_handler_Floor[index] = new Handler_Floor(m_DropReceiver, m_ctr_Floor, GridType.Floor, m_DataPropArray);
                m_handler_Floor[index].Init(modul, 2);

                // This runs before the prop data for this module is refreshed in the switch below.
                // Handlers built here see the array entry that exists at that moment; the entry is
                // then replaced in the same iteration.
                XML_Load_StrandCollection(xmlDoc, modul);


                switch (modul)
                {
                    case Modul.TW:
                        // The dialog's own data is refreshed from the XML and copied into
                        // m_DataPropTW. The array entry then points at the dialog's object, not at
                        // m_DataPropTW, so the two are separate objects holding equal values.
                        dlgPropTW.m_dataProp.InitFromXML(xmlDoc);
                        dlgPropTW.DataPropTW = dlgPropTW.m_dataProp;
                        m_DataPropTW.Copy(dlgPropTW.DataPropTW);
                        m_DataPropArray[0] = dlgPropTW.DataPropTW;
                        break;

                    case Modul.AW:
                        dlgPropAW.m_dataProp.InitFromXML(xmlDoc);
                        dlgPropAW.DataPropAW = dlgPropAW.m_dataProp;
                        m_DataPropAW.Copy(dlgPropAW.DataPropAW);
                        m_DataPropArray[1] = dlgPropAW.DataPropAW;
                        break;

                    case Modul.HZ:
                        dlgPropHZ.m_dataProp.InitFromXML(xmlDoc);
                        dlgPropHZ.DataPropHZ = dlgPropHZ.m_dataProp;
                        m_DataPropHZ.Copy(dlgPropHZ.DataPropHZ);
                        m_DataPropArray[2] = dlgPropHZ.DataPropHZ;
                        break;
                    case Modul.NG:
                        dlgPropNG.m_dataProp.InitFromXML(xmlDoc);
                        dlgPropNG.DataPropNG = dlgPropNG.m_dataProp;
                        m_DataPropNG.Copy(dlgPropNG.DataPropNG);
                        m_DataPropArray[3] = dlgPropNG.DataPropNG;
                        break;
                    default: break;
                }
            }
            // The project root must carry cur_trade with a Modul name. A missing attribute or
            // unknown name throws here after all modules have already been rebuilt.
            XmlNode node = xmlDoc.SelectSingleNode("project");
            m_curModul = (Modul)Enum.Parse(typeof(Modul), node.Attributes["cur_trade"].Value);
            Modulhandler(m_curModul, true, true);
        }

        /// <summary>
        /// Finds the trade node whose modul attribute matches, and rebuilds that module's floor
        /// handler and strand collection from it. It also updates the lowest-floor index and the
        /// base height in m_DataFloors. If no trade node matches, the handlers stay as they were.
        /// </summary>
        public void XML_Load_StrandCollection(XmlDocument xmlDoc, Modul modul)
        {
            int index = (int)modul;
            Levels levels = null;
            Cabels cabels = null;
            foreach (XmlNode node in xmlDoc.SelectNodes("project/trade"))
            {
                // Each trade node's modul attribute is parsed before the comparison, so an unknown
                // module name throws even for nodes that are not wanted.
                var xmlModule = (Modul)Enum.Parse(typeof(Modul), node.Attributes["modul"].Value);
                if (xmlModule == modul)
                {
                    XmlNode floor_modul = node.SelectSingleNode("floor_modul");
                    // The clone call's result is taken from MyGlobals.g_ClonedHandlerFloor on the
                    // next line, so this module's floor handler is whatever that global holds
                    // after the call.
                    m_handler_Floor[index].createCloneObjectFromXmlKnot(modul, xmlDoc, floor_modul, m_ctr_Floor, m_DropReceiver, GridType.Floor);
                    m_handler_Floor[index] = MyGlobals.g_ClonedHandlerFloor;

                    // Numbers are parsed with MyGlobals.g_CultureInfo, the same culture
                    // XML_CreateProject uses to write them, so decimal separators round-trip.
                    double dFloorHeight = double.Parse(node.SelectSingleNode("building_data").Attributes["base_level_height"].Value, MyGlobals.g_CultureInfo);
                    int nLowestFloorIndex = int.Parse(node.SelectSingleNode("building_data").Attributes["base_level_index"].Value, MyGlobals.g_CultureInfo);

                    m_DataFloors[index].m_nLowestFloorIndex = nLowestFloorIndex;
                    m_DataFloors[index].setFloorHeight(0, dFloorHeight);

                    //  floors
                    Level aLevel;
                    levels = new Levels(dFloorHeight);

                    cabels = new Cabels();
                    // Levels are added in document order. XML_CreateProject writes them from the
                    // last list entry to the first.
                    foreach (XmlNode levelnode in node.SelectNodes("building_data/floor_list/bd_floor"))
                    {
                        var levelData = new LevelData
                        {
                            m_dFloorHeight = double.Parse(levelnode.Attributes["height"].Value, MyGlobals.g_CultureInfo),
                            m_nDistribution = (Distribution)Enum.Parse(typeof(Distribution), levelnode.Attributes["distr"].Value),
                            m_strLevelLabel = levelnode.Attributes["label"].Value
                        };
                        aLevel = new Level(levelData);

                        levels.AddLevel(aLevel);
                    }

                    //  strands
                    Cable objCable;
                    foreach (XmlNode strandnode in node.SelectNodes("building_data/strand_list/bd_strand"))
                    {
                        objCable = new Cable(new CableData { m_strCableLabel = strandnode.Attributes["name"].Value });

                        cabels.AddCable(objCable);
                    }

                    // Creating the collection replaces the old one before XMLInit fills it, so the
                    // previous collection of this module is dropped even if XMLInit fails.
                    m_handler_StrandCollection[index] = new HandlerStrandCollection(m_DropReceiver, m_ctr_Strands, m_DataPropArray);

                    if (levels == null || cabels == null) break;

                    XmlNode strand_modul = node.SelectSingleNode("strand_modul");

                    m_handler_StrandCollection[index].XMLInit(
                        xmlDoc,
                        strand_modul,
                        levels,
                        cabels,
                        modul);

                    // Only the first trade node of the requested module is used; any later
                    // duplicates are ignored.
                    break;
                }
            }
        }

        /// <summary>
        /// Follows the same path as XML_Load_StrandCollection but writes only into the preview
        /// array. It leaves the floor handlers and m_DataFloors untouched, and the base-level index
        /// is read without being stored. All four prop objects are refreshed from the document
        /// first.
        /// </summary>
        public void XML_Load_StrandCollection_PREVIEW(XmlDocument xmlDoc,
                                                      Modul modul,
                                                      DlgWizard_PropTW_Data propTW,
                                                      DlgWizard_PropAW_Data propAW,
                                                      DlgWizard_PropHZ_Data propHZ,
                                                      DlgWizard_PropNG_Data propNG)
        {
            int index = (int)modul;
            Levels levels = null;
            Cabels cabels = null;

            propTW.InitFromXML(xmlDoc);
            propAW.InitFromXML(xmlDoc);
            propHZ.InitFromXML(xmlDoc);
            propNG.InitFromXML(xmlDoc);

            foreach (XmlNode node in xmlDoc.SelectNodes("project/trade"))
            {
                var xmlModule = (Modul)Enum.Parse(typeof(Modul), node.Attributes["modul"].Value);
                if (xmlModule == modul)
                {
                    XmlNode floor_modul = node.SelectSingleNode("floor_modul");

                    double dFloorHeight = double.Parse(node.SelectSingleNode("building_data").Attributes["base_level_height"].Value, MyGlobals.g_CultureInfo);
                    int nLowestFloorIndex = int.Parse(node.SelectSingleNode("building_data").Attributes["base_level_index"].Value, MyGlobals.g_CultureInfo);

                    //  floors
                    Level aLevel;

                    levels = new Levels(dFloorHeight);

                    cabels = new Cabels();
                    foreach (XmlNode levelnode in node.SelectNodes("building_data/floor_list/bd_floor"))
                    {
                        var levelData = new LevelData
                        {
                            m_dFloorHeight = double.Parse(levelnode.Attributes["height"].Value, MyGlobals.g_CultureInfo),
                            m_nDistribution = (Distribution)Enum.Parse(typeof(Distribution), levelnode.Attributes["distr"].Value),
                            m_strLevelLabel = levelnode.Attributes["label"].Value
                        };
                        aLevel = new Level(levelData);

                        levels.AddLevel(aLevel);
                    }

                    //  strands
                    Cable objCable;
                    foreach (XmlNode strandnode in node.SelectNodes("building_data/strand_list/bd_strand"))
                    {
                        objCable = new Cable(new CableData { m_strCableLabel = strandnode.Attributes["name"].Value });

                        cabels.AddCable(objCable);
                    }

                    m_handler_StrandCollectionPreview[index] = new HandlerStrandCollection(m_DropReceiver, m_ctr_Strands, m_DataPropArray);

                    if (levels == null || cabels == null) break;

                    XmlNode strand_modul = node.SelectSingleNode("strand_modul");

                    m_handler_StrandCollectionPreview[index].XMLInit(
                        xmlDoc,
                        strand_modul,
                        levels,
                        cabels,
                        modul);

                    break;
                }
            }
        }

        /// <summary>
        /// Re-activates the current module with full initialisation, redrawing it and updating the
        /// toolbar.
        /// </summary>
        public void ModulhandlerCurrent()
        {
            Modulhandler(m_curModul, true, true);
        }

        /// <summary>
        /// Points the current-handler fields at one module's handlers and registers the floor and
        /// strand handlers for drag and drop. bInit forces this even when the module is unchanged.
        /// bSwitch adds the toolbar update and the redraws, and XML_CreateProject uses false to
        /// switch silently.
        /// </summary>
        public void Modulhandler(Modul modul, bool bInit, bool bSwitch)
        {
            // The non-short-circuit | evaluates both sides; with plain bools the result is the
            // same as ||.
            if ((modul != m_curModul) | bInit)
            {
                if (bSwitch)
                {
                    m_CommandReceiver.setModulToolStripHook(modul);
                }
                m_curModul = modul;
                m_curhandler_Object = m_handler_Object[(int)m_curModul];
                if (bSwitch)
                {
                    m_curhandler_Object.Redraw();
                }

                m_curhandler_Floor = m_handler_Floor[(int)m_curModul];
                // Registration happens whether or not bSwitch is set, and bSwitch is passed
                // through to the receiver.
                m_ctr_Floor.RegisterDragDropHandler(m_curhandler_Floor.FloorData, m_curhandler_Floor, bSwitch);
                if (bSwitch)
                {
                    m_curhandler_Floor.Redraw();
                }

                m_curhandler_StrandCollection = m_handler_StrandCollection[(int)m_curModul];
                m_ctr_Strands.RegisterDragDropHandler(m_curhandler_StrandCollection.StrandData, m_curhandler_StrandCollection, bSwitch);

                m_curhandler_Trash = m_handler_Trash[(int)m_curModul];
                if (bSwitch)
                {
                    m_curhandler_Trash.Redraw();
                }
            }
        }

        public void OnReceiveDrop(GraphicObject_Base graphicObjectSender,
                                  GraphicObject_Base graphicObjectReceiver)
        {
        }

        /// <summary>
        /// Dispatches form commands, which act on the current module's handlers only. nData1
        /// carries the import argument, and nData2 is not read by any case.
        /// </summary>
        public void OnReceiveCommand(Command cmd, int nData1, int nData2)
        {
            int modulIndex = (int)m_curModul;

            switch (cmd)
            {
                // Replaces the current module's floor with an empty handler and makes it active at
                // once.
                case Command.cmdNew_Handler_Floor:
                    m_handler_Floor[modulIndex] = new Handler_Floor(m_DropReceiver, m_ctr_Floor, GridType.Floor, m_DataPropArray);
                    m_handler_Floor[modulIndex].Init(m_curModul, 2);
                    m_curhandler_Floor = m_handler_Floor[modulIndex];
                    m_ctr_Floor.RegisterDragDropHandler(m_curhandler_Floor.FloorData, m_curhandler_Floor, true);
                    m_curhandler_Floor.Redraw();

                    break;

                case Command.cmdImport_Handler_Floor:

                    // Import is allowed only while the TW module is active; in any other module a
                    // message is shown and nothing changes.
                    if (modulIndex != (int)Modul.TW)
                    {
                        MessageBox.Show(" Eine diesbezügliche Übergabe ist nur im Gewerk Trinkwasser möglich");
                        break;
                    }

                    m_handler_Floor[modulIndex] = new Handler_Floor(m_DropReceiver, m_ctr_Floor, GridType.Floor, m_DataPropArray);
                    m_curhandler_Floor = m_handler_Floor[modulIndex];

                    // Objects are added before Init(…, 4) and before the section values are
                    // applied, so both steps see the imported objects.
                    m_curhandler_Floor.XML_AddInnovaObjects(nData1);

                    m_curhandler_Floor.Init(m_curModul, 4);
                    m_curhandler_Floor.AddSectionValuesToImportedObjects();

                    m_ctr_Floor.RegisterDragDropHandler(m_curhandler_Floor.FloorData, m_curhandler_Floor, true);
                    m_curhandler_Floor.Redraw();

                    break;

                case Command.cmdClone_Handler_Floor:
                    // Only sets the shared global to a fresh, empty floor handler; the current
                    // module's handlers are left as they are.
                    MyGlobals.g_ClonedHandlerFloor = new Handler_Floor(m_DropReceiver, m_ctr_Floor, GridType.Floor, m_DataPropArray);
                    break;
                case Command.cmdSave_Handler_Floor:
                    {
                        // A null file name from the dialog means the user cancelled, and nothing
                        // is saved.
                        var strFileName = m_CommandReceiver.ShowSaveFloorDlg();
                        if (strFileName == null) break;
                        m_handler_Floor[modulIndex].SaveFloorToFile(strFileName);
                    }
                    break;
                case Command.cmdLoad_OpenLibrary:
                    {
                        // The library dialog receives the current floor as XML. A return value of
                        // 1 means the user picked an entry, whose index is then loaded.
                        var dlgLibrary = new DlgLibrary(m_handler_Floor[modulIndex].FloorToXmlDocument());
                        dlgLibrary.ShowDialog();
                        if (dlgLibrary.m_nRetValue != 1) break;

                        // A null result leaves the existing floor handler in place.
                        Handler_Floor handler_Floor = m_handler_Floor[modulIndex].LoadFloorFromLib(dlgLibrary.m_nSelectedIndex, m_ctr_Floor, m_DropReceiver, GridType.Floor);

                        if (handler_Floor == null) break;
                        m_handler_Floor[modulIndex] = handler_Floor;

                        m_curhandler_Floor = m_handler_Floor[modulIndex];
                        m_ctr_Floor.RegisterDragDropHandler(m_curhandler_Floor.FloorData, m_curhandler_Floor, true);
                        // The pipe network is rebuilt before the redraw, so the loaded floor is
                        // drawn with its connections.
                        m_curhandler_Floor.RebuildPipeNetwork();
                        m_curhandler_Floor.Redraw();
                    }
                    break;

                case Command.cmdLoad_Handler_Floor:
                    {
                        var strFileName = m_CommandReceiver.ShowOpenFloorDlg();
                        if (strFileName == null) break;

                        Handler_Floor handler_Floor = m_handler_Floor[modulIndex].LoadFloorFromFile(strFileName, m_ctr_Floor, m_DropReceiver, GridType.Floor);

                        if (handler_Floor == null) break;
                        m_handler_Floor[modulIndex] = handler_Floor;

                        m_curhandler_Floor = m_handler_Floor[modulIndex];
                        m_ctr_Floor.RegisterDragDropHandler(m_curhandler_Floor.FloorData, m_curhandler_Floor, true);
                        m_curhandler_Floor.RebuildPipeNetwork();
                        m_curhandler_Floor.Redraw();
                    }
                    break;

                case Command.cmdRemoveAndCopy_Handler_Floor:

                    // m_goWaitCmdGoDrag is the object waiting for this command. Without one, the
                    // command does nothing.
                    if (m_curhandler_Floor.FloorData.m_goWaitCmdGoDrag == null) break; // bei kein Objekt klicken...

                    // The clone is made from the floor handler stored on the waiting object, which
                    // may differ from the current one. Its wait command is cleared first, so the
                    // clone does not inherit the pending command.
                    var floorHandler = (Handler_Floor)m_curhandler_Floor.FloorData.m_goWaitCmdGoDrag.m_floorHandler;
                    floorHandler.FloorData.m_waitCommand = Command.cmdNone;
                    var handler_Floor_cloned = floorHandler.createCloneObject(m_ctr_Floor, m_DropReceiver, GridType.Floor);

                    m_handler_Floor[modulIndex] = handler_Floor_cloned;
                    m_curhandler_Floor = m_handler_Floor[modulIndex];
                    m_curhandler_Floor.RebuildPipeNetwork();
                    m_ctr_Floor.RegisterDragDropHandler(m_curhandler_Floor.FloorData, m_curhandler_Floor, true);
                    break;

                case Command.cmdMirror_Handler_Floor:
                    m_handler_Floor[modulIndex].MirrorStartObject();
                    break;

                case Command.cmdCopyDlg_Handler_Floor:
                    m_handler_StrandCollection[modulIndex].ShowCopyDialog(m_handler_Floor[modulIndex]);
                    break;

                case Command.cmdInsert_Floor_Strand:
                    {
                        // The project is serialized from the live handlers so the dialog can edit
                        // a full copy. The edited document is then read back only for the current
                        // module.
                        var xmDoc = XML_CreateProject();
                        var dlgInsertFloorStrand = new DlgInsertFloorStrand(ref xmDoc, m_curModul);

                        if (dlgInsertFloorStrand.ShowDialog() != DialogResult.OK) break;

                        // The lowest-floor index from the dialog is stored before the reload.
                        // XML_Load_StrandCollection overwrites it again from the document's
                        // base_level_index.
                        m_DataFloors[(int)m_curModul].m_nLowestFloorIndex = dlgInsertFloorStrand.GetLowestFloorIndex();

                        XML_Load_StrandCollection(xmDoc, m_curModul);
                        Modulhandler(m_curModul, true, true);

                        // After reloading, the prop array is pointed back at the four m_DataProp
                        // fields, which are shared by all handlers.
                        m_DataPropArray[0] = m_DataPropTW;
                        m_DataPropArray[1] = m_DataPropAW;
                        m_DataPropArray[2] = m_DataPropHZ;
                        m_DataPropArray[3] = m_DataPropNG;
                    }
                    break;

                case Command.cmdDelete_Floor_Strand:
                    {
                        var xmlDoc = XML_CreateProject();
                        var dlgDeleteFloorStrand = new DlgDeleteFloorStrand(ref xmlDoc, m_curModul);

                        if (dlgDeleteFloorStrand.ShowDialog() != DialogResult.OK) break;

                        m_DataFloors[(int)m_curModul].m_nLowestFloorIndex = dlgDeleteFloorStrand.GetLowestFloorIndex();

                        XML_Load_StrandCollection(xmlDoc, m_curModul);
                        Modulhandler(m_curModul, true, true);

                        m_DataPropArray[0] = m_DataPropTW;
                        m_DataPropArray[1] = m_DataPropAW;
                        m_DataPropArray[2] = m_DataPropHZ;
                        m_DataPropArray[3] = m_DataPropNG;
                    }
                    break;

                // Only refreshes the views; the label itself is removed elsewhere.
                case Command.cmdDelete_Room_Label: //speziell für CMD_DELETE_ROOM_LABEL
                    m_curhandler_Floor.Redraw();
                    m_curhandler_StrandCollection.Refresh();
                    break;

                case Command.cmdRemove_Handler_Floor:
                    break;
            }
        }


        public GridType GetHandlerGridType()
        {
            return GridType.Main;
        }

        public Modul GetCurrentModul()
        {
            return m_curModul;
        }

        /// <summary>
        /// While the file name is still the preset, the user is asked for a name, and cancelling
        /// returns false without saving. Otherwise the project is written straight to the known
        /// path. Each successful save updates the caption and the registry's last-file entry.
        /// </summary>
        public bool saveFile()
        {
            // bei einem nicht definierten, dann soll nachgefragt werden...
            if (m_strFileName == "schema.sg2")
            {
                string strFileName = m_CommandReceiver.ShowSaveFileDlg();
                if (strFileName != null)
                {
                    m_strFileName = strFileName;
                    XmlDocument xmlDoc = XML_CreateProject();
                    xmlDoc.Save(m_strFileName);
                    SetCaptureText();
                    writeFileNameToRegistry(m_strFileName);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                XmlDocument xmlDoc = XML_CreateProject();
                xmlDoc.Save(m_strFileName);
                SetCaptureText();
                writeFileNameToRegistry(m_strFileName);
            }
            return true;
        }

        /// <summary>
        /// Always asks for a name. Returns false on cancel, leaving m_strFileName unchanged.
        /// </summary>
        public bool saveAsFile()
        {
            string strFileName = m_CommandReceiver.ShowSaveFileDlg();

            if (strFileName != null)
            {
                m_strFileName = strFileName;
                XmlDocument xmlDoc = XML_CreateProject();
                xmlDoc.Save(strFileName);
                SetCaptureText();
                writeFileNameToRegistry(m_strFileName);
                return true;
            }
            return false;
        }

        private void writeFileNameToRegistry(string strFileName)
        {
            // CreateSubKey opens the key under HKEY_CURRENT_USER, or creates it if needed. The
            // using block closes the key again.
            using (var aSoftwareKey = Registry.CurrentUser.CreateSubKey(MyGlobals.g_regPath))
            {
                if (aSoftwareKey == null) return;
                aSoftwareKey.SetValue(MyGlobals.g_regPath_LastFileName, strFileName);
            }
        }

        /// <summary>
        /// With bUsePreSet the given name is ignored and the placeholder is restored, so the next
        /// saveFile asks for a name.
        /// </summary>
        public void setFileName(string strFileName, bool bUsePreSet)
        {
            if (!bUsePreSet)
            {
                m_strFileName = strFileName;
            }
            else
            {
                m_strFileName = m_strFileNamePreset;
            }
        }

        public void SetCaptureText()
        {
            m_CommandReceiver.setCaptuteText(m_strAppName + "  -  " + m_strFileName);
        }

        #region get / set data
        /// <summary>
        /// Returns the stored object itself, not a copy. nIndex is a module index from 0 to 3.
        /// </summary>
        public DlgWizard_Floors_Data getData_Floors(int nIndex)
        {
            return m_DataFloors[nIndex];
        }

        public DlgWizard_Strands_Data getData_Strands(int nIndex)
        {
            return m_DataStrands[nIndex];
        }

        public DlgWizard_PropTW_Data getData_PropTW()
        {
            return m_DataPropTW;
        }

        public DlgWizard_PropAW_Data getData_PropAW()
        {
            return m_DataPropAW;
        }

        public DlgWizard_PropHZ_Data getData_PropHZ()
        {
            return m_DataPropHZ;
        }

        public DlgWizard_PropNG_Data getData_PropNG()
        {
            return m_DataPropNG;
        }

        /// <summary>
        /// Copies the values into the existing object rather than replacing it, so handlers and the
        /// prop array that share the reference see the change.
        /// </summary>
        public void setData_PropTW(DlgWizard_PropTW_Data dataPropTW)
        {
            m_DataPropTW.Copy(dataPropTW);
        }

        public void setData_PropAW(DlgWizard_PropAW_Data dataPropAW)
        {
            m_DataPropAW.Copy(dataPropAW);
        }

        public void setData_PropHZ(DlgWizard_PropHZ_Data dataPropHZ)
        {
            m_DataPropHZ.Copy(dataPropHZ);
        }

        public void setData_PropNG(DlgWizard_PropNG_Data dataPropNG)
        {
            m_DataPropNG.Copy(dataPropNG);
        }
        #endregion

        /// <summary>
        /// Saves the project to a temporary file and reopens it through the main form, then builds
        /// a quader array from the current strand collection. In classic start mode, any side over
        /// the size limit stops with false, and otherwise the data goes to the pipework document
        /// and a file. In other modes the resulting pipework documents are kept and converted.
        /// </summary>
        public bool TransferDataToTalrovel(Modul modul, bool transferRooms)
        {
            MyGlobals.g_transferRooms = transferRooms;
            String tempDir = Path.GetTempPath();
            const String fileName = "$temp.sg2";
            m_strFileName = tempDir + "\\" + fileName;
            // m_strFileName no longer equals the preset, so saveFile writes directly without
            // showing a dialog.
            saveFile();

            MyGlobals.g_AMainForm.OpenFile(m_strFileName);

            Quader_Array qarray;
            m_curhandler_StrandCollection.buildQuaderArray(out qarray, modul);
            var theQuaderArray = new Q_ExpandedQuaderArray(qarray);

            if (MyGlobals.g_startType == MyGlobals.StartType.ST_CLASSIC)
            {
                // The array extents are scaled by 0.2 and reported as metres; for example, an X
                // extent of 1600 gives 320. That is over 300, so the transfer is refused.
                int w = Convert.ToInt32(theQuaderArray.m_nMaxIndexX * 0.2);
                int h = Convert.ToInt32(theQuaderArray.m_nMaxIndexY * 0.2);

                if (w > 300 || h > 300)
                {
                    string breite = w.ToString();
                    string hoehe = h.ToString();
                    MessageBox.Show(
                        string.Format("Das zu übergebene Schema hat eine Dimension von {0} x {1} Meter ( Breite x Höhe ).\nIn der Talrovel Anwendung können jedoch nur Längen bis 300 Metern übergeben werden", breite, hoehe),
                         "Achtung",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                    return false;
                }
            }

            {
                if (MyGlobals.g_startType == MyGlobals.StartType.ST_CLASSIC)
                {
                    // The information message appears only when the pipework transfer succeeded
                    // but the file transfer failed. If the pipework transfer itself fails, nothing
                    // is shown, and the method still returns true.
                    if (theQuaderArray.TransferArrayDataToCPW(modul) && !theQuaderArray.TransferArrayDataToTalrovelFILE(modul))
                    {
                        MessageBox.Show(
                            ResString.ZMB_NoTalrovel,
                            ResString.ZMB_Hinweis,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
                else
                {
                    if (!theQuaderArray.TransferArrayDataToCPW(modul))
                    {
                        // Both documents are cleared on failure, so no earlier result is left
                        // behind.
                        m_cpwDoc = null;
                        m_upwDoc = null;
                    }
                    else
                    {
                        m_cpwDoc = theQuaderArray.m_cpwDoc;
                        m_upwDoc = theQuaderArray.m_upwDoc;

                        m_curhandler_StrandCollection.Refresh();
                        // Both variables refer to the same dialog, which stays shown while Convert
                        // runs and is closed afterwards.
                        var dlgProgressBarConvert1 = new DlgProgressBarConvert();
                        DlgProgressBarConvert dlgProgressBarConvert = dlgProgressBarConvert1;
                        dlgProgressBarConvert.Show();
                        dlgProgressBarConvert.SetText(
                            "Daten werden konvertiert...\nBitte warten Sie bis der Schemagenerator automatisch beendet wird!");

                        var converter = new ClassicPipework.Converter();
                        // m_upwDoc from the quader array is replaced by the converter's output
                        // built from m_cpwDoc.
                        m_upwDoc = converter.Convert(m_cpwDoc, transferRooms);
                        dlgProgressBarConvert1.Close();
                    }
                }
            }
            return true;
        }

        public void openHelp()
        {
            m_CommandReceiver.ShowHelp();
        }

        /// <summary>
        /// Builds the same expanded quader array as the transfer, but for the current module, and
        /// shows it in a modal dialog without saving anything.
        /// </summary>
        public void openPreview()
        {
            Quader_Array qarray;
            m_curhandler_StrandCollection.buildQuaderArray(out qarray, m_curModul);
            var dlgTestExpandedQuaderArray = new Q_DlgTestExpandedQuaderArray(new Q_ExpandedQuaderArray(qarray));

            dlgTestExpandedQuaderArray.ShowDialog();
        }

        /// <summary>
        /// Forwards to the current floor handler itself, with Atom passed as nData1; this handler's
        /// own import case is not used.
        /// </summary>
        public void ImportFloor(ushort Atom)
        {
            m_curhandler_Floor.OnReceiveCommand(Command.cmdImport_Handler_Floor, Atom, 0);
        }

        public void DebugTest(int TestNr)
        {
        }

        /// <summary>
        /// Serializes all four modules into one project document. For each module it switches
        /// silently to that module, so the m_curhandler_* fields point at the right handlers. The
        /// project's root carries the active module in cur_trade.
        /// </summary>
        private XmlDocument XML_CreateProject()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);

            xmlDoc.InsertBefore(xmlDecl, xmlDoc.DocumentElement);

            XmlElement rootNode = xmlDoc.CreateElement("project");
            rootNode.SetAttribute("sg_version", "1");
            rootNode.SetAttribute("cur_trade", m_curModul.ToString());
            xmlDoc.AppendChild(rootNode);

            // The active module is saved first, because the loop leaves m_curModul at NG; it is
            // restored after the loop.
            Modul curModul = m_curModul;
            for (Modul modul = Modul.TW; modul <= Modul.NG; modul++)
            {
                int index = (int)modul;
                // With bInit false, the switch happens only when the module differs. The toolbar
                // and the redraws are skipped, but drag-drop registration still runs.
                Modulhandler(modul, false, false); // man benötigt für die richtige Zuordnung ein "echtes" CurModul
                XmlElement moduleNode = xmlDoc.CreateElement("trade");
                moduleNode.SetAttribute("modul", modul.ToString());
                rootNode.AppendChild(moduleNode);

                XmlElement building_dataNode = xmlDoc.CreateElement("building_data");
                // Base height and index come from m_DataFloors, while the level and strand lists
                // below come from the live strand collection.
                building_dataNode.SetAttribute("base_level_height", m_DataFloors[index].getFloorHeight(0).ToString(MyGlobals.g_CultureInfo));
                building_dataNode.SetAttribute("base_level_index", m_DataFloors[index].m_nLowestFloorIndex.ToString());
                moduleNode.AppendChild(building_dataNode);

                //  floors
                StrandCollectionData objStrandCollectionData = m_curhandler_StrandCollection.StrandData;

                XmlElement floor_listNode = xmlDoc.CreateElement("floor_list");
                building_dataNode.AppendChild(floor_listNode);

                // Levels are written from the last list entry to the first.
                // XML_Load_StrandCollection adds them back in document order.
                for (int ii = objStrandCollectionData.m_objLevels.m_LevelList.Count - 1; ii >= 0; ii--)
                {
                    var aLevel = (Level)objStrandCollectionData.m_objLevels.m_LevelList[ii];
                    XmlElement bd_floorNode = xmlDoc.CreateElement("bd_floor");
                    bd_floorNode.SetAttribute("height", aLevel.m_objLevelData.m_dFloorHeight.ToString(MyGlobals.g_CultureInfo));
                    bd_floorNode.SetAttribute("distr", aLevel.m_objLevelData.m_nDistribution.ToString());
                    bd_floorNode.SetAttribute("label", aLevel.m_objLevelData.m_strLevelLabel);
                    floor_listNode.AppendChild(bd_floorNode);
                }
                //  strands
                XmlElement strand_listNode = xmlDoc.CreateElement("strand_list");
                building_dataNode.AppendChild(strand_listNode);

                foreach (Cable objCable in objStrandCollectionData.m_objCabels.m_CableList)
                {
                    XmlElement bd_strandNode = xmlDoc.CreateElement("bd_strand");
                    bd_strandNode.SetAttribute("name", objCable.m_objCableData.m_strCableLabel);
                    strand_listNode.AppendChild(bd_strandNode);
                }

                XmlElement propDataNode = xmlDoc.CreateElement("prop_data");
                XML_CreatePropData(ref propDataNode, modul);
                moduleNode.AppendChild(propDataNode);

                XmlElement floor_modulNode = xmlDoc.CreateElement("floor_modul");
                // Writes the current module's floor into floor_modul. XML_Load_StrandCollection
                // reads this node back through the floor handler's clone method.
                m_curhandler_Floor.XML_AddThisFloor(ref xmlDoc, ref floor_modulNode, 0, 0);
                moduleNode.AppendChild(floor_modulNode);

                XmlElement strand_modulNode = xmlDoc.CreateElement("strand_modul");
                moduleNode.AppendChild(strand_modulNode);

                m_curhandler_StrandCollection.XML_AddAllFloors(ref xmlDoc, ref strand_modulNode);
            }

            Modulhandler(curModul, false, false); // wieder auf das richtige CurModul wechseln...
            return xmlDoc;
        }

        /// <summary>
        /// Writes one module's property settings as attributes. TW has 24, AW 7, HZ 4 and NG 2, and
        /// each value is written with ToString, so booleans appear as True or False.
        /// </summary>
        private void XML_CreatePropData(ref XmlElement propNode, Modul modul)
        {
            switch (modul)
            {
                case Modul.TW:
                    propNode.SetAttribute("allocation", m_DataPropTW.m_Allocation.ToString());
                    propNode.SetAttribute("access", m_DataPropTW.m_Access.ToString());
                    propNode.SetAttribute("circ_type", m_DataPropTW.m_bCircType.ToString());
                    propNode.SetAttribute("only_connection", m_DataPropTW.m_bOnlyConnection.ToString());
                    propNode.SetAttribute("use_circ_tw", m_DataPropTW.m_bUseCircTW.ToString());
                    propNode.SetAttribute("tww_loop", m_DataPropTW.m_bTWW_Loop.ToString());
                    propNode.SetAttribute("tw_loop", m_DataPropTW.m_bTW_Loop.ToString());
                    propNode.SetAttribute("last_strand_arm", m_DataPropTW.m_bLastStrandArm.ToString());
                    propNode.SetAttribute("bypass", m_DataPropTW.m_bBypass.ToString());
                    propNode.SetAttribute("tw_dynamic", m_DataPropTW.m_bDynamicStroemungsteilerTW.ToString());
                    propNode.SetAttribute("tw1", m_DataPropTW.m_TW1.ToString());
                    propNode.SetAttribute("tw2", m_DataPropTW.m_TW2.ToString());
                    propNode.SetAttribute("tw3", m_DataPropTW.m_TW3.ToString());
                    propNode.SetAttribute("tww1", m_DataPropTW.m_TWW1.ToString());
                    propNode.SetAttribute("tww2", m_DataPropTW.m_TWW2.ToString());
                    propNode.SetAttribute("tww3", m_DataPropTW.m_TWW3.ToString());
                    propNode.SetAttribute("twz2", m_DataPropTW.m_TWZ2.ToString());
                    propNode.SetAttribute("strand_arma_tw", m_DataPropTW.m_StrandArmaTW.ToString());
                    propNode.SetAttribute("strand_arma_tww", m_DataPropTW.m_StrandArmaTWW.ToString());
                    propNode.SetAttribute("strand_arma_twz", m_DataPropTW.m_StrandArmaTWZ.ToString());
                    propNode.SetAttribute("tee_tw", m_DataPropTW.m_TeeTW.ToString());
                    propNode.SetAttribute("tee_tww", m_DataPropTW.m_TeeTWW.ToString());
                    propNode.SetAttribute("vav_tw", m_DataPropTW.m_VAVTW.ToString());
                    propNode.SetAttribute("vav_tww", m_DataPropTW.m_VAVTWW.ToString());
                    break;

                case Modul.AW:
                    propNode.SetAttribute("allocation", m_DataPropAW.m_Allocation.ToString());
                    propNode.SetAttribute("branch", m_DataPropAW.m_Branch.ToString());
                    propNode.SetAttribute("use_double_branch", m_DataPropAW.m_bUseDoubleBranch.ToString());
                    propNode.SetAttribute("ground_connection", m_DataPropAW.m_bGroundConnection.ToString());
                    propNode.SetAttribute("fire_protection", m_DataPropAW.m_bFireProtection.ToString());
                    propNode.SetAttribute("pipe_coupling", m_DataPropAW.m_bPipeCoupling.ToString());
                    propNode.SetAttribute("only_connection", m_DataPropAW.m_bOnlyConnection.ToString());
                    break;

                case Modul.HZ:
                    propNode.SetAttribute("allocation", m_DataPropHZ.m_Allocation.ToString());
                    propNode.SetAttribute("only_connection", m_DataPropHZ.m_bOnlyConnection.ToString());
                    propNode.SetAttribute("mit_Regler", m_DataPropHZ.m_bThermostatMitRegler.ToString());
                    propNode.SetAttribute("strand_arma_hz", m_DataPropHZ.m_StrangVentil.ToString());
                    break;

                case Modul.NG:
                    propNode.SetAttribute("allocation", m_DataPropNG.m_Allocation.ToString());
                    propNode.SetAttribute("only_connection", m_DataPropNG.m_bOnlyConnection.ToString());
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Serialization envelope that stores a version string next to the handler. The keys
        /// written in GetObjectData must match those read in the deserialization constructor.
        /// </summary>
        public class VersionWrapper : ISerializable
        {
            public Handler_AMainForm m_handlerMainForm;
            public string m_strVersion;

            public VersionWrapper()
            {
            }

            /// <summary>
            /// Called by the serializer. It reads back the two values under the same keys that
            /// GetObjectData writes.
            /// </summary>
            public VersionWrapper(SerializationInfo info, StreamingContext context)
            {
                m_strVersion = (string)info.GetValue("STRVERSION", typeof(string));
                m_handlerMainForm = (Handler_AMainForm)info.GetValue("HANDLERMAINFORM", typeof(Handler_AMainForm));
            }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("STRVERSION", m_strVersion);
                info.AddValue("HANDLERMAINFORM", m_handlerMainForm);
            }
        }
    } // end class
} // end namespace
