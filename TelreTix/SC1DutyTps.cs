/*
 * Edits four single-row grids of wastegate settings against throttle position and tracks whether
 * they differ from what was last written to flash. Column headers of the duty, cut pressure and
 * cut percent grids are all read from the leading UInt16 words behind bstGrsTpsPrgPtr, so those
 * three grids share one axis. setHasChanged raises the unsaved flag and enables the Program
 * button, and FormClosing reads the same flag to offer programming before the dialog closes. Copy
 * writes the grid selection straight to the clipboard, while paste and Control+Up/Down are handed
 * to Module1 routines with a table type chosen per grid. A short timer defers the row header and
 * table fill until its second tick.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelreTix
{
	/// <summary>
	/// Summary description for SC1DutyTps.
	/// </summary>
	public partial class SC1DutyTps : System.Windows.Forms.Form
	{
		/// <summary>
		/// Unmanaged pointer to the table block; updateColumnHeader reads it as a run of UInt16
		/// words starting at offset zero, so it must point at valid memory before that method runs.
		/// </summary>
		protected unsafe boost_gears_tps_s *bstGrsTpsPrgPtr;
		protected bool	haschanged;				// some changes have been made that have not been programed into flash
		protected bool  internalChanged;		// marked when code does a setValue
		private System.Windows.Forms.DataGridView dataGridViewDuty_tps;
		private System.Windows.Forms.Label labelSC1_tpsTable;
		private System.Windows.Forms.Label labelSC1_tps_range;
		private System.Windows.Forms.DataGridView dataGridViewDuty_duty;
		private System.Windows.Forms.Label labelSC1_tps_DutyTable;
		private System.Windows.Forms.Label labelSC1_duty_unit;
		private System.Windows.Forms.Label labelSC1_duty_tps;
		private System.Windows.Forms.DataGridView dataGridViewDuty_cutPressure;
		private System.Windows.Forms.Label labelSC1_tps_CutPressureTable;
		private System.Windows.Forms.Label labelSC1_cutPressure_unit;
		private System.Windows.Forms.Label labelSC1_cutPressure_tps;
		private System.Windows.Forms.DataGridView dataGridViewDuty_cutPercent;
		private System.Windows.Forms.Label labelSC1_tps_CutPercentTable;
		private System.Windows.Forms.Label labelSC1_cutPrecent_unit;
		private System.Windows.Forms.Label labelSC1_cutPrecent_tps;
		private System.Windows.Forms.Button buttonDuty_program;
		private System.Windows.Forms.Button buttonDuty_get_default;

		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_tps_menuCopy;
		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_tps_menuPaste;
		private System.Windows.Forms.ContextMenuStrip dataGridViewDuty_tps_strip;
		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_duty_menuCopy;
		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_duty_menuPaste;
		private System.Windows.Forms.ContextMenuStrip dataGridViewDuty_duty_strip;
		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_cutPressure_menuCopy;
		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_cutPressure_menuPaste;
		private System.Windows.Forms.ContextMenuStrip dataGridViewDuty_cutPressure_strip;
		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_cutPercent_menuCopy;
		private System.Windows.Forms.ToolStripMenuItem dataGridViewDuty_cutPercent_menuPaste;
		private System.Windows.Forms.ContextMenuStrip dataGridViewDuty_cutPercent_strip;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private uint		baroPresKpa;
		/// <summary>
		/// Gate for timer1_Tick: false from the constructor, set true on the first tick and back to
		/// false once the deferred fill has run.
		/// </summary>
		private bool		rowHeaderEnable;
		private Timer		timer1;

		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception is
		/// rethrown, so its controls are not left without an owner.
		/// </summary>
		public SC1DutyTps()
		{
			try 
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				rowHeaderEnable = false;
			} 
			catch { base.Dispose(true); throw; } 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void disposeComponents() 
		{
			// components stays null unless something assigns it, so the null check keeps this from
			// throwing.
			if(components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// The flag is raised only once; repeated calls after the first leave both the flag and the
		/// already enabled Program button alone.
		/// </summary>
		protected void setHasChanged()
		{
			if(this.haschanged != true)
			{
				buttonDuty_program.Enabled = true;
				this.haschanged = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle style1 = new DataGridViewCellStyle();
			DataGridViewCellStyle style2 = new DataGridViewCellStyle();
			DataGridViewCellStyle style3 = new DataGridViewCellStyle();
			DataGridViewCellStyle style4 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC1DutyTps));
			this.labelSC1_tps_range = new System.Windows.Forms.Label();
			this.labelSC1_cutPressure_unit = new System.Windows.Forms.Label();
			this.labelSC1_cutPrecent_unit = new System.Windows.Forms.Label();
			this.labelSC1_duty_unit = new System.Windows.Forms.Label();
			this.labelSC1_tps_CutPercentTable = new System.Windows.Forms.Label();
			this.dataGridViewDuty_cutPercent = new System.Windows.Forms.DataGridView();
			this.labelSC1_cutPrecent_tps = new System.Windows.Forms.Label();
			this.labelSC1_tps_CutPressureTable = new System.Windows.Forms.Label();
			this.dataGridViewDuty_cutPressure = new System.Windows.Forms.DataGridView();
			this.labelSC1_cutPressure_tps = new System.Windows.Forms.Label();
			this.labelSC1_tps_DutyTable = new System.Windows.Forms.Label();
			this.dataGridViewDuty_duty = new System.Windows.Forms.DataGridView();
			this.buttonDuty_program = new System.Windows.Forms.Button();
			this.buttonDuty_get_default = new System.Windows.Forms.Button();
			this.labelSC1_duty_tps = new System.Windows.Forms.Label();
			this.labelSC1_tpsTable = new System.Windows.Forms.Label();
			this.dataGridViewDuty_tps = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_cutPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_cutPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_duty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_tps)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSC1_tps_range
			// 
			this.labelSC1_tps_range.AutoSize = true;
			this.labelSC1_tps_range.Location = new System.Drawing.Point(682, 60);
			this.labelSC1_tps_range.Name = "labelSC1_tps_range";
			this.labelSC1_tps_range.Size = new System.Drawing.Size(54, 13);
			this.labelSC1_tps_range.TabIndex = 53;
			this.labelSC1_tps_range.Text = "(0 - 100)%";
			// 
			// labelSC1_cutPressure_unit
			// 
			this.labelSC1_cutPressure_unit.AutoSize = true;
			this.labelSC1_cutPressure_unit.Location = new System.Drawing.Point(682, 182);
			this.labelSC1_cutPressure_unit.Name = "labelSC1_cutPressure_unit";
			this.labelSC1_cutPressure_unit.Size = new System.Drawing.Size(32, 13);
			this.labelSC1_cutPressure_unit.TabIndex = 52;
			this.labelSC1_cutPressure_unit.Text = "(kPa)";
			// 
			// labelSC1_cutPrecent_unit
			// 
			this.labelSC1_cutPrecent_unit.AutoSize = true;
			this.labelSC1_cutPrecent_unit.Location = new System.Drawing.Point(682, 243);
			this.labelSC1_cutPrecent_unit.Name = "labelSC1_cutPrecent_unit";
			this.labelSC1_cutPrecent_unit.Size = new System.Drawing.Size(54, 13);
			this.labelSC1_cutPrecent_unit.TabIndex = 51;
			this.labelSC1_cutPrecent_unit.Text = "(0 - 100)%";
			// 
			// labelSC1_duty_unit
			// 
			this.labelSC1_duty_unit.AutoSize = true;
			this.labelSC1_duty_unit.Location = new System.Drawing.Point(682, 121);
			this.labelSC1_duty_unit.Name = "labelSC1_duty_unit";
			this.labelSC1_duty_unit.Size = new System.Drawing.Size(54, 13);
			this.labelSC1_duty_unit.TabIndex = 50;
			this.labelSC1_duty_unit.Text = "(0 - 100)%";
			// 
			// labelSC1_tps_CutPercentTable
			// 
			this.labelSC1_tps_CutPercentTable.AutoSize = true;
			this.labelSC1_tps_CutPercentTable.Location = new System.Drawing.Point(38, 207);
			this.labelSC1_tps_CutPercentTable.Name = "labelSC1_tps_CutPercentTable";
			this.labelSC1_tps_CutPercentTable.Size = new System.Drawing.Size(164, 13);
			this.labelSC1_tps_CutPercentTable.TabIndex = 49;
			this.labelSC1_tps_CutPercentTable.Text = "Cut Percent Table: Cut % vs TPS\r\n";
			// 
			// dataGridViewDuty_cutPercent
			// 
			this.dataGridViewDuty_cutPercent.AllowUserToAddRows = false;
			this.dataGridViewDuty_cutPercent.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_cutPercent.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_cutPercent.AllowUserToResizeRows = false;
			this.dataGridViewDuty_cutPercent.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_cutPercent.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_cutPercent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPercent.Location = new System.Drawing.Point(38, 223);
			this.dataGridViewDuty_cutPercent.Name = "dataGridViewDuty_cutPercent";
			style1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			style1.BackColor = System.Drawing.SystemColors.Control;
			style1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			style1.ForeColor = System.Drawing.SystemColors.WindowText;
			style1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			style1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			style1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDuty_cutPercent.RowHeadersDefaultCellStyle = style1;
			this.dataGridViewDuty_cutPercent.RowHeadersWidth = 87;
			this.dataGridViewDuty_cutPercent.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPercent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_cutPercent.Size = new System.Drawing.Size(639, 37);
			this.dataGridViewDuty_cutPercent.TabIndex = 48;
			this.dataGridViewDuty_cutPercent.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_cutPercent_CellContextMenuStripNeeded);
			this.dataGridViewDuty_cutPercent.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDuty_cutPercent_CellValueChanged);
			this.dataGridViewDuty_cutPercent.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDuty_cutPercent_DataError);
			this.dataGridViewDuty_cutPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDuty_cutPercent_KeyDown);
			// 
			// labelSC1_cutPrecent_tps
			// 
			this.labelSC1_cutPrecent_tps.AutoSize = true;
			this.labelSC1_cutPrecent_tps.Location = new System.Drawing.Point(682, 226);
			this.labelSC1_cutPrecent_tps.Name = "labelSC1_cutPrecent_tps";
			this.labelSC1_cutPrecent_tps.Size = new System.Drawing.Size(28, 13);
			this.labelSC1_cutPrecent_tps.TabIndex = 47;
			this.labelSC1_cutPrecent_tps.Text = "TPS";
			// 
			// labelSC1_tps_CutPressureTable
			// 
			this.labelSC1_tps_CutPressureTable.AutoSize = true;
			this.labelSC1_tps_CutPressureTable.Location = new System.Drawing.Point(38, 145);
			this.labelSC1_tps_CutPressureTable.Name = "labelSC1_tps_CutPressureTable";
			this.labelSC1_tps_CutPressureTable.Size = new System.Drawing.Size(200, 13);
			this.labelSC1_tps_CutPressureTable.TabIndex = 46;
			this.labelSC1_tps_CutPressureTable.Text = "Cut Pressure Table: Cut pressure vs TPS";
			// 
			// dataGridViewDuty_cutPressure
			// 
			this.dataGridViewDuty_cutPressure.AllowUserToAddRows = false;
			this.dataGridViewDuty_cutPressure.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_cutPressure.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_cutPressure.AllowUserToResizeRows = false;
			this.dataGridViewDuty_cutPressure.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_cutPressure.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_cutPressure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPressure.Location = new System.Drawing.Point(38, 162);
			this.dataGridViewDuty_cutPressure.Name = "dataGridViewDuty_cutPressure";
			style2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			style2.BackColor = System.Drawing.SystemColors.Control;
			style2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			style2.ForeColor = System.Drawing.SystemColors.WindowText;
			style2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			style2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			style2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDuty_cutPressure.RowHeadersDefaultCellStyle = style2;
			this.dataGridViewDuty_cutPressure.RowHeadersWidth = 87;
			this.dataGridViewDuty_cutPressure.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_cutPressure.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_cutPressure.Size = new System.Drawing.Size(639, 37);
			this.dataGridViewDuty_cutPressure.TabIndex = 45;
			this.dataGridViewDuty_cutPressure.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_cutPressure_CellContextMenuStripNeeded);
			this.dataGridViewDuty_cutPressure.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDuty_cutPressure_CellValueChanged);
			this.dataGridViewDuty_cutPressure.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDuty_cutPressure_DataError);
			this.dataGridViewDuty_cutPressure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDuty_cutPressure_KeyDown);
			// 
			// labelSC1_cutPressure_tps
			// 
			this.labelSC1_cutPressure_tps.AutoSize = true;
			this.labelSC1_cutPressure_tps.Location = new System.Drawing.Point(682, 165);
			this.labelSC1_cutPressure_tps.Name = "labelSC1_cutPressure_tps";
			this.labelSC1_cutPressure_tps.Size = new System.Drawing.Size(28, 13);
			this.labelSC1_cutPressure_tps.TabIndex = 44;
			this.labelSC1_cutPressure_tps.Text = "TPS";
			// 
			// labelSC1_tps_DutyTable
			// 
			this.labelSC1_tps_DutyTable.AutoSize = true;
			this.labelSC1_tps_DutyTable.Location = new System.Drawing.Point(38, 84);
			this.labelSC1_tps_DutyTable.Name = "labelSC1_tps_DutyTable";
			this.labelSC1_tps_DutyTable.Size = new System.Drawing.Size(219, 13);
			this.labelSC1_tps_DutyTable.TabIndex = 43;
			this.labelSC1_tps_DutyTable.Text = "Wastegate Duty Table: Duty cycle % vs TPS";
			// 
			// dataGridViewDuty_duty
			// 
			this.dataGridViewDuty_duty.AllowUserToAddRows = false;
			this.dataGridViewDuty_duty.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_duty.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_duty.AllowUserToResizeRows = false;
			this.dataGridViewDuty_duty.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_duty.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_duty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_duty.Location = new System.Drawing.Point(38, 101);
			this.dataGridViewDuty_duty.Name = "dataGridViewDuty_duty";
			style3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			style3.BackColor = System.Drawing.SystemColors.Control;
			style3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			style3.ForeColor = System.Drawing.SystemColors.WindowText;
			style3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			style3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			style3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDuty_duty.RowHeadersDefaultCellStyle = style3;
			this.dataGridViewDuty_duty.RowHeadersWidth = 87;
			this.dataGridViewDuty_duty.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_duty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_duty.Size = new System.Drawing.Size(639, 37);
			this.dataGridViewDuty_duty.TabIndex = 42;
			this.dataGridViewDuty_duty.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_duty_CellContextMenuStripNeeded);
			this.dataGridViewDuty_duty.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDuty_duty_CellValueChanged);
			this.dataGridViewDuty_duty.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDuty_duty_DataError);
			this.dataGridViewDuty_duty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDuty_duty_KeyDown);
			// 
			// buttonDuty_program
			// 
			this.buttonDuty_program.Location = new System.Drawing.Point(689, 320);
			this.buttonDuty_program.Name = "buttonDuty_program";
			this.buttonDuty_program.Size = new System.Drawing.Size(107, 23);
			this.buttonDuty_program.TabIndex = 41;
			this.buttonDuty_program.Text = "Program";
			this.buttonDuty_program.UseVisualStyleBackColor = true;
			this.buttonDuty_program.Click += new System.EventHandler(this.buttonDuty_program_Click);
			// 
			// buttonDuty_get_default
			// 
			this.buttonDuty_get_default.Location = new System.Drawing.Point(689, 281);
			this.buttonDuty_get_default.Name = "buttonDuty_get_default";
			this.buttonDuty_get_default.Size = new System.Drawing.Size(107, 23);
			this.buttonDuty_get_default.TabIndex = 40;
			this.buttonDuty_get_default.Text = "Factory Defaults";
			this.buttonDuty_get_default.UseVisualStyleBackColor = true;
			this.buttonDuty_get_default.Click += new System.EventHandler(this.buttonDuty_get_default_Click);
			// 
			// labelSC1_duty_tps
			// 
			this.labelSC1_duty_tps.AutoSize = true;
			this.labelSC1_duty_tps.Location = new System.Drawing.Point(682, 104);
			this.labelSC1_duty_tps.Name = "labelSC1_duty_tps";
			this.labelSC1_duty_tps.Size = new System.Drawing.Size(28, 13);
			this.labelSC1_duty_tps.TabIndex = 39;
			this.labelSC1_duty_tps.Text = "TPS";
			// 
			// labelSC1_tpsTable
			// 
			this.labelSC1_tpsTable.AutoSize = true;
			this.labelSC1_tpsTable.Location = new System.Drawing.Point(38, 23);
			this.labelSC1_tpsTable.Name = "labelSC1_tpsTable";
			this.labelSC1_tpsTable.Size = new System.Drawing.Size(116, 13);
			this.labelSC1_tpsTable.TabIndex = 38;
			this.labelSC1_tpsTable.Text = "TPS Incremental Table";
			// 
			// dataGridViewDuty_tps
			// 
			this.dataGridViewDuty_tps.AllowUserToAddRows = false;
			this.dataGridViewDuty_tps.AllowUserToDeleteRows = false;
			this.dataGridViewDuty_tps.AllowUserToResizeColumns = false;
			this.dataGridViewDuty_tps.AllowUserToResizeRows = false;
			this.dataGridViewDuty_tps.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			this.dataGridViewDuty_tps.ColumnHeadersHeight = 18;
			this.dataGridViewDuty_tps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDuty_tps.Location = new System.Drawing.Point(38, 40);
			this.dataGridViewDuty_tps.Name = "dataGridViewDuty_tps";
			style4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			style4.BackColor = System.Drawing.SystemColors.Control;
			style4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			style4.ForeColor = System.Drawing.SystemColors.WindowText;
			style4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			style4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			style4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDuty_tps.RowHeadersDefaultCellStyle = style4;
			this.dataGridViewDuty_tps.RowHeadersWidth = 87;
			this.dataGridViewDuty_tps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewDuty_tps.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewDuty_tps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDuty_tps.Size = new System.Drawing.Size(639, 37);
			this.dataGridViewDuty_tps.TabIndex = 37;
			this.dataGridViewDuty_tps.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewDuty_tps_CellContextMenuStripNeeded);
			this.dataGridViewDuty_tps.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDuty_tps_CellValueChanged);
			this.dataGridViewDuty_tps.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDuty_tps_DataError);
			this.dataGridViewDuty_tps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDuty_tps_KeyDown);
			// 
			// SC1DutyTps
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(806, 590);
			this.Controls.Add(this.labelSC1_tps_range);
			this.Controls.Add(this.labelSC1_cutPressure_unit);
			this.Controls.Add(this.labelSC1_cutPrecent_unit);
			this.Controls.Add(this.labelSC1_duty_unit);
			this.Controls.Add(this.labelSC1_tps_CutPercentTable);
			this.Controls.Add(this.dataGridViewDuty_cutPercent);
			this.Controls.Add(this.labelSC1_cutPrecent_tps);
			this.Controls.Add(this.labelSC1_tps_CutPressureTable);
			this.Controls.Add(this.dataGridViewDuty_cutPressure);
			this.Controls.Add(this.labelSC1_cutPressure_tps);
			this.Controls.Add(this.labelSC1_tps_DutyTable);
			this.Controls.Add(this.dataGridViewDuty_duty);
			this.Controls.Add(this.buttonDuty_program);
			this.Controls.Add(this.buttonDuty_get_default);
			this.Controls.Add(this.labelSC1_duty_tps);
			this.Controls.Add(this.labelSC1_tpsTable);
			this.Controls.Add(this.dataGridViewDuty_tps);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "SC1DutyTps";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Boost by Duty vs TPS Tables";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SC1DutyTps_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_cutPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_cutPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_duty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDuty_tps)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Ticks every 5 ms until timer1_Tick disables it; the tick handler is wired only here, so
		/// nothing deferred runs until this method is called.
		/// </summary>
		private void InitializeTimer()
		{
			timer1 = new Timer();
			timer1.Interval = 5;
			timer1.Enabled = true;
			timer1.Tick += new EventHandler(timer1_Tick);
		}		

		/// <summary>
		/// Two ticks are needed: the first only flips rowHeaderEnable to true, the second fills the
		/// row headers and table and then stops the timer, so the fill runs once and from the
		/// message loop rather than during construction.
		/// </summary>
		private void timer1_Tick(Object sender, EventArgs e)
		{
			if (rowHeaderEnable == true)
			{
				updateRowHeader();
				// Runs after updateRowHeader, so the table fill always sees the headers already
				// set.
				setDataTable();
				// Disabling the timer before clearing the gate means no further tick can repeat
				// the fill.
				timer1.Enabled = false;
				rowHeaderEnable = false;
			}
			else
				rowHeaderEnable = true;
		}


		/// <summary>
		/// Column k of each grid gets the decimal text of the k-th UInt16 at bstGrsTpsPrgPtr; if
		/// the first two words are 0 and 10, the headers of columns 0 and 1 read "0" and "10" in
		/// all three grids.
		/// </summary>
		private unsafe void updateColumnHeader()
		{
			int dutyCol, col;
			System.Collections.IEnumerator myEnumerator;

			myEnumerator = dataGridViewDuty_duty.Columns.GetEnumerator();
			for (dutyCol=0; myEnumerator.MoveNext() ; dutyCol++)
			{
				DataGridViewColumn column = (DataGridViewColumn)myEnumerator.Current;
				// The loop bound comes from the grid's column count, not from the table, so the
				// pointer must cover at least as many words as the grid has columns.
				column.HeaderText = (Convert.ToString(*(((UInt16 *)bstGrsTpsPrgPtr)+dutyCol)));
			}

			myEnumerator = dataGridViewDuty_cutPressure.Columns.GetEnumerator();
			// col restarts at zero for each grid, so the cut pressure headers line up one for one
			// with the duty headers.
			for (col = 0; myEnumerator.MoveNext() ; col++)
			{
				DataGridViewColumn column = (DataGridViewColumn)myEnumerator.Current;
				column.HeaderText = (Convert.ToString(*(((UInt16 *)bstGrsTpsPrgPtr)+col)));
			}
			
			myEnumerator = dataGridViewDuty_cutPercent.Columns.GetEnumerator();
			for (col = 0; myEnumerator.MoveNext() ; col++)
			{
				DataGridViewColumn column = (DataGridViewColumn)myEnumerator.Current;
				column.HeaderText = (Convert.ToString(*(((UInt16 *)bstGrsTpsPrgPtr)+col)));
			}
		}

		/// <summary>
		/// A TPS breakpoint is valid when it is at most 100 and strictly between its neighbours;
		/// with row 20, 30, 40 at columns 2 to 4, 30 in column 3 passes, while 20 fails because it
		/// equals the value before it.
		/// </summary>
		private bool verifyDutyTpsTable(int row, int col)
		{
			int value, prevValue, nextValue;
			bool ret = true;
			DataGridViewRow tpsRow = dataGridViewDuty_tps.Rows[row];
																/* get value at row and col */
			value = Convert.ToInt32(tpsRow.Cells[col].Value);

			if (value > 100)										// greater than 100%
				ret = false;
			else
			{
				// The first column has no left neighbour, so -1 is used; any value of 0 or more
				// passes that side, and a negative value fails.
				if (0 < col)									// greater than previos value
					prevValue = Convert.ToInt32(tpsRow.Cells[col-1].Value);
				else
					prevValue = -1;

				// Columns 0 to 9 compare with the next cell, so the row must have at least 11
				// cells; the last column is compared with 101, which lets it hold exactly 100.
				if (10 > col)									// less than next value
					nextValue = Convert.ToInt32(tpsRow.Cells[col+1].Value);
				else
					nextValue = 101;

				if ((prevValue >= value) || (value >= nextValue))
					ret = false;
			}
			return(ret);
		}

		/// <summary>
		/// The flag is cleared whatever the answer, so the prompt cannot appear twice for the same
		/// close, and the close goes ahead either way since e.Cancel is never set.
		/// </summary>
		private void SC1DutyTps_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.haschanged == true)
			{
				// Only a return of 6 triggers programming; any other result discards the pending
				// edits.
				if (Module1.AfxMessageBox(1249u, 4u, uint.MaxValue) == 6)
					buttonDuty_program_Click(sender, e);
				this.haschanged = false;
			}
		}

		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_tps
		//
		//  This section of code handles an
		//  right-mouse-click on a dataGridViewDuty_tps
		//         with the option of Copy and Paste
		private void dataGridViewDuty_tps_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// The menu is built on the first request and cached in the field, so later
			// right-clicks reuse the same strip and the Click handlers are wired only once.
			if (dataGridViewDuty_tps_strip == null)
			{
				dataGridViewDuty_tps_strip = new ContextMenuStrip(this.components ??= new Container());
				dataGridViewDuty_tps_menuCopy = new ToolStripMenuItem();
				dataGridViewDuty_tps_menuPaste = new ToolStripMenuItem();
                
				dataGridViewDuty_tps_menuCopy.Text = "Copy";
				dataGridViewDuty_tps_menuPaste.Text = "Paste";

				dataGridViewDuty_tps_menuCopy.Click += new EventHandler(dataGridViewDuty_tps_Copy_Click);
				dataGridViewDuty_tps_menuPaste.Click += new EventHandler(dataGridViewDuty_tps_Paste_Click);
                
				dataGridViewDuty_tps_strip.Items.Add(dataGridViewDuty_tps_menuCopy);
				dataGridViewDuty_tps_strip.Items.Add(dataGridViewDuty_tps_menuPaste);
			}
			e.ContextMenuStrip = dataGridViewDuty_tps_strip;
		}
        
        
		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_tps  Copy and Paste KeyBoard
		//
		//  This section of code handles a keyboard copy/paste event in dataGridViewDuty_tps
		//
		private void dataGridViewDuty_tps_KeyDown(object sender, KeyEventArgs e)
		{
			// C and V count only with Control held, and e.Handled keeps the grid from also acting
			// on the key.
			if (e.KeyCode == Keys.C && e.Control)
			{
				Clipboard.SetDataObject(dataGridViewDuty_tps.GetClipboardContent());
				e.Handled = true;
			}

			if (e.KeyCode == Keys.V && e.Control)
			{
				// Paste goes through Module1.BoostGridPaste with the duty boost type and the TPS table type,
				// so the grid is not written here.
				Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_TPS, dataGridViewDuty_tps);
				e.Handled = true;
			}

			if ((e.Modifiers & Keys.Control) == Keys.Control)
			{
				// Marking Control+Up/Down handled keeps the grid from moving the current cell
				// while Module1.BoostGridStepValues acts on it.
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					Module1.BoostGridStepValues(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_TPS, e, dataGridViewDuty_tps);
					e.Handled = true;
				}
			}

		}



		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_tps  Right-Mouse Click Menu Copy
		//
		//
		//
		private void dataGridViewDuty_tps_Copy_Click(object sender, EventArgs e)
		{
			// GetClipboardContent covers the current selection, the same as the keyboard copy
			// above.
			Clipboard.SetDataObject(dataGridViewDuty_tps.GetClipboardContent());
		}

		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_tps   Right-Mouse Click Menu Paste
		//
		//
		//
		private void dataGridViewDuty_tps_Paste_Click(object sender, EventArgs e)
		{
			// Same call as the V key, so menu and keyboard paste behave alike.
			Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_TPS, dataGridViewDuty_tps);
		}



		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_duty
		//
		//  This section of code handles an
		//  right-mouse-click on a dataGridViewDuty_duty
		//         with the option of Copy and Paste
		private void dataGridViewDuty_duty_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// Built once and reused, the same as the TPS grid's menu, with its handlers pointed at
			// the duty grid.
			if (dataGridViewDuty_duty_strip == null)
			{
				dataGridViewDuty_duty_strip = new ContextMenuStrip(this.components ??= new Container());
				dataGridViewDuty_duty_menuCopy = new ToolStripMenuItem();
				dataGridViewDuty_duty_menuPaste = new ToolStripMenuItem();
                
				dataGridViewDuty_duty_menuCopy.Text = "Copy";
				dataGridViewDuty_duty_menuPaste.Text = "Paste";

				dataGridViewDuty_duty_menuCopy.Click += new EventHandler(dataGridViewDuty_duty_Copy_Click);
				dataGridViewDuty_duty_menuPaste.Click += new EventHandler(dataGridViewDuty_duty_Paste_Click);
                
				dataGridViewDuty_duty_strip.Items.Add(dataGridViewDuty_duty_menuCopy);
				dataGridViewDuty_duty_strip.Items.Add(dataGridViewDuty_duty_menuPaste);
			}
			e.ContextMenuStrip = dataGridViewDuty_duty_strip;
		}
        
        
		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_duty  Copy and Paste KeyBoard
		//
		//  This section of code handles a keyboard copy/paste event in dataGridViewDuty_duty
		//
		private void dataGridViewDuty_duty_KeyDown(object sender, KeyEventArgs e)
		{
			// Same key handling as the TPS grid; only the table type passed on differs.
			if (e.KeyCode == Keys.C && e.Control)
			{
				Clipboard.SetDataObject(dataGridViewDuty_duty.GetClipboardContent());
				e.Handled = true;
			}

			if (e.KeyCode == Keys.V && e.Control)
			{
				Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_DUTY, dataGridViewDuty_duty);
				e.Handled = true;
			}

			if ((e.Modifiers & Keys.Control) == Keys.Control)
			{
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					// Passing TABLETYPE_DUTY_DUTY lets Module1.BoostGridStepValues tell this grid from the other
					// three.
					Module1.BoostGridStepValues(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_DUTY, e, dataGridViewDuty_duty);
					e.Handled = true;
				}
			}

		}



		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_duty  Right-Mouse Click Menu Copy
		//
		//
		//
		private void dataGridViewDuty_duty_Copy_Click(object sender, EventArgs e)
		{
			// Copies the duty grid's selected cells to the clipboard.
			Clipboard.SetDataObject(dataGridViewDuty_duty.GetClipboardContent());
		}

		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_duty   Right-Mouse Click Menu Paste
		//
		//
		//
		private void dataGridViewDuty_duty_Paste_Click(object sender, EventArgs e)
		{
			// Menu paste takes the same route as the V key for this grid.
			Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_DUTY, dataGridViewDuty_duty);
		}

		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPressure
		//
		//  This section of code handles an
		//  right-mouse-click on a dataGridViewDuty_cutPressure
		//         with the option of Copy and Paste
		private void dataGridViewDuty_cutPressure_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// Lazily built the first time a cell asks for a menu, then cached for the cut pressure
			// grid.
			if (dataGridViewDuty_cutPressure_strip == null)
			{
				dataGridViewDuty_cutPressure_strip = new ContextMenuStrip(this.components ??= new Container());
				dataGridViewDuty_cutPressure_menuCopy = new ToolStripMenuItem();
				dataGridViewDuty_cutPressure_menuPaste = new ToolStripMenuItem();
                
				dataGridViewDuty_cutPressure_menuCopy.Text = "Copy";
				dataGridViewDuty_cutPressure_menuPaste.Text = "Paste";

				dataGridViewDuty_cutPressure_menuCopy.Click += new EventHandler(dataGridViewDuty_cutPressure_Copy_Click);
				dataGridViewDuty_cutPressure_menuPaste.Click += new EventHandler(dataGridViewDuty_cutPressure_Paste_Click);
                
				dataGridViewDuty_cutPressure_strip.Items.Add(dataGridViewDuty_cutPressure_menuCopy);
				dataGridViewDuty_cutPressure_strip.Items.Add(dataGridViewDuty_cutPressure_menuPaste);
			}
			e.ContextMenuStrip = dataGridViewDuty_cutPressure_strip;
		}
        
        
		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPressure  Copy and Paste KeyBoard
		//
		//  This section of code handles a keyboard copy/paste event in dataGridViewDuty_cutPressure
		//
		private void dataGridViewDuty_cutPressure_KeyDown(object sender, KeyEventArgs e)
		{
			// Key handling mirrors the other grids, with the cut pressure table type passed on.
			if (e.KeyCode == Keys.C && e.Control)
			{
				Clipboard.SetDataObject(dataGridViewDuty_cutPressure.GetClipboardContent());
				e.Handled = true;
			}

			if (e.KeyCode == Keys.V && e.Control)
			{
				Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_CUTPRESSURE, dataGridViewDuty_cutPressure);
				e.Handled = true;
			}

			if ((e.Modifiers & Keys.Control) == Keys.Control)
			{
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					Module1.BoostGridStepValues(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_CUTPRESSURE, e, dataGridViewDuty_cutPressure);
					e.Handled = true;
				}
			}

		}
		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPressure  Right-Mouse Click Menu Copy
		//
		//
		//
		private void dataGridViewDuty_cutPressure_Copy_Click(object sender, EventArgs e)
		{
			// Copies the cut pressure grid's selected cells to the clipboard.
			Clipboard.SetDataObject(dataGridViewDuty_cutPressure.GetClipboardContent());
		}

		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPressure  Right-Mouse Click Menu Paste
		//
		//
		//
		private void dataGridViewDuty_cutPressure_Paste_Click(object sender, EventArgs e)
		{
			// Menu paste matches the keyboard paste for this grid.
			Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_CUTPRESSURE, dataGridViewDuty_cutPressure);
		}


		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPercent
		//
		//  This section of code handles an
		//  right-mouse-click on a dataGridViewDuty_cutPercent
		//         with the option of Copy and Paste
		private void dataGridViewDuty_cutPercent_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// Built on first use and cached for the cut percent grid, as for the other three
			// menus.
			if (dataGridViewDuty_cutPercent_strip == null)
			{
				dataGridViewDuty_cutPercent_strip = new ContextMenuStrip(this.components ??= new Container());
				dataGridViewDuty_cutPercent_menuCopy = new ToolStripMenuItem();
				dataGridViewDuty_cutPercent_menuPaste = new ToolStripMenuItem();
                
				dataGridViewDuty_cutPercent_menuCopy.Text = "Copy";
				dataGridViewDuty_cutPercent_menuPaste.Text = "Paste";

				dataGridViewDuty_cutPercent_menuCopy.Click += new EventHandler(dataGridViewDuty_cutPercent_Copy_Click);
				dataGridViewDuty_cutPercent_menuPaste.Click += new EventHandler(dataGridViewDuty_cutPercent_Paste_Click);
                
				dataGridViewDuty_cutPercent_strip.Items.Add(dataGridViewDuty_cutPercent_menuCopy);
				dataGridViewDuty_cutPercent_strip.Items.Add(dataGridViewDuty_cutPercent_menuPaste);
			}
			e.ContextMenuStrip = dataGridViewDuty_cutPercent_strip;
		}
        
        
		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPercent  Copy and Paste KeyBoard
		//
		//  This section of code handles a keyboard copy/paste event in dataGridViewDuty_cutPercent
		//
		private void dataGridViewDuty_cutPercent_KeyDown(object sender, KeyEventArgs e)
		{
			// Key handling mirrors the other grids, with the cut percent table type passed on.
			if (e.KeyCode == Keys.C && e.Control)
			{
				Clipboard.SetDataObject(dataGridViewDuty_cutPercent.GetClipboardContent());
				e.Handled = true;
			}

			if (e.KeyCode == Keys.V && e.Control)
			{
				Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_CUTPERCENT, dataGridViewDuty_cutPercent);
				e.Handled = true;
			}

			if ((e.Modifiers & Keys.Control) == Keys.Control)
			{
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					Module1.BoostGridStepValues(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_CUTPERCENT, e, dataGridViewDuty_cutPercent);
					e.Handled = true;
				}
			}

		}



		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPercent  Right-Mouse Click Menu Copy
		//
		//
		//
		private void dataGridViewDuty_cutPercent_Copy_Click(object sender, EventArgs e)
		{
			// Copies the cut percent grid's selected cells to the clipboard.
			Clipboard.SetDataObject(dataGridViewDuty_cutPercent.GetClipboardContent());
		}

		//////////////////////////////////////////////////////////////////////  dataGridViewDuty_cutPercent   Right-Mouse Click Menu Paste
		//
		//
		//
		private void dataGridViewDuty_cutPercent_Paste_Click(object sender, EventArgs e)
		{
			// Menu paste matches the keyboard paste for this grid.
			Module1.BoostGridPaste(boost_type_e.BOOSTTYPE_DUTY, table_type_e.TABLETYPE_DUTY_CUTPERCENT, dataGridViewDuty_cutPercent);
		}

		/// <summary>
		/// The attribute lets this method catch corrupted state exceptions, which .NET 4 otherwise
		/// does not deliver to managed handlers.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally block makes base.Dispose(true) run even if disposing components
					// throws.
					disposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path skips disposeComponents, since other managed objects may already be
				// finalized by then.
				base.Dispose(false);
			}
		}
	}
}
