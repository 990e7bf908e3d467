/*
 * A settings page for a slave device: a station ID and six register blocks, each with an enable
 * flag and a size, all kept in the shared DataContainer passed to the constructor. InputData
 * copies the container into the controls, the check boxes enable or disable their size spinners,
 * and each spinner's ValueChanged handler rewrites its read-only range text. The 31 and 41 blocks
 * are held to even sizes, using the remembered previous value to tell which way the user stepped.
 * OutputData copies the controls back into the same container.
 */
using System;
using System.Windows.Forms;

namespace ConfigWizard
{
    public partial class SlavePage : MyUserControl
    {
        private DataContainer config;
        /// <summary>
        /// Previous spinner values for the two even-only blocks, compared against the new value to
        /// tell an upward from a downward step; they stay 0 until InputData runs.
        /// </summary>
        private decimal last31size = 0, last41size = 0;

        public SlavePage(DataContainer Data)
        {
            // Controls must exist before InitLocalString overwrites their text and enabled state.
            InitializeComponent();
            InitLocalString();
            config = Data;
        }

        private void InitLocalString()
        {
            groupbox_slaveTag.Text = Properties.Resources.Slave_Group;
            label_Range.Text = Properties.Resources.Range;
            label_Reg.Text = Properties.Resources.Register;
            label_Size.Text = Properties.Resources.Size;

            //Register check_box text
            ck_0x.Text = Properties.Resources.Reg0x;
            ck_1x.Text = Properties.Resources.Reg1x;
            ck_3x.Text = Properties.Resources.Reg3x;
            ck_4x.Text = Properties.Resources.Reg4x;
            ck_31.Text = Properties.Resources.Reg31;
            ck_41.Text = Properties.Resources.Reg41;

            // Spinners start disabled so that they match unchecked boxes: when InputData sets
            // Checked to false on a box that is already unchecked, CheckedChanged does not fire.
            num_size_0x.Enabled = false;
            num_size_1x.Enabled = false;
            num_size_3x.Enabled = false;
            num_size_4x.Enabled = false;
            num_size_31.Enabled = false;
            num_size_41.Enabled = false;

            label_station.Text = Properties.Resources.SlaveID;
        }

        public override void InputData()
        {
            ck_0x.Checked = config.Coil0.Enable;
            // NumericUpDown throws if the stored size is outside 1 to 1000 (1 to 2000 for the 31
            // and 41 blocks). The range text is written explicitly because ValueChanged does not
            // fire when the value is unchanged. For example, a stored size of 1 leaves the
            // designer text in place otherwise. D5 pads the end to five digits: size 7 gives
            // "00001 to 00007".
            num_size_0x.Value = config.Coil0.Size;
            textBox_0x.Text = String.Format("00001 to {0:D5}", config.Coil0.Size);

            ck_1x.Checked = config.Coil1.Enable;
            num_size_1x.Value = config.Coil1.Size;
            textBox_1x.Text = String.Format("10001 to {0:D5}", 10000 + config.Coil1.Size);

            ck_3x.Checked = config.Rsg30.Enable;
            num_size_3x.Value = config.Rsg30.Size;
            textBox_3x.Text = String.Format("30001 to {0:D5}", 30000 + config.Rsg30.Size);

            ck_4x.Checked = config.Rsg40.Enable;
            num_size_4x.Value = config.Rsg40.Size;
            textBox_4x.Text = String.Format("40001 to {0:D5}", 40000 + config.Rsg40.Size);

            ck_31.Checked = config.Rsg31.Enable;
            // This assignment runs the even-only handler. An odd stored size is bumped up, because
            // the remembered size, 0 on first load, is smaller: 5 becomes 6.
            num_size_31.Value = config.Rsg31.Size;
            // Built from the control rather than the config, so the text shows any adjustment the
            // handler made.
            textBox_31.Text = String.Format("31001 to {0:D5}", 31000 + (int)num_size_31.Value);

            ck_41.Checked = config.Rsg41.Enable;
            num_size_41.Value = config.Rsg41.Size;
            textBox_41.Text = String.Format("41001 to {0:D5}", 41000 + (int)num_size_41.Value);

            // Out-of-range IDs fall back to 1, because assigning them to num_station (limited to 1
            // to 247) would throw.
            if ((config.SlaveID > 0) && (config.SlaveID < 248))//maximum station address is 247
            {
                num_station.Value = config.SlaveID;
            }
            else
            {
                num_station.Value = 1;
            }

            // Syncs the remembered sizes after loading, so the next user step is compared with the
            // loaded value.
            last31size = num_size_31.Value;
            last41size = num_size_41.Value;
        }

