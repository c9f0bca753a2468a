/*
 * The half of SC1GearsTps that the designer wiring names: the table block that the SC1 boost page
 * hands over (the constructor that takes it), the deferred fill, the edits, Factory Defaults and
 * Program. The value tables have a row a gear.
 */
using System;
using System.Windows.Forms;

namespace TelreTix
{
    public partial class SC1GearsTps
    {
        /// <summary>
        /// The boost page hands over the unit's tables: the grids take their shape, Program waits for
        /// a change and the timer fills the grids.
        /// </summary>
        internal unsafe SC1GearsTps(boost_gears_tps_s* tables) : this()
        {
            this.bstGrsTpsPrgPtr = tables;
            BoostGrid.Shape(this.dataGridViewGears_tps, 1);
            BoostGrid.Shape(this.dataGridViewGears_duty, boost_gears_rpm_s.GEARS);
            BoostGrid.Shape(this.dataGridViewGears_cutPressure, boost_gears_rpm_s.GEARS);
            BoostGrid.Shape(this.dataGridViewGears_cutPercent, boost_gears_rpm_s.GEARS);
            this.buttonGears_program.Enabled = false;
            this.InitializeTimer();
        }

        private void updateRowHeader()
        {
            BoostGrid.RowHeaders(this.dataGridViewGears_tps, "TPS %");
            BoostGrid.RowHeaders(this.dataGridViewGears_duty, "Gear");
            BoostGrid.RowHeaders(this.dataGridViewGears_cutPressure, "Gear");
            BoostGrid.RowHeaders(this.dataGridViewGears_cutPercent, "Gear");
        }

        /// <summary>The cells from the block, then the column headers from its axis.</summary>
        private unsafe void setDataTable()
        {
            this.internalChanged = true;
            BoostGrid.Fill(this.dataGridViewGears_tps, this.bstGrsTpsPrgPtr->tps, 2);
            BoostGrid.Fill(this.dataGridViewGears_duty, this.bstGrsTpsPrgPtr->duty, 1);
            BoostGrid.Fill(this.dataGridViewGears_cutPressure, this.bstGrsTpsPrgPtr->cutPressure, 2);
            BoostGrid.Fill(this.dataGridViewGears_cutPercent, this.bstGrsTpsPrgPtr->cutPercent, 1);
            this.updateColumnHeader();
            this.internalChanged = false;
        }

        /// <summary>An axis value changed: the other grids' column headers follow it.</summary>
        private unsafe void dataGridViewGears_tps_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.internalChanged && BoostGrid.Take(this.dataGridViewGears_tps, e, this.labelSC1_tps_range, this.bstGrsTpsPrgPtr->tps, 2, () => this.verifyGearsTpsTable(e.RowIndex, e.ColumnIndex)))
            {
                this.updateColumnHeader();
                this.setHasChanged();
            }
        }

        private void dataGridViewGears_tps_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            BoostGrid.Refuse(this.dataGridViewGears_tps, e);
        }

        private unsafe void dataGridViewGears_duty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.internalChanged && BoostGrid.Take(this.dataGridViewGears_duty, e, this.labelSC1_duty_unit, this.bstGrsTpsPrgPtr->duty, 1))
            {
                this.setHasChanged();
            }
        }

        private void dataGridViewGears_duty_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            BoostGrid.Refuse(this.dataGridViewGears_duty, e);
        }

        private unsafe void dataGridViewGears_cutPressure_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.internalChanged && BoostGrid.Take(this.dataGridViewGears_cutPressure, e, this.labelSC1_cutPressure_unit, this.bstGrsTpsPrgPtr->cutPressure, 2))
            {
                this.setHasChanged();
            }
        }

        private void dataGridViewGears_cutPressure_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            BoostGrid.Refuse(this.dataGridViewGears_cutPressure, e);
        }

        private unsafe void dataGridViewGears_cutPercent_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.internalChanged && BoostGrid.Take(this.dataGridViewGears_cutPercent, e, this.labelSC1_cutPrecent_unit, this.bstGrsTpsPrgPtr->cutPercent, 1))
            {
                this.setHasChanged();
            }
        }

        private void dataGridViewGears_cutPercent_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            BoostGrid.Refuse(this.dataGridViewGears_cutPercent, e);
        }

        /// <summary>The unit's factory tables replace the block; they are not programmed yet.</summary>
        private unsafe void buttonGears_get_default_Click(object sender, EventArgs e)
        {
            BoostGrid.Factory(boost_type_e.BOOST_GEARS_TPS, this.bstGrsTpsPrgPtr, sizeof(boost_gears_tps_s));
            this.setDataTable();
            this.setHasChanged();
        }

        /// <summary>The block to the unit, which keeps it; Program waits for the next change.</summary>
        private unsafe void buttonGears_program_Click(object sender, EventArgs e)
        {
            BoostGrid.Program(boost_type_e.BOOST_GEARS_TPS, this.bstGrsTpsPrgPtr, sizeof(boost_gears_tps_s));
            this.haschanged = false;
            this.buttonGears_program.Enabled = false;
        }
    }
}
