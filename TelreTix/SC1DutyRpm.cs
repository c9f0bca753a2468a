/*
 * Runs a dialog that edits four engine-speed tables for one supercharger, each in its own
 * single-row grid. A timer tick fills the row headers and cell data. Copy, paste and Ctrl+Up/Down
 * on any grid go to shared Module1 helpers, tagged with BOOST_TYPE_SC1 and that grid's table kind.
 * The haschanged flag is shared by setHasChanged, the Program button and FormClosing. It enables
 * Program on the first edit, and it triggers a save prompt when the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace TelreTix
{
	public partial class SC1DutyRpm : Form
	{
		/// <summary>
		/// The attribute lets corrupted-state exceptions reach this method's handlers. The finally
		/// block makes sure base.Dispose(true) still runs if disposing the component container
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.disposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}


		/// <summary>
		/// Unmanaged pointer to the table block. Dispose never touches it, so whatever memory it
		/// points at is not released by this form.
		/// </summary>
		protected unsafe boost_gears_rpm_s* bstGrsRpmPrgPtr;

		/// <summary>
		/// Dirty flag. It is set once by setHasChanged, read and cleared by FormClosing, and
		/// decides whether closing shows a save prompt.
		/// </summary>
		protected bool haschanged;

		protected bool internalChanged;

		private DataGridView dataGridViewDuty_rpm;

		private Label labelSC1_rpmTable;

		private Label labelSC1_rpm_range;

		private DataGridView dataGridViewDuty_duty;

		private Label labelSC1_DutyTable;

		private Label labelSC1_duty_rpm_unit;

		private Label labelSC1_duty_rpm;

		private DataGridView dataGridViewDuty_cutPressure;

		private Label labelSC1_CutPercentTable;

		private Label labelSC1_cutPressure_rpm_unit;

		private Label labelSC1_cutPressure_rpm;

		private DataGridView dataGridViewDuty_cutPercent;

		private Label labelSC1_CutPressureTable;

		private Label labelSC1_cutPrecent_rpm_unit;

		private Label labelSC1_cutPrecent_rpm;

		private Button buttonDuty_get_default;

		private Button buttonDuty_program;

		private ToolStripMenuItem dataGridViewDuty_rpm_menuCopy;

		private ToolStripMenuItem dataGridViewDuty_rpm_menuPaste;

		private ContextMenuStrip dataGridViewDuty_rpm_strip;

		private ToolStripMenuItem dataGridViewDuty_duty_menuCopy;

		private ToolStripMenuItem dataGridViewDuty_duty_menuPaste;

		private ContextMenuStrip dataGridViewDuty_duty_strip;

		private ToolStripMenuItem dataGridViewDuty_cutPressure_menuCopy;

		private ToolStripMenuItem dataGridViewDuty_cutPressure_menuPaste;

		private ContextMenuStrip dataGridViewDuty_cutPressure_strip;

		private ToolStripMenuItem dataGridViewDuty_cutPercent_menuCopy;

		private ToolStripMenuItem dataGridViewDuty_cutPercent_menuPaste;

		private ContextMenuStrip dataGridViewDuty_cutPercent_strip;

		/// <summary>
		/// Container disposed by disposeComponents. Controls added to the form are disposed through
		/// the base Form instead.
		/// </summary>
		private Container components;

		/// <summary>
		/// If InitializeComponent throws, initialized stays false and the finally block disposes
		/// the half-built form before the exception propagates. rowHeaderEnable starts false, so
		/// the first timer tick only arms the refresh.
		/// </summary>
		public SC1DutyRpm()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				this.rowHeaderEnable = false;
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}


		/// <summary>
		/// Guards against a null container, which happens when no designer component was ever added
		/// to it.
		/// </summary>
		private void disposeComponents()
		{
			bool hasComponents = this.components != null;
			if (hasComponents)
			{
				this.components.Dispose();
			}
		}


		/// <summary>
		/// firstChange is true only while haschanged is false. For example, on the first edit
		/// haschanged is false, so firstChange is true: Program is enabled and haschanged becomes
		/// true. On later edits haschanged is true, so firstChange is false and nothing changes.
		/// </summary>
		protected void setHasChanged()
		{
			bool firstChange = !this.haschanged;
			if (firstChange)
			{
				this.buttonDuty_program.Enabled = true;
				this.haschanged = true;
			}
		}


		/// <summary>
		/// Builds four grids with the same settings: fixed size 639x37, row headers 87 wide, cell
		/// selection, and no adding, deleting or resizing. Each grid gets context-menu,
		/// value-changed, data-error and key-down handlers. The range labels sit to the right at x
		/// 682. The label named CutPressureTable is placed above the cut-pressure grid, and
		/// CutPercentTable above the cut-percent grid.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SC1DutyRpm));
			this.dataGridViewDuty_rpm = new DataGridView();
			this.labelSC1_rpmTable = new Label();
			this.labelSC1_rpm_range = new Label();
			this.dataGridViewDuty_duty = new DataGridView();
			this.labelSC1_DutyTable = new Label();
			this.labelSC1_duty_rpm_unit = new Label();
			this.labelSC1_duty_rpm = new Label();
			this.dataGridViewDuty_cutPressure = new DataGridView();
			this.labelSC1_CutPercentTable = new Label();
			this.labelSC1_cutPressure_rpm_unit = new Label();
			this.labelSC1_cutPressure_rpm = new Label();
			this.dataGridViewDuty_cutPercent = new DataGridView();
			this.labelSC1_CutPressureTable = new Label();
			this.labelSC1_cutPrecent_rpm_unit = new Label();
			this.labelSC1_cutPrecent_rpm = new Label();
			this.buttonDuty_get_default = new Button();
			this.buttonDuty_program = new Button();
			((ISupportInitialize)this.dataGridViewDuty_rpm).BeginInit();
			((ISupportInitialize)this.dataGridViewDuty_duty).BeginInit();
			((ISupportInitialize)this.dataGridViewDuty_cutPressure).BeginInit();
			((ISupportInitialize)this.dataGridViewDuty_cutPercent).BeginInit();
			base.SuspendLayout();
			this.dataGridViewDuty_rpm.AllowUserToAddRows = false;
			this.dataGridViewDuty_rpm.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_rpm.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_rpm.AllowUserToResizeRows = false;
			this.dataGridViewDuty_rpm.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_rpm.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_rpm.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_rpm.Location = new Point(38, 40);
			this.dataGridViewDuty_rpm.Name = "dataGridViewDuty_rpm";
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dataGridViewDuty_rpm.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewDuty_rpm.RowHeadersWidth = 87;
			this.dataGridViewDuty_rpm.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_rpm.RowTemplate.Resizable = DataGridViewTriState.False;
			this.dataGridViewDuty_rpm.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_rpm.Size = new Size(639, 37);
			this.dataGridViewDuty_rpm.TabIndex = 21;
			this.dataGridViewDuty_rpm.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_rpm_CellContextMenuStripNeeded);
			this.dataGridViewDuty_rpm.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewDuty_rpm_CellValueChanged);
			this.dataGridViewDuty_rpm.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewDuty_rpm_DataError);
			this.dataGridViewDuty_rpm.KeyDown += new KeyEventHandler(this.dataGridViewDuty_rpm_KeyDown);
			this.labelSC1_rpmTable.AutoSize = true;
			this.labelSC1_rpmTable.Location = new Point(38, 23);
			this.labelSC1_rpmTable.Name = "labelSC1_rpmTable";
			this.labelSC1_rpmTable.Size = new Size(119, 13);
			this.labelSC1_rpmTable.TabIndex = 22;
			this.labelSC1_rpmTable.Text = "RPM Incremental Table";
			this.labelSC1_rpm_range.AutoSize = true;
			this.labelSC1_rpm_range.Location = new Point(682, 60);
			this.labelSC1_rpm_range.Name = "labelSC1_rpm_range";
			this.labelSC1_rpm_range.Size = new Size(58, 13);
			this.labelSC1_rpm_range.TabIndex = 37;
			this.labelSC1_rpm_range.Text = "(1 - 10230)";
			this.dataGridViewDuty_duty.AllowUserToAddRows = false;
			this.dataGridViewDuty_duty.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_duty.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_duty.AllowUserToResizeRows = false;
			this.dataGridViewDuty_duty.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_duty.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_duty.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_duty.Location = new Point(38, 101);
			this.dataGridViewDuty_duty.Name = "dataGridViewDuty_duty";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dataGridViewDuty_duty.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewDuty_duty.RowHeadersWidth = 87;
			this.dataGridViewDuty_duty.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_duty.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_duty.Size = new Size(639, 37);
			this.dataGridViewDuty_duty.TabIndex = 26;
			this.dataGridViewDuty_duty.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_duty_CellContextMenuStripNeeded);
			this.dataGridViewDuty_duty.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewDuty_duty_CellValueChanged);
			this.dataGridViewDuty_duty.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewDuty_duty_DataError);
			this.dataGridViewDuty_duty.KeyDown += new KeyEventHandler(this.dataGridViewDuty_duty_KeyDown);
			this.labelSC1_DutyTable.AutoSize = true;
			this.labelSC1_DutyTable.Location = new Point(38, 84);
			this.labelSC1_DutyTable.Name = "labelSC1_DutyTable";
			this.labelSC1_DutyTable.Size = new Size(222, 13);
			this.labelSC1_DutyTable.TabIndex = 27;
			this.labelSC1_DutyTable.Text = "Wastegate Duty Table: Duty cycle % vs RPM";
			this.labelSC1_duty_rpm_unit.AutoSize = true;
			this.labelSC1_duty_rpm_unit.Location = new Point(682, 121);
			this.labelSC1_duty_rpm_unit.Name = "labelSC1_duty_rpm_unit";
			this.labelSC1_duty_rpm_unit.Size = new Size(54, 13);
			this.labelSC1_duty_rpm_unit.TabIndex = 34;
			this.labelSC1_duty_rpm_unit.Text = "(0 - 100)%";
			this.labelSC1_duty_rpm.AutoSize = true;
			this.labelSC1_duty_rpm.Location = new Point(682, 104);
			this.labelSC1_duty_rpm.Name = "labelSC1_duty_rpm";
			this.labelSC1_duty_rpm.Size = new Size(31, 13);
			this.labelSC1_duty_rpm.TabIndex = 23;
			this.labelSC1_duty_rpm.Text = "RPM";
			this.dataGridViewDuty_cutPressure.AllowUserToAddRows = false;
			this.dataGridViewDuty_cutPressure.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_cutPressure.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_cutPressure.AllowUserToResizeRows = false;
			this.dataGridViewDuty_cutPressure.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_cutPressure.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_cutPressure.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPressure.Location = new Point(38, 162);
			this.dataGridViewDuty_cutPressure.Name = "dataGridViewDuty_cutPressure";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dataGridViewDuty_cutPressure.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewDuty_cutPressure.RowHeadersWidth = 87;
			this.dataGridViewDuty_cutPressure.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPressure.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_cutPressure.Size = new Size(639, 37);
			this.dataGridViewDuty_cutPressure.TabIndex = 29;
			this.dataGridViewDuty_cutPressure.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_cutPressure_CellContextMenuStripNeeded);
			this.dataGridViewDuty_cutPressure.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewDuty_cutPressure_CellValueChanged);
			this.dataGridViewDuty_cutPressure.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewDuty_cutPressure_DataError);
			this.dataGridViewDuty_cutPressure.KeyDown += new KeyEventHandler(this.dataGridViewDuty_cutPressure_KeyDown);
			this.labelSC1_CutPercentTable.AutoSize = true;
			this.labelSC1_CutPercentTable.Location = new Point(38, 207);
			this.labelSC1_CutPercentTable.Name = "labelSC1_CutPercentTable";
			this.labelSC1_CutPercentTable.Size = new Size(167, 13);
			this.labelSC1_CutPercentTable.TabIndex = 33;
			this.labelSC1_CutPercentTable.Text = "Cut Percent Table: Cut % vs RPM";
			this.labelSC1_cutPressure_rpm_unit.AutoSize = true;
			this.labelSC1_cutPressure_rpm_unit.Location = new Point(682, 182);
			this.labelSC1_cutPressure_rpm_unit.Name = "labelSC1_cutPressure_rpm_unit";
			this.labelSC1_cutPressure_rpm_unit.Size = new Size(32, 13);
			this.labelSC1_cutPressure_rpm_unit.TabIndex = 36;
			this.labelSC1_cutPressure_rpm_unit.Text = "(kPa)";
			this.labelSC1_cutPressure_rpm.AutoSize = true;
			this.labelSC1_cutPressure_rpm.Location = new Point(682, 165);
			this.labelSC1_cutPressure_rpm.Name = "labelSC1_cutPressure_rpm";
			this.labelSC1_cutPressure_rpm.Size = new Size(31, 13);
			this.labelSC1_cutPressure_rpm.TabIndex = 28;
			this.labelSC1_cutPressure_rpm.Text = "RPM";
			this.dataGridViewDuty_cutPercent.AllowUserToAddRows = false;
			this.dataGridViewDuty_cutPercent.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_cutPercent.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_cutPercent.AllowUserToResizeRows = false;
			this.dataGridViewDuty_cutPercent.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_cutPercent.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_cutPercent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPercent.Location = new Point(38, 223);
			this.dataGridViewDuty_cutPercent.Name = "dataGridViewDuty_cutPercent";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.dataGridViewDuty_cutPercent.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewDuty_cutPercent.RowHeadersWidth = 87;
			this.dataGridViewDuty_cutPercent.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPercent.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_cutPercent.Size = new Size(639, 37);
			this.dataGridViewDuty_cutPercent.TabIndex = 32;
			this.dataGridViewDuty_cutPercent.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_cutPercent_CellContextMenuStripNeeded);
			this.dataGridViewDuty_cutPercent.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewDuty_cutPercent_CellValueChanged);
			this.dataGridViewDuty_cutPercent.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewDuty_cutPercent_DataError);
			this.dataGridViewDuty_cutPercent.KeyDown += new KeyEventHandler(this.dataGridViewDuty_cutPercent_KeyDown);
			this.labelSC1_CutPressureTable.AutoSize = true;
			this.labelSC1_CutPressureTable.Location = new Point(38, 145);
			this.labelSC1_CutPressureTable.Name = "labelSC1_CutPressureTable";
			this.labelSC1_CutPressureTable.Size = new Size(203, 13);
			this.labelSC1_CutPressureTable.TabIndex = 30;
			this.labelSC1_CutPressureTable.Text = "Cut Pressure Table: Cut pressure vs RPM";
			this.labelSC1_cutPrecent_rpm_unit.AutoSize = true;
			this.labelSC1_cutPrecent_rpm_unit.Location = new Point(682, 243);
			this.labelSC1_cutPrecent_rpm_unit.Name = "labelSC1_cutPrecent_rpm_unit";
			this.labelSC1_cutPrecent_rpm_unit.Size = new Size(54, 13);
			this.labelSC1_cutPrecent_rpm_unit.TabIndex = 35;
			this.labelSC1_cutPrecent_rpm_unit.Text = "(0 - 100)%";
			this.labelSC1_cutPrecent_rpm.AutoSize = true;
			this.labelSC1_cutPrecent_rpm.Location = new Point(682, 226);
			this.labelSC1_cutPrecent_rpm.Name = "labelSC1_cutPrecent_rpm";
			this.labelSC1_cutPrecent_rpm.Size = new Size(31, 13);
			this.labelSC1_cutPrecent_rpm.TabIndex = 31;
			this.labelSC1_cutPrecent_rpm.Text = "RPM";
			this.buttonDuty_get_default.Location = new Point(689, 281);
			this.buttonDuty_get_default.Name = "buttonDuty_get_default";
			this.buttonDuty_get_default.Size = new Size(107, 23);
			this.buttonDuty_get_default.TabIndex = 24;
			this.buttonDuty_get_default.Text = "Factory Defaults";
			this.buttonDuty_get_default.UseVisualStyleBackColor = true;
			this.buttonDuty_get_default.Click += new EventHandler(this.buttonDuty_get_default_Click);
			this.buttonDuty_program.Location = new Point(689, 320);
			this.buttonDuty_program.Name = "buttonDuty_program";
			this.buttonDuty_program.Size = new Size(107, 23);
			this.buttonDuty_program.TabIndex = 25;
			this.buttonDuty_program.Text = "Program";
			this.buttonDuty_program.UseVisualStyleBackColor = true;
			this.buttonDuty_program.Click += new EventHandler(this.buttonDuty_program_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(806, 590);
			base.Controls.Add(this.labelSC1_rpm_range);
			base.Controls.Add(this.labelSC1_cutPressure_rpm_unit);
			base.Controls.Add(this.labelSC1_cutPrecent_rpm_unit);
			base.Controls.Add(this.labelSC1_duty_rpm_unit);
			base.Controls.Add(this.labelSC1_CutPercentTable);
			base.Controls.Add(this.dataGridViewDuty_cutPercent);
			base.Controls.Add(this.labelSC1_cutPrecent_rpm);
			base.Controls.Add(this.labelSC1_CutPressureTable);
			base.Controls.Add(this.dataGridViewDuty_cutPressure);
			base.Controls.Add(this.labelSC1_cutPressure_rpm);
			base.Controls.Add(this.labelSC1_DutyTable);
			base.Controls.Add(this.dataGridViewDuty_duty);
			base.Controls.Add(this.buttonDuty_program);
			base.Controls.Add(this.buttonDuty_get_default);
			base.Controls.Add(this.labelSC1_duty_rpm);
			base.Controls.Add(this.labelSC1_rpmTable);
			base.Controls.Add(this.dataGridViewDuty_rpm);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "SC1DutyRpm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Boost by Duty vs RPM Tables";
			base.FormClosing += new FormClosingEventHandler(this.SC1DutyRpm_FormClosing);
			((ISupportInitialize)this.dataGridViewDuty_rpm).EndInit();
			((ISupportInitialize)this.dataGridViewDuty_duty).EndInit();
			((ISupportInitialize)this.dataGridViewDuty_cutPressure).EndInit();
			((ISupportInitialize)this.dataGridViewDuty_cutPercent).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}


		private uint baroPresKpa;

		/// <summary>
		/// Two-step latch for the timer. A tick with the latch false only sets it, and the next
		/// tick does the refresh.
		/// </summary>
		private bool rowHeaderEnable;

		private Timer timer1;

		/// <summary>
		/// Creates the timer already enabled with a 5 ms interval, so ticks begin as soon as the
		/// message loop runs.
		/// </summary>
		private void InitializeTimer()
		{
			this.timer1 = new Timer();
			this.timer1.Interval = 5;
			this.timer1.Enabled = true;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
		}


		/// <summary>
		/// Runs the refresh on the second tick and then stops itself. Example: the latch starts
		/// false, tick 1 sets it true, tick 2 calls updateRowHeader and setDataTable and disables
		/// the timer. Headers are updated before data, and that order is kept here.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			bool armed = this.rowHeaderEnable;
			if (armed)
			{
				this.updateRowHeader();
				this.setDataTable();
				this.timer1.Enabled = false;
				this.rowHeaderEnable = false;
			}
			else
			{
				this.rowHeaderEnable = true;
			}
		}


		/// <summary>
		/// With no unsaved change the form closes silently. The close is never cancelled, whatever
		/// the user answers.
		/// </summary>
		private void SC1DutyRpm_FormClosing(object sender, FormClosingEventArgs e)
		{
			bool unsaved = this.haschanged;
			if (unsaved)
			{
				var answer = Module1.AfxMessageBox(1249u, 4U, uint.MaxValue);
				// Only a result of 6 runs the Program handler, passing the closing event arguments
				// through as plain EventArgs.
				bool yes = answer == 6;
				if (yes)
				{
					this.buttonDuty_program_Click(sender, e);
				}
				// Cleared in every answer path, so a repeated close in the same session does not
				// prompt again.
				this.haschanged = false;
			}
		}


		/// <summary>
		/// Builds the Copy/Paste menu lazily on the first request and reuses it afterwards. Click
		/// handlers are therefore attached only once.
		/// </summary>
		private void dataGridViewDuty_rpm_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			bool stripMissing = this.dataGridViewDuty_rpm_strip == null;
			if (stripMissing)
			{
				this.dataGridViewDuty_rpm_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewDuty_rpm_menuCopy = new ToolStripMenuItem();
				this.dataGridViewDuty_rpm_menuPaste = new ToolStripMenuItem();
				this.dataGridViewDuty_rpm_menuCopy.Text = "Copy";
				this.dataGridViewDuty_rpm_menuPaste.Text = "Paste";
				this.dataGridViewDuty_rpm_menuCopy.Click += new EventHandler(this.dataGridViewDuty_rpm_Copy_Click);
				this.dataGridViewDuty_rpm_menuPaste.Click += new EventHandler(this.dataGridViewDuty_rpm_Paste_Click);
				this.dataGridViewDuty_rpm_strip.Items.Add(this.dataGridViewDuty_rpm_menuCopy);
				this.dataGridViewDuty_rpm_strip.Items.Add(this.dataGridViewDuty_rpm_menuPaste);
			}
			e.ContextMenuStrip = this.dataGridViewDuty_rpm_strip;
		}


		/// <summary>
		/// Checks Ctrl+C and Ctrl+V. Setting Handled keeps the grid from also processing that key.
		/// </summary>
		private void dataGridViewDuty_rpm_KeyDown(object sender, KeyEventArgs e)
		{
			bool ctrlC = e.KeyCode == Keys.C && e.Control;
			if (ctrlC)
			{
				Clipboard.SetDataObject(this.dataGridViewDuty_rpm.GetClipboardContent());
				e.Handled = true;
			}
			bool ctrlV = e.KeyCode == Keys.V && e.Control;
			if (ctrlV)
			{
				// Paste is passed to Module1 with the table kind, so the shared helper knows which
				// table's rules apply to this grid.
				Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_RPM, this.dataGridViewDuty_rpm);
				e.Handled = true;
			}
			// Ctrl+Up or Ctrl+Down passes the whole key event to Module1.BoostGridStepValues, which gets the key
			// code to act on. A C or V key press also reaches this check.
			bool ctrlHeld = (e.Modifiers & Keys.Control) == Keys.Control;
			if (ctrlHeld)
			{
				bool upOrDown = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down;
				if (upOrDown)
				{
					Module1.BoostGridStepValues(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_RPM, e, this.dataGridViewDuty_rpm);
					e.Handled = true;
				}
			}
		}


		/// <summary>
		/// Copies whatever cells are selected in the speed-step grid, in the grid's own clipboard
		/// format.
		/// </summary>
		private void dataGridViewDuty_rpm_Copy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(this.dataGridViewDuty_rpm.GetClipboardContent());
		}


		/// <summary>
		/// Uses the same paste route as the V key, so the menu and keyboard behave the same.
		/// </summary>
		private void dataGridViewDuty_rpm_Paste_Click(object sender, EventArgs e)
		{
			Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_RPM, this.dataGridViewDuty_rpm);
		}


		/// <summary>
		/// Same lazy menu pattern as the speed-step grid, with its own strip and items so the
		/// handlers target the duty grid.
		/// </summary>
		private void dataGridViewDuty_duty_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			bool stripMissing = this.dataGridViewDuty_duty_strip == null;
			if (stripMissing)
			{
				this.dataGridViewDuty_duty_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewDuty_duty_menuCopy = new ToolStripMenuItem();
				this.dataGridViewDuty_duty_menuPaste = new ToolStripMenuItem();
				this.dataGridViewDuty_duty_menuCopy.Text = "Copy";
				this.dataGridViewDuty_duty_menuPaste.Text = "Paste";
				this.dataGridViewDuty_duty_menuCopy.Click += new EventHandler(this.dataGridViewDuty_duty_Copy_Click);
				this.dataGridViewDuty_duty_menuPaste.Click += new EventHandler(this.dataGridViewDuty_duty_Paste_Click);
				this.dataGridViewDuty_duty_strip.Items.Add(this.dataGridViewDuty_duty_menuCopy);
				this.dataGridViewDuty_duty_strip.Items.Add(this.dataGridViewDuty_duty_menuPaste);
			}
			e.ContextMenuStrip = this.dataGridViewDuty_duty_strip;
		}


		/// <summary>
		/// Same key routing as the speed-step grid, tagged WASTE_DUTY_TYPE_DUTY.
		/// </summary>
		private void dataGridViewDuty_duty_KeyDown(object sender, KeyEventArgs e)
		{
			bool ctrlC = e.KeyCode == Keys.C && e.Control;
			if (ctrlC)
			{
				Clipboard.SetDataObject(this.dataGridViewDuty_duty.GetClipboardContent());
				e.Handled = true;
			}
			bool ctrlV = e.KeyCode == Keys.V && e.Control;
			if (ctrlV)
			{
				Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_DUTY, this.dataGridViewDuty_duty);
				e.Handled = true;
			}
			bool ctrlHeld = (e.Modifiers & Keys.Control) == Keys.Control;
			if (ctrlHeld)
			{
				bool upOrDown = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down;
				if (upOrDown)
				{
					Module1.BoostGridStepValues(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_DUTY, e, this.dataGridViewDuty_duty);
					e.Handled = true;
				}
			}
		}


		private void dataGridViewDuty_duty_Copy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(this.dataGridViewDuty_duty.GetClipboardContent());
		}


		/// <summary>
		/// Menu paste for the duty grid, using the same helper and table kind as its V key.
		/// </summary>
		private void dataGridViewDuty_duty_Paste_Click(object sender, EventArgs e)
		{
			Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_DUTY, this.dataGridViewDuty_duty);
		}


		/// <summary>
		/// Lazily builds the cut-pressure grid's own menu. Sharing a strip would send clicks to the
		/// wrong grid.
		/// </summary>
		private void dataGridViewDuty_cutPressure_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			bool stripMissing = this.dataGridViewDuty_cutPressure_strip == null;
			if (stripMissing)
			{
				this.dataGridViewDuty_cutPressure_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewDuty_cutPressure_menuCopy = new ToolStripMenuItem();
				this.dataGridViewDuty_cutPressure_menuPaste = new ToolStripMenuItem();
				this.dataGridViewDuty_cutPressure_menuCopy.Text = "Copy";
				this.dataGridViewDuty_cutPressure_menuPaste.Text = "Paste";
				this.dataGridViewDuty_cutPressure_menuCopy.Click += new EventHandler(this.dataGridViewDuty_cutPressure_Copy_Click);
				this.dataGridViewDuty_cutPressure_menuPaste.Click += new EventHandler(this.dataGridViewDuty_cutPressure_Paste_Click);
				this.dataGridViewDuty_cutPressure_strip.Items.Add(this.dataGridViewDuty_cutPressure_menuCopy);
				this.dataGridViewDuty_cutPressure_strip.Items.Add(this.dataGridViewDuty_cutPressure_menuPaste);
			}
			e.ContextMenuStrip = this.dataGridViewDuty_cutPressure_strip;
		}


		/// <summary>
		/// Same key routing, tagged WASTE_DUTY_TYPE_CUTPRESSURE.
		/// </summary>
		private void dataGridViewDuty_cutPressure_KeyDown(object sender, KeyEventArgs e)
		{
			bool ctrlC = e.KeyCode == Keys.C && e.Control;
			if (ctrlC)
			{
				Clipboard.SetDataObject(this.dataGridViewDuty_cutPressure.GetClipboardContent());
				e.Handled = true;
			}
			bool ctrlV = e.KeyCode == Keys.V && e.Control;
			if (ctrlV)
			{
				Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_CUTPRESSURE, this.dataGridViewDuty_cutPressure);
				e.Handled = true;
			}
			bool ctrlHeld = (e.Modifiers & Keys.Control) == Keys.Control;
			if (ctrlHeld)
			{
				bool upOrDown = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down;
				if (upOrDown)
				{
					Module1.BoostGridStepValues(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_CUTPRESSURE, e, this.dataGridViewDuty_cutPressure);
					e.Handled = true;
				}
			}
		}


		private void dataGridViewDuty_cutPressure_Copy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(this.dataGridViewDuty_cutPressure.GetClipboardContent());
		}


		/// <summary>
		/// Menu paste for the cut-pressure grid.
		/// </summary>
		private void dataGridViewDuty_cutPressure_Paste_Click(object sender, EventArgs e)
		{
			Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_CUTPRESSURE, this.dataGridViewDuty_cutPressure);
		}


		/// <summary>
		/// Lazily builds the cut-percent grid's own menu.
		/// </summary>
		private void dataGridViewDuty_cutPercent_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			bool stripMissing = this.dataGridViewDuty_cutPercent_strip == null;
			if (stripMissing)
			{
				this.dataGridViewDuty_cutPercent_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewDuty_cutPercent_menuCopy = new ToolStripMenuItem();
				this.dataGridViewDuty_cutPercent_menuPaste = new ToolStripMenuItem();
				this.dataGridViewDuty_cutPercent_menuCopy.Text = "Copy";
				this.dataGridViewDuty_cutPercent_menuPaste.Text = "Paste";
				this.dataGridViewDuty_cutPercent_menuCopy.Click += new EventHandler(this.dataGridViewDuty_cutPercent_Copy_Click);
				this.dataGridViewDuty_cutPercent_menuPaste.Click += new EventHandler(this.dataGridViewDuty_cutPercent_Paste_Click);
				this.dataGridViewDuty_cutPercent_strip.Items.Add(this.dataGridViewDuty_cutPercent_menuCopy);
				this.dataGridViewDuty_cutPercent_strip.Items.Add(this.dataGridViewDuty_cutPercent_menuPaste);
			}
			e.ContextMenuStrip = this.dataGridViewDuty_cutPercent_strip;
		}


		/// <summary>
		/// Same key routing, tagged WASTE_DUTY_TYPE_CUTPERCENT.
		/// </summary>
		private void dataGridViewDuty_cutPercent_KeyDown(object sender, KeyEventArgs e)
		{
			bool ctrlC = e.KeyCode == Keys.C && e.Control;
			if (ctrlC)
			{
				Clipboard.SetDataObject(this.dataGridViewDuty_cutPercent.GetClipboardContent());
				e.Handled = true;
			}
			bool ctrlV = e.KeyCode == Keys.V && e.Control;
			if (ctrlV)
			{
				Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_CUTPERCENT, this.dataGridViewDuty_cutPercent);
				e.Handled = true;
			}
			bool ctrlHeld = (e.Modifiers & Keys.Control) == Keys.Control;
			if (ctrlHeld)
			{
				bool upOrDown = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down;
				if (upOrDown)
				{
					Module1.BoostGridStepValues(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_CUTPERCENT, e, this.dataGridViewDuty_cutPercent);
					e.Handled = true;
				}
			}
		}


		private void dataGridViewDuty_cutPercent_Copy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(this.dataGridViewDuty_cutPercent.GetClipboardContent());
		}


		/// <summary>
		/// Menu paste for the cut-percent grid, matching its V key path.
		/// </summary>
		private void dataGridViewDuty_cutPercent_Paste_Click(object sender, EventArgs e)
		{
			Module1.BoostGridPaste(boost_type_e.BOOST_TYPE_SC1, table_type_e.WASTE_DUTY_TYPE_CUTPERCENT, this.dataGridViewDuty_cutPercent);
		}
	}
}
