/*
 * Builds a read-only DataGridView with a fixed set of 28 columns, each bound to a named property
 * of whatever list the grid displays. Each constructor first creates the component container and
 * then calls InitGrid. InitGrid sets the grid-wide behaviour and the header style, adds the column
 * objects held in private fields in their display order, and then sets each column's binding name,
 * number format, header text and width. Automatic column generation is forced off, so only these
 * columns ever appear. Dispose releases the container that InitializeComponent created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Simulation.UI.Views
{
   /// <summary>
   /// A DataGridView subclass whose columns and cell styles are all defined in code as private
   /// fields. Each instance owns its own set of column and style objects.
   /// </summary>
   public class SectionGrid : DataGridView
   {
   /////////////////////////

   //
   // Do not change initcomponent by normal standards!
   //
   // Because of visual inheritance is not working correctly in visual studio 2005 with an
   // inherited control derived from talrovelgrid the Columns are provided by this control.
   private System.ComponentModel.IContainer components = null;
      
      /// <summary>
      /// Parameterless constructor: creates the component container and then builds the full column
      /// layout.
      /// </summary>
      public SectionGrid()
      {
         // Creates the components container that Dispose later releases.
         InitializeComponent();
         // Configures the grid and adds every column; without this call none of the fixed columns
         // below would be shown.
         this.InitGrid();
      }

      /// <summary>
      /// Constructor for component composition: registers the grid with the supplied container, so
      /// disposing that container also disposes the grid. A null container throws at the Add call,
      /// before any setup runs.
      /// </summary>
      public SectionGrid(System.ComponentModel.IContainer container)
      {
         ///
         /// Required for Windows.Forms Class Composition Designer support
         ///
         container.Add(this);

         // Same setup sequence as the parameterless constructor, reached only after the container
         // registration succeeded.
         InitializeComponent();
         this.InitGrid();
      }

      /// <summary>
      /// Runs whenever AutoGenerateColumns changes value and forces it back to false, so assigning
      /// true from outside is undone at once and only the fixed columns appear. The base method is
      /// not called, so handlers of the AutoGenerateColumnsChanged event are not notified. Setting
      /// the value back to false raises one more change; on that pass the value is already false,
      /// so the assignment changes nothing and the chain stops.
      /// </summary>
      protected override void OnAutoGenerateColumnsChanged(EventArgs e)
      {
         // do never use autogeneratecolumns!
         this.AutoGenerateColumns = false;
      }

      /// <summary>
      /// Builds the layout in three stages: grid-wide behaviour and header style, then the 28
      /// columns added in display order, then per-column binding, format, header and width. The
      /// columns are configured after they have been added. This works because the collection holds
      /// the same column objects as the fields, so later property changes show on the grid.
      /// </summary>
      private void InitGrid()
      {
         // Users cannot add, delete or resize rows; together with ReadOnly below, the grid only
         // shows the bound rows.
         this.AllowUserToAddRows = false;
         this.AllowUserToDeleteRows = false;
         this.AllowUserToResizeRows = false;
         // The default value of this property is true, so this assignment is a real change and
         // passes through OnAutoGenerateColumnsChanged above, which leaves it at false.
         this.AutoGenerateColumns = false;
         this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;

         // Style 1 serves only as the default style for column headers: centred text on the system
         // control colour, with selection colours from the system palette.
         this._dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this._dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
         // The header font is fixed at 8.25 point Microsoft Sans Serif, so changing the grid's
         // Font later does not change the header text.
         this._dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this._dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         this._dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         this._dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         // With wrapping on, a header longer than its 50-pixel column breaks onto further lines
         // instead of being cut off.
         this._dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.ColumnHeadersDefaultCellStyle = this._dataGridViewCellStyle1;
         // Lets the header row grow to fit the tallest wrapped header; a fixed height could clip
         // the lines after the first.
         this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

         // The array position of each field is its column index, starting with the image column at
         // 0 and the ID column at 1 and ending with the PWH column at 27. The field initializers
         // have already created every entry, so none is null here. To reorder the grid, change
         // this array; the configuration blocks below do not affect the order.
         this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this._bitmap, this._iDDataGridViewTextBoxColumn, this._lengthDataGridViewTextBoxColumn2, this._vslhDataGridViewTextBoxColumn, this._kDataGridViewTextBoxColumn,
                                this._daDataGridViewTextBoxColumn2, this._sDataGridViewTextBoxColumn, this._diDataGridViewTextBoxColumn, this._vDataGridViewTextBoxColumn1, this._rDataGridViewTextBoxColumn,
                                this._rxLDataGridViewTextBoxColumn1, this._sumZetaDataGridViewTextBoxColumn1, this._zDataGridViewTextBoxColumn, this._rxLzDataGridViewTextBoxColumn1, this._pAppDataGridViewTextBoxColumn,
                                this._pThermValveDataGridViewTextBoxColumn1, this._pValveDataGridViewTextBoxColumn, this._deltaPDataGridViewTextBoxColumn1, this._insulationWidthDataGridViewTextBoxColumn1,  this._lambdaInsulationDataGridViewTextBoxColumn1, this._lambdaPipeDataGridViewTextBoxColumn1,  this._dDataGridViewTextBoxColumn1,
                                this._tDataGridViewTextBoxColumn, this._tuDataGridViewTextBoxColumn1, this._deltaTDataGridViewTextBoxColumn1, this._lxQwDataGridViewTextBoxColumn, this._deltaTSectionDataGridViewTextBoxColumn1,
                                this._twwDataGridViewTextBoxColumn1});

         // Turned off so the header colours from style 1 are actually drawn; with visual styles
         // on, the system theme paints the headers and ignores those background colours.
         this.EnableHeadersVisualStyles = false;
         this.Name = "dataGridView1";
         // The whole grid is read-only, and each column is also marked read-only below, so turning
         // off either setting alone still leaves every cell read-only.
         this.ReadOnly = true;
         this.RowHeadersVisible = false;
         // The row template is copied into the rows the grid creates, so cell contents sit at the
         // top right of each cell.
         this.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
         // Fixed row height of 18 pixels; because AllowUserToResizeRows is off, users cannot
         // change it.
         this.RowTemplate.Height = 18;
         // Clicking any cell selects its whole row.
         this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

         //
         // Bitmap Spalte
         //
         this._bitmap.DataPropertyName = "Bitmap";
         // The image column has its own style object. The ID column's style carries the same RGB
         // background values in a separate object, so either one can be changed without touching
         // the other.
         this._dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this._dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((((int)(((byte)(187)))))), ((((int)(((byte)(223)))))), ((((int)(((byte)(159)))))));
         this._bitmap.DefaultCellStyle = this._dataGridViewCellStyle2;
         // Keeps this column on screen while the grid scrolls sideways. A frozen column also
         // freezes every column to its left; the image column is at index 0, so it freezes only
         // itself.
         this._bitmap.Frozen = true;
         this._bitmap.Name = "Bitmap";
         this._bitmap.ReadOnly = true;
         // Empty header: this 20-pixel column shows only the image bound from the Bitmap property.
         this._bitmap.HeaderText = "";
         this._bitmap.Width = 20;
         //
         // ID
         //
         this._iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
         // Same background values as the image column, kept in a separate style object.
         this._dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((((int)(((byte)(187)))))), ((((int)(((byte)(223)))))), ((((int)(((byte)(159)))))));
         this._iDDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle3;
         // Together with the frozen image column, the first two columns stay visible during
         // horizontal scrolling. Moving this column further right in the AddRange array would
         // freeze every column before it as well.
         this._iDDataGridViewTextBoxColumn.Frozen = true;
         this._iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
         this._iDDataGridViewTextBoxColumn.ReadOnly = true;
         // The header text comes from the project resources, so it can differ by culture. Columns
         // with literal headers such as "K (mm)" show the same text everywhere.
         this._iDDataGridViewTextBoxColumn.HeaderText = Properties.Resources.SectionGrid_TSNo;
         // At 80 pixels this is the widest column; most columns are 50 pixels wide and the two
         // lambda columns are 60.
         this._iDDataGridViewTextBoxColumn.Width = 80;
         //
         // Lange
         //
         this._lengthDataGridViewTextBoxColumn2.DataPropertyName = "Length";
         // Length, K, da, s, Zeta, insulation width, both lambda columns and Tu use the system
         // control colour as background; the other value columns keep the grid's default cell
         // background.
         this._dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
         // Custom format with two decimals: a bound value of 12.346 is shown as 12.35 and 5 as
         // 5.00. Formats like this apply only to numeric values; a string value is shown as it is.
         this._dataGridViewCellStyle4.Format = "0.00";
         this._lengthDataGridViewTextBoxColumn2.DefaultCellStyle = this._dataGridViewCellStyle4;
         this._lengthDataGridViewTextBoxColumn2.Name = "lengthDataGridViewTextBoxColumn2";
         this._lengthDataGridViewTextBoxColumn2.ReadOnly = true;
         this._lengthDataGridViewTextBoxColumn2.HeaderText = Properties.Resources.SectionGrid_Length;
         // Widths are fixed pixel values; AutoSizeColumnsMode keeps its default, so nothing
         // resizes the columns automatically.
         this._lengthDataGridViewTextBoxColumn2.Width = 50;
         //
         // Vs (l/h)
         //
         this._vslhDataGridViewTextBoxColumn.DataPropertyName = "VsLh";
         // Format "0" rounds to whole numbers, so 37.6 is shown as 38. This style sets no
         // background, so the column uses the grid default.
         this._dataGridViewCellStyle5.Format = "0";
         this._vslhDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle5;
         this._vslhDataGridViewTextBoxColumn.Name = "vslhDataGridViewTextBoxColumn";
         this._vslhDataGridViewTextBoxColumn.ReadOnly = true;
         // Literal header with its unit; unlike the resource-based headers, it is not looked up
         // per culture.
         this._vslhDataGridViewTextBoxColumn.HeaderText = "Vs (l/h)";
         this._vslhDataGridViewTextBoxColumn.Width = 50;
         //
         // K (mm)
         //
         this._kDataGridViewTextBoxColumn.DataPropertyName = "K";
         this._dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
         // Four decimals: 0.015 is shown as 0.0150, and any value smaller than 0.00005 rounds to
         // 0.0000.
         this._dataGridViewCellStyle6.Format = "0.0000";
         this._kDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle6;
         this._kDataGridViewTextBoxColumn.Name = "kDataGridViewTextBoxColumn";
         this._kDataGridViewTextBoxColumn.ReadOnly = true;
         this._kDataGridViewTextBoxColumn.HeaderText = "K (mm)";
         this._kDataGridViewTextBoxColumn.Width = 50;
         //
         // da (mm)
         //
         this._daDataGridViewTextBoxColumn2.DataPropertyName = "Da";
         this._dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
         // One decimal, the format most value columns here use: 33.72 is shown as 33.7.
         this._dataGridViewCellStyle7.Format = "0.0";
         this._daDataGridViewTextBoxColumn2.DefaultCellStyle = this._dataGridViewCellStyle7;
         this._daDataGridViewTextBoxColumn2.Name = "daDataGridViewTextBoxColumn2";
         this._daDataGridViewTextBoxColumn2.ReadOnly = true;
         this._daDataGridViewTextBoxColumn2.HeaderText = "da (mm)";
         this._daDataGridViewTextBoxColumn2.Width = 50;
         //
         // s (mm)
         //
         this._sDataGridViewTextBoxColumn.DataPropertyName = "S";
         this._dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
         this._dataGridViewCellStyle8.Format = "0.0";
         this._sDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle8;
         this._sDataGridViewTextBoxColumn.Name = "sDataGridViewTextBoxColumn";
         this._sDataGridViewTextBoxColumn.ReadOnly = true;
         this._sDataGridViewTextBoxColumn.HeaderText = "s (mm)";
         this._sDataGridViewTextBoxColumn.Width = 50;
         //
         // di (mm)
         //
         this._diDataGridViewTextBoxColumn.DataPropertyName = "Di";
         // Like v, R and most computed columns, di sets only a format and takes the default
         // background.
         this._dataGridViewCellStyle9.Format = "0.0";
         this._diDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle9;
         this._diDataGridViewTextBoxColumn.Name = "diDataGridViewTextBoxColumn";
         this._diDataGridViewTextBoxColumn.ReadOnly = true;
         this._diDataGridViewTextBoxColumn.HeaderText = "di (mm)";
         this._diDataGridViewTextBoxColumn.Width = 50;
         //
         // v (m/s)
         //
         this._vDataGridViewTextBoxColumn1.DataPropertyName = "V";
         // Two decimals, as for length: 0.456 is shown as 0.46.
         this._dataGridViewCellStyle10.Format = "0.00";
         this._vDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle10;
         this._vDataGridViewTextBoxColumn1.Name = "vDataGridViewTextBoxColumn1";
         this._vDataGridViewTextBoxColumn1.ReadOnly = true;
         this._vDataGridViewTextBoxColumn1.HeaderText = "v (m/s)";
         this._vDataGridViewTextBoxColumn1.Width = 50;
         //
         // R (hPa/m)
         //
         this._rDataGridViewTextBoxColumn.DataPropertyName = "R";
         // Three decimals: 1.2347 is shown as 1.235 and 0.0004 as 0.000.
         this._dataGridViewCellStyle11.Format = "0.000";
         this._rDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle11;
         this._rDataGridViewTextBoxColumn.Name = "rDataGridViewTextBoxColumn";
         this._rDataGridViewTextBoxColumn.ReadOnly = true;
         this._rDataGridViewTextBoxColumn.HeaderText = "R (hPa/m)";
         this._rDataGridViewTextBoxColumn.Width = 50;
         //
         // R*L
         //
         this._rxLDataGridViewTextBoxColumn1.DataPropertyName = "RxL";
         this._dataGridViewCellStyle12.Format = "0.0";
         this._rxLDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle12;
         this._rxLDataGridViewTextBoxColumn1.Name = "rxLDataGridViewTextBoxColumn1";
         this._rxLDataGridViewTextBoxColumn1.ReadOnly = true;
         // The value shown is chosen by DataPropertyName ("RxL"), not by HeaderText or Name, so
         // the header wording can change without affecting the binding.
         this._rxLDataGridViewTextBoxColumn1.HeaderText = "l*R (hPa)";
         this._rxLDataGridViewTextBoxColumn1.Width = 50;
         //
         // zeta
         //
         this._sumZetaDataGridViewTextBoxColumn1.DataPropertyName = "SumZeta";
         this._dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
         this._dataGridViewCellStyle13.Format = "0.0";
         this._sumZetaDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle13;
         this._sumZetaDataGridViewTextBoxColumn1.Name = "sumZetaDataGridViewTextBoxColumn1";
         this._sumZetaDataGridViewTextBoxColumn1.ReadOnly = true;
         // Zeta is the only pressure-loss column whose header shows no unit.
         this._sumZetaDataGridViewTextBoxColumn1.HeaderText = "Zeta";
         this._sumZetaDataGridViewTextBoxColumn1.Width = 50;
         //
         // Z
         //
         this._zDataGridViewTextBoxColumn.DataPropertyName = "Z";
         this._dataGridViewCellStyle14.Format = "0.0";
         this._zDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle14;
         this._zDataGridViewTextBoxColumn.Name = "zDataGridViewTextBoxColumn";
         this._zDataGridViewTextBoxColumn.ReadOnly = true;
         this._zDataGridViewTextBoxColumn.HeaderText = "Z (hPa)";
         this._zDataGridViewTextBoxColumn.Width = 50;
         //
         // L*R+Z
         //
         this._rxLzDataGridViewTextBoxColumn1.DataPropertyName = "RxLZ";
         this._dataGridViewCellStyle15.Format = "0.0";
         this._rxLzDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle15;
         this._rxLzDataGridViewTextBoxColumn1.Name = "rxLZDataGridViewTextBoxColumn1";
         this._rxLzDataGridViewTextBoxColumn1.ReadOnly = true;
         this._rxLzDataGridViewTextBoxColumn1.HeaderText = "l*R+Z (hPa)";
         this._rxLzDataGridViewTextBoxColumn1.Width = 50;
         //
         // pApp (hPa)
         //
         this._pAppDataGridViewTextBoxColumn.DataPropertyName = "pApp";
         this._dataGridViewCellStyle16.Format = "0.0";
         this._pAppDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle16;
         this._pAppDataGridViewTextBoxColumn.Name = "pAppDataGridViewTextBoxColumn";
         this._pAppDataGridViewTextBoxColumn.ReadOnly = true;
         this._pAppDataGridViewTextBoxColumn.HeaderText = "pApp (hPa)";
         this._pAppDataGridViewTextBoxColumn.Width = 50;
         //
         // p T-V
         //
         this._pThermValveDataGridViewTextBoxColumn1.DataPropertyName = "pThermValve";
         this._dataGridViewCellStyle17.Format = "0.0";
         this._pThermValveDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle17;
         this._pThermValveDataGridViewTextBoxColumn1.Name = "pThermValveDataGridViewTextBoxColumn1";
         this._pThermValveDataGridViewTextBoxColumn1.ReadOnly = true;
         // Resource-based header, like those of the p V and total pressure columns that follow.
         this._pThermValveDataGridViewTextBoxColumn1.HeaderText = Properties.Resources.SectionGrid_pTValve;
         this._pThermValveDataGridViewTextBoxColumn1.Width = 50;

         //
         // p V
         //
         this._pValveDataGridViewTextBoxColumn.DataPropertyName = "pValve";
         this._dataGridViewCellStyle18.Format = "0.0";
         this._pValveDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle18;
         this._pValveDataGridViewTextBoxColumn.Name = "pValveDataGridViewTextBoxColumn";
         this._pValveDataGridViewTextBoxColumn.ReadOnly = true;
         this._pValveDataGridViewTextBoxColumn.HeaderText = Properties.Resources.SectionGrid_pValve;
         this._pValveDataGridViewTextBoxColumn.Width = 50;

         //
         // pGesamt (hpa)
         //
         this._deltaPDataGridViewTextBoxColumn1.DataPropertyName = "DeltaP";
         this._dataGridViewCellStyle19.Format = "0.0";
         this._deltaPDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle19;
         this._deltaPDataGridViewTextBoxColumn1.Name = "deltaPDataGridViewTextBoxColumn1";
         this._deltaPDataGridViewTextBoxColumn1.ReadOnly = true;
         // The total-pressure column binds to DeltaP while its header comes from a resource
         // string.
         this._deltaPDataGridViewTextBoxColumn1.HeaderText = Properties.Resources.SectionGrid_pTotal;
         this._deltaPDataGridViewTextBoxColumn1.Width = 50;
         //
         // DI (mm)
         //
         this._insulationWidthDataGridViewTextBoxColumn1.DataPropertyName = "InsulationWidth";
         this._dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
         // Whole numbers for insulation width: 19.6 is shown as 20.
         this._dataGridViewCellStyle20.Format = "0";
         this._insulationWidthDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle20;
         this._insulationWidthDataGridViewTextBoxColumn1.Name = "insulationWidthDataGridViewTextBoxColumn1";
         this._insulationWidthDataGridViewTextBoxColumn1.ReadOnly = true;
         this._insulationWidthDataGridViewTextBoxColumn1.HeaderText = Properties.Resources.SectionGrid_InsulationWidth;
         this._insulationWidthDataGridViewTextBoxColumn1.Width = 50;
         //
         // Lambda insulation
         //
         this._lambdaInsulationDataGridViewTextBoxColumn1.DataPropertyName = "LambdaInsulation";
         this._dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
         this._dataGridViewCellStyle21.Format = "0.000";
         this._lambdaInsulationDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle21;
         this._lambdaInsulationDataGridViewTextBoxColumn1.Name = "lambdaInsulationDataGridViewTextBoxColumn1";
         this._lambdaInsulationDataGridViewTextBoxColumn1.ReadOnly = true;
         this._lambdaInsulationDataGridViewTextBoxColumn1.HeaderText = Properties.Resources.SectionGrid_LambdaInsulation;
         // One of the two 60-pixel columns; all the other value columns are 50 pixels wide.
         this._lambdaInsulationDataGridViewTextBoxColumn1.Width = 60;

         //
         // Lambda pipe
         //
         this._lambdaPipeDataGridViewTextBoxColumn1.DataPropertyName = "Lambda";
         // The lambda pipe column reuses style 21 from the insulation column instead of a style of
         // its own. These two lines reassign the values already set above, so any later change to
         // this style object affects both lambda columns.
         this._dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
         this._dataGridViewCellStyle21.Format = "0.000";
         this._lambdaPipeDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle21;
         this._lambdaPipeDataGridViewTextBoxColumn1.Name = "lambdaPipeDataGridViewTextBoxColumn1";
         this._lambdaPipeDataGridViewTextBoxColumn1.ReadOnly = true;
         this._lambdaPipeDataGridViewTextBoxColumn1.HeaderText = Properties.Resources.SectionGrid_LambdaPipe;
         this._lambdaPipeDataGridViewTextBoxColumn1.Width = 60;

         //
         // D (mm)
         //
         this._dDataGridViewTextBoxColumn1.DataPropertyName = "D";
         // Whole-number format like insulation width: 21.4 is shown as 21.
         this._dataGridViewCellStyle22.Format = "0";
         this._dDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle22;
         this._dDataGridViewTextBoxColumn1.Name = "dDataGridViewTextBoxColumn1";
         this._dDataGridViewTextBoxColumn1.ReadOnly = true;
         this._dDataGridViewTextBoxColumn1.HeaderText = "D (mm)";
         this._dDataGridViewTextBoxColumn1.Width = 50;
         //
         // T (°C)
         //
         this._tDataGridViewTextBoxColumn.DataPropertyName = "T";
         this._dataGridViewCellStyle23.Format = "0.0";
         this._tDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle23;
         this._tDataGridViewTextBoxColumn.Name = "tDataGridViewTextBoxColumn";
         this._tDataGridViewTextBoxColumn.ReadOnly = true;
         this._tDataGridViewTextBoxColumn.HeaderText = "T (°C)";
         this._tDataGridViewTextBoxColumn.Width = 50;
         //
         // Tu Umgebungstemperatur (°C)
         //
         this._tuDataGridViewTextBoxColumn1.DataPropertyName = "Tu";
         // Tu gets the system control background like the other styled input-type columns listed
         // earlier, with one decimal.
         this._dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
         this._dataGridViewCellStyle24.Format = "0.0";
         this._tuDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle24;
         this._tuDataGridViewTextBoxColumn1.Name = "tuDataGridViewTextBoxColumn1";
         this._tuDataGridViewTextBoxColumn1.ReadOnly = true;
         // The header abbreviates the label, while the binding uses the property name Tu.
         this._tuDataGridViewTextBoxColumn1.HeaderText = "T Umg. (°C)";
         this._tuDataGridViewTextBoxColumn1.Width = 50;
         //
         // Delta T (K)
         //
         this._deltaTDataGridViewTextBoxColumn1.DataPropertyName = "DeltaT";
         this._dataGridViewCellStyle25.Format = "0.0";
         this._deltaTDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle25;
         this._deltaTDataGridViewTextBoxColumn1.Name = "deltaTDataGridViewTextBoxColumn1";
         this._deltaTDataGridViewTextBoxColumn1.ReadOnly = true;
         this._deltaTDataGridViewTextBoxColumn1.HeaderText = "DeltaT (K)";
         this._deltaTDataGridViewTextBoxColumn1.Width = 50;
         //
         // L od Qw
         //
         this._lxQwDataGridViewTextBoxColumn.DataPropertyName = "LxQw";
         // One decimal for the L*Qw column: 118.25 is shown as 118.3.
         this._dataGridViewCellStyle26.Format = "0.0";
         this._lxQwDataGridViewTextBoxColumn.DefaultCellStyle = this._dataGridViewCellStyle26;
         this._lxQwDataGridViewTextBoxColumn.Name = "lxQwDataGridViewTextBoxColumn";
         this._lxQwDataGridViewTextBoxColumn.ReadOnly = true;
         this._lxQwDataGridViewTextBoxColumn.HeaderText = "L*Qw (W)";
         this._lxQwDataGridViewTextBoxColumn.Width = 50;
         //
         // Delta TS
         //
         this._deltaTSectionDataGridViewTextBoxColumn1.DataPropertyName = "DeltaTSection";
         this._dataGridViewCellStyle27.Format = "0.0";
         this._deltaTSectionDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle27;
         this._deltaTSectionDataGridViewTextBoxColumn1.Name = "deltaTSectionDataGridViewTextBoxColumn1";
         this._deltaTSectionDataGridViewTextBoxColumn1.ReadOnly = true;
         this._deltaTSectionDataGridViewTextBoxColumn1.HeaderText = "Delta TS (K)";
         this._deltaTSectionDataGridViewTextBoxColumn1.Width = 50;
         //
         // Twws
         //
         this._twwDataGridViewTextBoxColumn1.DataPropertyName = "Tww";
         // Last column, at index 27 of the AddRange array; it uses style 28, the last style
         // object.
         this._dataGridViewCellStyle28.Format = "0.0";
         this._twwDataGridViewTextBoxColumn1.DefaultCellStyle = this._dataGridViewCellStyle28;
         this._twwDataGridViewTextBoxColumn1.Name = "twwDataGridViewTextBoxColumn1";
         this._twwDataGridViewTextBoxColumn1.ReadOnly = true;
         this._twwDataGridViewTextBoxColumn1.HeaderText = "PWH (°C)";
         this._twwDataGridViewTextBoxColumn1.Width = 50;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The container is released only on the explicit disposal path (disposing true), and only
         // if it exists. During finalization, other managed objects must not be touched.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // Base disposal runs in every case, so the grid's own resources are released even when
         // there is no container.
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
#region Col Defs

      /// <summary>
      /// Inside this class, this.Columns resolves to this property, which returns the inherited
      /// column collection unchanged; Browsable(false) keeps it out of property browsing.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      private System.Windows.Forms.DataGridViewColumnCollection Columns { get { return base.Columns; } }
      /// <summary>
      /// Column and style objects are created by field initializers, which run before any
      /// constructor body, so they already exist when InitGrid adds and configures them.
      /// </summary>
      private System.Windows.Forms.DataGridViewImageColumn _bitmap = new System.Windows.Forms.DataGridViewImageColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _lengthDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _vslhDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _kDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _daDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _sDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _diDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _vDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _rDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _rxLDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _sumZetaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _zDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _rxLzDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _pAppDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _pThermValveDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _pValveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _deltaPDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _insulationWidthDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _lambdaInsulationDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _lambdaPipeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _dDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _tDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _tuDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _deltaTDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _lxQwDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _deltaTSectionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      private System.Windows.Forms.DataGridViewTextBoxColumn _twwDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      /// <summary>
      /// Style 1 is the header style. From style 2 on, each configuration block takes the next
      /// style in order, except that style 21 serves both lambda columns, so style 22 goes to the D
      /// column.
      /// </summary>
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
      private System.Windows.Forms.DataGridViewCellStyle _dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();

#endregion
   }
}