        private void ck_0x_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_0x.Checked)
            {
                num_size_0x.Enabled = true;
            }
            else
            {
                num_size_0x.Enabled = false;
            }
        }

        private void ck_1x_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_1x.Checked)
            {
                num_size_1x.Enabled = true;
            }
            else
            {
                num_size_1x.Enabled = false;
            }
        }
        
        private void ck_3x_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_3x.Checked)
            {
                num_size_3x.Enabled = true;
            }
            else
            {
                num_size_3x.Enabled = false;
            }
        }

        private void ck_4x_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_4x.Checked)
            {
                num_size_4x.Enabled = true;
            }
            else
            {
                num_size_4x.Enabled = false;
            }
        }
        
        private void ck_31_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_31.Checked)
            {
                num_size_31.Enabled = true;
            }
            else
            {
                num_size_31.Enabled = false;
            }
        }

        private void ck_41_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_41.Checked)
            {
                num_size_41.Enabled = true;
            }
            else
            {
                num_size_41.Enabled = false;
            }
        }

        private void num_size_0x_ValueChanged(object sender, EventArgs e)
        {
            textBox_0x.Text = String.Format("00001 to {0:D5}", (int)num_size_0x.Value);
        }

        private void num_size_1x_ValueChanged(object sender, EventArgs e)
        {
            // The offset is added to the spinner value: size 7 gives "10001 to 10007".
            textBox_1x.Text = String.Format("10001 to {0:D5}", (int)(10000 + num_size_1x.Value));
        }

        private void num_size_3x_ValueChanged(object sender, EventArgs e)
        {
            textBox_3x.Text = String.Format("30001 to {0:D5}", (int)(30000 + num_size_3x.Value));
        }

        private void num_size_4x_ValueChanged(object sender, EventArgs e)
        {
            textBox_4x.Text = String.Format("40001 to {0:D5}", (int)(40000 + num_size_4x.Value));
        }

        private void num_size_31_ValueChanged(object sender, EventArgs e)
        {
            // Odd values are pushed to a neighbouring even value in the direction of travel.
            // Stepping down from 4 to 3 gives 2; stepping up from 2 to 3 gives 4. Stepping down
            // from 2 to 1 goes back up to 2, the smallest even value.
            if (num_size_31.Value % 2 == 1)
            {
                if (last31size > num_size_31.Value)
                {
                    if (num_size_31.Value > 2)
                    {
                        // Setting Value re-enters this handler with an even value. That nested
                        // call writes the text and the remembered size, and this outer call then
                        // writes the same values again.
                        num_size_31.Value--;
                    }
                    else
                    {
                        num_size_31.Value++;
                    }
                }
                else
                {
                    num_size_31.Value++;
                }
            }

            textBox_31.Text = String.Format("31001 to {0:D5}", (int)(31000 + num_size_31.Value));
            last31size = num_size_31.Value;
        }

        private void num_size_41_ValueChanged(object sender, EventArgs e)
        {
            // Same even-only rule as the 31 block, applied with last41size.
            if (num_size_41.Value % 2 == 1)
            {
                if (last41size > num_size_41.Value)
                {
                    if (num_size_41.Value > 2)
                    {
                        num_size_41.Value--;
                    }
                    else
                    {
                        num_size_41.Value++;
                    }
                }
                else
                {
                    num_size_41.Value++;
                }
            }

            textBox_41.Text = String.Format("41001 to {0:D5}", (int)(41000 + num_size_41.Value));
            last41size = num_size_41.Value;
        }

        /// <summary>
        /// Writes every control back into the shared config, including sizes of disabled blocks,
        /// and returns null in every case.
        /// </summary>
        public override string OutputData()
        {
            // The decimal spinner values are whole numbers, so the int casts lose nothing.
            config.SlaveID = (int)num_station.Value;

            config.Coil0.Enable = ck_0x.Checked;
            config.Coil0.Size = (int)num_size_0x.Value;

            config.Coil1.Enable = ck_1x.Checked;
            config.Coil1.Size = (int)num_size_1x.Value;

            config.Rsg30.Enable = ck_3x.Checked;
            config.Rsg30.Size = (int)num_size_3x.Value;

            config.Rsg40.Enable = ck_4x.Checked;
            config.Rsg40.Size = (int)num_size_4x.Value;

            config.Rsg31.Enable = ck_31.Checked;
            config.Rsg31.Size = (int)num_size_31.Value;

            config.Rsg41.Enable = ck_41.Checked;
            config.Rsg41.Size = (int)num_size_41.Value;

            return null;
        }
    }
}
