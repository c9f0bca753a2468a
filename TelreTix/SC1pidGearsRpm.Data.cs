/*
 * The half of SC1pidGearsRpm that the designer wiring names: the table block that the SC1 boost page
 * hands over (the constructor that takes it), the deferred fill, the edits, Factory Defaults and
 * Program. The target pressure table has a row a gear.
 */
using System;
using System.Windows.Forms;

namespace TelreTix
{
    public partial class SC1pidGearsRpm
    {
        /// <summary>
        /// The boost page hands over the unit's tables: the grids take their shape, Program waits for
        /// a change and the timer fills the grids.
        /// </summary>
        internal unsafe SC1pidGearsRpm(boost_pid_rpm_s* tables) : this()
        {
            this.bstPidRpmPrgPtr = tables;
            BoostGrid.Shape(this.dataGridViewPID_rpm, 1);
            BoostGrid.Shape(this.dataGridViewPID_targetPressure, boost_gears_rpm_s.GEARS);
            this.buttonPID_program.Enabled = false;
            this.InitializeTimer();
        }

        private void updateRowHeader()
        {
            BoostGrid.RowHeaders(this.dataGridViewPID_rpm, "RPM");
            BoostGrid.RowHeaders(this.dataGridViewPID_targetPressure, "Gear");
        }

        /// <summary>The cells from the block, then the column headers from its axis.</summary>
        private unsafe void setDataTable()
        {
            this.internalChanged = true;
            BoostGrid.Fill(this.dataGridViewPID_rpm, this.bstPidRpmPrgPtr->rpm, 2);
            BoostGrid.Fill(this.dataGridViewPID_targetPressure, this.bstPidRpmPrgPtr->targetPressure, 1);
            BoostGrid.ColumnHeaders(this.bstPidRpmPrgPtr->rpm, this.dataGridViewPID_targetPressure);
            this.internalChanged = false;
        }

        /// <summary>An axis value changed: the other grids' column headers follow it.</summary>
        private unsafe void dataGridViewPID_rpm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.internalChanged && BoostGrid.Take(this.dataGridViewPID_rpm, e, this.labelSC1_rpm_range, this.bstPidRpmPrgPtr->rpm, 2))
            {
                BoostGrid.ColumnHeaders(this.bstPidRpmPrgPtr->rpm, this.dataGridViewPID_targetPressure);
                this.setHasChanged();
            }
        }

        private void dataGridViewPID_rpm_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            BoostGrid.Refuse(this.dataGridViewPID_rpm, e);
        }

        private unsafe void dataGridViewPID_targetPressure_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.internalChanged && BoostGrid.Take(this.dataGridViewPID_targetPressure, e, this.labelSC1_TargetPressure_unit, this.bstPidRpmPrgPtr->targetPressure, 1))
            {
                this.setHasChanged();
            }
        }

        private void dataGridViewPID_targetPressure_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            BoostGrid.Refuse(this.dataGridViewPID_targetPressure, e);
        }

        /// <summary>The unit's factory tables replace the block; they are not programmed yet.</summary>
        private unsafe void buttonPID_get_default_Click(object sender, EventArgs e)
        {
            BoostGrid.Factory(boost_type_e.BOOST_BY_PID, this.bstPidRpmPrgPtr, sizeof(boost_pid_rpm_s));
            this.setDataTable();
            this.setHasChanged();
        }

        /// <summary>The block to the unit, which keeps it; Program waits for the next change.</summary>
        private unsafe void buttonPID_program_Click(object sender, EventArgs e)
        {
            BoostGrid.Program(boost_type_e.BOOST_BY_PID, this.bstPidRpmPrgPtr, sizeof(boost_pid_rpm_s));
            this.haschanged = false;
            this.buttonPID_program.Enabled = false;
        }
    }
}
