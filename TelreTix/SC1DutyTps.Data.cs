/*
 * The half of SC1DutyTps that the designer wiring names: the table block that the SC1 boost page
 * hands over (the constructor that takes it), the deferred fill, the edits, Factory Defaults and
 * Program. The duty editor shows the first row of each table.
 */
using System;
using System.Windows.Forms;

namespace TelreTix
{
	public partial class SC1DutyTps
	{
		/// <summary>
		/// The boost page hands over the unit's tables: the grids take their shape, Program waits for
		/// a change and the timer fills the grids.
		/// </summary>
		internal unsafe SC1DutyTps(boost_gears_tps_s* tables) : this()
		{
			this.bstGrsTpsPrgPtr = tables;
			BoostGrid.Shape(this.dataGridViewDuty_tps, 1);
			BoostGrid.Shape(this.dataGridViewDuty_duty, 1);
			BoostGrid.Shape(this.dataGridViewDuty_cutPressure, 1);
			BoostGrid.Shape(this.dataGridViewDuty_cutPercent, 1);
			this.buttonDuty_program.Enabled = false;
			this.InitializeTimer();
		}

		private void updateRowHeader()
		{
			BoostGrid.RowHeaders(this.dataGridViewDuty_tps, "TPS %");
			BoostGrid.RowHeaders(this.dataGridViewDuty_duty, "Duty %");
			BoostGrid.RowHeaders(this.dataGridViewDuty_cutPressure, "kPa");
			BoostGrid.RowHeaders(this.dataGridViewDuty_cutPercent, "Cut %");
		}

		/// <summary>The cells from the block, then the column headers from its axis.</summary>
		private unsafe void setDataTable()
		{
			this.internalChanged = true;
			BoostGrid.Fill(this.dataGridViewDuty_tps, this.bstGrsTpsPrgPtr->tps, 2);
			BoostGrid.Fill(this.dataGridViewDuty_duty, this.bstGrsTpsPrgPtr->duty, 1);
			BoostGrid.Fill(this.dataGridViewDuty_cutPressure, this.bstGrsTpsPrgPtr->cutPressure, 2);
			BoostGrid.Fill(this.dataGridViewDuty_cutPercent, this.bstGrsTpsPrgPtr->cutPercent, 1);
			this.updateColumnHeader();
			this.internalChanged = false;
		}

		/// <summary>An axis value changed: the other grids' column headers follow it.</summary>
		private unsafe void dataGridViewDuty_tps_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.internalChanged && BoostGrid.Take(this.dataGridViewDuty_tps, e, this.labelSC1_tps_range, this.bstGrsTpsPrgPtr->tps, 2, () => this.verifyDutyTpsTable(e.RowIndex, e.ColumnIndex)))
			{
				this.updateColumnHeader();
				this.setHasChanged();
			}
		}

		private void dataGridViewDuty_tps_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			BoostGrid.Refuse(this.dataGridViewDuty_tps, e);
		}

		private unsafe void dataGridViewDuty_duty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.internalChanged && BoostGrid.Take(this.dataGridViewDuty_duty, e, this.labelSC1_duty_unit, this.bstGrsTpsPrgPtr->duty, 1))
			{
				this.setHasChanged();
			}
		}

		private void dataGridViewDuty_duty_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			BoostGrid.Refuse(this.dataGridViewDuty_duty, e);
		}

		private unsafe void dataGridViewDuty_cutPressure_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.internalChanged && BoostGrid.Take(this.dataGridViewDuty_cutPressure, e, this.labelSC1_cutPressure_unit, this.bstGrsTpsPrgPtr->cutPressure, 2))
			{
				this.setHasChanged();
			}
		}

		private void dataGridViewDuty_cutPressure_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			BoostGrid.Refuse(this.dataGridViewDuty_cutPressure, e);
		}

		private unsafe void dataGridViewDuty_cutPercent_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.internalChanged && BoostGrid.Take(this.dataGridViewDuty_cutPercent, e, this.labelSC1_cutPrecent_unit, this.bstGrsTpsPrgPtr->cutPercent, 1))
			{
				this.setHasChanged();
			}
		}

		private void dataGridViewDuty_cutPercent_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			BoostGrid.Refuse(this.dataGridViewDuty_cutPercent, e);
		}

		/// <summary>The unit's factory tables replace the block; they are not programmed yet.</summary>
		private unsafe void buttonDuty_get_default_Click(object sender, EventArgs e)
		{
			BoostGrid.Factory(boost_type_e.BOOSTTYPE_DUTY, this.bstGrsTpsPrgPtr, sizeof(boost_gears_tps_s));
			this.setDataTable();
			this.setHasChanged();
		}

		/// <summary>The block to the unit, which keeps it; Program waits for the next change.</summary>
		private unsafe void buttonDuty_program_Click(object sender, EventArgs e)
		{
			BoostGrid.Program(boost_type_e.BOOSTTYPE_DUTY, this.bstGrsTpsPrgPtr, sizeof(boost_gears_tps_s));
			this.haschanged = false;
			this.buttonDuty_program.Enabled = false;
		}
	}
}
