/*
 * Added: the wizard page of the building (written from Handler_AMainForm.Load, which clones
 * DataFloors and DataStrands of one such page per trade): the number of floors, how many of them
 * lie below ground, their default height, the number of strands and their name prefix; the two
 * lists show each floor with its height and each strand with its name, both editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// The building wizard page: five inputs and two grids, each mirrored into one of two data
    /// objects. Changing the floor count, the count below ground or the height updates the floor
    /// data, calls refreshFloors and refills the floor grid. The strand count and prefix do the
    /// same for the strand data. Grid edits are written straight into the row arrays on
    /// CellEndEdit. DataFloors and DataStrands return these live objects.
    /// </summary>
    public class DlgWizard_Strands : UserControl
    {
        readonly DlgWizard_Floors_Data m_dataFloors = new DlgWizard_Floors_Data();
        readonly DlgWizard_Strands_Data m_dataStrands = new DlgWizard_Strands_Data();
        readonly NumericUpDown m_numFloors = new NumericUpDown { Minimum = DlgWizard_Floors_Data.m_nMinFloorCount, Maximum = DlgWizard_Floors_Data.m_nMaxFloorCount };
        /// <summary>
        /// This maximum is tightened to the floor count minus one in FloorsChanged.
        /// </summary>
        readonly NumericUpDown m_numLowest = new NumericUpDown { Minimum = 0, Maximum = DlgWizard_Floors_Data.m_nMaxFloorCount };
        readonly NumericUpDown m_numHeight = new NumericUpDown { Minimum = DlgWizard_Floors_Data.m_nMinFloorHeight, Maximum = DlgWizard_Floors_Data.m_nMaxFloorHeight,
            Increment = DlgWizard_Floors_Data.m_nDefaultIncrement, DecimalPlaces = DlgWizard_Floors_Data.m_nDefaultDecimalPlaces };
        readonly NumericUpDown m_numStrands = new NumericUpDown { Minimum = DlgWizard_Strands_Data.m_nMinStrandCount, Maximum = 99 };
        readonly TextBox m_textPrefix = new TextBox();
        readonly DataGridView m_gridFloors = new DataGridView();
        readonly DataGridView m_gridStrands = new DataGridView();

        public DlgWizard_Strands()
        {
            Size = new Size(560, 330);
            AddRow("Geschosse", m_numFloors, 10);
            AddRow("davon unter Gelände", m_numLowest, 38);
            AddRow("Geschosshöhe [m]", m_numHeight, 66);
            AddRow("Stränge", m_numStrands, 94);
            AddRow("Strangname", m_textPrefix, 122);
            SetUpGrid(m_gridFloors, new Rectangle(260, 10, 290, 150), ResString.strGeschoss.TrimEnd(' ', ':'), "Höhe [m]");
            SetUpGrid(m_gridStrands, new Rectangle(260, 170, 290, 150), "Lage", ResString.strStrand.Trim());
            // The first columns hold generated labels; only the height and the strand name can be
            // edited.
            m_gridFloors.Columns[0].ReadOnly = m_gridStrands.Columns[0].ReadOnly = true;

            // The start values are set before the handlers are attached, so they don't trigger a
            // refresh. The grids are filled explicitly below.
            m_numFloors.Value = m_dataFloors.m_nFloorCountValue;
            m_numLowest.Value = m_dataFloors.m_nLowestFloorIndex;
            m_numHeight.Value = m_dataFloors.m_nDefaultHeightValue;
            m_numStrands.Value = m_dataStrands.m_nStrandCountValue;
            m_textPrefix.Text = m_dataStrands.m_strDefaultStrandPrefix;
            m_numFloors.ValueChanged += FloorsChanged;
            m_numLowest.ValueChanged += FloorsChanged;
            m_numHeight.ValueChanged += FloorsChanged;
            m_numStrands.ValueChanged += StrandsChanged;
            m_textPrefix.TextChanged += StrandsChanged;
            // Row and column indexes map directly onto m_rowList, because Fill adds rows in list
            // order and rows cannot be added or deleted. Convert.ToString turns an emptied cell
            // into an empty string.
            m_gridFloors.CellEndEdit += (s, e) => ((string[])m_dataFloors.m_rowList[e.RowIndex])[e.ColumnIndex] = Convert.ToString(m_gridFloors[e.ColumnIndex, e.RowIndex].Value);
            m_gridStrands.CellEndEdit += (s, e) => ((string[])m_dataStrands.m_rowList[e.RowIndex])[e.ColumnIndex] = Convert.ToString(m_gridStrands[e.ColumnIndex, e.RowIndex].Value);
            Fill(m_gridFloors, m_dataFloors.m_rowList);
            Fill(m_gridStrands, m_dataStrands.m_rowList);
        }

        public DlgWizard_Floors_Data DataFloors
        {
            get { return m_dataFloors; }
        }

        public DlgWizard_Strands_Data DataStrands
        {
            get { return m_dataStrands; }
        }

        /// <summary>
        /// The label sits 3 pixels lower than its control so that the texts line up. Every control
        /// starts at x 145.
        /// </summary>
        void AddRow(string strLabel, Control control, int nY)
        {
            Controls.Add(new Label { Text = strLabel, Bounds = new Rectangle(10, nY + 3, 130, 20) });
            control.SetBounds(145, nY, 100, 20);
            Controls.Add(control);
        }

        /// <summary>
        /// Disabling row adding and deleting keeps the grid's row count equal to the data list's.
        /// </summary>
        void SetUpGrid(DataGridView grid, Rectangle bounds, string strColumn1, string strColumn2)
        {
            grid.Bounds = bounds;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.ColumnCount = 2;
            grid.Columns[0].HeaderText = strColumn1;
            grid.Columns[1].HeaderText = strColumn2;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(grid);
        }

        /// <summary>
        /// Shows only the first two entries of each row array, so every row needs at least two.
        /// </summary>
        static void Fill(DataGridView grid, System.Collections.ArrayList rows)
        {
            grid.Rows.Clear();
            foreach (string[] row in rows)
                grid.Rows.Add(row[0], row[1]);
        }

        /// <summary>
        /// Lowering Maximum below the current value makes NumericUpDown clamp it, which raises
        /// ValueChanged and runs this handler again first. For example, going from 5 floors (4
        /// below ground) to 3 clamps the count below ground to 2.
        /// </summary>
        void FloorsChanged(object sender, EventArgs e)
        {
            // With one floor the maximum is 0, so no floor can lie below ground.
            m_numLowest.Maximum = m_numFloors.Value - 1;
            m_dataFloors.m_nFloorCountValue = m_numFloors.Value;
            // Cast because the data keeps this value as int, while the count and height stay
            // decimal.
            m_dataFloors.m_nLowestFloorIndex = (int)m_numLowest.Value;
            m_dataFloors.m_nDefaultHeightValue = m_numHeight.Value;
            m_dataFloors.refreshFloors();
            Fill(m_gridFloors, m_dataFloors.m_rowList);
        }

        /// <summary>
        /// Runs on every keystroke in the prefix box, rebuilding all strand rows each time.
        /// </summary>
        void StrandsChanged(object sender, EventArgs e)
        {
            m_dataStrands.m_nStrandCountValue = m_numStrands.Value;
            m_dataStrands.m_strDefaultStrandPrefix = m_textPrefix.Text;
            m_dataStrands.refreshStrands();
            Fill(m_gridStrands, m_dataStrands.m_rowList);
        }
    }
}
