/*
 * Hosts four DataGridViews that share one row of throttle breakpoints: the breakpoint grid, then
 * duty, cut-pressure and cut-percent grids whose column headers come from the first ushort values
 * behind bstGrsTpsPrgPtr. Every grid gets the same lazily built Copy/Paste context menu and the
 * same key handling, and paste and row moves go to Module1 with a table_type_e that tells the
 * grids apart. setHasChanged enables the Program button and raises haschanged, and closing while
 * that flag is set offers to program first. A 5 ms timer puts off filling row headers and table
 * data by one tick, and verifyGearsTpsTable keeps each breakpoint at or below 100 and strictly
 * between its neighbours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace TelreTix
{
    public partial class SC1GearsTps : System.Windows.Forms.Form
    {


        /// <summary>
        /// If InitializeComponent throws, the finally block disposes the partly built form before
        /// the exception leaves. rowHeaderEnable starts false, so the first timer tick only arms
        /// the deferred fill.
        /// </summary>
        public unsafe SC1GearsTps()
        {
            // initialized becomes true only after InitializeComponent and the flag reset both
            // finish. The finally block can then tell a thrown exception from a normal exit
            // without catching it, so the exception still reaches the caller.
            bool initialized = false;
            try
            {
                // InitializeComponent builds all four grids and wires their handlers. If it
                // throws, the lines below never run and initialized stays false.
                InitializeComponent();
                rowHeaderEnable = false;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    // Calling base.Dispose directly skips this class's override, so
                    // disposeComponents does not run. At this point components is still null,
                    // because only the context-menu handlers create that container.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Releases the designer container when one exists; Dispose calls this before handing off
        /// to the base form.
        /// </summary>
        private void disposeComponents()
        {
            // Reading the field once into a local makes the null check and the Dispose call act on
            // the same object.
            IContainer container = this.components;
            if (container != null)
            {
                // Disposing the container also disposes each component added to it. Here those are
                // the context-menu strips built on demand by the four CellContextMenuStripNeeded
                // handlers.
                container.Dispose();
            }
        }

        /// <summary>
        /// Only the first change after a reset touches the UI. Later calls find haschanged already
        /// true and do nothing, so the Program button is enabled once and stays enabled.
        /// </summary>
        protected void setHasChanged()
        {
            if (haschanged != true)
            {
                this.buttonGears_program.Enabled = true;
                this.haschanged = true;
            }
        }


        /// <summary>
        /// Lays out the grids top to bottom in the order breakpoints, duty, cut pressure, cut
        /// percent. Each grid gets its own context-menu, value-changed, data-error and key
        /// handlers, and the form gets the two buttons and the closing handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC1GearsTps));
            this.labelSC1_cutPressure_unit = new System.Windows.Forms.Label();
            this.labelSC1_cutPrecent_unit = new System.Windows.Forms.Label();
            this.labelSC1_duty_unit = new System.Windows.Forms.Label();
            this.labelSC1_tps_CutPercentTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_cutPercent = new System.Windows.Forms.DataGridView();
            this.labelSC1_cutPrecent_tps = new System.Windows.Forms.Label();
            this.labelSC1_tps_CutPressureTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_cutPressure = new System.Windows.Forms.DataGridView();
            this.labelSC1_cutPressure_tps = new System.Windows.Forms.Label();
            this.labelSC1_tps_DutyTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_duty = new System.Windows.Forms.DataGridView();
            this.buttonGears_program = new System.Windows.Forms.Button();
            this.buttonGears_get_default = new System.Windows.Forms.Button();
            this.labelSC1_duty_tps = new System.Windows.Forms.Label();
            this.labelSC1_tpsTable = new System.Windows.Forms.Label();
            this.dataGridViewGears_tps = new System.Windows.Forms.DataGridView();
            this.labelSC1_tps_range = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_duty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_tps)).BeginInit();
            this.SuspendLayout();
            this.labelSC1_cutPressure_unit.AutoSize = true;
            this.labelSC1_cutPressure_unit.Location = new System.Drawing.Point(683, 284);
            this.labelSC1_cutPressure_unit.Name = "labelSC1_cutPressure_unit";
            this.labelSC1_cutPressure_unit.Size = new System.Drawing.Size(32, 13);
            this.labelSC1_cutPressure_unit.TabIndex = 35;
            this.labelSC1_cutPressure_unit.Text = "(kPa)";
            this.labelSC1_cutPrecent_unit.AutoSize = true;
            this.labelSC1_cutPrecent_unit.Location = new System.Drawing.Point(683, 448);
            this.labelSC1_cutPrecent_unit.Name = "labelSC1_cutPrecent_unit";
            this.labelSC1_cutPrecent_unit.Size = new System.Drawing.Size(54, 13);
            this.labelSC1_cutPrecent_unit.TabIndex = 34;
            this.labelSC1_cutPrecent_unit.Text = "(0 - 100)%";
            this.labelSC1_duty_unit.AutoSize = true;
            this.labelSC1_duty_unit.Location = new System.Drawing.Point(683, 122);
            this.labelSC1_duty_unit.Name = "labelSC1_duty_unit";
            this.labelSC1_duty_unit.Size = new System.Drawing.Size(54, 13);
            this.labelSC1_duty_unit.TabIndex = 33;
            this.labelSC1_duty_unit.Text = "(0 - 100)%";
            this.labelSC1_tps_CutPercentTable.AutoSize = true;
            this.labelSC1_tps_CutPercentTable.Location = new System.Drawing.Point(38, 411);
            this.labelSC1_tps_CutPercentTable.Name = "labelSC1_tps_CutPercentTable";
            this.labelSC1_tps_CutPercentTable.Size = new System.Drawing.Size(164, 13);
            this.labelSC1_tps_CutPercentTable.TabIndex = 32;
            this.labelSC1_tps_CutPercentTable.Text = "Cut Percent Table: Cut % vs TPS\r\n";
            this.dataGridViewGears_cutPercent.AllowUserToAddRows = false;
            this.dataGridViewGears_cutPercent.AllowUserToDeleteRows = false;
            this.dataGridViewGears_cutPercent.AllowUserToResizeColumns = false;
            this.dataGridViewGears_cutPercent.AllowUserToResizeRows = false;
            this.dataGridViewGears_cutPercent.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_cutPercent.ColumnHeadersHeight = 18;
            this.dataGridViewGears_cutPercent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_cutPercent.Location = new System.Drawing.Point(38, 428);
            this.dataGridViewGears_cutPercent.Name = "dataGridViewGears_cutPercent";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_cutPercent.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewGears_cutPercent.RowHeadersWidth = 87;
            this.dataGridViewGears_cutPercent.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_cutPercent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_cutPercent.Size = new System.Drawing.Size(639, 139);
            this.dataGridViewGears_cutPercent.TabIndex = 31;
            this.dataGridViewGears_cutPercent.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_cutPercent_CellContextMenuStripNeeded);
            this.dataGridViewGears_cutPercent.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_cutPercent_CellValueChanged);
            this.dataGridViewGears_cutPercent.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_cutPercent_DataError);
            this.dataGridViewGears_cutPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_cutPercent_KeyDown);
           
            this.labelSC1_cutPrecent_tps.AutoSize = true;
            this.labelSC1_cutPrecent_tps.Location = new System.Drawing.Point(683, 431);
            this.labelSC1_cutPrecent_tps.Name = "labelSC1_cutPrecent_tps";
            this.labelSC1_cutPrecent_tps.Size = new System.Drawing.Size(28, 13);
            this.labelSC1_cutPrecent_tps.TabIndex = 30;
            this.labelSC1_cutPrecent_tps.Text = "TPS";
            this.labelSC1_tps_CutPressureTable.AutoSize = true;
            this.labelSC1_tps_CutPressureTable.Location = new System.Drawing.Point(38, 247);
            this.labelSC1_tps_CutPressureTable.Name = "labelSC1_tps_CutPressureTable";
            this.labelSC1_tps_CutPressureTable.Size = new System.Drawing.Size(200, 13);
            this.labelSC1_tps_CutPressureTable.TabIndex = 29;
            this.labelSC1_tps_CutPressureTable.Text = "Cut Pressure Table: Cut pressure vs TPS";
            this.dataGridViewGears_cutPressure.AllowUserToAddRows = false;
            this.dataGridViewGears_cutPressure.AllowUserToDeleteRows = false;
            this.dataGridViewGears_cutPressure.AllowUserToResizeColumns = false;
            this.dataGridViewGears_cutPressure.AllowUserToResizeRows = false;
            this.dataGridViewGears_cutPressure.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_cutPressure.ColumnHeadersHeight = 18;
            this.dataGridViewGears_cutPressure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_cutPressure.Location = new System.Drawing.Point(38, 264);
            this.dataGridViewGears_cutPressure.Name = "dataGridViewGears_cutPressure";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_cutPressure.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewGears_cutPressure.RowHeadersWidth = 87;
            this.dataGridViewGears_cutPressure.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_cutPressure.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_cutPressure.Size = new System.Drawing.Size(639, 139);
            this.dataGridViewGears_cutPressure.TabIndex = 28;
            this.dataGridViewGears_cutPressure.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_cutPressure_CellContextMenuStripNeeded);
            this.dataGridViewGears_cutPressure.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_cutPressure_CellValueChanged);
            this.dataGridViewGears_cutPressure.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_cutPressure_DataError);
            this.dataGridViewGears_cutPressure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_cutPressure_KeyDown);
            
            this.labelSC1_cutPressure_tps.AutoSize = true;
            this.labelSC1_cutPressure_tps.Location = new System.Drawing.Point(683, 267);
            this.labelSC1_cutPressure_tps.Name = "labelSC1_cutPressure_tps";
            this.labelSC1_cutPressure_tps.Size = new System.Drawing.Size(28, 13);
            this.labelSC1_cutPressure_tps.TabIndex = 27;
            this.labelSC1_cutPressure_tps.Text = "TPS";
            this.labelSC1_tps_DutyTable.AutoSize = true;
            this.labelSC1_tps_DutyTable.Location = new System.Drawing.Point(38, 84);
            this.labelSC1_tps_DutyTable.Name = "labelSC1_tps_DutyTable";
            this.labelSC1_tps_DutyTable.Size = new System.Drawing.Size(219, 13);
            this.labelSC1_tps_DutyTable.TabIndex = 26;
            this.labelSC1_tps_DutyTable.Text = "Wastegate Duty Table: Duty cycle % vs TPS";
            this.dataGridViewGears_duty.AllowUserToAddRows = false;
            this.dataGridViewGears_duty.AllowUserToDeleteRows = false;
            this.dataGridViewGears_duty.AllowUserToResizeColumns = false;
            this.dataGridViewGears_duty.AllowUserToResizeRows = false;
            this.dataGridViewGears_duty.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_duty.ColumnHeadersHeight = 18;
            this.dataGridViewGears_duty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_duty.Location = new System.Drawing.Point(38, 101);
            this.dataGridViewGears_duty.Name = "dataGridViewGears_duty";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_duty.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewGears_duty.RowHeadersWidth = 87;
            this.dataGridViewGears_duty.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_duty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_duty.Size = new System.Drawing.Size(639, 139);
            this.dataGridViewGears_duty.TabIndex = 25;
            this.dataGridViewGears_duty.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_duty_CellContextMenuStripNeeded);
            this.dataGridViewGears_duty.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_duty_CellValueChanged);
            this.dataGridViewGears_duty.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_duty_DataError);
            this.dataGridViewGears_duty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_duty_KeyDown);
           
            this.buttonGears_program.Location = new System.Drawing.Point(689, 544);
            this.buttonGears_program.Name = "buttonGears_program";
            this.buttonGears_program.Size = new System.Drawing.Size(107, 23);
            this.buttonGears_program.TabIndex = 24;
            this.buttonGears_program.Text = "Program";
            this.buttonGears_program.UseVisualStyleBackColor = true;
            this.buttonGears_program.Click += new System.EventHandler(this.buttonGears_program_Click);
            this.buttonGears_get_default.Location = new System.Drawing.Point(689, 505);
            this.buttonGears_get_default.Name = "buttonGears_get_default";
            this.buttonGears_get_default.Size = new System.Drawing.Size(107, 23);
            this.buttonGears_get_default.TabIndex = 23;
            this.buttonGears_get_default.Text = "Factory Defaults";
            this.buttonGears_get_default.UseVisualStyleBackColor = true;
            this.buttonGears_get_default.Click += new System.EventHandler(this.buttonGears_get_default_Click);
            this.labelSC1_duty_tps.AutoSize = true;
            this.labelSC1_duty_tps.Location = new System.Drawing.Point(683, 104);
            this.labelSC1_duty_tps.Name = "labelSC1_duty_tps";
            this.labelSC1_duty_tps.Size = new System.Drawing.Size(28, 13);
            this.labelSC1_duty_tps.TabIndex = 22;
            this.labelSC1_duty_tps.Text = "TPS";
            this.labelSC1_tpsTable.AutoSize = true;
            this.labelSC1_tpsTable.Location = new System.Drawing.Point(38, 23);
            this.labelSC1_tpsTable.Name = "labelSC1_tpsTable";
            this.labelSC1_tpsTable.Size = new System.Drawing.Size(116, 13);
            this.labelSC1_tpsTable.TabIndex = 21;
            this.labelSC1_tpsTable.Text = "TPS Incremental Table";
            this.dataGridViewGears_tps.AllowUserToAddRows = false;
            this.dataGridViewGears_tps.AllowUserToDeleteRows = false;
            this.dataGridViewGears_tps.AllowUserToResizeColumns = false;
            this.dataGridViewGears_tps.AllowUserToResizeRows = false;
            this.dataGridViewGears_tps.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.dataGridViewGears_tps.ColumnHeadersHeight = 18;
            this.dataGridViewGears_tps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGears_tps.Location = new System.Drawing.Point(38, 40);
            this.dataGridViewGears_tps.Name = "dataGridViewGears_tps";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGears_tps.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewGears_tps.RowHeadersWidth = 87;
            this.dataGridViewGears_tps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGears_tps.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewGears_tps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGears_tps.Size = new System.Drawing.Size(639, 37);
            this.dataGridViewGears_tps.TabIndex = 20;
            this.dataGridViewGears_tps.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewGears_tps_CellContextMenuStripNeeded);
            this.dataGridViewGears_tps.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGears_tps_CellValueChanged);
            this.dataGridViewGears_tps.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGears_tps_DataError);
            this.dataGridViewGears_tps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGears_tps_KeyDown);
            this.labelSC1_tps_range.AutoSize = true;
            this.labelSC1_tps_range.Location = new System.Drawing.Point(683, 62);
            this.labelSC1_tps_range.Name = "labelSC1_tps_range";
            this.labelSC1_tps_range.Size = new System.Drawing.Size(54, 13);
            this.labelSC1_tps_range.TabIndex = 36;
            this.labelSC1_tps_range.Text = "(0 - 100)%";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 590);
            this.Controls.Add(this.labelSC1_tps_range);
            this.Controls.Add(this.labelSC1_cutPressure_unit);
            this.Controls.Add(this.labelSC1_cutPrecent_unit);
            this.Controls.Add(this.labelSC1_duty_unit);
            this.Controls.Add(this.labelSC1_tps_CutPercentTable);
            this.Controls.Add(this.dataGridViewGears_cutPercent);
            this.Controls.Add(this.labelSC1_cutPrecent_tps);
            this.Controls.Add(this.labelSC1_tps_CutPressureTable);
            this.Controls.Add(this.dataGridViewGears_cutPressure);
            this.Controls.Add(this.labelSC1_cutPressure_tps);
            this.Controls.Add(this.labelSC1_tps_DutyTable);
            this.Controls.Add(this.dataGridViewGears_duty);
            this.Controls.Add(this.buttonGears_program);
            this.Controls.Add(this.buttonGears_get_default);
            this.Controls.Add(this.labelSC1_duty_tps);
            this.Controls.Add(this.labelSC1_tpsTable);
            this.Controls.Add(this.dataGridViewGears_tps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SC1GearsTps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Boost By Gears vs TPS Tables";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SC1GearsTps_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_cutPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_duty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGears_tps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Starts a Windows Forms timer, whose ticks run on the UI thread; the tick handler
        /// switches it off after the deferred fill has run once.
        /// </summary>
        private void InitializeTimer()
        {
            // Each call builds a new Timer and attaches the tick handler to it. The field then
            // refers to the newest one, and the tick handler disables the timer through that
            // field.
            this.timer1 = new Timer();
            // A Windows Forms timer is much coarser than 5 ms, so the real gap between ticks is
            // set by the system timer and the message loop, not by this number.
            this.timer1.Interval = 5;
            // Enabling before subscribing does not lose a tick. The ticks arrive as messages on
            // the UI thread, which cannot process them until this method returns.
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Two-tick gate: the first tick only sets rowHeaderEnable, and the second fills row
            // headers and table data and stops the timer. The work therefore runs no sooner than
            // the second 5 ms tick.
            if (rowHeaderEnable == true)
            {
                // Row headers are filled first and then the table data. Both calls run on the UI
                // thread in the same tick, so no user edit can run between them.
                updateRowHeader();
                setDataTable();
                // Disabling the timer stops any further tick from repeating the fill. Clearing the
                // flag makes a re-enabled timer wait one tick again.
                timer1.Enabled = false;
                rowHeaderEnable = false;
            }
            else
            {
                // The first tick does none of the deferred work. It only arms the next tick, which
                // gives the form at least one more pass of its message loop before the fill.
                rowHeaderEnable = true;
            }
        }

        //SC1GearsTps.updateColumnHeader
        private unsafe void updateColumnHeader()
        {
            // Reads the struct behind bstGrsTpsPrgPtr as a run of ushort TPS values, one per
            // column, and nothing bounds the read. The pointer must therefore be set and hold at
            // least as many values as each grid has columns. Example: values 0, 10, 20 give
            // headers "0", "10", "20".
            ushort* tpsValues = (ushort*)bstGrsTpsPrgPtr;

            // index walks the ushort run in step with the columns, so column i takes the value at
            // an offset of i times 2 bytes from the start of the struct.
            int index = 0;
            // Only the duty, cut-pressure and cut-percent grids are relabelled here. The
            // breakpoint grid's own column headers are left as they are.
            foreach (DataGridViewColumn column in dataGridViewGears_duty.Columns)
            {
                // The ushort widens to int, so Convert.ToString gives plain decimal text. A stored
                // 65535 shows as "65535", not as a negative number.
                int tps = tpsValues[index];
                index++;
                column.HeaderText = Convert.ToString(tps);
            }

            // Restarting at 0 for each grid makes column i of all three tables show breakpoint i.
            index = 0;
            foreach (DataGridViewColumn column in dataGridViewGears_cutPressure.Columns)
            {
                // This loop uses the same offsets as the duty loop. If this grid has more columns
                // than the duty grid, it reads further into the struct.
                int tps = tpsValues[index];
                index++;
                column.HeaderText = Convert.ToString(tps);
            }

            index = 0;
            foreach (DataGridViewColumn column in dataGridViewGears_cutPercent.Columns)
            {
                int tps = tpsValues[index];
                index++;
                column.HeaderText = Convert.ToString(tps);
            }
        }

        //SC1GearsTps.verifyGearsTpsTable
        [return: MarshalAs(UnmanagedType.U1)]
        private bool verifyGearsTpsTable(int row, int col)
        {
            // A breakpoint passes only if it is at most 100 and strictly above its left neighbour
            // and below its right neighbour in the same row.
            bool valid = true;
            // Rows[row] throws ArgumentOutOfRangeException when row is outside the grid, so
            // callers must pass the index of an existing row.
            DataGridViewRow gridRow = dataGridViewGears_tps.Rows[row];
            // Convert.ToInt32 turns a null cell into 0 and throws on text that is not a number, so
            // an empty neighbour counts as 0.
            int value = Convert.ToInt32(gridRow.Cells[col].Value);

            // A value above 100 fails at once, before any neighbour cell is read. Values below 0
            // are not caught here; they fail only through the left-neighbour test.
            if (value > 100)
            {
                valid = false;
            }
            else
            {
                int previous;
                // For columns after the first, the left bound is the neighbour's current cell
                // value. An edit is therefore judged against what the grid shows now, not against
                // stored data.
                if (col > 0)
                {
                    previous = Convert.ToInt32(gridRow.Cells[col - 1].Value);
                }
                else
                {
                    // The -1 sentinel lets column 0 take 0 but rejects any negative value, because
                    // -1 >= value then holds.
                    previous = -1;
                }
                int next;
                // Reading col + 1 for every col below 10 means the row needs at least 11 columns
                // whenever col can reach 9.
                if (col < 10)
                {
                    next = Convert.ToInt32(gridRow.Cells[col + 1].Value);
                }
                else
                {
                    // Column 10 is treated as the last one. 101 as its right bound lets it reach
                    // 100, which the earlier check already caps.
                    next = 101;
                }
                // Strict on both sides: with neighbours 10 and 30, a value of 20 passes, but 10 or
                // 30 fails because equal breakpoints are rejected.
                if (previous >= value || value >= next)
                    valid = false;
            }

            // Example: cells 0, 5, 12 with col 1 give value 5, previous 0 and next 12, and 0 < 5 <
            // 12 returns true. Editing the middle cell to 0 makes previous >= value, so the result
            // is false.
            return valid;
        }

        //SC1GearsTps.SC1GearsTps_FormClosing
        private void SC1GearsTps_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is never cancelled here. When the prompt returns 6, the Program click
            // handler runs with the closing args before the form goes. haschanged is cleared
            // either way, so a second close does not prompt again.
            if (haschanged == true)
            {
                
                if (Module1.AfxMessageBox(1249u, 4u, uint.MaxValue) == 6)
                {
                    // The FormClosingEventArgs is passed on as the click handler's EventArgs, and
                    // sender is the form rather than the button.
                    buttonGears_program_Click(sender, e);
                }
                // The flag is cleared without disabling the Program button. After this, only the
                // flag, and not the button state, shows that no prompt is owed.
                haschanged = false;
            }
        }

        //SC1GearsTps.dataGridViewGears_tps_CellContextMenuStripNeeded
        private void dataGridViewGears_tps_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
			// The strip and its two items are built on the first request and reused for every
			// later cell, so each Click handler is attached only once.
			if (this.dataGridViewGears_tps_strip == null)
			{
				// ??= creates the designer container the first time any of the four grids needs a
				// menu, and reuses it afterwards. Passing it to the strip's constructor adds the
				// strip to it, so disposeComponents later disposes the strip.
				this.dataGridViewGears_tps_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewGears_tps_menuCopy = new ToolStripMenuItem();
				this.dataGridViewGears_tps_menuPaste = new ToolStripMenuItem();
				this.dataGridViewGears_tps_menuCopy.Text = "Copy";
				this.dataGridViewGears_tps_menuPaste.Text = "Paste";
				this.dataGridViewGears_tps_menuCopy.Click += new System.EventHandler(this.dataGridViewGears_tps_Copy_Click);
				this.dataGridViewGears_tps_menuPaste.Click += new System.EventHandler(this.dataGridViewGears_tps_Paste_Click);
				this.dataGridViewGears_tps_strip.Items.Add(this.dataGridViewGears_tps_menuCopy);
				this.dataGridViewGears_tps_strip.Items.Add(this.dataGridViewGears_tps_menuPaste);
			}
			// The strip is assigned on every request, so one strip instance serves every cell of
			// this grid.
			e.ContextMenuStrip = this.dataGridViewGears_tps_strip;           
        }

        private void dataGridViewGears_tps_KeyDown(object sender, KeyEventArgs e)
        {
            // The three checks are independent ifs, and the row move needs Control together with
            // Up or Down.
            if (e.KeyCode == Keys.C && e.Control)
            {
                // The grid uses CellSelect mode, so GetClipboardContent copies the selected cells.
                Clipboard.SetDataObject(this.dataGridViewGears_tps.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Paste goes to Module1.BoostGridPaste with TABLE_GEARS_TPS, the value that tells this grid
                // from the other three.
                Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS, this.dataGridViewGears_tps);
                e.Handled = true;
            }
            // Modifiers is masked with Control, so Ctrl+Shift+Up or Ctrl+Alt+Down also trigger the
            // row move. The C and V checks likewise ignore extra modifiers, because e.Control only
            // tests for Control.
            if ((e.Modifiers & Keys.Control) == Keys.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                // Row moves go to Module1.BoostGridStepValues, which also gets the key args. Setting Handled tells
                // the grid the key was used.
                Module1.BoostGridStepValues(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS, e, this.dataGridViewGears_tps);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Does the same as the C key.
        /// </summary>
        private void dataGridViewGears_tps_Copy_Click(object sender, EventArgs e)
        {
            // SetDataObject with one argument keeps the data on the clipboard only while this
            // application runs. GetClipboardContent supplies the selected cells in text, HTML and
            // CSV forms.
            Clipboard.SetDataObject(this.dataGridViewGears_tps.GetClipboardContent());
        }

        /// <summary>
        /// Uses the same Module1.BoostGridPaste call as the V key.
        /// </summary>
        private void dataGridViewGears_tps_Paste_Click(object sender, EventArgs e)
        {
            // The two enum values passed here are the same ones the V key path uses for this grid,
            // so both routes paste the same way.
            Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS, this.dataGridViewGears_tps);
        }

        private void dataGridViewGears_duty_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
			// Same once-only strip as the breakpoint grid, wired to this grid's copy and paste.
			if (this.dataGridViewGears_duty_strip == null)
			{
				// This strip shares the one container with the other grids' strips, so the same
				// disposeComponents call releases all of them.
				this.dataGridViewGears_duty_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewGears_duty_menuCopy = new ToolStripMenuItem();
				this.dataGridViewGears_duty_menuPaste = new ToolStripMenuItem();
				this.dataGridViewGears_duty_menuCopy.Text = "Copy";
				this.dataGridViewGears_duty_menuPaste.Text = "Paste";
				this.dataGridViewGears_duty_menuCopy.Click += new System.EventHandler(this.dataGridViewGears_duty_Copy_Click);
				this.dataGridViewGears_duty_menuPaste.Click += new System.EventHandler(this.dataGridViewGears_duty_Paste_Click);
				this.dataGridViewGears_duty_strip.Items.Add(this.dataGridViewGears_duty_menuCopy);
				this.dataGridViewGears_duty_strip.Items.Add(this.dataGridViewGears_duty_menuPaste);
			}
			e.ContextMenuStrip = this.dataGridViewGears_duty_strip;          
        }

        /// <summary>
        /// Same key mapping as the breakpoint grid, but paste and row moves pass
        /// TABLE_GEARS_TPS_OP2.
        /// </summary>
        private void dataGridViewGears_duty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                Clipboard.SetDataObject(this.dataGridViewGears_duty.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // TABLE_GEARS_TPS_OP2 marks the duty grid in Module1's paste and step calls.
                // boost_type_e stays BOOST_GEARS_TPS for all four grids.
                Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP2, this.dataGridViewGears_duty);
                e.Handled = true;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Module1.BoostGridStepValues(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP2, e, this.dataGridViewGears_duty);
                e.Handled = true;
            }
        }

        private void dataGridViewGears_duty_Copy_Click(object sender, EventArgs e)
        {
            // This is the same as this grid's Ctrl+C path.
            Clipboard.SetDataObject(this.dataGridViewGears_duty.GetClipboardContent());
        }

        private void dataGridViewGears_duty_Paste_Click(object sender, EventArgs e)
        {
            // This is the same call as the V key in this grid's KeyDown handler.
            Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP2, this.dataGridViewGears_duty);
        }

        private void dataGridViewGears_cutPressure_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
			// Same once-only strip, wired to the cut-pressure grid.
			if (this.dataGridViewGears_cutPressure_strip == null)
			{
				// This strip shares the container in the same way as the duty strip.
				this.dataGridViewGears_cutPressure_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewGears_cutPressure_menuCopy = new ToolStripMenuItem();
				this.dataGridViewGears_cutPressure_menuPaste = new ToolStripMenuItem();
				this.dataGridViewGears_cutPressure_menuCopy.Text = "Copy";
				this.dataGridViewGears_cutPressure_menuPaste.Text = "Paste";
				this.dataGridViewGears_cutPressure_menuCopy.Click += new System.EventHandler(this.dataGridViewGears_cutPressure_Copy_Click);
				this.dataGridViewGears_cutPressure_menuPaste.Click += new System.EventHandler(this.dataGridViewGears_cutPressure_Paste_Click);
				this.dataGridViewGears_cutPressure_strip.Items.Add(this.dataGridViewGears_cutPressure_menuCopy);
				this.dataGridViewGears_cutPressure_strip.Items.Add(this.dataGridViewGears_cutPressure_menuPaste);
			}
			e.ContextMenuStrip = this.dataGridViewGears_cutPressure_strip;           
        }

        /// <summary>
        /// Same key mapping, with TABLE_GEARS_TPS_OP3 for paste and row moves.
        /// </summary>
        private void dataGridViewGears_cutPressure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                Clipboard.SetDataObject(this.dataGridViewGears_cutPressure.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // TABLE_GEARS_TPS_OP3 marks the cut-pressure grid. Its column headers come from
                // the same breakpoints as the duty grid's.
                Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP3, this.dataGridViewGears_cutPressure);
                e.Handled = true;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Module1.BoostGridStepValues(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP3, e, this.dataGridViewGears_cutPressure);
                e.Handled = true;
            }
        }

        private void dataGridViewGears_cutPressure_Copy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.dataGridViewGears_cutPressure.GetClipboardContent());
        }

        private void dataGridViewGears_cutPressure_Paste_Click(object sender, EventArgs e)
        {
            // This is the same call as the V key in this grid's KeyDown handler.
            Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP3, this.dataGridViewGears_cutPressure);
        }

        private void dataGridViewGears_cutPercent_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
			// Same once-only strip, wired to the cut-percent grid.
			if (this.dataGridViewGears_cutPercent_strip == null)
			{
				// This strip shares the container in the same way as the other three strips.
				this.dataGridViewGears_cutPercent_strip = new ContextMenuStrip(this.components ??= new Container());
				this.dataGridViewGears_cutPercent_menuCopy = new ToolStripMenuItem();
				this.dataGridViewGears_cutPercent_menuPaste = new ToolStripMenuItem();
				this.dataGridViewGears_cutPercent_menuCopy.Text = "Copy";
				this.dataGridViewGears_cutPercent_menuPaste.Text = "Paste";
				this.dataGridViewGears_cutPercent_menuCopy.Click += new System.EventHandler(this.dataGridViewGears_cutPercent_Copy_Click);
				this.dataGridViewGears_cutPercent_menuPaste.Click += new System.EventHandler(this.dataGridViewGears_cutPercent_Paste_Click);
				this.dataGridViewGears_cutPercent_strip.Items.Add(this.dataGridViewGears_cutPercent_menuCopy);
				this.dataGridViewGears_cutPercent_strip.Items.Add(this.dataGridViewGears_cutPercent_menuPaste);
			}
			e.ContextMenuStrip = this.dataGridViewGears_cutPercent_strip;
        }

        /// <summary>
        /// Same key mapping, with TABLE_GEARS_TPS_OP4 for paste and row moves.
        /// </summary>
        private void dataGridViewGears_cutPercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                Clipboard.SetDataObject(this.dataGridViewGears_cutPercent.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // TABLE_GEARS_TPS_OP4 marks the cut-percent grid in Module1's paste and step
                // calls.
                Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP4, this.dataGridViewGears_cutPercent);
                e.Handled = true;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Module1.BoostGridStepValues(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP4, e, this.dataGridViewGears_cutPercent);
                e.Handled = true;
            }
        }

        private void dataGridViewGears_cutPercent_Copy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.dataGridViewGears_cutPercent.GetClipboardContent());
        }

        private void dataGridViewGears_cutPercent_Paste_Click(object sender, EventArgs e)
        {
            // This is the same call as the V key in this grid's KeyDown handler.
            Module1.BoostGridPaste(boost_type_e.BOOST_GEARS_TPS, table_type_e.TABLE_GEARS_TPS_OP4, this.dataGridViewGears_cutPercent);
        }

        /// <summary>
        /// An explicit dispose releases the designer container first, and the finally block makes
        /// base.Dispose(true) run even if that throws. The finalizer path skips the container and
        /// calls base.Dispose(false).
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true for an explicit Dispose or Close call and false when the finalizer
            // runs. Only the first path may touch other managed objects, such as the container.
            if (disposing)
            {
                try
                {
                    this.disposeComponents();
                }
                finally
                {
                    // Passing true matches the branch. The base form then releases its child
                    // controls and window handle.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path leaves managed fields alone, since they may already have been
                // finalized.
                base.Dispose(false);
            }
        }


        /// <summary>
        /// updateColumnHeader reads this as consecutive ushort breakpoints, so it must be set
        /// before that method runs.
        /// </summary>
        protected unsafe boost_gears_tps_s* bstGrsTpsPrgPtr;
        /// <summary>
        /// Raised by setHasChanged and cleared on close; it drives the Program button and the close
        /// prompt.
        /// </summary>
        protected bool haschanged;
        protected bool internalChanged;
        /// <summary>
        /// This is the breakpoint grid. verifyGearsTpsTable reads its cells, and updateColumnHeader
        /// leaves its headers unchanged.
        /// </summary>
        private DataGridView dataGridViewGears_tps;
        private Label labelSC1_tpsTable;
        private Label labelSC1_tps_range;
        /// <summary>
        /// This is the duty grid. Its column headers are written by updateColumnHeader from the
        /// breakpoint values.
        /// </summary>
        private DataGridView dataGridViewGears_duty;
        private Label labelSC1_tps_DutyTable;
        private Label labelSC1_duty_unit;
        private Label labelSC1_duty_tps;
        private DataGridView dataGridViewGears_cutPressure;
        private Label labelSC1_tps_CutPressureTable;
        private Label labelSC1_cutPressure_unit;
        private Label labelSC1_cutPressure_tps;
        private DataGridView dataGridViewGears_cutPercent;
        private Label labelSC1_tps_CutPercentTable;
        private Label labelSC1_cutPrecent_unit;
        private Label labelSC1_cutPrecent_tps;
        /// <summary>
        /// This is the Factory Defaults button. Its Click handler is attached in
        /// InitializeComponent.
        /// </summary>
        private Button buttonGears_get_default;
        /// <summary>
        /// This is the Program button. setHasChanged enables it, and closing with a pending change
        /// can call its Click handler directly.
        /// </summary>
        private Button buttonGears_program;
        /// <summary>
        /// Each grid's two menu items and its strip stay null until that grid's first context-menu
        /// request, which builds them once.
        /// </summary>
        private ToolStripMenuItem dataGridViewGears_tps_menuCopy;
        private ToolStripMenuItem dataGridViewGears_tps_menuPaste;
        private ContextMenuStrip dataGridViewGears_tps_strip;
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
        /// Designer container released by disposeComponents; it can be null, which that method
        /// checks.
        /// </summary>
        private System.ComponentModel.Container components;
        private uint baroPresKpa;
        /// <summary>
        /// Gate for timer1_Tick: false until the first tick, then true for exactly one tick before
        /// the deferred fill.
        /// </summary>
        private bool rowHeaderEnable;
        /// <summary>
        /// Set by InitializeTimer and disabled by its own tick handler once the deferred fill has
        /// run.
        /// </summary>
        private System.Windows.Forms.Timer timer1;


    }
}
