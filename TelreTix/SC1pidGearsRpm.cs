/*
 * Hosts an editor for two boost-control tables, engine-speed steps and target pressure per step,
 * each in its own fixed-size grid. Both grids work the same way: C copies the selection, V or the
 * context menu's Paste hands the grid and its table kind to Module1.BoostGridPaste, and Ctrl+Up/Down hands
 * the key event to Module1.BoostGridStepValues. The shared haschanged flag is set through setHasChanged, which
 * also enables Program. Closing with the flag set asks once whether to program before clearing it.
 * A short timer fills row headers and table data on its second tick after starting.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.VisualC;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TelreTix
{
    public partial class SC1pidGearsRpm : System.Windows.Forms.Form
    {
        public SC1pidGearsRpm()
        {
            // initialized turns true only after InitializeComponent finishes; if it throws, the finally
            // disposes the half-built form and the exception still propagates to the caller.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                // With the gate cleared, the first timer tick only arms it, so the fill waits for
                // the following tick.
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
        /// Releases the designer container; components may be null, hence the check.
        /// </summary>
        private void disposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((System.IDisposable)container).Dispose();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes base.Dispose(true) run even when disposing the container
                // throws.
                try
                {
                    disposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base form is released; the component container is
                // left alone.
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Only the first call after a clean state does work: it enables Program and sets
        /// haschanged; later calls find the flag already true and return.
        /// </summary>
        protected unsafe void setHasChanged()
        {
            if (!this.haschanged)
            {
                this.buttonPID_program.Enabled = true;
                this.haschanged = true;
            }
        }
        /// <summary>
        /// Builds the layout: two grids that forbid adding, deleting or resizing rows and columns
        /// and show no scroll bars, so the table shape set elsewhere stays fixed; each grid routes
        /// context menu, value change, data error and key events to its own handlers, and
        /// FormClosing goes to the save prompt.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC1pidGearsRpm));
            this.dataGridViewPID_rpm = new System.Windows.Forms.DataGridView();
            this.label_SC1_RPMtable = new System.Windows.Forms.Label();
            this.label_SC1_RPM = new System.Windows.Forms.Label();
            this.buttonPID_program = new System.Windows.Forms.Button();
            this.dataGridViewPID_targetPressure = new System.Windows.Forms.DataGridView();
            this.labelSC1PID_targetPressure = new System.Windows.Forms.Label();
            this.labelSC1_rpm_range = new System.Windows.Forms.Label();
            this.labelSC1_TargetPressure_unit = new System.Windows.Forms.Label();
            this.buttonPID_get_default = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPID_rpm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPID_targetPressure)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewPID_rpm
            // 
            this.dataGridViewPID_rpm.AllowUserToAddRows = false;
            this.dataGridViewPID_rpm.AllowUserToDeleteRows = false;
            this.dataGridViewPID_rpm.AllowUserToResizeColumns = false;
            this.dataGridViewPID_rpm.AllowUserToResizeRows = false;
            this.dataGridViewPID_rpm.AutoSizeRowsMode = ((System.Windows.Forms.DataGridViewAutoSizeRowsMode)(System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders));
            this.dataGridViewPID_rpm.ColumnHeadersHeight = 18;
            this.dataGridViewPID_rpm.ColumnHeadersHeightSizeMode = ((System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)(System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing));
            this.dataGridViewPID_rpm.Location = new System.Drawing.Point(38, 40);
            this.dataGridViewPID_rpm.Name = "dataGridViewPID_rpm";
            dataGridViewCellStyle.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft));
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPID_rpm.RowHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewPID_rpm.RowHeadersWidth = 87;
            this.dataGridViewPID_rpm.RowHeadersWidthSizeMode = ((System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode)(System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing));
            this.dataGridViewPID_rpm.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewPID_rpm.SelectionMode = ((System.Windows.Forms.DataGridViewSelectionMode)(System.Windows.Forms.DataGridViewSelectionMode.CellSelect));
            this.dataGridViewPID_rpm.Size = new System.Drawing.Size(639, 37);
            this.dataGridViewPID_rpm.TabIndex = 0;
            this.dataGridViewPID_rpm.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewPID_rpm_CellContextMenuStripNeeded);
            this.dataGridViewPID_rpm.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPID_rpm_CellValueChanged);
            this.dataGridViewPID_rpm.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewPID_rpm_DataError);
            this.dataGridViewPID_rpm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewPID_rpm_KeyDown);
            // 
            // label_SC1_RPMtable
            // 
            this.label_SC1_RPMtable.AutoSize = true;
            this.label_SC1_RPMtable.Location = new System.Drawing.Point(38, 23);
            this.label_SC1_RPMtable.Name = "label_SC1_RPMtable";
            this.label_SC1_RPMtable.Size = new System.Drawing.Size(119, 13);
            this.label_SC1_RPMtable.TabIndex = 2;
            this.label_SC1_RPMtable.Text = "RPM Incremental Table";
            // 
            // label_SC1_RPM
            // 
            this.label_SC1_RPM.AutoSize = true;
            this.label_SC1_RPM.Location = new System.Drawing.Point(682, 104);
            this.label_SC1_RPM.Name = "label_SC1_RPM";
            this.label_SC1_RPM.Size = new System.Drawing.Size(31, 13);
            this.label_SC1_RPM.TabIndex = 3;
            this.label_SC1_RPM.Text = "RPM";
            // 
            // buttonPID_program
            // 
            this.buttonPID_program.Location = new System.Drawing.Point(689, 217);
            this.buttonPID_program.Name = "buttonPID_program";
            this.buttonPID_program.Size = new System.Drawing.Size(107, 23);
            this.buttonPID_program.TabIndex = 4;
            this.buttonPID_program.Text = "Program";
            this.buttonPID_program.UseVisualStyleBackColor = true;
            this.buttonPID_program.Click += new System.EventHandler(this.buttonPID_program_Click);
            // 
            // dataGridViewPID_targetPressure
            // 
            this.dataGridViewPID_targetPressure.AllowUserToAddRows = false;
            this.dataGridViewPID_targetPressure.AllowUserToDeleteRows = false;
            this.dataGridViewPID_targetPressure.AllowUserToResizeColumns = false;
            this.dataGridViewPID_targetPressure.AllowUserToResizeRows = false;
            this.dataGridViewPID_targetPressure.AutoSizeRowsMode = ((System.Windows.Forms.DataGridViewAutoSizeRowsMode)(System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders));
            this.dataGridViewPID_targetPressure.ColumnHeadersHeight = 18;
            this.dataGridViewPID_targetPressure.ColumnHeadersHeightSizeMode = ((System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)(System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing));
            this.dataGridViewPID_targetPressure.Location = new System.Drawing.Point(38, 101);
            this.dataGridViewPID_targetPressure.Name = "dataGridViewPID_targetPressure";
            dataGridViewCellStyle2.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft));
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPID_targetPressure.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPID_targetPressure.RowHeadersWidth = 87;
            this.dataGridViewPID_targetPressure.RowHeadersWidthSizeMode = ((System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode)(System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing));
            this.dataGridViewPID_targetPressure.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewPID_targetPressure.SelectionMode = ((System.Windows.Forms.DataGridViewSelectionMode)(System.Windows.Forms.DataGridViewSelectionMode.CellSelect));
            this.dataGridViewPID_targetPressure.Size = new System.Drawing.Size(639, 139);
            this.dataGridViewPID_targetPressure.TabIndex = 6;
            this.dataGridViewPID_targetPressure.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewPID_targetPressure_CellContextMenuStripNeeded);
            this.dataGridViewPID_targetPressure.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPID_targetPressure_CellValueChanged);
            this.dataGridViewPID_targetPressure.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewPID_targetPressure_DataError);
            this.dataGridViewPID_targetPressure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewPID_targetPressure_KeyDown);
            // 
            // labelSC1PID_targetPressure
            // 
            this.labelSC1PID_targetPressure.AutoSize = true;
            this.labelSC1PID_targetPressure.Location = new System.Drawing.Point(38, 84);
            this.labelSC1PID_targetPressure.Name = "labelSC1PID_targetPressure";
            this.labelSC1PID_targetPressure.Size = new System.Drawing.Size(229, 13);
            this.labelSC1PID_targetPressure.TabIndex = 7;
            this.labelSC1PID_targetPressure.Text = "Target Pressure Table: target pressure vs RPM";
            // 
            // labelSC1_rpm_range
            // 
            this.labelSC1_rpm_range.AutoSize = true;
            this.labelSC1_rpm_range.Location = new System.Drawing.Point(682, 60);
            this.labelSC1_rpm_range.Name = "labelSC1_rpm_range";
            this.labelSC1_rpm_range.Size = new System.Drawing.Size(58, 13);
            this.labelSC1_rpm_range.TabIndex = 21;
            this.labelSC1_rpm_range.Text = "(1 - 10230)";
            // 
            // labelSC1_TargetPressure_unit
            // 
            this.labelSC1_TargetPressure_unit.AutoSize = true;
            this.labelSC1_TargetPressure_unit.Location = new System.Drawing.Point(682, 122);
            this.labelSC1_TargetPressure_unit.Name = "labelSC1_TargetPressure_unit";
            this.labelSC1_TargetPressure_unit.Size = new System.Drawing.Size(54, 13);
            this.labelSC1_TargetPressure_unit.TabIndex = 22;
            this.labelSC1_TargetPressure_unit.Text = "(0 - 100)%";
            // 
            // buttonPID_get_default
            // 
            this.buttonPID_get_default.Location = new System.Drawing.Point(689, 178);
            this.buttonPID_get_default.Name = "buttonPID_get_default";
            this.buttonPID_get_default.Size = new System.Drawing.Size(107, 23);
            this.buttonPID_get_default.TabIndex = 23;
            this.buttonPID_get_default.Text = "Factory Defaults";
            this.buttonPID_get_default.UseVisualStyleBackColor = true;
            this.buttonPID_get_default.Click += new System.EventHandler(this.buttonPID_get_default_Click);
            // 
            // SC1pidGearsRpm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 590);
            this.Controls.Add(this.buttonPID_get_default);
            this.Controls.Add(this.labelSC1_TargetPressure_unit);
            this.Controls.Add(this.labelSC1_rpm_range);
            this.Controls.Add(this.labelSC1PID_targetPressure);
            this.Controls.Add(this.dataGridViewPID_targetPressure);
            this.Controls.Add(this.buttonPID_program);
            this.Controls.Add(this.label_SC1_RPM);
            this.Controls.Add(this.label_SC1_RPMtable);
            this.Controls.Add(this.dataGridViewPID_rpm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SC1pidGearsRpm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Boost By PID vs RPM Tables";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SC1pidGearsRpm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPID_rpm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPID_targetPressure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void InitializeTimer()
        {
            // A WinForms timer ticks on the UI thread, so the fill it triggers may touch the grids
            // directly; the 5 ms interval makes it start almost at once.
            this.timer1 = new System.Windows.Forms.Timer();
            this.timer1.Interval = 5;
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            // Two-tick sequence: with the gate false, tick 1 sets it true; tick 2 calls
            // updateRowHeader then setDataTable, stops the timer and resets the gate, so the fill
            // runs once per start.
            if (rowHeaderEnable)
            {
                updateRowHeader();
                setDataTable();
                this.timer1.Enabled = false;
                this.rowHeaderEnable = false;
            }
            else
            {
                this.rowHeaderEnable = true;
            }
        }
        private void SC1pidGearsRpm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // haschanged is cleared whatever the answer, so the question is not repeated; the
            // close itself is never cancelled here.
            if (haschanged == true)
            {
                // Only a return of 6 runs the Program handler, so the tables are written before
                // the window closes.
                if (Module1.AfxMessageBox(0x4e1, 4, uint.MaxValue) == 6)
                {
                    buttonPID_program_Click(sender, e);
                }
                haschanged = false;
            }
        }

        private void dataGridViewPID_rpm_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // The strip and its items are built on first request and the same strip is reused for
            // every cell afterwards.
            if (dataGridViewPID_rpm_strip == null)
            {
                this.dataGridViewPID_rpm_strip = new System.Windows.Forms.ContextMenuStrip(this.components ??= new System.ComponentModel.Container());
                this.dataGridViewPID_rpm_menuCopy = new System.Windows.Forms.ToolStripMenuItem();
                this.dataGridViewPID_rpm_menuPaste = new System.Windows.Forms.ToolStripMenuItem();

                this.dataGridViewPID_rpm_menuCopy.Text = ("Copy");
                this.dataGridViewPID_rpm_menuPaste.Text = ("Paste");

                this.dataGridViewPID_rpm_menuCopy.Click += new System.EventHandler(this.dataGridViewPID_rpm_Copy_Click);
                this.dataGridViewPID_rpm_menuPaste.Click += new System.EventHandler(this.dataGridViewPID_rpm_Paste_Click);

                this.dataGridViewPID_rpm_strip.Items.Add(this.dataGridViewPID_rpm_menuCopy);
                this.dataGridViewPID_rpm_strip.Items.Add(this.dataGridViewPID_rpm_menuPaste);
            }

            e.ContextMenuStrip = this.dataGridViewPID_rpm_strip;
        }
        private void dataGridViewPID_rpm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Copy places the selected cells on the clipboard in the grid's own clipboard format.
            if (e.KeyCode == Keys.C && e.Control)
            {
                Clipboard.SetDataObject(dataGridViewPID_rpm.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // The table kind tells Module1.BoostGridPaste which table this grid holds; e.Handled stops
                // the grid's own handling of the key.
                Module1.BoostGridPaste(boost_type_e.BOOST_BY_PID, table_type_e.BOOST_PID_RPM_RPM_5D_TABLE, this.dataGridViewPID_rpm);
                e.Handled = true;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Up | e.KeyCode == Keys.Down)
                {
                    // The key event goes along with the table kind; marking it handled keeps the
                    // grid from also moving its current cell.
                    Module1.BoostGridStepValues(boost_type_e.BOOST_BY_PID, table_type_e.BOOST_PID_RPM_RPM_5D_TABLE, e, this.dataGridViewPID_rpm);
                    e.Handled = true;
                }
            }
        }
        private void dataGridViewPID_rpm_Copy_Click(System.Object sender, System.EventArgs e)
        {
            Clipboard.SetDataObject(dataGridViewPID_rpm.GetClipboardContent());
        }
        private void dataGridViewPID_rpm_Paste_Click(System.Object sender, System.EventArgs e)
        {
            Module1.BoostGridPaste(boost_type_e.BOOST_BY_PID, table_type_e.BOOST_PID_RPM_RPM_5D_TABLE, this.dataGridViewPID_rpm);
        }

        /// <summary>
        /// Mirrors the speed grid's menu, built once and bound to the pressure grid's own Copy and
        /// Paste handlers.
        /// </summary>
        private void dataGridViewPID_targetPressure_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (dataGridViewPID_targetPressure_strip == null)
            {
                this.dataGridViewPID_targetPressure_strip = new System.Windows.Forms.ContextMenuStrip(this.components ??= new System.ComponentModel.Container());
                this.dataGridViewPID_targetPressure_menuCopy = new System.Windows.Forms.ToolStripMenuItem();
                this.dataGridViewPID_targetPressure_menuPaste = new System.Windows.Forms.ToolStripMenuItem();

                this.dataGridViewPID_targetPressure_menuCopy.Text = ("Copy");
                this.dataGridViewPID_targetPressure_menuPaste.Text = ("Paste");

                this.dataGridViewPID_targetPressure_menuCopy.Click += new System.EventHandler(this.dataGridViewPID_targetPressure_Copy_Click);
                this.dataGridViewPID_targetPressure_menuPaste.Click += new System.EventHandler(this.dataGridViewPID_targetPressure_Paste_Click);

                this.dataGridViewPID_targetPressure_strip.Items.Add(this.dataGridViewPID_targetPressure_menuCopy);
                this.dataGridViewPID_targetPressure_strip.Items.Add(this.dataGridViewPID_targetPressure_menuPaste);
            }

            e.ContextMenuStrip = this.dataGridViewPID_targetPressure_strip;
        }
        private void dataGridViewPID_targetPressure_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Control)
            {
                Clipboard.SetDataObject(dataGridViewPID_targetPressure.GetClipboardContent());
                e.Handled = true;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Same paste route as the speed grid, but with the pressure table kind.
                Module1.BoostGridPaste(boost_type_e.BOOST_BY_PID, table_type_e.BOOST_PID_RPM_PRESSURE_TABLE, this.dataGridViewPID_targetPressure);
                e.Handled = true;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Up | e.KeyCode == Keys.Down)
                {
                    Module1.BoostGridStepValues(boost_type_e.BOOST_BY_PID, table_type_e.BOOST_PID_RPM_PRESSURE_TABLE, e, this.dataGridViewPID_targetPressure);
                    e.Handled = true;
                }
            }
        }
        private void dataGridViewPID_targetPressure_Copy_Click(System.Object sender, System.EventArgs e)
        {
            Clipboard.SetDataObject(dataGridViewPID_targetPressure.GetClipboardContent());
        }
        private void dataGridViewPID_targetPressure_Paste_Click(System.Object sender, System.EventArgs e)
        {
            Module1.BoostGridPaste(boost_type_e.BOOST_BY_PID, table_type_e.BOOST_PID_RPM_PRESSURE_TABLE, this.dataGridViewPID_targetPressure);
        }
        protected unsafe boost_pid_rpm_s *bstPidRpmPrgPtr;
        /// <summary>
        /// Set by setHasChanged and cleared when the window closes; it decides whether the save
        /// prompt appears.
        /// </summary>
        protected bool haschanged;
        protected bool internalChanged;

        private System.Windows.Forms.DataGridView dataGridViewPID_rpm;
        private System.Windows.Forms.Label label_SC1_RPMtable;
        private System.Windows.Forms.Label labelSC1_rpm_range;
        private System.Windows.Forms.DataGridView dataGridViewPID_targetPressure;
        private System.Windows.Forms.Label labelSC1PID_targetPressure;
        private System.Windows.Forms.Label labelSC1_TargetPressure_unit;
        private System.Windows.Forms.Label label_SC1_RPM;
        private System.Windows.Forms.Button buttonPID_get_default;
        private System.Windows.Forms.Button buttonPID_program;
        private System.Windows.Forms.ToolStripMenuItem dataGridViewPID_rpm_menuCopy;
        private System.Windows.Forms.ToolStripMenuItem dataGridViewPID_rpm_menuPaste;
        private System.Windows.Forms.ContextMenuStrip dataGridViewPID_rpm_strip;
        private System.Windows.Forms.ToolStripMenuItem dataGridViewPID_targetPressure_menuCopy;
        private System.Windows.Forms.ToolStripMenuItem dataGridViewPID_targetPressure_menuPaste;
        private System.Windows.Forms.ContextMenuStrip dataGridViewPID_targetPressure_strip;

        private System.ComponentModel.Container components;
        private uint baroPresKpa;
        /// <summary>
        /// Gate for the two-tick sequence in timer1_Tick; false means the next tick only arms it.
        /// </summary>
        private bool rowHeaderEnable;
        /// <summary>
        /// Created by InitializeTimer and disabled once the fill has run.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
    }
}
