// Stand-in for the dialogs of VectorDraw.Professional.dll (namespace VectorDraw.Professional.Dialogs): plain
// Windows Forms with the controls that the resource-localised subclasses (part vdFormsRes) lay out. No dialog logic.
using System.Windows.Forms;

namespace VectorDraw.Professional.Dialogs {
    /// <summary>
    /// In this stub the controls are only constructed: nothing adds them to the form's Controls
    /// collection or sets their position, size or text, and the form has no handlers. A form shown
    /// as it stands is therefore empty until a subclass lays the controls out. The library's
    /// dialogs build and wire their controls themselves.
    /// </summary>
    public class EditAttribDialog : Form {
        protected Button bCancel = new Button();
        protected Button bOK = new Button();
        protected Button bReset = new Button();
        protected ToolTip formToolTip = new ToolTip();
        protected GroupBox groupBox1 = new GroupBox();
        protected Label label1 = new Label();
        protected Label lblBlockName = new Label();
    }
    public class frmAddAttribute : Form {
        protected Button butCancel = new Button();
        protected Button butOk = new Button();
        protected Button butPick = new Button();
        protected CheckBox checkInv = new CheckBox();
        protected CheckBox checkLockedPosition = new CheckBox();
        protected ComboBox comboHor = new ComboBox();
        protected ComboBox comboStyle = new ComboBox();
        protected ComboBox comboVer = new ComboBox();
        protected ToolTip formToolTip = new ToolTip();
        protected GroupBox groupBox1 = new GroupBox();
        protected GroupBox groupBox2 = new GroupBox();
        protected Label label1 = new Label();
        protected Label label10 = new Label();
        protected Label label11 = new Label();
        protected Label label2 = new Label();
        protected Label label3 = new Label();
        protected Label label4 = new Label();
        protected Label label5 = new Label();
        protected Label label6 = new Label();
        protected Label label7 = new Label();
        protected Label label8 = new Label();
        protected Label label9 = new Label();
        protected TextBox textHeight = new TextBox();
        protected TextBox textRotation = new TextBox();
        protected TextBox textTag = new TextBox();
        protected TextBox textValue = new TextBox();
        protected TextBox textX = new TextBox();
        protected TextBox textY = new TextBox();
        protected TextBox textZ = new TextBox();
    }
    public partial class frmDimStyle : Form {
        protected Button buttonCancel = new Button();
        protected Button buttonDelete = new Button();
        protected Button buttonNew = new Button();
        protected Button buttonOK = new Button();
        protected Button buttonRename = new Button();
        protected ComboBox comboStyles = new ComboBox();
        protected ToolTip formToolTip = new ToolTip();
        protected ImageList imageList1 = new ImageList();
        protected Label label1 = new Label();
        protected Label label2 = new Label();
        protected PictureBox picturePreview = new PictureBox();
        protected PropertyGrid propertyStyle = new PropertyGrid();
        protected SplitContainer splitContainer1 = new SplitContainer();
    }
    public class frmEditPointsDialog : Form {
        protected Button ButLeft = new Button();
        protected Button ButRight = new Button();
        protected Panel DataGridPanel = new Panel();
        protected Button btnCancelAll = new Button();
        protected Button butBulgeView = new Button();
        protected Button butCancel = new Button();
        protected Button butRemoveVertex = new Button();
        protected Button butReset = new Button();
        protected Button butY = new Button();
        protected Button buttonAddVertex = new Button();
        protected Button buttonTable = new Button();
        protected ToolTip formToolTip = new ToolTip();
        protected Label labBulge = new Label();
        protected Label labEndWidth = new Label();
        protected Label labStartWidth = new Label();
        protected Label label1 = new Label();
        protected Label label2 = new Label();
        protected Label label3 = new Label();
        protected Label label4 = new Label();
        protected Label label5 = new Label();
        protected Panel textBoxPanel = new Panel();
        protected TextBox textEndWidth = new TextBox();
        protected TextBox textNumPoints = new TextBox();
        protected TextBox textStartWidth = new TextBox();
        protected TextBox textX = new TextBox();
        protected TextBox textY = new TextBox();
        protected TextBox textZ = new TextBox();
        protected TextBox textbulge = new TextBox();
    }
    public class frmEditXproperty : Form {
        protected Button butCancel = new Button();
        protected Button butOk = new Button();
        protected ComboBox comboBox1 = new ComboBox();
        protected ToolTip formToolTip = new ToolTip();
        protected GroupBox groupBox1 = new GroupBox();
        protected Label labX = new Label();
        protected Label labY = new Label();
        protected Label labZ = new Label();
        protected Label label1 = new Label();
        protected Label label2 = new Label();
        protected TextBox textName = new TextBox();
        protected TextBox textX = new TextBox();
        protected TextBox textY = new TextBox();
        protected TextBox textZ = new TextBox();
        protected TextBox textstrValue = new TextBox();
    }
    public class frmPDFImport : Form {
        protected Button butCancel = new Button();
        protected Button butImport = new Button();
        protected ListBox lstPages = new ListBox();
        protected TrackBar trackPreviewSize = new TrackBar();
    }
    /// <summary>
    /// This stub has no controls and no members, so it takes no colour and gives none back, unlike
    /// the library's colour-picking dialog.
    /// </summary>
    public class frmPickColorDialog : Form {
    }
    public partial class frmXrefManager : Form {
        protected Button butAttach = new Button();
        protected Button butBind = new Button();
        protected Button butDetach = new Button();
        protected Button butOK = new Button();
        protected Button butReload = new Button();
        protected Button butSupportPath = new Button();
        protected Button butUnload = new Button();
        protected ToolTip formToolTip = new ToolTip();
        protected GroupBox groupBox1 = new GroupBox();
        protected ListView listxrefs = new ListView();
    }
    public class vdPrintDlg : Form {
        protected Button butCenter = new Button();
        protected Button butPick = new Button();
        protected Button butPrint = new Button();
        protected Button butUpsideDown = new Button();
        protected Button buttonCancel = new Button();
        protected CheckBox checkCustom = new CheckBox();
        protected CheckBox checkFit = new CheckBox();
        protected Button clearmargins = new Button();
        protected ComboBox comboPapers = new ComboBox();
        protected ComboBox comboPrinters = new ComboBox();
        protected Button driver_settings = new Button();
        protected GroupBox groupBox2 = new GroupBox();
        protected GroupBox groupBox3 = new GroupBox();
        protected GroupBox groupBox4 = new GroupBox();
        protected GroupBox groupBox5 = new GroupBox();
        protected GroupBox groupPrintArea = new GroupBox();
        protected GroupBox groupScale = new GroupBox();
        protected Label labScale = new Label();
        protected Label label1 = new Label();
        protected Label label2 = new Label();
        protected Label label3 = new Label();
        protected Label label4 = new Label();
        protected Label label5 = new Label();
        protected Label label6 = new Label();
        protected Label labelPaperW = new Label();
        protected Label labelPapers = new Label();
        protected Button layoutpage = new Button();
        protected Button more = new Button();
        protected Button nextlayout = new Button();
        protected Panel panel1 = new Panel();
        protected CheckBox partial = new CheckBox();
        protected PictureBox picPreview = new PictureBox();
        protected Button prevlayout = new Button();
        protected RadioButton radioExtends = new RadioButton();
        protected RadioButton radioLand = new RadioButton();
        protected RadioButton radioPortrait = new RadioButton();
        protected RadioButton radioWindow = new RadioButton();
        protected RadioButton radioinches = new RadioButton();
        protected RadioButton radiomm = new RadioButton();
        protected TextBox textBoxPaperH = new TextBox();
        protected TextBox textDunits = new TextBox();
        protected TextBox textMarBottom = new TextBox();
        protected TextBox textMarLeft = new TextBox();
        protected TextBox textMarRight = new TextBox();
        protected TextBox textMarTop = new TextBox();
        protected TextBox textPaperW = new TextBox();
        protected TextBox textPunits = new TextBox();
        protected Button updpreview = new Button();
    }
}
