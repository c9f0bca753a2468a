/*
 * Holds four DataGridView tables of a gears-versus-RPM boost setup: RPM steps, wastegate duty, cut
 * pressure and cut percent. Each grid copies straight to the clipboard. Paste and Ctrl+Up/Down row
 * moves go to Module1.BoostGridPaste and Module1.BoostGridStepValues, tagged with the board type and that grid's table kind.
 * setHasChanged raises haschanged and enables Program, and closing with haschanged set prompts
 * through Module1.AfxMessageBox and may program first. A two-tick timer defers updateRowHeader and
 * setDataTable to a later pass of the message loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using System.Security;
using System.Security.AccessControl;
using Microsoft.Win32.SafeHandles;

namespace TelreTix
{
    public partial class SC1GearsRpm : Form
    {
        /// <summary>
        /// Raw pointer to the boost_gears_rpm_s data, so declaring it needs an unsafe context.
        /// </summary>
        protected unsafe boost_gears_rpm_s* bstGrsRpmPrgPtr;
        /// <summary>
        /// Raised only by setHasChanged and cleared only in the closing handler. While true,
        /// Program is enabled and closing asks about saving.
        /// </summary>
        protected bool haschanged;
        /// <summary>
        /// Set by setDataTable around its Fill calls and cleared after, so the four
        /// CellValueChanged handlers skip BoostGrid.Take while the code itself writes cells. Only
        /// user edits reach the table block and mark the form changed.
        /// </summary>
        protected bool internalChanged;

        /// <summary>
        /// One row, shaped in the table constructor. Its values also become the column headers of
        /// the other three grids through updateColumnHeader, on fill and after each accepted edit.
        /// </summary>
        private DataGridView dataGridViewGears_rpm;
        private Label labelSC1_rpmTable;
        /// <summary>
        /// Passed to BoostGrid.Take with every edit of the RPM grid. Its designer text is the range
        /// shown beside that grid.
        /// </summary>
        private Label labelSC1_rpm_range;
        /// <summary>
        /// Shaped with boost_gears_rpm_s.GEARS rows, one per gear, with columns headed by the RPM
        /// axis values.
        /// </summary>
        private DataGridView dataGridViewGears_duty;
        private Label labelSC1_DutyTable;
        /// <summary>
        /// Shows "(0 - 100)%" and is handed to BoostGrid.Take for duty edits; the cut-pressure and
        /// cut-percent unit labels play the same part for their grids.
        /// </summary>
        private Label labelSC1_duty_rpm_unit;
        private Label labelSC1_duty_rpm;
        private DataGridView dataGridViewGears_cutPressure;
        private Label labelSC1_CutPressureTable;
        private Label labelSC1_cutPressure_rpm_unit;
        private Label labelSC1_cutPressure_rpm;
        private DataGridView dataGridViewGears_cutPercent;
        private Label labelSC1_CutPercentTable;
        private Label labelSC1_cutPrecent_rpm_unit;
        private Label labelSC1_cutPrecent_rpm;
        private Button buttonGears_get_default;
        /// <summary>
        /// Starts disabled in the table constructor. setHasChanged enables it, and the Program
        /// click disables it again.
        /// </summary>
        private Button buttonGears_program;
        /// <summary>
        /// The twelve menu fields below stay null until the first CellContextMenuStripNeeded for
        /// their grid builds them.
        /// </summary>
        private ToolStripMenuItem dataGridViewGears_rpm_menuCopy;
	    private ToolStripMenuItem dataGridViewGears_rpm_menuPaste;
	    private ContextMenuStrip dataGridViewGears_rpm_strip;
	    private ToolStripMenuItem dataGridViewGears_duty_menuCopy;
	    private ToolStripMenuItem dataGridViewGears_duty_menuPaste;
	    private ContextMenuStrip dataGridViewGears_duty_strip;
	    private ToolStripMenuItem dataGridViewGears_cutPressure_menuCopy;
	    private ToolStripMenuItem dataGridViewGears_cutPressure_menuPaste;
	    private ContextMenuStrip dataGridViewGears_cutPressure_strip;
	    private ToolStripMenuItem dataGridViewGears_cutPercent_menuCopy;
	    private ToolStripMenuItem dataGridViewGears_cutPercent_menuPaste;
	    private ContextMenuStrip dataGridViewGears_cutPercent_strip;
        /// <summary>
        /// Stays null until the first context-menu request runs ??= on it. Each strip created after
        /// that registers with this container, so Dispose releases them all.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private uint baroPresKpa;
        /// <summary>
        /// Latch for timer1_Tick: when false, the next tick only arms it; when true, the next tick
        /// does the deferred work. The constructor starts it at false.
        /// </summary>
        private bool rowHeaderEnable;
        private Timer timer1;


        /// <summary>
        /// Only builds the controls. The table pointer, grid shapes and the fill timer come from
        /// the internal constructor that chains here with this(), so a form made through this
        /// constructor alone shows empty grids.
        /// </summary>
        public SC1GearsRpm()
        {
            
	        // If building the controls throws, the half-built form is disposed before the
	        // exception is rethrown, so its controls are not left behind.
	        try
	        {
		        InitializeComponent();
                rowHeaderEnable = false;
	        }
	        catch(Exception)
	        {
		        base.Dispose(true);
		        // A bare throw rethrows the same exception object with its stack trace, after the
		        // partial form is released.
		        throw;
	        }

        }
        /// <summary>
        /// disposing is true when called through Dispose or Close, and false from the finalizer,
        /// where managed members such as components must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
	        // base.Dispose sits in finally, so the form itself is released even when disposing
	        // components throws.
	        try
	        { 
		        if(disposing)
		        {
			        // InitializeComponent never assigns components, so it can still be null here
			        // and must be checked.
			        if (components != null)
			        {
				        // Disposes the lazily built context strips registered in the container.
				        // Without this they would outlive the form.
				        components.Dispose();
			        }
		        }
	        }
	        finally
	        {
		        base.Dispose(disposing);
	        }

        }

        /// <summary>
        /// Called from every CellValueChanged handler after BoostGrid.Take accepts the edit, and
        /// from Factory Defaults. The Program click clears haschanged and disables the button, so
        /// the next edit runs this body again.
        /// </summary>
        protected void setHasChanged()
        {
	        // Only the first change does any work; later calls find the flag set and skip the
	        // button update.
	        if(true != haschanged) 
	        {
		        buttonGears_program.Enabled = true;
                haschanged = true;
	        }
        }
        /// <summary>
        /// Stacks the four grids in one column, each with fixed 87-pixel row headers. Users cannot
        /// add, delete or resize rows or columns, so the table shape comes only from code. The RPM
        /// grid is 37 pixels tall and the other three are 139. Each grid gets its own context-menu,
        /// value-change, data-error and key handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC1GearsRpm));
            this.labelSC1_rpmTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_rpm = new System.Windows.Forms.DataGridView();
            this.buttonGears_program = new System.Windows.Forms.Button();
            this.buttonGears_get_default = new System.Windows.Forms.Button();
            this.labelSC1_DutyTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_duty = new System.Windows.Forms.DataGridView();
            this.labelSC1_duty_rpm = new System.Windows.Forms.Label();
            this.labelSC1_CutPressureTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_cutPressure = new System.Windows.Forms.DataGridView();
            this.labelSC1_cutPressure_rpm = new System.Windows.Forms.Label();
            this.labelSC1_CutPercentTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_cutPercent = new System.Windows.Forms.DataGridView();
            this.labelSC1_cutPrecent_rpm = new System.Windows.Forms.Label();
            this.labelSC1_duty_rpm_unit = new System.Windows.Forms.Label();
            this.labelSC1_cutPrecent_rpm_unit = new System.Windows.Forms.Label();
            this.labelSC1_cutPressure_rpm_unit = new System.Windows.Forms.Label();
            this.labelSC1_rpm_range = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_rpm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_duty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSC1_rpmTable
            // 
            this.labelSC1_rpmTable.AutoSize = true;
            this.labelSC1_rpmTable.Location = new System.Drawing.Point(38, 23);
            this.labelSC1_rpmTable.Name = "labelSC1_rpmTable";
            this.labelSC1_rpmTable.Size = new System.Drawing.Size(119, 13);
            this.labelSC1_rpmTable.TabIndex = 5;
            this.labelSC1_rpmTable.Text = "RPM Incremental Table";
            // 
            // dataGridViewGears_rpm
            // 
            this.dataGridViewGears_rpm.AllowUserToAddRows = false;
            this.dataGridViewGears_rpm.AllowUserToDeleteRows = false;
            this.dataGridViewGears_rpm.AllowUserToResizeColumns = false;
            this.dataGridViewGears_rpm.AllowUserToResizeRows = false;
            this.dataGridViewGears_rpm.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_rpm.ColumnHeadersHeight = 18;
            this.dataGridViewGears_rpm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_rpm.Location = new System.Drawing.Point(38, 40);
            this.dataGridViewGears_rpm.Name = "dataGridViewGears_rpm";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_rpm.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewGears_rpm.RowHeadersWidth = 87;
            this.dataGridViewGears_rpm.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_rpm.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewGears_rpm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_rpm.Size = new System.Drawing.Size(639, 37);
            this.dataGridViewGears_rpm.TabIndex = 0;
            this.dataGridViewGears_rpm.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_rpm_CellContextMenuStripNeeded);
            this.dataGridViewGears_rpm.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_rpm_CellValueChanged);
            this.dataGridViewGears_rpm.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_rpm_DataError);
            this.dataGridViewGears_rpm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_rpm_KeyDown);
            // 
            // buttonGears_program
            // 
            this.buttonGears_program.Location = new System.Drawing.Point(689, 544);
            this.buttonGears_program.Name = "buttonGears_program";
            this.buttonGears_program.Size = new System.Drawing.Size(107, 23);
            this.buttonGears_program.TabIndex = 8;
            this.buttonGears_program.Text = "Program";
            this.buttonGears_program.UseVisualStyleBackColor = true;
            this.buttonGears_program.Click += new System.EventHandler(this.buttonGears_program_Click);
            // 
            // buttonGears_get_default
            // 
            this.buttonGears_get_default.Location = new System.Drawing.Point(689, 505);
            this.buttonGears_get_default.Name = "buttonGears_get_default";
            this.buttonGears_get_default.Size = new System.Drawing.Size(107, 23);
            this.buttonGears_get_default.TabIndex = 7;
            this.buttonGears_get_default.Text = "Factory Defaults";
            this.buttonGears_get_default.UseVisualStyleBackColor = true;
            this.buttonGears_get_default.Click += new System.EventHandler(this.buttonGears_get_default_Click);
            // 
            // labelSC1_DutyTable
            // 
            this.labelSC1_DutyTable.AutoSize = true;
            this.labelSC1_DutyTable.Location = new System.Drawing.Point(38, 84);
            this.labelSC1_DutyTable.Name = "labelSC1_DutyTable";
            this.labelSC1_DutyTable.Size = new System.Drawing.Size(222, 13);
            this.labelSC1_DutyTable.TabIndex = 10;
            this.labelSC1_DutyTable.Text = "Wastegate Duty Table: Duty cycle % vs RPM";
            // 
            // dataGridViewGears_duty
            // 
            this.dataGridViewGears_duty.AllowUserToAddRows = false;
            this.dataGridViewGears_duty.AllowUserToDeleteRows = false;
            this.dataGridViewGears_duty.AllowUserToResizeColumns = false;
            this.dataGridViewGears_duty.AllowUserToResizeRows = false;
            this.dataGridViewGears_duty.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_duty.ColumnHeadersHeight = 18;
            this.dataGridViewGears_duty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_duty.Location = new System.Drawing.Point(38, 101);
            this.dataGridViewGears_duty.Name = "dataGridViewGears_duty";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_duty.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewGears_duty.RowHeadersWidth = 87;
            this.dataGridViewGears_duty.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_duty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_duty.Size = new System.Drawing.Size(639, 139);
            this.dataGridViewGears_duty.TabIndex = 9;
            this.dataGridViewGears_duty.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_duty_CellContextMenuStripNeeded);
            this.dataGridViewGears_duty.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_duty_CellValueChanged);
            this.dataGridViewGears_duty.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_duty_DataError);
            this.dataGridViewGears_duty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_duty_KeyDown);
            // 
            // labelSC1_duty_rpm
            // 
            this.labelSC1_duty_rpm.AutoSize = true;
            this.labelSC1_duty_rpm.Location = new System.Drawing.Point(682, 104);
            this.labelSC1_duty_rpm.Name = "labelSC1_duty_rpm";
            this.labelSC1_duty_rpm.Size = new System.Drawing.Size(31, 13);
            this.labelSC1_duty_rpm.TabIndex = 6;
            this.labelSC1_duty_rpm.Text = "RPM";
            // 
            // labelSC1_CutPressureTable
            // 
            this.labelSC1_CutPressureTable.AutoSize = true;
            this.labelSC1_CutPressureTable.Location = new System.Drawing.Point(38, 247);
            this.labelSC1_CutPressureTable.Name = "labelSC1_CutPressureTable";
            this.labelSC1_CutPressureTable.Size = new System.Drawing.Size(203, 13);
            this.labelSC1_CutPressureTable.TabIndex = 13;
            this.labelSC1_CutPressureTable.Text = "Cut Pressure Table: Cut pressure vs RPM";
            // 
            // dataGridViewGears_cutPressure
            // 
            this.dataGridViewGears_cutPressure.AllowUserToAddRows = false;
            this.dataGridViewGears_cutPressure.AllowUserToDeleteRows = false;
            this.dataGridViewGears_cutPressure.AllowUserToResizeColumns = false;
            this.dataGridViewGears_cutPressure.AllowUserToResizeRows = false;
            this.dataGridViewGears_cutPressure.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_cutPressure.ColumnHeadersHeight = 18;
            this.dataGridViewGears_cutPressure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_cutPressure.Location = new System.Drawing.Point(38, 264);
            this.dataGridViewGears_cutPressure.Name = "dataGridViewGears_cutPressure";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_cutPressure.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewGears_cutPressure.RowHeadersWidth = 87;
            this.dataGridViewGears_cutPressure.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_cutPressure.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_cutPressure.Size = new System.Drawing.Size(639, 139);
            this.dataGridViewGears_cutPressure.TabIndex = 12;
            this.dataGridViewGears_cutPressure.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_cutPressure_CellContextMenuStripNeeded);
            this.dataGridViewGears_cutPressure.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_cutPressure_CellValueChanged);
            this.dataGridViewGears_cutPressure.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_cutPressure_DataError);
            this.dataGridViewGears_cutPressure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_cutPressure_KeyDown);
            // 
            // labelSC1_cutPressure_rpm
            // 
            this.labelSC1_cutPressure_rpm.AutoSize = true;
            this.labelSC1_cutPressure_rpm.Location = new System.Drawing.Point(682, 267);
            this.labelSC1_cutPressure_rpm.Name = "labelSC1_cutPressure_rpm";
            this.labelSC1_cutPressure_rpm.Size = new System.Drawing.Size(31, 13);
            this.labelSC1_cutPressure_rpm.TabIndex = 11;
            this.labelSC1_cutPressure_rpm.Text = "RPM";
            // 
            // labelSC1_CutPercentTable
            // 
            this.labelSC1_CutPercentTable.AutoSize = true;
            this.labelSC1_CutPercentTable.Location = new System.Drawing.Point(38, 411);
            this.labelSC1_CutPercentTable.Name = "labelSC1_CutPercentTable";
            this.labelSC1_CutPercentTable.Size = new System.Drawing.Size(167, 13);
            this.labelSC1_CutPercentTable.TabIndex = 16;
            this.labelSC1_CutPercentTable.Text = "Cut Percent Table: Cut % vs RPM";
            // 
            // dataGridViewGears_cutPercent
            // 
            this.dataGridViewGears_cutPercent.AllowUserToAddRows = false;
            this.dataGridViewGears_cutPercent.AllowUserToDeleteRows = false;
            this.dataGridViewGears_cutPercent.AllowUserToResizeColumns = false;
            this.dataGridViewGears_cutPercent.AllowUserToResizeRows = false;
            this.dataGridViewGears_cutPercent.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_cutPercent.ColumnHeadersHeight = 18;
            this.dataGridViewGears_cutPercent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_cutPercent.Location = new System.Drawing.Point(38, 428);
            this.dataGridViewGears_cutPercent.Name = "dataGridViewGears_cutPercent";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_cutPercent.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewGears_cutPercent.RowHeadersWidth = 87;
            this.dataGridViewGears_cutPercent.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_cutPercent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_cutPercent.Size = new System.Drawing.Size(639, 139);
            this.dataGridViewGears_cutPercent.TabIndex = 15;
            this.dataGridViewGears_cutPercent.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_cutPercent_CellContextMenuStripNeeded);
            this.dataGridViewGears_cutPercent.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_cutPercent_CellValueChanged);
            this.dataGridViewGears_cutPercent.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_cutPercent_DataError);
            this.dataGridViewGears_cutPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_cutPercent_KeyDown);
            // 
            // labelSC1_cutPrecent_rpm
            // 
            this.labelSC1_cutPrecent_rpm.AutoSize = true;
            this.labelSC1_cutPrecent_rpm.Location = new System.Drawing.Point(682, 431);
            this.labelSC1_cutPrecent_rpm.Name = "labelSC1_cutPrecent_rpm";
            this.labelSC1_cutPrecent_rpm.Size = new System.Drawing.Size(31, 13);
            this.labelSC1_cutPrecent_rpm.TabIndex = 14;
            this.labelSC1_cutPrecent_rpm.Text = "RPM";
            // 
            // labelSC1_duty_rpm_unit
            // 
            this.labelSC1_duty_rpm_unit.AutoSize = true;
            this.labelSC1_duty_rpm_unit.Location = new System.Drawing.Point(682, 122);
            this.labelSC1_duty_rpm_unit.Name = "labelSC1_duty_rpm_unit";
            this.labelSC1_duty_rpm_unit.Size = new System.Drawing.Size(54, 13);
            this.labelSC1_duty_rpm_unit.TabIndex = 17;
            this.labelSC1_duty_rpm_unit.Text = "(0 - 100)%";
            // 
            // labelSC1_cutPrecent_rpm_unit
            // 
            this.labelSC1_cutPrecent_rpm_unit.AutoSize = true;
            this.labelSC1_cutPrecent_rpm_unit.Location = new System.Drawing.Point(682, 448);
            this.labelSC1_cutPrecent_rpm_unit.Name = "labelSC1_cutPrecent_rpm_unit";
            this.labelSC1_cutPrecent_rpm_unit.Size = new System.Drawing.Size(54, 13);
            this.labelSC1_cutPrecent_rpm_unit.TabIndex = 18;
            this.labelSC1_cutPrecent_rpm_unit.Text = "(0 - 100)%";
            // 
            // labelSC1_cutPressure_rpm_unit
            // 
            this.labelSC1_cutPressure_rpm_unit.AutoSize = true;
            this.labelSC1_cutPressure_rpm_unit.Location = new System.Drawing.Point(682, 284);
            this.labelSC1_cutPressure_rpm_unit.Name = "labelSC1_cutPressure_rpm_unit";
            this.labelSC1_cutPressure_rpm_unit.Size = new System.Drawing.Size(32, 13);
            this.labelSC1_cutPressure_rpm_unit.TabIndex = 19;
            this.labelSC1_cutPressure_rpm_unit.Text = "(kPa)";
            // 
            // labelSC1_rpm_range
            // 
            this.labelSC1_rpm_range.AutoSize = true;
            this.labelSC1_rpm_range.Location = new System.Drawing.Point(682, 60);
            this.labelSC1_rpm_range.Name = "labelSC1_rpm_range";
            this.labelSC1_rpm_range.Size = new System.Drawing.Size(58, 13);
            this.labelSC1_rpm_range.TabIndex = 20;
            this.labelSC1_rpm_range.Text = "(1 - 10230)";
            // 
            // SC1GearsRpm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 590);
            this.Controls.Add(this.labelSC1_rpm_range);
            this.Controls.Add(this.labelSC1_cutPressure_rpm_unit);
            this.Controls.Add(this.labelSC1_cutPrecent_rpm_unit);
            this.Controls.Add(this.labelSC1_duty_rpm_unit);
            this.Controls.Add(this.labelSC1_CutPercentTable);
            this.Controls.Add(this.dataGridViewGears_cutPercent);
            this.Controls.Add(this.labelSC1_cutPrecent_rpm);
            this.Controls.Add(this.labelSC1_CutPressureTable);
            this.Controls.Add(this.dataGridViewGears_cutPressure);
            this.Controls.Add(this.labelSC1_cutPressure_rpm);
            this.Controls.Add(this.labelSC1_DutyTable);
            this.Controls.Add(this.dataGridViewGears_duty);
            this.Controls.Add(this.buttonGears_program);
            this.Controls.Add(this.buttonGears_get_default);
            this.Controls.Add(this.labelSC1_duty_rpm);
            this.Controls.Add(this.labelSC1_rpmTable);
            this.Controls.Add(this.dataGridViewGears_rpm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SC1GearsRpm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Boost By Gears vs RPM Tables";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SC1GearsRpm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_rpm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_duty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


	    /// <summary>
	    /// Each call builds a new 5 ms WinForms timer that starts at once. Its ticks run on the UI
	    /// thread, so the deferred work waits behind messages already queued.
	    /// </summary>
	    private void InitializeTimer()
	    {
		    // Each call overwrites the field. If the table constructor ever called it twice, the
		    // earlier timer would still run its own two ticks.
		    timer1 = new Timer();
		    // This is a minimum: WinForms timer messages are delivered only when the queue has
		    // nothing else pending, so real gaps are usually longer.
		    timer1.Interval = 5;
		    timer1.Enabled = true;
            // Subscribing after Enabled is set is fine. Ticks come through this thread's message
            // loop, so none can run before this method returns.
            timer1.Tick += new EventHandler(timer1_Tick);
	    }

        private void timer1_Tick(Object sender, EventArgs e)
        {
            // Example: tick one finds the latch false and only sets it. Tick two, about one
            // interval later, refreshes row headers and data, then stops the timer and resets the
            // latch. The work therefore runs once for each InitializeTimer call.
            if (rowHeaderEnable)
            {
                // Row headers are set before the data. setDataTable then fills the cells and,
                // last, the column headers from the RPM axis.
                updateRowHeader();
                setDataTable();
                // Without this the timer would keep going and call setDataTable on every second
                // tick, reloading the grids from the block while the user edits.
                timer1.Enabled = false;
                // With the latch back at false, a timer started again would also wait one empty
                // tick before doing the work.
                rowHeaderEnable = false;
            }
            else
            {
                rowHeaderEnable = true;
            }
        }

        /// <summary>
        /// e.Cancel is never set, so the form closes whatever the user answers. The box only
        /// decides whether the tables are programmed first.
        /// </summary>
        private void SC1GearsRpm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
	        // The flag is cleared whatever the answer, so a repeated close request does not ask
	        // again. A return of 6 runs the Program button's handler, passing the closing
	        // arguments as its EventArgs.
	        if(true == haschanged)
	        {
		        if(Module1.AfxMessageBox(1249u, 4u, uint.MaxValue) == 6)
		        {
			        // The Program handler also clears haschanged and disables the button. The line
			        // below repeats the clear for the path where the box does not return 6.
			        buttonGears_program_Click( sender, e );
		        }
		        haschanged = false;
	        }

        }
	

        private void dataGridViewGears_rpm_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
	        // The strip and its two items are built on the first request and cached in the field.
	        // Every later cell, in any row or column, gets that same menu instead of a new one.
	        if(dataGridViewGears_rpm_strip == null)
	        {
		        // ??= creates the container on the first strip of any grid. Strips built later for
		        // the other grids join that same container.
		        dataGridViewGears_rpm_strip = new ContextMenuStrip(this.components ??= new Container());
		        dataGridViewGears_rpm_menuCopy = new ToolStripMenuItem();
		        dataGridViewGears_rpm_menuPaste = new ToolStripMenuItem();
		        dataGridViewGears_rpm_menuCopy.Text = "Copy";
		        dataGridViewGears_rpm_menuPaste.Text = "Paste";
		        // Each item is wired once, when the strip is built. Because the strip is cached,
		        // handlers are never added twice.
		        dataGridViewGears_rpm_menuCopy.Click += new EventHandler( dataGridViewGears_rpm_Copy_Click ); 
		        dataGridViewGears_rpm_menuPaste.Click += new EventHandler( dataGridViewGears_rpm_Paste_Click ); 
		        dataGridViewGears_rpm_strip.Items.Add( dataGridViewGears_rpm_menuCopy );
		        dataGridViewGears_rpm_strip.Items.Add( dataGridViewGears_rpm_menuPaste );
	        }
	        // Assigning the strip here makes the grid show it for the right-clicked cell, header
	        // cells included, since the handler never checks the row or column index.
	        e.ContextMenuStrip = dataGridViewGears_rpm_strip;


        }

        /// <summary>
        /// The three checks are separate ifs, but C, V and the arrows are different key codes, so
        /// at most one branch runs for one key press.
        /// </summary>
        private void dataGridViewGears_rpm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Copy puts the selected cells on the clipboard in the grid's own format. Setting
            // Handled keeps the grid from also acting on the key.
            if (e.KeyCode == Keys.C && e.Control)
            {
                // Copies only the selected cells, since SelectionMode is CellSelect, in the
                // formats DataGridView builds for its clipboard content.
                Clipboard.SetDataObject(dataGridViewGears_rpm.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Paste is not parsed here. The grid goes to Module1.BoostGridPaste together with the board
                // type and C_RPM_TABLE.
                Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_RPM_TABLE, dataGridViewGears_rpm);
                e.Handled = true;
            }
            // Only the Control bit is tested. For example, Ctrl+Shift+Up gives Modifiers = Control
            // | Shift, and masking with Control still yields Control, so it is routed as a row
            // move too.
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    // The whole KeyEventArgs is passed on, so Module1.BoostGridStepValues receives the pressed
                    // arrow. Handled then stops the grid from also moving its current cell.
                    Module1.BoostGridStepValues(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_RPM_TABLE, e, dataGridViewGears_rpm);
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// The menu Copy produces the same clipboard content as Ctrl+C on this grid.
        /// </summary>
        private void dataGridViewGears_rpm_Copy_Click(object sender, EventArgs e)
        {
	            Clipboard.SetDataObject(dataGridViewGears_rpm.GetClipboardContent());
        }

        private void dataGridViewGears_rpm_Paste_Click(object sender, EventArgs e)
        {
	            // Menu paste makes the same Module1.BoostGridPaste call as the V key, so both paths act
	            // alike.
	            Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM,table_type_e.C_RPM_TABLE,dataGridViewGears_rpm);
        }

        /// <summary>
        /// The strip is built only when a duty cell first asks for a menu, so it does not exist
        /// before that point.
        /// </summary>
        private void dataGridViewGears_duty_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
	        // Same lazy, cached strip as the RPM grid, wired to the duty copy and paste handlers.
	        if(dataGridViewGears_duty_strip == null)
	        {
		        dataGridViewGears_duty_strip = new ContextMenuStrip(this.components ??= new Container());
		        dataGridViewGears_duty_menuCopy = new ToolStripMenuItem();
		        dataGridViewGears_duty_menuPaste = new ToolStripMenuItem();
		        dataGridViewGears_duty_menuCopy.Text = "Copy";
		        dataGridViewGears_duty_menuPaste.Text = "Paste";
		        dataGridViewGears_duty_menuCopy.Click += new EventHandler( dataGridViewGears_duty_Copy_Click ); 
		        dataGridViewGears_duty_menuPaste.Click += new EventHandler( dataGridViewGears_duty_Paste_Click ); 
		        dataGridViewGears_duty_strip.Items.Add( dataGridViewGears_duty_menuCopy );
		        dataGridViewGears_duty_strip.Items.Add( dataGridViewGears_duty_menuPaste );
	        }
	        e.ContextMenuStrip = dataGridViewGears_duty_strip;


        }

        /// <summary>
        /// Same key routing as the RPM grid: Ctrl+C copies locally, while paste and Ctrl+arrow go
        /// to Module1 tagged as the duty table.
        /// </summary>
        private void dataGridViewGears_duty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                // Copies the duty cells selected by the user.
                Clipboard.SetDataObject(dataGridViewGears_duty.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Same routing as the RPM grid, but C_WGDC_RPM_TABLE marks this as the duty table.
                Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_WGDC_RPM_TABLE, dataGridViewGears_duty);
                e.Handled = true;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    // Row moves for the duty grid take the same Module1.BoostGridStepValues path with the duty
                    // table kind.
                    Module1.BoostGridStepValues(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_WGDC_RPM_TABLE, e, dataGridViewGears_duty);
                    e.Handled = true;
                }
            }


        }

        /// <summary>
        /// Menu copy for the duty grid, the same as Ctrl+C.
        /// </summary>
        private void dataGridViewGears_duty_Copy_Click(object sender, EventArgs e)
        {
	            Clipboard.SetDataObject(dataGridViewGears_duty.GetClipboardContent());
        }

        /// <summary>
        /// Menu paste uses the same table kind as the V key path, so both paste routes treat the
        /// duty grid alike.
        /// </summary>
        private void dataGridViewGears_duty_Paste_Click(object sender, EventArgs e)
        {
	            Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM,table_type_e.C_WGDC_RPM_TABLE,dataGridViewGears_duty);
        }

        /// <summary>
        /// The cut-pressure grid gets its own strip, so its Copy and Paste items act only on this
        /// grid.
        /// </summary>
        private void dataGridViewGears_cutPressure_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
	        // Lazily built and cached like the other strips, wired to the cut-pressure handlers.
	        if(dataGridViewGears_cutPressure_strip == null)
	        {
		        dataGridViewGears_cutPressure_strip = new ContextMenuStrip(this.components ??= new Container());
		        dataGridViewGears_cutPressure_menuCopy = new ToolStripMenuItem();
		        dataGridViewGears_cutPressure_menuPaste = new ToolStripMenuItem();
		        dataGridViewGears_cutPressure_menuCopy.Text = "Copy";
		        dataGridViewGears_cutPressure_menuPaste.Text = "Paste";
		        dataGridViewGears_cutPressure_menuCopy.Click += new EventHandler( dataGridViewGears_cutPressure_Copy_Click ); 
		        dataGridViewGears_cutPressure_menuPaste.Click += new EventHandler( dataGridViewGears_cutPressure_Paste_Click ); 
		        dataGridViewGears_cutPressure_strip.Items.Add( dataGridViewGears_cutPressure_menuCopy );
		        dataGridViewGears_cutPressure_strip.Items.Add( dataGridViewGears_cutPressure_menuPaste );
	        }
	        e.ContextMenuStrip = dataGridViewGears_cutPressure_strip;


        }

        /// <summary>
        /// Key handling for the cut-pressure grid follows the same three checks as the other grids.
        /// </summary>
        private void dataGridViewGears_cutPressure_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                // Ctrl+C copies locally, without Module1; only paste and row moves are routed out.
                Clipboard.SetDataObject(dataGridViewGears_cutPressure.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Paste for the cut-pressure grid is tagged C_CUT_PRESSURE_RPM_TABLE, keeping it
                // apart from the other tables.
                Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_CUT_PRESSURE_RPM_TABLE, dataGridViewGears_cutPressure);
                e.Handled = true;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    // The row move is tagged with the cut-pressure table kind; Handled blocks the
                    // grid's own arrow navigation.
                    Module1.BoostGridStepValues(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_CUT_PRESSURE_RPM_TABLE, e, dataGridViewGears_cutPressure);
                    e.Handled = true;
                }
            }


        }

        /// <summary>
        /// Same clipboard content as Ctrl+C on the cut-pressure grid.
        /// </summary>
        private void dataGridViewGears_cutPressure_Copy_Click(object sender, EventArgs e)
        {
	            Clipboard.SetDataObject(dataGridViewGears_cutPressure.GetClipboardContent());
        }

        private void dataGridViewGears_cutPressure_Paste_Click(object sender, EventArgs e)
        {
	            // Matches the V key path, with the cut-pressure table kind.
	            Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM,table_type_e.C_CUT_PRESSURE_RPM_TABLE,dataGridViewGears_cutPressure);
        }

        /// <summary>
        /// The cut-percent strip is built on first request too and kept for later cells of this
        /// grid only.
        /// </summary>
        private void dataGridViewGears_cutPercent_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
	        // Lazily built and cached like the other strips, wired to the cut-percent handlers.
	        if(dataGridViewGears_cutPercent_strip == null)
	        {
		        dataGridViewGears_cutPercent_strip = new ContextMenuStrip(this.components ??= new Container());
		        dataGridViewGears_cutPercent_menuCopy = new ToolStripMenuItem();
		        dataGridViewGears_cutPercent_menuPaste = new ToolStripMenuItem();
		        dataGridViewGears_cutPercent_menuCopy.Text = "Copy";
		        dataGridViewGears_cutPercent_menuPaste.Text = "Paste";
		        dataGridViewGears_cutPercent_menuCopy.Click += new EventHandler( dataGridViewGears_cutPercent_Copy_Click ); 
		        dataGridViewGears_cutPercent_menuPaste.Click += new EventHandler( dataGridViewGears_cutPercent_Paste_Click ); 
		        dataGridViewGears_cutPercent_strip.Items.Add( dataGridViewGears_cutPercent_menuCopy );
		        dataGridViewGears_cutPercent_strip.Items.Add( dataGridViewGears_cutPercent_menuPaste );
	        }
	        e.ContextMenuStrip = dataGridViewGears_cutPercent_strip;


        }

        /// <summary>
        /// The last of the four key handlers; its table kind is C_CUT_PERCENT_RPM_TABLE throughout.
        /// </summary>
        private void dataGridViewGears_cutPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                // Ctrl+C on the cut-percent grid, with Handled set after the copy as in the other
                // grids.
                Clipboard.SetDataObject(dataGridViewGears_cutPercent.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Paste for the cut-percent grid is tagged C_CUT_PERCENT_RPM_TABLE.
                Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_CUT_PERCENT_RPM_TABLE, dataGridViewGears_cutPercent);
                e.Handled = true;
            }
            // Like the other grids, this also accepts Ctrl with Shift or Alt held, since only the
            // Control bit is masked.
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    // The row move is tagged with the cut-percent table kind, matching the paste
                    // call above.
                    Module1.BoostGridStepValues(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM, table_type_e.C_CUT_PERCENT_RPM_TABLE, e, dataGridViewGears_cutPercent);
                    e.Handled = true;
                }
            }


        }

        /// <summary>
        /// Menu copy for the cut-percent grid, the same as its Ctrl+C branch.
        /// </summary>
        private void dataGridViewGears_cutPercent_Copy_Click(object sender, EventArgs e)
        {
	            Clipboard.SetDataObject(dataGridViewGears_cutPercent.GetClipboardContent());
        }

        private void dataGridViewGears_cutPercent_Paste_Click(object sender, EventArgs e)
        {
	            // Menu paste matches the V key path for this grid.
	            Module1.BoostGridPaste(boost_type_e.C_SC1_BOOST_BY_GEARS_RPM,table_type_e.C_CUT_PERCENT_RPM_TABLE,dataGridViewGears_cutPercent);
        }
    }
}
