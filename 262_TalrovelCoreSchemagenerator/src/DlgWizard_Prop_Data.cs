/*
 * Holds the wizard property settings of four trades, each in a subclass of a common base. The base
 * constructor loads the embedded Preview.xml resource and passes it to the virtual InitFromXML.
 * Each override reads the prop_data attributes of the first project/trade element whose modul
 * attribute names its trade, so every new instance starts with the preview values. Clone builds
 * such a preloaded instance and overwrites its fields, while Copy assigns the fields onto an
 * existing object. The TW subclass also derives outlet attachment, row heights and left/right
 * offsets from its allocation, access and circulation settings and from hygiene flags.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;


namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Only meaningful through a subclass: its own InitFromXML and Clone just show a message box,
    /// and Clone then returns null.
    /// </summary>
    public class DlgWizard_Prop_Data_Base : System.ICloneable
    {
        public DlgWizard_Prop_Data_Base()
        {
            // The virtual InitFromXML is called from the base constructor, so a subclass override
            // runs before the subclass constructor body and must not rely on anything that
            // constructor sets.
            InitFromPreviewXML();
        }

        public virtual void InitFromXML(System.Xml.XmlDocument XmlDoc)
        {
            MessageBox.Show("DONT CALL Object InitFromXML() FROM BASECLASS");
        }
        public virtual object Clone()
        {
            MessageBox.Show("DONT CALL Object InitFromXML() FROM BASECLASS");
            return null;
        }
        void InitFromPreviewXML()
        {
            XmlDocument xmlDoc = new XmlDocument();

            // The resource is looked up in the assembly of the runtime type, so each subclass has
            // to be in the assembly that embeds this resource name.
            Stream xmlStream = this.GetType().Assembly.GetManifestResourceStream("Talrovel.Core.Schemagenerator.Preview.xml");
            xmlDoc.Load(xmlStream);
            xmlStream.Close();

            InitFromXML(xmlDoc);
        }
    }

    /// <summary>
    /// Property data for the Modul.TW trade; most fields take one prop_data attribute each.
    /// </summary>
    public class DlgWizard_PropTW_Data : DlgWizard_Prop_Data_Base
    {
        public Allocation m_Allocation;
        public Access m_Access;
        public CircType m_bCircType;
        public bool m_bOnlyConnection;
        public bool m_bUseCircTW;
        public bool m_bDynamicStroemungsteilerTW;
        public bool m_bTWW_Loop;
        public bool m_bTW_Loop;
        public bool m_bLastStrandArm;
      
        /// <summary>
        /// No attribute feeds this field, so it is false after construction until Copy or a caller
        /// sets it.
        /// </summary>
        public bool m_bUseCounter;
        public bool m_bBypass;

        public ImageSubType m_TW1;
        public ImageSubType m_TW2;
        public ImageSubType m_TW3;

        public ImageSubType m_TWW1;
        public ImageSubType m_TWW2;
        public ImageSubType m_TWW3;
        public ImageSubType m_TWZ2;

        public ImageSubType m_StrandArmaTW;
        public ImageSubType m_StrandArmaTWW;
        public ImageSubType m_StrandArmaTWZ;
        
        public ImageSubType m_TeeTW;
        public ImageSubType m_TeeTWW;

        public ImageSubType m_VAVTW;
        public ImageSubType m_VAVTWW;

        public DlgWizard_PropTW_Data()
        {
        }

        #region ICloneable Members

        /// <summary>
        /// Assigns every field of this class onto a new instance. All of them are enums or bools,
        /// so the clone shares nothing with the original. The new instance has already read
        /// Preview.xml in its constructor, and these assignments overwrite those values.
        /// </summary>
        public override object Clone()
        {
            DlgWizard_PropTW_Data clone = new DlgWizard_PropTW_Data();

            clone.m_Allocation = m_Allocation;
            clone.m_Access = m_Access;
            clone.m_bCircType = m_bCircType;

            clone.m_bUseCounter = m_bUseCounter;
            clone.m_bOnlyConnection = m_bOnlyConnection;
            clone.m_bUseCircTW = m_bUseCircTW;
            clone.m_bTWW_Loop = m_bTWW_Loop;
            clone.m_bTW_Loop = m_bTW_Loop;

            clone.m_TW1 = m_TW1;
            clone.m_TW2 = m_TW2;
            clone.m_TW3 = m_TW3;

            clone.m_TWW1 = m_TWW1;
            clone.m_TWW2 = m_TWW2;
            clone.m_TWW3 = m_TWW3;
            clone.m_TWZ2 = m_TWZ2;

            clone.m_StrandArmaTW = m_StrandArmaTW;
            clone.m_StrandArmaTWW = m_StrandArmaTWW;
            clone.m_StrandArmaTWZ = m_StrandArmaTWZ;

            clone.m_TeeTW = m_TeeTW;
            clone.m_TeeTWW = m_TeeTWW;
            clone.m_bLastStrandArm = m_bLastStrandArm;
            clone.m_bBypass = m_bBypass;
            clone.m_bDynamicStroemungsteilerTW = m_bDynamicStroemungsteilerTW;

            clone.m_VAVTW = m_VAVTW;
            clone.m_VAVTWW = m_VAVTWW;

            return clone;
        }
        /// <summary>
        /// Writes the same field set as Clone into this existing instance.
        /// </summary>
        public void Copy(DlgWizard_PropTW_Data copyFrom)
        {
            m_Allocation = copyFrom.m_Allocation;
            m_Access = copyFrom.m_Access;
            m_bCircType = copyFrom.m_bCircType;

            m_bUseCounter = copyFrom.m_bUseCounter;

            m_bOnlyConnection = copyFrom.m_bOnlyConnection;
            m_bUseCircTW = copyFrom.m_bUseCircTW;
            m_bTWW_Loop = copyFrom.m_bTWW_Loop;
            m_bTW_Loop = copyFrom.m_bTW_Loop;

            m_TW1 = copyFrom.m_TW1;
            m_TW2 = copyFrom.m_TW2;
            m_TW3 = copyFrom.m_TW3;

            m_TWW1 = copyFrom.m_TWW1;
            m_TWW2 = copyFrom.m_TWW2;
            m_TWW3 = copyFrom.m_TWW3;
            m_TWZ2 = copyFrom.m_TWZ2;

            m_StrandArmaTW = copyFrom.m_StrandArmaTW;
            m_StrandArmaTWW = copyFrom.m_StrandArmaTWW;
            m_StrandArmaTWZ = copyFrom.m_StrandArmaTWZ;

            m_TeeTW = copyFrom.m_TeeTW;
            m_TeeTWW = copyFrom.m_TeeTWW;
            m_bLastStrandArm = copyFrom.m_bLastStrandArm;
            m_bBypass = copyFrom.m_bBypass;
            m_bDynamicStroemungsteilerTW = copyFrom.m_bDynamicStroemungsteilerTW;


            m_VAVTW = copyFrom.m_VAVTW;
            m_VAVTWW = copyFrom.m_VAVTWW;
        }

        /// <summary>
        /// Builds a one-line trace of CalcOutLetPosition's arguments as name=value pairs and does
        /// no computation.
        /// </summary>
        public string CalcOutLetPositionPrint(PosY posT, int posHeightTWK, int posHeightTWK_Top, int posHeightTWW, int posHeightTWZ, int posHeightTWZAbdg, Hyg hygFlagTW, Hyg hygFlagTWW)
        {
            return "CalcOutLetPosition: " + string.Format("posT={0},posHeightTWK={1},posHeightTWK_Top={2},posHeightTWW={3},posHeightTWZ={4},posHeightTWZAbdg={5},hygFlagTW={6},hygFlagTWW={7}",
                posT.ToString(), 
                posHeightTWK.ToString(), 
                posHeightTWK_Top.ToString(),
                posHeightTWW.ToString(),
                posHeightTWZ.ToString(),
                posHeightTWZAbdg.ToString(),
                hygFlagTW.ToString(),
                hygFlagTWW.ToString());
        }

        #endregion

        /// <summary>
        /// Chooses top or bottom attachment (posT) and row heights for the TWK, TWK top, TWW, TWZ
        /// and TWZAbdg lines. It tests five cases in order and returns at the first that applies:
        /// middle allocation with TWW circulation; both hygiene flags set; only hygFlagTW; only
        /// hygFlagTWW; neither.
        /// </summary>
        public void CalcOutLetPosition(out PosY posT, out int posHeightTWK, out int posHeightTWK_Top, out int posHeightTWW, out int posHeightTWZ, out int posHeightTWZAbdg, Hyg hygFlagTW, Hyg hygFlagTWW)
        {
            // Only the first case and the LRL, LRR and LRM overrides (with their _S forms) for a
            // non-bottom allocation change this from 3.
            posHeightTWK_Top = 3;//default

            // This case ignores both hygiene flags: middle allocation with UseCircTWW or
            // UseCircTWW_IL always gives posTop with heights 6, 3, 5, 1 and a TWK top of 4.
            if (m_Allocation == Allocation.allocMid && (m_bCircType == CircType.UseCircTWW || m_bCircType == CircType.UseCircTWW_IL))
            {
                posT = PosY.posTop;
                posHeightTWK = 6;
                posHeightTWW = 3;
                posHeightTWZ = 5;
                posHeightTWZAbdg = 1;
                posHeightTWK_Top = 4;
                return;
            }
            //for TW and TWW
            if (hygFlagTWW != Hyg.NONE && hygFlagTW != Hyg.NONE)
            {
                // The < tests compare Hyg by underlying value, so which flags count as below LRL
                // follows the order in which Hyg declares its members. Here only TWK differs, 8
                // versus 7.
                if (hygFlagTW < Hyg.LRL)
                    posHeightTWK = 8;
                else
                    posHeightTWK = 7;

                // Both branches set the same heights; only posT follows the allocation.
                if (m_Allocation == Allocation.allocBottom)
                {
                    posHeightTWW = 8;
                    posHeightTWZ = 6;
                    posHeightTWZAbdg = 5;
                    posT = PosY.posBottom;
                }
                else
                {
                    posHeightTWW = 8;
                    posHeightTWZ = 6;
                    posHeightTWZAbdg = 5;
                    posT = PosY.posTop;
                }
                return;
            }

            //---------------------------------------------------------
            if (hygFlagTW != Hyg.NONE)
            {
                // The first else below belongs to the inner hygiene test and the second to this
                // allocation test. A bottom allocation therefore picks one of two bottom sets by
                // flag, and every other allocation takes the top-attachment block.
                if (m_Allocation == Allocation.allocBottom)
                    if (hygFlagTW < Hyg.LRL)
                    {
                        posT = PosY.posBottom;
                        posHeightTWK = 9;
                        posHeightTWW = 7;
                        posHeightTWZ = 6;
                        posHeightTWZAbdg = 5;
                    }
                    else
                    {
                        posT = PosY.posBottom;
                        posHeightTWK = 7;
                        posHeightTWW = 8;
                        posHeightTWZ = 6;
                        posHeightTWZAbdg = 5;
                    }
                else
                {
                    if (hygFlagTW < Hyg.LRL)
                    {
                        posT = PosY.posTop;
                        posHeightTWK = 4;
                        posHeightTWW = 2;
                        posHeightTWZ = 1;
                        posHeightTWZAbdg = 3;

                        // These checks sit inside the below-LRL branch, so they only apply to
                        // flags whose value is below LRL. The later block sets values for these
                        // flags again after either branch.
                        if (hygFlagTW == Hyg.LRL || hygFlagTW == Hyg.LRL_S)
                        {
                            posHeightTWZ = 0;
                            posHeightTWK_Top = 2;
                        }
                        else if (hygFlagTW == Hyg.LRR || hygFlagTW == Hyg.LRR_S)
                        {
                            posHeightTWZ = 0;
                            posHeightTWK_Top = 2;
                        }
                        else if (hygFlagTW == Hyg.LRM || hygFlagTW == Hyg.LRM_S)
                        {
                            posHeightTWW = 0;
                            posHeightTWZAbdg = 1;
                            posHeightTWK = 2;
                            posHeightTWK_Top = 1;
                        }
                        else if (hygFlagTW == Hyg.R)
                        {
                            // Only R and L with FlatConnected circulation raise TWW from 2 to 3;
                            // the later block leaves R and L alone.
                            if (m_bCircType == CircType.FlatConnected)
                                posHeightTWW = 3;
                        }
                        else if (hygFlagTW == Hyg.L)
                        {
                            if (m_bCircType == CircType.FlatConnected)
                                posHeightTWW = 3;
                        }
                    }
                    else
                    {
                        posT = PosY.posTop;
                        posHeightTWK = 4;
                        posHeightTWW = 2;
                        posHeightTWZ = 1;
                        posHeightTWZAbdg = 3;
                    }

                    //Spezialbehandlung
                     if (hygFlagTW == Hyg.LRL || hygFlagTW == Hyg.LRL_S)
                    {
                        // This block runs after either branch of the hygiene test, so for LRL,
                        // LRR, LRM and their _S forms its values replace those set above.
                        posHeightTWZ = 0;
                        posHeightTWK_Top = 2;
                    }
                    else if (hygFlagTW == Hyg.LRR || hygFlagTW == Hyg.LRR_S)
                    {
                        posHeightTWZ = 0;
                        posHeightTWK_Top = 2;
                    }else
                    if(hygFlagTW == Hyg.LRM)
                    {
                        posHeightTWW = 0;
                        posHeightTWZAbdg = 1;
                        posHeightTWK = 2;
                        posHeightTWK_Top = 1;
                    }else
                    if(hygFlagTW == Hyg.LRM_S)
                    {
                        // Example: with a top allocation, hygFlagTW = LRM_S and hygFlagTWW = NONE,
                        // the result is posTop with TWK 2, TWW 1, TWZ 0, TWZAbdg 2 and TWK top 2,
                        // whichever branch ran before.
                        posHeightTWZ = 0;
                        posHeightTWW = 1;
                        posHeightTWZAbdg = 2;
                        posHeightTWK = 2;
                        posHeightTWK_Top = 2;
                    }
                }
            }
            else
            {//only TWW
                // With no TW flag, a TWW flag alone gives the bottom set 7, 8, 6, 5 for any
                // allocation.
                if (hygFlagTWW != Hyg.NONE)
                {
                    posT = PosY.posBottom;
                    posHeightTWK = 7;
                    posHeightTWW = 8;
                    posHeightTWZ = 6;
                    posHeightTWZAbdg = 5;
                }
                else
                {//no hot water
                    // With no hygiene flags, a bottom allocation uses 8, 9, 10, 7. Otherwise
                    // m_Access decides: middle access takes the smaller set 3, 2, 1, 4, any other
                    // access 6, 5, 4, 7.
                    if (m_Allocation == Allocation.allocBottom)
                    {
                        posT = PosY.posBottom;
                        posHeightTWK = 8;
                        posHeightTWW = 9;
                        posHeightTWZ = 10;
                        posHeightTWZAbdg = 7;
                    }
                    else
                    {
                        if (m_Access == Access.accessMid)
                        {
                            posT = PosY.posTop;
                            posHeightTWK = 3;
                            posHeightTWW = 2;
                            posHeightTWZ = 1;
                            posHeightTWZAbdg = 4;
                        }
                        else
                        {
                            posT = PosY.posTop;
                            posHeightTWK = 6;
                            posHeightTWW = 5;
                            posHeightTWZ = 4;
                            posHeightTWZAbdg = 7;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up left and right height offsets for a TW hygiene flag. The _S variants, NONE and
        /// any other flag fall to the default 0, 0. For example, LRM gives 3, 1 for a bottom
        /// allocation and 2, 0 otherwise.
        /// </summary>
        public void CalcHygOutLetDiffTW(Hyg hygFlag, out int leftDiffHeight, out int rightDiffHeight)
        {
            if (m_Allocation == Allocation.allocBottom)
            {
                switch (hygFlag)
                {
                    case Hyg.L: leftDiffHeight = 1; rightDiffHeight = 1; break;
                    case Hyg.LRL: leftDiffHeight = 1; rightDiffHeight = -1; break;
                    case Hyg.LRM: leftDiffHeight = 3; rightDiffHeight = 1; break;
                    case Hyg.LRR: leftDiffHeight = -1; rightDiffHeight = 1; break;
                    case Hyg.R: leftDiffHeight = 1; rightDiffHeight = 1; break;
                    default:leftDiffHeight = 0; rightDiffHeight = 0; break;
                }
            }
            else
            {
                switch (hygFlag)
                {
                    case Hyg.L: leftDiffHeight = 0; rightDiffHeight = 0; break;
                    case Hyg.LRL: leftDiffHeight = -1; rightDiffHeight =  1; break;
                    case Hyg.LRM: leftDiffHeight = 2; rightDiffHeight = 0; break;
                    case Hyg.LRR: leftDiffHeight = 1; rightDiffHeight = -1; break;
                    case Hyg.R: leftDiffHeight = 0; rightDiffHeight = 0; break;
                    default: leftDiffHeight = 0; rightDiffHeight = 0; break;
                }
            }
        }
        /// <summary>
        /// The TWW table does not depend on m_Allocation. LRM gives 1, 3 here, the mirror of the
        /// bottom-allocation TW result, while L, R, LRL and LRR match that TW table.
        /// </summary>
        public void CalcHygOutLetDiffTWW(Hyg hygFlag, out int leftDiffHeight, out int rightDiffHeight,Allocation alloc)
        {
            switch (hygFlag)
            {
                case Hyg.L: leftDiffHeight = 1; rightDiffHeight = 1; break;
                case Hyg.LRL: leftDiffHeight = 1; rightDiffHeight = -1; break;
                case Hyg.LRM: leftDiffHeight = 1; rightDiffHeight = 3; break;
                case Hyg.LRR: leftDiffHeight = -1; rightDiffHeight = 1; break;
                case Hyg.R: leftDiffHeight = 1; rightDiffHeight = 1; break;
                default: leftDiffHeight = 0; rightDiffHeight = 0; break;
            }
        }

        /// <summary>
        /// Enum.Parse runs on the modul attribute of each trade until the TW one is found, so an
        /// unknown module name in an earlier trade throws ArgumentException. If no trade matches,
        /// the fields keep their previous values. A missing required attribute or prop_data element
        /// gives a NullReferenceException, an unknown enum name an ArgumentException, and bool text
        /// other than true or false (in any case) a FormatException.
        /// </summary>
        public override void InitFromXML(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNodeList xNodeList = xmlDoc.SelectNodes("project/trade");

            foreach (System.Xml.XmlNode xNode in xNodeList)
            {
                if (((Modul)Enum.Parse(typeof(Modul), xNode.Attributes["modul"].Value)) == Modul.TW)
                {
                    System.Xml.XmlNode xNodeModulTW = xNode.SelectSingleNode("prop_data");

                    m_Allocation = (Allocation)Enum.Parse(typeof(Allocation), xNodeModulTW.Attributes["allocation"].Value);
                    m_Access = (Access)Enum.Parse(typeof(Access), xNodeModulTW.Attributes["access"].Value);
                    m_bCircType = (CircType)Enum.Parse(typeof(CircType), xNodeModulTW.Attributes["circ_type"].Value);
                    m_bOnlyConnection = Boolean.Parse(xNodeModulTW.Attributes["only_connection"].Value);
                    m_bUseCircTW = Boolean.Parse(xNodeModulTW.Attributes["use_circ_tw"].Value);
                    m_bTWW_Loop = Boolean.Parse(xNodeModulTW.Attributes["tww_loop"].Value);
                    m_bTW_Loop = Boolean.Parse(xNodeModulTW.Attributes["tw_loop"].Value);
                    m_bLastStrandArm = Boolean.Parse(xNodeModulTW.Attributes["last_strand_arm"].Value);
                    // Only bypass, tw_dynamic, vav_tw and vav_tww are optional; each falls back to
                    // a fixed value when absent.
                    if (xNodeModulTW.Attributes["bypass"] != null)
                    {
                        m_bBypass = Boolean.Parse(xNodeModulTW.Attributes["bypass"].Value);
                    }
                    else
                    {
                        m_bBypass = false;
                    }

                    if (xNodeModulTW.Attributes["tw_dynamic"] != null)
                    {
                        m_bDynamicStroemungsteilerTW = Boolean.Parse(xNodeModulTW.Attributes["tw_dynamic"].Value);
                    }
                    else
                    {
                        m_bDynamicStroemungsteilerTW = false;
                    }

                    if (xNodeModulTW.Attributes["vav_tw"] != null)
                    {
                        m_VAVTW = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["vav_tw"].Value);
                    }
                    else
                    {
                        m_VAVTW = ImageSubType.TW_SpuelAbzweigVentil;
                    }
                    if (xNodeModulTW.Attributes["vav_tww"] != null)
                    {
                        m_VAVTWW = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["vav_tww"].Value);
                    }
                    else
                    {
                        m_VAVTWW = ImageSubType.TWW_SpuelAbzweigVentil;
                    }



                    m_TW1 = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tw1"].Value);
                    m_TW2 = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tw2"].Value);
                    m_TW3 = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tw3"].Value);

                    m_TWW1 = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tww1"].Value);
                    m_TWW2 = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tww2"].Value);
                    m_TWW3 = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tww3"].Value);
                    m_TWZ2 = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["twz2"].Value);

                    m_StrandArmaTW = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["strand_arma_tw"].Value);
                    m_StrandArmaTWW = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["strand_arma_tww"].Value);
                    m_StrandArmaTWZ = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["strand_arma_twz"].Value);

                    m_TeeTW = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tee_tw"].Value);
                    m_TeeTWW = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulTW.Attributes["tee_tww"].Value);
                    // Stops at the first TW trade, so later TW trades are not read.
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Property data for the Modul.AW trade; all seven prop_data attributes it reads are required.
    /// </summary>
    public class DlgWizard_PropAW_Data : DlgWizard_Prop_Data_Base
    {
        public Allocation m_Allocation;
        public Branch m_Branch;
        public bool m_bUseDoubleBranch;
        public bool m_bGroundConnection;
        public bool m_bFireProtection;
        public bool m_bPipeCoupling;
        public bool m_bOnlyConnection;

        public DlgWizard_PropAW_Data()
        {
        }

        #region ICloneable Members

        /// <summary>
        /// Copies every field onto a new instance that has already been loaded from Preview.xml.
        /// </summary>
        public override object Clone()
        {
            DlgWizard_PropAW_Data clone = new DlgWizard_PropAW_Data();

            clone.m_Allocation = m_Allocation;
            clone.m_Branch = m_Branch;
            clone.m_bUseDoubleBranch = m_bUseDoubleBranch;
            clone.m_bGroundConnection = m_bGroundConnection;
            clone.m_bFireProtection = m_bFireProtection;
            clone.m_bPipeCoupling = m_bPipeCoupling;
            clone.m_bOnlyConnection = m_bOnlyConnection;

            return clone;
        }
        public void Copy(DlgWizard_PropAW_Data copyFrom)
        {
            m_Allocation = copyFrom.m_Allocation;
            m_Branch = copyFrom.m_Branch;
            m_bUseDoubleBranch = copyFrom.m_bUseDoubleBranch;
            m_bGroundConnection = copyFrom.m_bGroundConnection;
            m_bFireProtection = copyFrom.m_bFireProtection;
            m_bPipeCoupling = copyFrom.m_bPipeCoupling;
            m_bOnlyConnection = copyFrom.m_bOnlyConnection;
        }

        #endregion

        /// <summary>
        /// Same lookup and failure behaviour as the TW version, but for Modul.AW and with no
        /// optional attributes.
        /// </summary>
        public override void InitFromXML(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNodeList xNodeList = xmlDoc.SelectNodes("project/trade");

            foreach (System.Xml.XmlNode xNode in xNodeList)
            {
                if ((Modul)Enum.Parse(typeof(Modul), xNode.Attributes["modul"].Value) == Modul.AW)
                {
                    System.Xml.XmlNode xNodeModulAW = xNode.SelectSingleNode("prop_data");

                    m_Allocation = (Allocation)Enum.Parse(typeof(Allocation), xNodeModulAW.Attributes["allocation"].Value);
                    m_Branch = (Branch)Enum.Parse(typeof(Branch), xNodeModulAW.Attributes["branch"].Value);
                    m_bUseDoubleBranch = Boolean.Parse(xNodeModulAW.Attributes["use_double_branch"].Value);
                    m_bGroundConnection = Boolean.Parse(xNodeModulAW.Attributes["ground_connection"].Value);
                    m_bFireProtection = Boolean.Parse(xNodeModulAW.Attributes["fire_protection"].Value);
                    m_bPipeCoupling = Boolean.Parse(xNodeModulAW.Attributes["pipe_coupling"].Value);
                    m_bOnlyConnection = Boolean.Parse(xNodeModulAW.Attributes["only_connection"].Value);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Property data for the Modul.HZ trade.
    /// </summary>
    public class DlgWizard_PropHZ_Data : DlgWizard_Prop_Data_Base
    {
        public Allocation m_Allocation;
        public bool m_bOnlyConnection;
        public bool m_bThermostatMitRegler;
        public ImageSubType m_StrangVentil;

        public DlgWizard_PropHZ_Data()
        {
        }

        #region ICloneable Members

        public override object Clone()
        {
            DlgWizard_PropHZ_Data clone = new DlgWizard_PropHZ_Data();

            clone.m_Allocation = m_Allocation;
            clone.m_bOnlyConnection = m_bOnlyConnection;
            clone.m_bThermostatMitRegler = m_bThermostatMitRegler;
            clone.m_StrangVentil = m_StrangVentil;

            return clone;
        }
        public void Copy(DlgWizard_PropHZ_Data copyFrom)
        {
            m_Allocation = copyFrom.m_Allocation;
            m_bOnlyConnection = copyFrom.m_bOnlyConnection;
            m_bThermostatMitRegler = copyFrom.m_bThermostatMitRegler;
            m_StrangVentil = copyFrom.m_StrangVentil;
        }

        #endregion

        public override void InitFromXML(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNodeList xNodeList = xmlDoc.SelectNodes("project/trade");

            foreach (System.Xml.XmlNode xNode in xNodeList)
            {
                if ((Modul)Enum.Parse(typeof(Modul), xNode.Attributes["modul"].Value) == Modul.HZ)
                {
                    System.Xml.XmlNode xNodeModulAW = xNode.SelectSingleNode("prop_data");

                    m_Allocation = (Allocation)Enum.Parse(typeof(Allocation), xNodeModulAW.Attributes["allocation"].Value);
                    m_bOnlyConnection = Boolean.Parse(xNodeModulAW.Attributes["only_connection"].Value);
                    // mit_Regler and strand_arma_hz are optional. The attribute name is matched
                    // with its capital R, since XML attribute lookup is case-sensitive.
                    if (xNodeModulAW.Attributes["mit_Regler"] != null)
                    {
                        m_bThermostatMitRegler = Boolean.Parse(xNodeModulAW.Attributes["mit_Regler"].Value);
                    }
                    else
                    {
                        m_bThermostatMitRegler = false;
                    }

                    if (xNodeModulAW.Attributes["strand_arma_hz"] != null)
                    {
                        m_StrangVentil = (ImageSubType)Enum.Parse(typeof(ImageSubType), xNodeModulAW.Attributes["strand_arma_hz"].Value);
                    }
                    else
                    {
                        m_StrangVentil = ImageSubType.RL_Differenzdruckventil;
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Property data for the Modul.NG trade.
    /// </summary>
    public class DlgWizard_PropNG_Data : DlgWizard_Prop_Data_Base
    {
        public Allocation m_Allocation;
        public bool m_bOnlyConnection;

        public DlgWizard_PropNG_Data()
        {
        }

        #region ICloneable Members

        public override object Clone()
        {
            DlgWizard_PropNG_Data clone = new DlgWizard_PropNG_Data();

            clone.m_Allocation = m_Allocation;
            clone.m_bOnlyConnection = m_bOnlyConnection;

            return clone;
        }
        public void Copy(DlgWizard_PropNG_Data copyFrom)
        {
            m_Allocation = copyFrom.m_Allocation;
            m_bOnlyConnection = copyFrom.m_bOnlyConnection;
        }

        #endregion

        /// <summary>
        /// Reads only allocation and only_connection from the first Modul.NG trade, and both are
        /// required.
        /// </summary>
        public override void InitFromXML(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNodeList xNodeList = xmlDoc.SelectNodes("project/trade");

            foreach (System.Xml.XmlNode xNode in xNodeList)
            {
                if ((Modul)Enum.Parse(typeof(Modul), xNode.Attributes["modul"].Value) == Modul.NG)
                {
                    System.Xml.XmlNode xNodeModulNG = xNode.SelectSingleNode("prop_data");

                    m_Allocation = (Allocation)Enum.Parse(typeof(Allocation), xNodeModulNG.Attributes["allocation"].Value);
                    m_bOnlyConnection = Boolean.Parse(xNodeModulNG.Attributes["only_connection"].Value);

                    break;
                }
            }
        }
    }
}
