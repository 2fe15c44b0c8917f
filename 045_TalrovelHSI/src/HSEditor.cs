/*
 * Hosts a modal editor that binds one HSISurface to its controls through a BindingSource, so each
 * bound control writes its value straight into that object as it validates. The constructor fills
 * the pick lists and locks every panel for imported surfaces. The building and floor lists are
 * reloaded on Shown and whenever the building or floor box loses focus, with rooms following the
 * chosen floor. Choosing a kind or a geometry type shows or hides tabs, panels and fields by list
 * position or key. OK sets DialogResult only when no other surface node has the same building,
 * floor, room and index and all four location fields are filled.
 */
namespace Talrovel.HSI
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Dialog for one surface; the caller reads DialogResult, and the edited values live in the
    /// HSISurface passed to the constructor rather than in the form.
    /// </summary>
    public class HSEditor : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TextBox tbDesc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbKind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tpFloorHeating;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbBuilding;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbFloor;
        private System.Windows.Forms.ComboBox cbRoom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbIndex;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.BindingSource hSISurfaceBindingSource;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Panel pnlGeometrie;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbGType;
        private System.Windows.Forms.Panel pnlSurface;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox thHeight;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.TextBox tbWidth;
        private System.Windows.Forms.Panel pnlRadiator;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbRadWidth;
        private System.Windows.Forms.TextBox tbSegmentwidth;
        private System.Windows.Forms.TextBox tbSegmentcount;
        private System.Windows.Forms.Panel pnlTecData;
        private System.Windows.Forms.Label lbMassflowpart;
        private System.Windows.Forms.TextBox tbMassflowpart;
        private System.Windows.Forms.Label lbMassflowpartUnit;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lbdpunit;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbdp;
        private System.Windows.Forms.Label lbzeta;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbWatervolume;
        private System.Windows.Forms.TextBox tbSpread;
        private System.Windows.Forms.TextBox tbFlowtemp;
        private System.Windows.Forms.TextBox tbRedPower;
        private System.Windows.Forms.TextBox tbPower;
        private System.Windows.Forms.TextBox tbMassflow;
        private System.Windows.Forms.TextBox tbConnectionDN;
        private System.Windows.Forms.TextBox tbManifold;
        private System.Windows.Forms.TextBox tbDp;
        private System.Windows.Forms.TextBox tbZeta;
        private System.Windows.Forms.Panel pnlFloorHeating;
        private System.Windows.Forms.ComboBox cbLayingsystemborderzone;
        private System.Windows.Forms.ComboBox cbLayingsystemabodezone;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox cbFHDNVirtual;
        private System.Windows.Forms.TextBox tbFHDN;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbPipeKind;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbHeatingcircuitlength;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlBDH;
        private System.Windows.Forms.TextBox tbBDHOrderNumber;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox tbBDHProdukt;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox tbManufacturer;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel pnlVDI3805;
        private System.Windows.Forms.TextBox tbVDI3805Idx710_01;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox tbVDI3805Idx700;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox tbVDI3805Idx110;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbVDI3805RefDate;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox tbVDI3805Desc;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox tbVDI3805TGANumber;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tbVDI3805Manufacturer;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox tbVDI3805File;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel pnlFloorHeatingData;
        private System.Windows.Forms.Label lbLayingSystemO;
        private System.Windows.Forms.ComboBox cbLayingSystemP;
        private System.Windows.Forms.Label lbLayingSystemP;
        private System.Windows.Forms.ComboBox cbLayingSystemO;
        /// <summary>
        /// Surface under edit; also the way into its XML node and the building, floor and room
        /// lists. Cancel sets DialogResult but does not undo values the bindings have already
        /// written into it.
        /// </summary>
        private HSISurface m_surface;

        public HSEditor(HSISurface surface)
        {
            // Must run first: the binding source and combo boxes used below are created here.
            this.InitializeComponent();
            this.m_surface = surface;
            // Replaces the designer's type-only data source with the real instance, so the
            // bindings load and save this surface's properties.
            this.hSISurfaceBindingSource.DataSource = surface;
            this.cbBuilding.Items.AddRange(this.m_surface.GetBuildings());

            // The order of this list matters: cbGType_SelectedIndexChanged picks panels by index,
            // 0 = radiator, 1–5 = surface-type bodies, 6–8 = the three floor-heating areas.
            // Inserting or reordering items shifts those ranges.
            ArrayList items1 = new ArrayList();
            items1.Add(new CBKeyItem("radiator", strings.GTRadiator));
            items1.Add(new CBKeyItem("panelradiator", strings.GTPanelRadiator));
            items1.Add(new CBKeyItem("convector", strings.GTConvector));
            items1.Add(new CBKeyItem("compactradiator", strings.GTventilRadiator));
            items1.Add(new CBKeyItem("t6", strings.GTT6));
            items1.Add(new CBKeyItem("bathroomradiator", strings.GTBathroomradiator));
            items1.Add(new CBKeyItem("floorheating_occupiedarea", strings.GTFH_occupiedarea));
            items1.Add(new CBKeyItem("floorheating_peripheralarea", strings.GTFH_peripheralarea));
            items1.Add(new CBKeyItem("floorheating_integratedarea", strings.GTFH_integratedarea));
            // DataSource is set before DisplayMember and ValueMember, so selection events may fire
            // while SelectedValue is still the whole item.
            this.cbGType.DataSource = items1;
            this.cbGType.DisplayMember = "Text";
            this.cbGType.ValueMember = "Key";

            #region LayingsystemOccupiedArea
            // items2 and items3 are separate lists. Two combo boxes bound to the same list share
            // one position in the form's BindingContext, so choosing in one would change the
            // other.
            ArrayList items2 = new ArrayList();
            items2.Add(new CBKeyItem("bifilar", strings.LST_Bifilar));
            items2.Add(new CBKeyItem("meander", strings.LST_Meander));
            this.cbLayingSystemO.DataSource = items2;
            this.cbLayingSystemO.DisplayMember = "Text";
            this.cbLayingSystemO.ValueMember = "Key";
            #endregion LayingsystemOccupiedArea
            #region LayingsystemPeripheralArea
            ArrayList items3 = new ArrayList();
            items3.Add(new CBKeyItem("bifilar", strings.LST_Bifilar));
            items3.Add(new CBKeyItem("meander", strings.LST_Meander));
            this.cbLayingSystemP.DataSource = items3;
            this.cbLayingSystemP.DisplayMember = "Text";
            this.cbLayingSystemP.ValueMember = "Key";
            #endregion LayingsystemPeripheralArea

            ArrayList items4 = new ArrayList();
            items4.Add(new CBKeyItem("2", strings.SFT_DoublePipe));
            items4.Add(new CBKeyItem("3", strings.SFT_SinglePipe));
            items4.Add(new CBKeyItem("4", strings.SFT_Floorheating));
            // cbKind's SelectedIndexChanged can fire here, before ValueMember is set. That is why
            // its handler also accepts a CBKeyItem as SelectedValue.
            this.cbKind.DataSource = items4;
            this.cbKind.DisplayMember = "Text";
            // The value is IKey, not Key, so Kind receives the number that
            // cbKind_SelectedIndexChanged compares with 3 and 4.
            this.cbKind.ValueMember = "IKey";

            ArrayList items5 = new ArrayList();
            items5.Add(new CBKeyItem("1", strings.LST_Meander));
            items5.Add(new CBKeyItem("2", strings.LST_Bifilar));
            // The abode-zone box gets a cloned list and the border-zone box the original. This
            // keeps their selections independent while they show the same two items.
            this.cbLayingsystemabodezone.DataSource = items5.Clone();
            this.cbLayingsystemabodezone.DisplayMember = "Text";
            this.cbLayingsystemabodezone.ValueMember = "IKey";

            this.cbLayingsystemborderzone.DataSource = items5;
            this.cbLayingsystemborderzone.DisplayMember = "Text";
            this.cbLayingsystemborderzone.ValueMember = "IKey";

            // An imported surface is shown read-only by disabling every editing panel. OK and
            // Cancel stay enabled because they are outside these panels.
            this.pnlMain.Enabled = !surface.Imported;
            this.pnlGeometrie.Enabled = !surface.Imported;
            this.pnlTecData.Enabled = !surface.Imported;
            this.pnlFloorHeating.Enabled = !surface.Imported;
            this.pnlBDH.Enabled = !surface.Imported;
            this.pnlVDI3805.Enabled = !surface.Imported;


        }

        private void RefreshBoxes()
        {
            // Floors are reloaded first, then rooms are looked up with the current building and
            // floor texts. Items are added directly rather than through a data source, so values
            // not in the lists can still be typed.
            this.cbFloor.Items.Clear();
            this.cbFloor.Items.AddRange(this.m_surface.GetFloors(this.cbBuilding.Text));
            this.cbRoom.Items.Clear();
            this.cbRoom.Items.AddRange(this.m_surface.GetRooms(this.cbBuilding.Text, this.cbFloor.Text));
        }


        /// <summary>
        /// The components container owns the binding source created in InitializeComponent, so
        /// disposing it releases that as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HSEditor));
            System.Windows.Forms.TextBox tbHeigth;
            this.hSISurfaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.tbIndex = new System.Windows.Forms.TextBox();
            this.cbRoom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFloor = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBuilding = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbKind = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnlGeometrie = new System.Windows.Forms.Panel();
            this.pnlFloorHeatingData = new System.Windows.Forms.Panel();
            this.cbLayingSystemP = new System.Windows.Forms.ComboBox();
            this.lbLayingSystemP = new System.Windows.Forms.Label();
            this.cbLayingSystemO = new System.Windows.Forms.ComboBox();
            this.lbLayingSystemO = new System.Windows.Forms.Label();
            this.pnlRadiator = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbRadWidth = new System.Windows.Forms.TextBox();
            this.tbSegmentwidth = new System.Windows.Forms.TextBox();
            this.tbSegmentcount = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbGType = new System.Windows.Forms.ComboBox();
            this.pnlSurface = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.thHeight = new System.Windows.Forms.TextBox();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.tbWidth = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlTecData = new System.Windows.Forms.Panel();
            this.lbMassflowpart = new System.Windows.Forms.Label();
            this.tbMassflowpart = new System.Windows.Forms.TextBox();
            this.lbMassflowpartUnit = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbdpunit = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbdp = new System.Windows.Forms.Label();
            this.lbzeta = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbWatervolume = new System.Windows.Forms.TextBox();
            this.tbSpread = new System.Windows.Forms.TextBox();
            this.tbFlowtemp = new System.Windows.Forms.TextBox();
            this.tbRedPower = new System.Windows.Forms.TextBox();
            this.tbPower = new System.Windows.Forms.TextBox();
            this.tbMassflow = new System.Windows.Forms.TextBox();
            this.tbConnectionDN = new System.Windows.Forms.TextBox();
            this.tbManifold = new System.Windows.Forms.TextBox();
            this.tbDp = new System.Windows.Forms.TextBox();
            this.tbZeta = new System.Windows.Forms.TextBox();
            this.tpFloorHeating = new System.Windows.Forms.TabPage();
            this.pnlFloorHeating = new System.Windows.Forms.Panel();
            this.cbLayingsystemborderzone = new System.Windows.Forms.ComboBox();
            this.cbLayingsystemabodezone = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cbFHDNVirtual = new System.Windows.Forms.CheckBox();
            this.tbFHDN = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbPipeKind = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbHeatingcircuitlength = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlBDH = new System.Windows.Forms.Panel();
            this.tbBDHOrderNumber = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.tbBDHProdukt = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.tbManufacturer = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pnlVDI3805 = new System.Windows.Forms.Panel();
            this.tbVDI3805Idx710_01 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.tbVDI3805Idx700 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.tbVDI3805Idx110 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tbVDI3805RefDate = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tbVDI3805Desc = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tbVDI3805TGANumber = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.tbVDI3805Manufacturer = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.tbVDI3805File = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            tbHeigth = new System.Windows.Forms.TextBox();

            ((System.ComponentModel.ISupportInitialize)(this.hSISurfaceBindingSource)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlGeometrie.SuspendLayout();
            this.pnlFloorHeatingData.SuspendLayout();
            this.pnlRadiator.SuspendLayout();
            this.pnlSurface.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlTecData.SuspendLayout();
            this.tpFloorHeating.SuspendLayout();
            this.pnlFloorHeating.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlBDH.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.pnlVDI3805.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbHeigth
            // 
            resources.ApplyResources(tbHeigth, "tbHeigth");
            tbHeigth.BackgroundImage = null;
            tbHeigth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "GraphicDepth", true));
            tbHeigth.Font = null;
            tbHeigth.Name = "tbHeigth";
            // 
            // hSISurfaceBindingSource
            // 
            this.hSISurfaceBindingSource.DataSource = typeof(Talrovel.HSI.HSISurface);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackgroundImage = null;
            this.pnlMain.Controls.Add(this.label6);
            this.pnlMain.Controls.Add(this.tbIndex);
            this.pnlMain.Controls.Add(this.cbRoom);
            this.pnlMain.Controls.Add(this.label5);
            this.pnlMain.Controls.Add(this.cbFloor);
            this.pnlMain.Controls.Add(this.label3);
            this.pnlMain.Controls.Add(this.cbBuilding);
            this.pnlMain.Controls.Add(this.label4);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.cbKind);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.tbDesc);
            this.pnlMain.Font = null;
            this.pnlMain.Name = "pnlMain";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbIndex
            // 
            resources.ApplyResources(this.tbIndex, "tbIndex");
            this.tbIndex.BackgroundImage = null;
            this.tbIndex.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Index", true));
            this.tbIndex.Font = null;
            this.tbIndex.Name = "tbIndex";
            // 
            // cbRoom
            // 
            resources.ApplyResources(this.cbRoom, "cbRoom");
            this.cbRoom.BackgroundImage = null;
            this.cbRoom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Room", true));
            this.cbRoom.Font = null;
            this.cbRoom.Name = "cbRoom";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbFloor
            // 
            resources.ApplyResources(this.cbFloor, "cbFloor");
            this.cbFloor.BackgroundImage = null;
            this.cbFloor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Floor", true));
            this.cbFloor.Font = null;
            this.cbFloor.Name = "cbFloor";
            this.cbFloor.Leave += new System.EventHandler(this.cbBuilding_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbBuilding
            // 
            resources.ApplyResources(this.cbBuilding, "cbBuilding");
            this.cbBuilding.BackgroundImage = null;
            this.cbBuilding.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Building", true));
            this.cbBuilding.Font = null;
            this.cbBuilding.Name = "cbBuilding";
            this.cbBuilding.Leave += new System.EventHandler(this.cbBuilding_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // cbKind
            // 
            resources.ApplyResources(this.cbKind, "cbKind");
            this.cbKind.BackgroundImage = null;
            this.cbKind.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.hSISurfaceBindingSource, "Kind", true));
            this.cbKind.Font = null;
            this.cbKind.Name = "cbKind";
            this.cbKind.SelectedIndexChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // tbDesc
            // 
            resources.ApplyResources(this.tbDesc, "tbDesc");
            this.tbDesc.BackgroundImage = null;
            this.tbDesc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Description", true));
            this.tbDesc.Font = null;
            this.tbDesc.Name = "tbDesc";
            // 
            // tcMain
            // 
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.BackgroundImage = null;
            this.tcMain.Controls.Add(this.tabPage4);
            this.tcMain.Controls.Add(this.tabPage1);
            this.tcMain.Controls.Add(this.tpFloorHeating);
            this.tcMain.Controls.Add(this.tabPage2);
            this.tcMain.Controls.Add(this.tabPage5);
            this.tcMain.Font = null;
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackgroundImage = null;
            this.tabPage4.Controls.Add(this.pnlGeometrie);
            this.tabPage4.Font = null;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pnlGeometrie
            // 
            resources.ApplyResources(this.pnlGeometrie, "pnlGeometrie");
            this.pnlGeometrie.BackgroundImage = null;
            this.pnlGeometrie.Controls.Add(this.pnlFloorHeatingData);
            this.pnlGeometrie.Controls.Add(this.pnlRadiator);
            this.pnlGeometrie.Controls.Add(this.label25);
            this.pnlGeometrie.Controls.Add(this.cbGType);
            this.pnlGeometrie.Controls.Add(this.pnlSurface);
            this.pnlGeometrie.Font = null;
            this.pnlGeometrie.Name = "pnlGeometrie";
            // 
            // pnlFloorHeatingData
            // 
            resources.ApplyResources(this.pnlFloorHeatingData, "pnlFloorHeatingData");
            this.pnlFloorHeatingData.BackgroundImage = null;
            this.pnlFloorHeatingData.Controls.Add(this.cbLayingSystemP);
            this.pnlFloorHeatingData.Controls.Add(this.lbLayingSystemP);
            this.pnlFloorHeatingData.Controls.Add(this.cbLayingSystemO);
            this.pnlFloorHeatingData.Controls.Add(this.lbLayingSystemO);
            this.pnlFloorHeatingData.Font = null;
            this.pnlFloorHeatingData.Name = "pnlFloorHeatingData";
            // 
            // cbLayingSystemP
            // 
            resources.ApplyResources(this.cbLayingSystemP, "cbLayingSystemP");
            this.cbLayingSystemP.BackgroundImage = null;
            this.cbLayingSystemP.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.hSISurfaceBindingSource, "GraphicPeripheralArea", true));
            this.cbLayingSystemP.Font = null;
            this.cbLayingSystemP.FormattingEnabled = true;
            this.cbLayingSystemP.Name = "cbLayingSystemP";
            // 
            // lbLayingSystemP
            // 
            resources.ApplyResources(this.lbLayingSystemP, "lbLayingSystemP");
            this.lbLayingSystemP.Font = null;
            this.lbLayingSystemP.Name = "lbLayingSystemP";
            // 
            // cbLayingSystemO
            // 
            resources.ApplyResources(this.cbLayingSystemO, "cbLayingSystemO");
            this.cbLayingSystemO.BackgroundImage = null;
            this.cbLayingSystemO.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.hSISurfaceBindingSource, "GraphicOccupiedArea", true));
            this.cbLayingSystemO.Font = null;
            this.cbLayingSystemO.FormattingEnabled = true;
            this.cbLayingSystemO.Name = "cbLayingSystemO";
            // 
            // lbLayingSystemO
            // 
            resources.ApplyResources(this.lbLayingSystemO, "lbLayingSystemO");
            this.lbLayingSystemO.Font = null;
            this.lbLayingSystemO.Name = "lbLayingSystemO";
            // 
            // pnlRadiator
            // 
            resources.ApplyResources(this.pnlRadiator, "pnlRadiator");
            this.pnlRadiator.BackgroundImage = null;
            this.pnlRadiator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRadiator.Controls.Add(this.label33);
            this.pnlRadiator.Controls.Add(this.label32);
            this.pnlRadiator.Controls.Add(this.label31);
            this.pnlRadiator.Controls.Add(this.label30);
            this.pnlRadiator.Controls.Add(tbHeigth);
            this.pnlRadiator.Controls.Add(this.label29);
            this.pnlRadiator.Controls.Add(this.label28);
            this.pnlRadiator.Controls.Add(this.label26);
            this.pnlRadiator.Controls.Add(this.tbRadWidth);
            this.pnlRadiator.Controls.Add(this.tbSegmentwidth);
            this.pnlRadiator.Controls.Add(this.tbSegmentcount);
            this.pnlRadiator.Font = null;
            this.pnlRadiator.Name = "pnlRadiator";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Font = null;
            this.label33.Name = "label33";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Font = null;
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Font = null;
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Font = null;
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Font = null;
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Font = null;
            this.label28.Name = "label28";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Font = null;
            this.label26.Name = "label26";
            // 
            // tbRadWidth
            // 
            resources.ApplyResources(this.tbRadWidth, "tbRadWidth");
            this.tbRadWidth.BackgroundImage = null;
            this.tbRadWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "GraphicHeight", true));
            this.tbRadWidth.Font = null;
            this.tbRadWidth.Name = "tbRadWidth";
            // 
            // tbSegmentwidth
            // 
            resources.ApplyResources(this.tbSegmentwidth, "tbSegmentwidth");
            this.tbSegmentwidth.BackgroundImage = null;
            this.tbSegmentwidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "GraphicLength", true));
            this.tbSegmentwidth.Font = null;
            this.tbSegmentwidth.Name = "tbSegmentwidth";
            // 
            // tbSegmentcount
            // 
            resources.ApplyResources(this.tbSegmentcount, "tbSegmentcount");
            this.tbSegmentcount.BackgroundImage = null;
            this.tbSegmentcount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "GraphicSegmentCount", true));
            this.tbSegmentcount.Font = null;
            this.tbSegmentcount.Name = "tbSegmentcount";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Font = null;
            this.label25.Name = "label25";
            // 
            // cbGType
            // 
            resources.ApplyResources(this.cbGType, "cbGType");
            this.cbGType.BackgroundImage = null;
            this.cbGType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.hSISurfaceBindingSource, "GraphicType", true));
            this.cbGType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGType.Font = null;
            this.cbGType.FormattingEnabled = true;
            this.cbGType.Name = "cbGType";
            this.cbGType.SelectedIndexChanged += new System.EventHandler(this.cbGType_SelectedIndexChanged);
            // 
            // pnlSurface
            // 
            resources.ApplyResources(this.pnlSurface, "pnlSurface");
            this.pnlSurface.BackgroundImage = null;
            this.pnlSurface.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSurface.Controls.Add(this.label39);
            this.pnlSurface.Controls.Add(this.label38);
            this.pnlSurface.Controls.Add(this.label37);
            this.pnlSurface.Controls.Add(this.label34);
            this.pnlSurface.Controls.Add(this.label35);
            this.pnlSurface.Controls.Add(this.label36);
            this.pnlSurface.Controls.Add(this.thHeight);
            this.pnlSurface.Controls.Add(this.tbLength);
            this.pnlSurface.Controls.Add(this.tbWidth);
            this.pnlSurface.Font = null;
            this.pnlSurface.Name = "pnlSurface";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Font = null;
            this.label39.Name = "label39";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Font = null;
            this.label38.Name = "label38";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Font = null;
            this.label37.Name = "label37";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Font = null;
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Font = null;
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Font = null;
            this.label36.Name = "label36";
            // 
            // thHeight
            // 
            resources.ApplyResources(this.thHeight, "thHeight");
            this.thHeight.BackgroundImage = null;
            this.thHeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "GraphicHeight", true));
            this.thHeight.Font = null;
            this.thHeight.Name = "thHeight";
            // 
            // tbLength
            // 
            resources.ApplyResources(this.tbLength, "tbLength");
            this.tbLength.BackgroundImage = null;
            this.tbLength.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "GraphicLength", true));
            this.tbLength.Font = null;
            this.tbLength.Name = "tbLength";
            // 
            // tbWidth
            // 
            resources.ApplyResources(this.tbWidth, "tbWidth");
            this.tbWidth.BackgroundImage = null;
            this.tbWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "GraphicDepth", true));
            this.tbWidth.Font = null;
            this.tbWidth.Name = "tbWidth";
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.pnlTecData);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlTecData
            // 
            resources.ApplyResources(this.pnlTecData, "pnlTecData");
            this.pnlTecData.BackgroundImage = null;
            this.pnlTecData.Controls.Add(this.lbMassflowpart);
            this.pnlTecData.Controls.Add(this.tbMassflowpart);
            this.pnlTecData.Controls.Add(this.lbMassflowpartUnit);
            this.pnlTecData.Controls.Add(this.label23);
            this.pnlTecData.Controls.Add(this.label22);
            this.pnlTecData.Controls.Add(this.label20);
            this.pnlTecData.Controls.Add(this.lbdpunit);
            this.pnlTecData.Controls.Add(this.label19);
            this.pnlTecData.Controls.Add(this.label18);
            this.pnlTecData.Controls.Add(this.label17);
            this.pnlTecData.Controls.Add(this.label12);
            this.pnlTecData.Controls.Add(this.label13);
            this.pnlTecData.Controls.Add(this.label14);
            this.pnlTecData.Controls.Add(this.label15);
            this.pnlTecData.Controls.Add(this.label16);
            this.pnlTecData.Controls.Add(this.label11);
            this.pnlTecData.Controls.Add(this.lbdp);
            this.pnlTecData.Controls.Add(this.lbzeta);
            this.pnlTecData.Controls.Add(this.label8);
            this.pnlTecData.Controls.Add(this.label7);
            this.pnlTecData.Controls.Add(this.tbWatervolume);
            this.pnlTecData.Controls.Add(this.tbSpread);
            this.pnlTecData.Controls.Add(this.tbFlowtemp);
            this.pnlTecData.Controls.Add(this.tbRedPower);
            this.pnlTecData.Controls.Add(this.tbPower);
            this.pnlTecData.Controls.Add(this.tbMassflow);
            this.pnlTecData.Controls.Add(this.tbConnectionDN);
            this.pnlTecData.Controls.Add(this.tbManifold);
            this.pnlTecData.Controls.Add(this.tbDp);
            this.pnlTecData.Controls.Add(this.tbZeta);
            this.pnlTecData.Font = null;
            this.pnlTecData.Name = "pnlTecData";
            // 
            // lbMassflowpart
            // 
            resources.ApplyResources(this.lbMassflowpart, "lbMassflowpart");
            this.lbMassflowpart.Font = null;
            this.lbMassflowpart.Name = "lbMassflowpart";
            // 
            // tbMassflowpart
            // 
            resources.ApplyResources(this.tbMassflowpart, "tbMassflowpart");
            this.tbMassflowpart.BackgroundImage = null;
            this.tbMassflowpart.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Massflowpart", true));
            this.tbMassflowpart.Font = null;
            this.tbMassflowpart.Name = "tbMassflowpart";
            // 
            // lbMassflowpartUnit
            // 
            resources.ApplyResources(this.lbMassflowpartUnit, "lbMassflowpartUnit");
            this.lbMassflowpartUnit.Font = null;
            this.lbMassflowpartUnit.Name = "lbMassflowpartUnit";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Font = null;
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Font = null;
            this.label22.Name = "label22";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Font = null;
            this.label20.Name = "label20";
            // 
            // lbdpunit
            // 
            resources.ApplyResources(this.lbdpunit, "lbdpunit");
            this.lbdpunit.Font = null;
            this.lbdpunit.Name = "lbdpunit";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Font = null;
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Font = null;
            this.label17.Name = "label17";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Font = null;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Font = null;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Font = null;
            this.label16.Name = "label16";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // lbdp
            // 
            resources.ApplyResources(this.lbdp, "lbdp");
            this.lbdp.Font = null;
            this.lbdp.Name = "lbdp";
            // 
            // lbzeta
            // 
            resources.ApplyResources(this.lbzeta, "lbzeta");
            this.lbzeta.Font = null;
            this.lbzeta.Name = "lbzeta";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // tbWatervolume
            // 
            resources.ApplyResources(this.tbWatervolume, "tbWatervolume");
            this.tbWatervolume.BackgroundImage = null;
            this.tbWatervolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "WaterVolume", true));
            this.tbWatervolume.Font = null;
            this.tbWatervolume.Name = "tbWatervolume";
            // 
            // tbSpread
            // 
            resources.ApplyResources(this.tbSpread, "tbSpread");
            this.tbSpread.BackgroundImage = null;
            this.tbSpread.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Spread", true));
            this.tbSpread.Font = null;
            this.tbSpread.Name = "tbSpread";
            // 
            // tbFlowtemp
            // 
            resources.ApplyResources(this.tbFlowtemp, "tbFlowtemp");
            this.tbFlowtemp.BackgroundImage = null;
            this.tbFlowtemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Flowtemp", true));
            this.tbFlowtemp.Font = null;
            this.tbFlowtemp.Name = "tbFlowtemp";
            // 
            // tbRedPower
            // 
            resources.ApplyResources(this.tbRedPower, "tbRedPower");
            this.tbRedPower.BackgroundImage = null;
            this.tbRedPower.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "RedPower", true));
            this.tbRedPower.Font = null;
            this.tbRedPower.Name = "tbRedPower";
            // 
            // tbPower
            // 
            resources.ApplyResources(this.tbPower, "tbPower");
            this.tbPower.BackgroundImage = null;
            this.tbPower.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Power", true));
            this.tbPower.Font = null;
            this.tbPower.Name = "tbPower";
            // 
            // tbMassflow
            // 
            resources.ApplyResources(this.tbMassflow, "tbMassflow");
            this.tbMassflow.BackgroundImage = null;
            this.tbMassflow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Massflow", true));
            this.tbMassflow.Font = null;
            this.tbMassflow.Name = "tbMassflow";
            // 
            // tbConnectionDN
            // 
            resources.ApplyResources(this.tbConnectionDN, "tbConnectionDN");
            this.tbConnectionDN.BackgroundImage = null;
            this.tbConnectionDN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "ConnectionDN", true));
            this.tbConnectionDN.Font = null;
            this.tbConnectionDN.Name = "tbConnectionDN";
            // 
            // tbManifold
            // 
            resources.ApplyResources(this.tbManifold, "tbManifold");
            this.tbManifold.BackgroundImage = null;
            this.tbManifold.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Manifold", true));
            this.tbManifold.Font = null;
            this.tbManifold.Name = "tbManifold";
            // 
            // tbDp
            // 
            resources.ApplyResources(this.tbDp, "tbDp");
            this.tbDp.BackgroundImage = null;
            this.tbDp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "dp", true));
            this.tbDp.Font = null;
            this.tbDp.Name = "tbDp";
            // 
            // tbZeta
            // 
            resources.ApplyResources(this.tbZeta, "tbZeta");
            this.tbZeta.BackgroundImage = null;
            this.tbZeta.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "Zeta", true));
            this.tbZeta.Font = null;
            this.tbZeta.Name = "tbZeta";
            // 
            // tpFloorHeating
            // 
            resources.ApplyResources(this.tpFloorHeating, "tpFloorHeating");
            this.tpFloorHeating.BackgroundImage = null;
            this.tpFloorHeating.Controls.Add(this.pnlFloorHeating);
            this.tpFloorHeating.Font = null;
            this.tpFloorHeating.Name = "tpFloorHeating";
            this.tpFloorHeating.UseVisualStyleBackColor = true;
            // 
            // pnlFloorHeating
            // 
            resources.ApplyResources(this.pnlFloorHeating, "pnlFloorHeating");
            this.pnlFloorHeating.BackgroundImage = null;
            this.pnlFloorHeating.Controls.Add(this.cbLayingsystemborderzone);
            this.pnlFloorHeating.Controls.Add(this.cbLayingsystemabodezone);
            this.pnlFloorHeating.Controls.Add(this.label52);
            this.pnlFloorHeating.Controls.Add(this.label51);
            this.pnlFloorHeating.Controls.Add(this.label50);
            this.pnlFloorHeating.Controls.Add(this.label49);
            this.pnlFloorHeating.Controls.Add(this.label48);
            this.pnlFloorHeating.Controls.Add(this.label46);
            this.pnlFloorHeating.Controls.Add(this.textBox7);
            this.pnlFloorHeating.Controls.Add(this.label47);
            this.pnlFloorHeating.Controls.Add(this.textBox6);
            this.pnlFloorHeating.Controls.Add(this.label45);
            this.pnlFloorHeating.Controls.Add(this.textBox3);
            this.pnlFloorHeating.Controls.Add(this.label42);
            this.pnlFloorHeating.Controls.Add(this.label43);
            this.pnlFloorHeating.Controls.Add(this.textBox5);
            this.pnlFloorHeating.Controls.Add(this.label44);
            this.pnlFloorHeating.Controls.Add(this.textBox2);
            this.pnlFloorHeating.Controls.Add(this.label41);
            this.pnlFloorHeating.Controls.Add(this.textBox1);
            this.pnlFloorHeating.Controls.Add(this.label21);
            this.pnlFloorHeating.Controls.Add(this.label40);
            this.pnlFloorHeating.Controls.Add(this.cbFHDNVirtual);
            this.pnlFloorHeating.Controls.Add(this.tbFHDN);
            this.pnlFloorHeating.Controls.Add(this.label27);
            this.pnlFloorHeating.Controls.Add(this.tbPipeKind);
            this.pnlFloorHeating.Controls.Add(this.label24);
            this.pnlFloorHeating.Controls.Add(this.label10);
            this.pnlFloorHeating.Controls.Add(this.tbHeatingcircuitlength);
            this.pnlFloorHeating.Controls.Add(this.label9);
            this.pnlFloorHeating.Font = null;
            this.pnlFloorHeating.Name = "pnlFloorHeating";
            // 
            // cbLayingsystemborderzone
            // 
            resources.ApplyResources(this.cbLayingsystemborderzone, "cbLayingsystemborderzone");
            this.cbLayingsystemborderzone.BackgroundImage = null;
            this.cbLayingsystemborderzone.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.hSISurfaceBindingSource, "LayingsystemPeripheralArea", true));
            this.cbLayingsystemborderzone.Font = null;
            this.cbLayingsystemborderzone.FormattingEnabled = true;
            this.cbLayingsystemborderzone.Name = "cbLayingsystemborderzone";
            // 
            // cbLayingsystemabodezone
            // 
            resources.ApplyResources(this.cbLayingsystemabodezone, "cbLayingsystemabodezone");
            this.cbLayingsystemabodezone.BackgroundImage = null;
            this.cbLayingsystemabodezone.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.hSISurfaceBindingSource, "LayingSystemOccupiedArea", true));
            this.cbLayingsystemabodezone.Font = null;
            this.cbLayingsystemabodezone.FormattingEnabled = true;
            this.cbLayingsystemabodezone.Name = "cbLayingsystemabodezone";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Font = null;
            this.label52.Name = "label52";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Font = null;
            this.label51.Name = "label51";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Font = null;
            this.label50.Name = "label50";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Font = null;
            this.label49.Name = "label49";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Font = null;
            this.label48.Name = "label48";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Font = null;
            this.label46.Name = "label46";
            // 
            // textBox7
            // 
            resources.ApplyResources(this.textBox7, "textBox7");
            this.textBox7.BackgroundImage = null;
            this.textBox7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "SupplyLength", true));
            this.textBox7.Font = null;
            this.textBox7.Name = "textBox7";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Font = null;
            this.label47.Name = "label47";
            // 
            // textBox6
            // 
            resources.ApplyResources(this.textBox6, "textBox6");
            this.textBox6.BackgroundImage = null;
            this.textBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "DivisionPeripheralArea", true));
            this.textBox6.Font = null;
            this.textBox6.Name = "textBox6";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Font = null;
            this.label45.Name = "label45";
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.BackgroundImage = null;
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "WidthPeripheralArea", true));
            this.textBox3.Font = null;
            this.textBox3.Name = "textBox3";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Font = null;
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Font = null;
            this.label43.Name = "label43";
            // 
            // textBox5
            // 
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.BackgroundImage = null;
            this.textBox5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "LengthPeripheralArea", true));
            this.textBox5.Font = null;
            this.textBox5.Name = "textBox5";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Font = null;
            this.label44.Name = "label44";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.BackgroundImage = null;
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "DivisionOccupiedArea", true));
            this.textBox2.Font = null;
            this.textBox2.Name = "textBox2";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Font = null;
            this.label41.Name = "label41";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackgroundImage = null;
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "SurfaceOccupiedArea", true));
            this.textBox1.Font = null;
            this.textBox1.Name = "textBox1";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Font = null;
            this.label21.Name = "label21";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Font = null;
            this.label40.Name = "label40";
            // 
            // cbFHDNVirtual
            // 
            resources.ApplyResources(this.cbFHDNVirtual, "cbFHDNVirtual");
            this.cbFHDNVirtual.BackgroundImage = null;
            this.cbFHDNVirtual.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.hSISurfaceBindingSource, "FHDNVirtual", true));
            this.cbFHDNVirtual.Font = null;
            this.cbFHDNVirtual.Name = "cbFHDNVirtual";
            this.cbFHDNVirtual.UseVisualStyleBackColor = true;
            // 
            // tbFHDN
            // 
            resources.ApplyResources(this.tbFHDN, "tbFHDN");
            this.tbFHDN.BackgroundImage = null;
            this.tbFHDN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "FHDN", true));
            this.tbFHDN.Font = null;
            this.tbFHDN.Name = "tbFHDN";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Font = null;
            this.label27.Name = "label27";
            // 
            // tbPipeKind
            // 
            resources.ApplyResources(this.tbPipeKind, "tbPipeKind");
            this.tbPipeKind.BackgroundImage = null;
            this.tbPipeKind.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "PipeKind", true));
            this.tbPipeKind.Font = null;
            this.tbPipeKind.Name = "tbPipeKind";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Font = null;
            this.label24.Name = "label24";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // tbHeatingcircuitlength
            // 
            resources.ApplyResources(this.tbHeatingcircuitlength, "tbHeatingcircuitlength");
            this.tbHeatingcircuitlength.BackgroundImage = null;
            this.tbHeatingcircuitlength.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "HeatingCircuitLength", true));
            this.tbHeatingcircuitlength.Font = null;
            this.tbHeatingcircuitlength.Name = "tbHeatingcircuitlength";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.pnlBDH);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlBDH
            // 
            resources.ApplyResources(this.pnlBDH, "pnlBDH");
            this.pnlBDH.BackgroundImage = null;
            this.pnlBDH.Controls.Add(this.tbBDHOrderNumber);
            this.pnlBDH.Controls.Add(this.label55);
            this.pnlBDH.Controls.Add(this.tbBDHProdukt);
            this.pnlBDH.Controls.Add(this.label54);
            this.pnlBDH.Controls.Add(this.tbManufacturer);
            this.pnlBDH.Controls.Add(this.label53);
            this.pnlBDH.Font = null;
            this.pnlBDH.Name = "pnlBDH";
            // 
            // tbBDHOrderNumber
            // 
            resources.ApplyResources(this.tbBDHOrderNumber, "tbBDHOrderNumber");
            this.tbBDHOrderNumber.BackgroundImage = null;
            this.tbBDHOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHOrdernumber", true));
            this.tbBDHOrderNumber.Font = null;
            this.tbBDHOrderNumber.Name = "tbBDHOrderNumber";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Font = null;
            this.label55.Name = "label55";
            // 
            // tbBDHProdukt
            // 
            resources.ApplyResources(this.tbBDHProdukt, "tbBDHProdukt");
            this.tbBDHProdukt.BackgroundImage = null;
            this.tbBDHProdukt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHProduct", true));
            this.tbBDHProdukt.Font = null;
            this.tbBDHProdukt.Name = "tbBDHProdukt";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Font = null;
            this.label54.Name = "label54";
            // 
            // tbManufacturer
            // 
            resources.ApplyResources(this.tbManufacturer, "tbManufacturer");
            this.tbManufacturer.BackgroundImage = null;
            this.tbManufacturer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHManufacturer", true));
            this.tbManufacturer.Font = null;
            this.tbManufacturer.Name = "tbManufacturer";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Font = null;
            this.label53.Name = "label53";
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackgroundImage = null;
            this.tabPage5.Controls.Add(this.pnlVDI3805);
            this.tabPage5.Font = null;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pnlVDI3805
            // 
            resources.ApplyResources(this.pnlVDI3805, "pnlVDI3805");
            this.pnlVDI3805.BackgroundImage = null;
            this.pnlVDI3805.Controls.Add(this.tbVDI3805Idx710_01);
            this.pnlVDI3805.Controls.Add(this.label70);
            this.pnlVDI3805.Controls.Add(this.tbVDI3805Idx700);
            this.pnlVDI3805.Controls.Add(this.label62);
            this.pnlVDI3805.Controls.Add(this.tbVDI3805Idx110);
            this.pnlVDI3805.Controls.Add(this.label59);
            this.pnlVDI3805.Controls.Add(this.tbVDI3805RefDate);
            this.pnlVDI3805.Controls.Add(this.label60);
            this.pnlVDI3805.Controls.Add(this.tbVDI3805Desc);
            this.pnlVDI3805.Controls.Add(this.label61);
            this.pnlVDI3805.Controls.Add(this.tbVDI3805TGANumber);
            this.pnlVDI3805.Controls.Add(this.label56);
            this.pnlVDI3805.Controls.Add(this.tbVDI3805Manufacturer);
            this.pnlVDI3805.Controls.Add(this.label57);
            this.pnlVDI3805.Controls.Add(this.tbVDI3805File);
            this.pnlVDI3805.Controls.Add(this.label58);
            this.pnlVDI3805.Font = null;
            this.pnlVDI3805.Name = "pnlVDI3805";
            // 
            // tbVDI3805Idx710_01
            // 
            resources.ApplyResources(this.tbVDI3805Idx710_01, "tbVDI3805Idx710_01");
            this.tbVDI3805Idx710_01.BackgroundImage = null;
            this.tbVDI3805Idx710_01.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805Idx710_01", true));
            this.tbVDI3805Idx710_01.Font = null;
            this.tbVDI3805Idx710_01.Name = "tbVDI3805Idx710_01";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Font = null;
            this.label70.Name = "label70";
            // 
            // tbVDI3805Idx700
            // 
            resources.ApplyResources(this.tbVDI3805Idx700, "tbVDI3805Idx700");
            this.tbVDI3805Idx700.BackgroundImage = null;
            this.tbVDI3805Idx700.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805Idx700", true));
            this.tbVDI3805Idx700.Font = null;
            this.tbVDI3805Idx700.Name = "tbVDI3805Idx700";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Font = null;
            this.label62.Name = "label62";
            // 
            // tbVDI3805Idx110
            // 
            resources.ApplyResources(this.tbVDI3805Idx110, "tbVDI3805Idx110");
            this.tbVDI3805Idx110.BackgroundImage = null;
            this.tbVDI3805Idx110.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805Idx110", true));
            this.tbVDI3805Idx110.Font = null;
            this.tbVDI3805Idx110.Name = "tbVDI3805Idx110";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Font = null;
            this.label59.Name = "label59";
            // 
            // tbVDI3805RefDate
            // 
            resources.ApplyResources(this.tbVDI3805RefDate, "tbVDI3805RefDate");
            this.tbVDI3805RefDate.BackgroundImage = null;
            this.tbVDI3805RefDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805RefDate", true));
            this.tbVDI3805RefDate.Font = null;
            this.tbVDI3805RefDate.Name = "tbVDI3805RefDate";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Font = null;
            this.label60.Name = "label60";
            // 
            // tbVDI3805Desc
            // 
            resources.ApplyResources(this.tbVDI3805Desc, "tbVDI3805Desc");
            this.tbVDI3805Desc.BackgroundImage = null;
            this.tbVDI3805Desc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805Description", true));
            this.tbVDI3805Desc.Font = null;
            this.tbVDI3805Desc.Name = "tbVDI3805Desc";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Font = null;
            this.label61.Name = "label61";
            // 
            // tbVDI3805TGANumber
            // 
            resources.ApplyResources(this.tbVDI3805TGANumber, "tbVDI3805TGANumber");
            this.tbVDI3805TGANumber.BackgroundImage = null;
            this.tbVDI3805TGANumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805TGANumber", true));
            this.tbVDI3805TGANumber.Font = null;
            this.tbVDI3805TGANumber.Name = "tbVDI3805TGANumber";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Font = null;
            this.label56.Name = "label56";
            // 
            // tbVDI3805Manufacturer
            // 
            resources.ApplyResources(this.tbVDI3805Manufacturer, "tbVDI3805Manufacturer");
            this.tbVDI3805Manufacturer.BackgroundImage = null;
            this.tbVDI3805Manufacturer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805Manufacturer", true));
            this.tbVDI3805Manufacturer.Font = null;
            this.tbVDI3805Manufacturer.Name = "tbVDI3805Manufacturer";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Font = null;
            this.label57.Name = "label57";
            // 
            // tbVDI3805File
            // 
            resources.ApplyResources(this.tbVDI3805File, "tbVDI3805File");
            this.tbVDI3805File.BackgroundImage = null;
            this.tbVDI3805File.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "VDI3805File", true));
            this.tbVDI3805File.Font = null;
            this.tbVDI3805File.Name = "tbVDI3805File";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Font = null;
            this.label58.Name = "label58";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            // 
            // textBox14
            // 
            resources.ApplyResources(this.textBox14, "textBox14");
            this.textBox14.BackgroundImage = null;
            this.textBox14.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHOrdernumber", true));
            this.textBox14.Font = null;
            this.textBox14.Name = "textBox14";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Font = null;
            this.label63.Name = "label63";
            // 
            // textBox15
            // 
            resources.ApplyResources(this.textBox15, "textBox15");
            this.textBox15.BackgroundImage = null;
            this.textBox15.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHOrdernumber", true));
            this.textBox15.Font = null;
            this.textBox15.Name = "textBox15";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Font = null;
            this.label64.Name = "label64";
            // 
            // textBox16
            // 
            resources.ApplyResources(this.textBox16, "textBox16");
            this.textBox16.BackgroundImage = null;
            this.textBox16.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHProduct", true));
            this.textBox16.Font = null;
            this.textBox16.Name = "textBox16";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Font = null;
            this.label65.Name = "label65";
            // 
            // textBox17
            // 
            resources.ApplyResources(this.textBox17, "textBox17");
            this.textBox17.BackgroundImage = null;
            this.textBox17.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHManufacturer", true));
            this.textBox17.Font = null;
            this.textBox17.Name = "textBox17";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Font = null;
            this.label66.Name = "label66";
            // 
            // textBox18
            // 
            resources.ApplyResources(this.textBox18, "textBox18");
            this.textBox18.BackgroundImage = null;
            this.textBox18.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHOrdernumber", true));
            this.textBox18.Font = null;
            this.textBox18.Name = "textBox18";
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Font = null;
            this.label67.Name = "label67";
            // 
            // textBox19
            // 
            resources.ApplyResources(this.textBox19, "textBox19");
            this.textBox19.BackgroundImage = null;
            this.textBox19.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHProduct", true));
            this.textBox19.Font = null;
            this.textBox19.Name = "textBox19";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Font = null;
            this.label68.Name = "label68";
            // 
            // textBox20
            // 
            resources.ApplyResources(this.textBox20, "textBox20");
            this.textBox20.BackgroundImage = null;
            this.textBox20.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.hSISurfaceBindingSource, "BDHManufacturer", true));
            this.textBox20.Font = null;
            this.textBox20.Name = "textBox20";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Font = null;
            this.label69.Name = "label69";
            // 
            // HSEditor
            // 
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "HSEditor";
            this.Shown += new System.EventHandler(this.HSEditor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.hSISurfaceBindingSource)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.pnlGeometrie.ResumeLayout(false);
            this.pnlFloorHeatingData.ResumeLayout(false);
            this.pnlFloorHeatingData.PerformLayout();
            this.pnlRadiator.ResumeLayout(false);
            this.pnlRadiator.PerformLayout();
            this.pnlSurface.ResumeLayout(false);
            this.pnlSurface.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.pnlTecData.ResumeLayout(false);
            this.pnlTecData.PerformLayout();
            this.tpFloorHeating.ResumeLayout(false);
            this.pnlFloorHeating.ResumeLayout(false);
            this.pnlFloorHeating.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnlBDH.ResumeLayout(false);
            this.pnlBDH.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.pnlVDI3805.ResumeLayout(false);
            this.pnlVDI3805.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Despite its name, this handler is wired to the Leave events of both cbBuilding and
        /// cbFloor. Leaving either box rebuilds the floor and room lists for whatever text they now
        /// hold.
        /// </summary>
        private void cbBuilding_TextChanged(object sender, System.EventArgs e)
        {
            this.RefreshBoxes();
        }

        /// <summary>
        /// The OK button validates before it is clicked, so the focused control has already pushed
        /// its value into m_surface. The duplicate scan reads those surface properties, while the
        /// required-field checks read the control texts.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Scans only the direct children of the document element, so surface nodes nested
            // deeper are not compared.
            foreach (XmlNode eNode in this.m_surface.XmlBaseNode.OwnerDocument.DocumentElement.ChildNodes)
            {
                // The surface's own node is skipped so that saving an unchanged surface is not
                // reported as its own duplicate.
                if (eNode.Equals(this.m_surface.XmlBaseNode)) continue;
                if (eNode.Name != "surface") continue;
                // All four attributes must match for a clash. For example, building "A", floor
                // "1", room "101" and index "2" clash with a node holding the same four values but
                // not with one whose index is "3".
                if (eNode.Attributes["building"].Value != this.m_surface.Building) continue;
                if (eNode.Attributes["floor"].Value != this.m_surface.Floor) continue;
                if (eNode.Attributes["room"].Value != this.m_surface.Room) continue;
                if (eNode.Attributes["index"].Value != this.m_surface.Index) continue;
                // Returning without setting DialogResult keeps the dialog open so the location can
                // be corrected.
                MessageBox.Show(strings.MSG_SurfaceExists, strings.Attention, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            // The checks run in the order building, floor, room, index. Only the first empty field
            // is reported, and focus moves to it.
            if (this.cbBuilding.Text == string.Empty)
            {
                MessageBox.Show(strings.MSG_BuildingRequired, strings.Attention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cbBuilding.Focus();
                return;
            }

            if (this.cbFloor.Text == string.Empty)
            {
                MessageBox.Show(strings.MSG_FloorRequired, strings.Attention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cbFloor.Focus();
                return;
            }
            if (this.cbRoom.Text == string.Empty)
            {
                MessageBox.Show(strings.MSG_RoomRequired, strings.Attention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cbRoom.Focus();
                return;
            }
            if (this.tbIndex.Text == string.Empty)
            {
                MessageBox.Show(strings.MSG_IndexRequired, strings.Attention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbIndex.Focus();
                return;
            }
            // Setting DialogResult on a modal form closes it; this is the only path that yields
            // OK.
            this.DialogResult = DialogResult.OK;
        }

        private void HSEditor_Shown(object sender, System.EventArgs e)
        {
            // Runs once the form is visible, when the bound combo texts hold the surface's
            // building and floor, so the lists start out matching the stored location.
            this.RefreshBoxes();
        }

        private void cbGType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Exactly one of the three panels is visible for any index from 0 to 8. For example,
            // index 3 shows only pnlSurface.
            this.pnlRadiator.Visible = this.cbGType.SelectedIndex == 0; //Radiator
            this.pnlSurface.Visible = this.cbGType.SelectedIndex >= 1 && this.cbGType.SelectedIndex <= 5;
            this.pnlFloorHeatingData.Visible = this.cbGType.SelectedIndex > 5;
            // Index 6 (occupied area) shows only the occupied-area laying system and 7 (peripheral
            // area) only the peripheral one; index 8 (integrated area) shows both.
            this.lbLayingSystemO.Visible = this.cbGType.SelectedIndex == 6 || this.cbGType.SelectedIndex == 8;
            this.cbLayingSystemO.Visible = this.lbLayingSystemO.Visible;
            this.lbLayingSystemP.Visible = this.cbGType.SelectedIndex == 7 || this.cbGType.SelectedIndex == 8;
            this.cbLayingSystemP.Visible = this.lbLayingSystemP.Visible;

        }
        private void cbKind_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool isFH;
            bool isHZP;
            // SelectedValue is the int IKey once ValueMember is set, but the whole CBKeyItem while
            // the list is being attached in the constructor. Both shapes are handled so the first
            // event can still set visibility.
            if (this.cbKind.SelectedValue.GetType() == typeof(int)) {
                // Key 4 is the floor-heating entry and key 3 the single-pipe entry of the kind
                // list; key 2 (double pipe) leaves both flags false.
                isFH = (int)this.cbKind.SelectedValue == 4; // FH
                isHZP = (int)this.cbKind.SelectedValue == 3; // HZP
            }
            else {
                isFH = ((CBKeyItem)this.cbKind.SelectedValue).IKey == 4; // FH
                isHZP = ((CBKeyItem)this.cbKind.SelectedValue).IKey == 3; // HZP
            }
            if (isFH)
            {
                // The tab is inserted only if it is absent, so choosing floor heating twice does
                // not add it twice. Position 2 places it after the geometry and technical-data
                // tabs.
                if (this.tcMain.TabPages.IndexOf(tpFloorHeating) < 0)
                {
                    this.tcMain.TabPages.Insert(2, tpFloorHeating);
                }
            }
            else
            {
                this.tcMain.TabPages.Remove(tpFloorHeating);
            }
            // Floor heating shows the pressure-loss field and its unit in place of the zeta field;
            // all other kinds show zeta.
            this.lbdp.Visible = isFH;
            this.tbDp.Visible = isFH;
            this.lbdpunit.Visible = isFH;

            this.lbzeta.Visible = !isFH;
            this.tbZeta.Visible = !isFH;

            // The mass-flow share and its unit appear only for the single-pipe kind (key 3).
            this.lbMassflowpart.Visible = isHZP;
            this.tbMassflowpart.Visible = isHZP;
            this.lbMassflowpartUnit.Visible = isHZP;

        }
    }
}
