/*
 * Edits the ordered list of Modbus master commands held in the shared DataContainer: an
 * owner-drawn list box shows the commands, and the controls beside it show the fields of the
 * selected one. Edits go straight into the shared MasterCmd objects. SetMasterCmd copies the
 * control values into a command when a field loses focus, when the direction button is clicked,
 * and when the list selection moves away from the command at LastSelIndex, so OutputData has
 * nothing to return. InputData fills the list by each command's 1-based Index. New, Remove, up and
 * down set Index to list position plus one for the commands they add or move. A register-type
 * change sets the size limit, whether swap is available and whether the direction may be changed;
 * GetRangeString turns type, start and size into the address range shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace ConfigWizard
{
    public class MasterPage : MyUserControl
    {
        /// <summary>
        /// Prefix for default command names; the number appended is the list count plus one, e.g.
        /// "Command_1" for an empty list.
        /// </summary>
        const string templateName = "Command_";
        DataContainer config;
        /// <summary>
        /// True maps to DataFlow.Modbus2AB in SetMasterCmd and shows the left arrow; false maps to
        /// Ab2Modbus and shows the right arrow.
        /// </summary>
        bool Data2Left;
        /// <summary>
        /// Size value before the latest change, so numeric_Size_ValueChanged can tell whether the
        /// user stepped up or down.
        /// </summary>
        decimal LastSize;
        /// <summary>
        /// List position of the command the controls currently show; the selection handler saves
        /// the controls into it before loading the next one. -1 means nothing is saved, which is
        /// why list reshuffles set it first.
        /// </summary>
        int LastSelIndex = -1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox group_define;
        private System.Windows.Forms.ComboBox comboBox_RegType;
        private System.Windows.Forms.Label label_Registertype;
        private System.Windows.Forms.NumericUpDown num_Slaveid;
        private System.Windows.Forms.Label label_Slaveid;
        private System.Windows.Forms.GroupBox group_Flow;
        private System.Windows.Forms.Button btn_DataFlow;
        private System.Windows.Forms.PictureBox picture_AB;
        private System.Windows.Forms.PictureBox picture_modbus;
        private System.Windows.Forms.ComboBox comboBox_swap;
        private System.Windows.Forms.Label label_swap;
        private System.Windows.Forms.TextBox textBox_range;
        private System.Windows.Forms.Label label_Range;
        private System.Windows.Forms.NumericUpDown numeric_Size;
        private System.Windows.Forms.Label label_size;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_cmdName;
        private System.Windows.Forms.Button btn_New;
        private System.Windows.Forms.Button btn_Remove;
        private System.Windows.Forms.Button btn_up;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.Button btn_Apply;
        private System.Windows.Forms.NumericUpDown numeric_from;
        private System.Windows.Forms.Label label_RsgFrom;

        public MasterPage(DataContainer Data)
        {
            // The controls must exist before InitLocalString and the settings below touch them.
            this.InitializeComponent();//初始化控件

            this.InitLocalString();//初始化控件所有字符
 
            config = Data;//获取数据集容器的句柄（引用）
            Data2Left = true;

            this.btn_DataFlow.Image = Properties.Resources.left;

            // Setting index 0 raises the register-type handler, which sets the size maximum to
            // 208, disables swap, enables the direction button and fills the range text.
            this.comboBox_RegType.SelectedIndex = 0;
            this.comboBox_swap.SelectedIndex = 0;
            // Stays disabled until a selection shows more than one command.
            this.btn_Remove.Enabled = false;

            this.listBox.DisplayMember = "Display";
            this.listBox.ValueMember = "id";
            

        }

        /// <summary>
        /// Replaces the designer's literal captions with resource strings.
        /// </summary>
        private void InitLocalString()
        {
            this.label_cmdName.Text = Properties.Resources.CommandName;
            this.label_Range.Text = Properties.Resources.Range;
            this.label_Registertype.Text = Properties.Resources.RegType;
            this.label_size.Text = Properties.Resources.Size;
            this.label_Slaveid.Text = Properties.Resources.SlaveStation;
            this.label_swap.Text = Properties.Resources.Swap;
            this.btn_New.Text = Properties.Resources.New;
            this.btn_Remove.Text = Properties.Resources.Remove;
            this.group_Flow.Text = Properties.Resources.DataFlow;
            this.group_define.Text = Properties.Resources.ModbusCmdDefine;
            this.label_RsgFrom.Text = Properties.Resources.RegFrom;

        }



        public override void InputData() 
        {//读取数据到控件上
            Dictionary<Guid, MasterCmd> all = this.config.CollectionMasterCommand;
            // Sorts by the stored 1-based Index, so list position follows Index even if the
            // dictionary holds the commands in another order.
            var ordered = from x in all orderby x.Value.Index select x.Value;
            List<MasterCmd> commands =ordered.ToList();

            this.listBox.Items.Clear();
            for (int i = 0; i < commands.Count; i++)
            {
                this.listBox.Items.Add(commands[i]);
            }
 
            if (this.listBox.Items.Count > 0)
            {
                // Raises SelectedIndexChanged, which loads the first command into the controls.
                this.listBox.SelectedIndex = 0;
            }

            // An empty collection gets one default "Command_1". NewItem also adds it to the
            // DataContainer, so the stored data changes here.
            if (this.listBox.Items.Count <= 0)
            {
                this.textBox_Name.Text = templateName+"1";
                NewItem(this.textBox_Name.Text);
            }

            // Baseline for odd/even rounding on the next size change.
            this.LastSize =this.numeric_Size.Value;
        }

        public override string OutputData()
        {

           // Returns null because the edits are already written into the MasterCmd objects in the
           // shared collection.
           return null;//nothing to be done
        }


        /// <summary>
        /// 选择不同的master 命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            //save
            if (LastSelIndex >= 0)
            {
                // Save before load: the controls still hold the previously selected command's
                // values at this point, and loading first would overwrite them.
                MasterCmd tmp = this.listBox.Items[LastSelIndex] as MasterCmd;
                SetMasterCmd(tmp);
            }

            //load
            if (this.listBox.SelectedIndex >= 0) 
            {
                MasterCmd mc = this.listBox.SelectedItem as MasterCmd;

                this.textBox_Name.Text = mc.Name;
                // The register type is set before the size because its handler changes
                // numeric_Size.Maximum, e.g. from 104 to 208 for BOOL types. Assigning a size
                // above the current Maximum would throw. These casts rely on combo item positions
                // matching the enum values, as SetMasterCmd does in reverse.
                this.comboBox_RegType.SelectedIndex = (int)mc.RegisterType;
                this.comboBox_swap.SelectedIndex = (int)mc.Swap;
                this.num_Slaveid.Value = mc.Station;

                this.numeric_Size.Value = mc.Size;
                this.numeric_from.Value = mc.From;
                // This overrides the direction that the register-type handler may have forced when
                // RegisterType was set above.
                if (mc.DataDirection == DataFlow.Ab2Modbus) // data flow direction
                {
                    Data2Left = false;
                    this.btn_DataFlow.Image = Properties.Resources.Right;
                }
                else
                {
                    Data2Left = true;
                    this.btn_DataFlow.Image = Properties.Resources.left;
                }


                // Remove is enabled here only when the list holds more than one command.
                if (listBox.Items.Count > 1)
                {
                    this.btn_Remove.Enabled = true;
                }
         
            }
            else
            {
                this.btn_Remove.Enabled = false;
            }

            LastSelIndex = this.listBox.SelectedIndex;
            // Repaint so the owner-drawn highlight follows the new selection.
            this.listBox.Refresh();
        }

        private void btn_DataFlow_Click(object sender, EventArgs e)
        {
            if (Data2Left) 
            {
                Data2Left = false;
                this.btn_DataFlow.Image = Properties.Resources.Right;

            }
            else
            {
                Data2Left = true;
                this.btn_DataFlow.Image = Properties.Resources.left;
            }

            // The new direction is stored at once. SetMasterCmd returns early when nothing is
            // selected.
            MasterCmd mc = this.listBox.SelectedItem as MasterCmd;
            SetMasterCmd(mc);
        }

        private void comboBox_RegType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 4 and 5 are the REAL types: swap is available, at most 104, and an odd size
            // is rounded up to even, e.g. 5 becomes 6.
            if (comboBox_RegType.SelectedIndex > 3 )
            {
                this.comboBox_swap.Enabled = true;
                numeric_Size.Maximum = 104;
                if (numeric_Size.Value % 2 == 1)
                {
                    numeric_Size.Value++;
                }
                // Index 4 (3xxxx REAL) pins the direction to Modbus-to-AB. Data2Left only reaches
                // the command on the next SetMasterCmd call.
                if (comboBox_RegType.SelectedIndex == 4)// real type
                {
                    Data2Left = true;
                    //need mapping modbus to AB
                    this.btn_DataFlow.Image = Properties.Resources.left;
                    this.btn_DataFlow.Enabled = false;
                }
                else
                {
                    this.btn_DataFlow.Enabled = true;
                }
            }
            else
            {
                this.comboBox_swap.Enabled = false;
                // BOOL types (0, 1) allow up to 208 points; INT types (2, 3) allow 104.
                if (comboBox_RegType.SelectedIndex < 2)//single point
                {
                    numeric_Size.Maximum = 208 ;
                }
                else
                {
                    numeric_Size.Maximum = 104;
                }
                // Indexes 1 and 2 pin the direction like index 4 above.
                if (comboBox_RegType.SelectedIndex == 2 || comboBox_RegType.SelectedIndex == 1)
                {
                    Data2Left = true;
                    //need mapping modbus to AB
                    this.btn_DataFlow.Image = Properties.Resources.left;
                    this.btn_DataFlow.Enabled = false;
                }
                else
                {
                    this.btn_DataFlow.Enabled = true;
                }
            }

            // Refreshed here because the base address depends on the type.
            this.textBox_range.Text = GetRangeString();
        }

        private void btn_New_Click(object sender, EventArgs e)
        {

            //too much item , return

            if (this.listBox.Items.Count >= 290) 
            {
                MessageBox.Show(Properties.Resources.ExceedMaxCMD);
                return;
            }

            string newName = templateName;
            // With three commands the new name is "Command_4". Names are not checked against
            // existing ones, so after a removal the count-based number can repeat one.
            newName += (this.listBox.Items.Count + 1).ToString();
            NewItem(newName);

      }

        private void NewItem(string newName)
        {

            Guid id = Guid.NewGuid();
            // 1-based position at the end of the list.
            int index = this.listBox.Items.Count + 1;
            MasterCmd MC = new MasterCmd(id);
            MC.Name =newName;
            MC.Index =index;
            config.CollectionMasterCommand.Add(id, MC);
            // The new command takes the editor's current field values; only its name and Index
            // differ.
            SetMasterCmd(MC);

            listBox.Items.Add(MC);
            listBox.Refresh();

            // Points the coming selection change's save step at the new command, then selecting it
            // loads that command back into the controls.
            LastSelIndex = this.listBox.Items.Count - 1;
            this.listBox.SelectedIndex = this.listBox.Items.Count - 1;

            
        }

        private void SetControlEnable(bool enable)
        {
            // The direction of the read-only types (indexes 1, 2 and 4) stays pinned.
            btn_DataFlow.Enabled = enable && comboBox_RegType.SelectedIndex != 1 && comboBox_RegType.SelectedIndex != 2 && comboBox_RegType.SelectedIndex != 4;
            // With no name, the New button and the field editors are locked; swap unlocks only for
            // REAL types (index above 3).
            btn_New.Enabled = enable;
            comboBox_RegType.Enabled = enable;
            num_Slaveid.Enabled = enable;
            numeric_Size.Enabled = enable;
            numeric_from.Enabled = enable;
            if (comboBox_RegType.SelectedIndex > 3)
            {
                comboBox_swap.Enabled = enable;
            }
            else
            {
                comboBox_swap.Enabled = false;
            }

 
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            // Runs on every name edit, including when a loaded command's name is set in the
            // selection handler.
            if (string.IsNullOrEmpty(this.textBox_Name.Text))
            {
                SetControlEnable(false);
            }
            else
            {
                SetControlEnable(true);
            }
        }
        private void SetMasterCmd(MasterCmd MC)
        {
            // Callers pass SelectedItem as MasterCmd, which is null when nothing is selected.
            if (MC == null)
            {
                return;
            }
            
            // Combo positions are cast straight to RegType and SWAP, so item order in the designer
            // lists must match the enum order.
            MC.RegisterType = (RegType)this.comboBox_RegType.SelectedIndex;
            MC.Size = (int)this.numeric_Size.Value;
            MC.Station = (int)this.num_Slaveid.Value;
            MC.Swap = (SWAP)this.comboBox_swap.SelectedIndex;
            MC.From = (int)this.numeric_from.Value;

            if (Data2Left)
            {
                MC.DataDirection = DataFlow.Modbus2AB;
            }
            else
            {
                MC.DataDirection = DataFlow.Ab2Modbus;
            }
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
 
            // The designer creates this button hidden.
            if (listBox.SelectedIndex < 0)
            {
                return;
            }
            MasterCmd mc = (MasterCmd)this.listBox.SelectedItem;
            int index = listBox.SelectedIndex;

            SetMasterCmd(mc);
            mc.Name = this.textBox_Name.Text;

            // A list box does not redraw an item when the object behind it changes; removing and
            // reinserting it at the same position makes it redraw.
            listBox.Items.Remove(mc);
            listBox.Items.Insert(index, mc);
            listBox.SelectedIndex = index;
            btn_Apply.Enabled = false;


        }

        /// <summary>
        /// Empty; swap is stored by comboBox_swap_Leave.
        /// </summary>
        private void comboBox_swap_SelectedIndexChanged(object sender, EventArgs e)
        {
        }



        private void num_Slaveid_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 增大1点 实际上增大2个8bit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numeric_Size_ValueChanged(object sender, EventArgs e)
        {
            // REAL sizes are kept even. Example: from 4 the user steps to 5, so 4 < 5 and it
            // becomes 6. From 6, stepping to 5 goes down to 4. From 2, stepping to 1 goes back up
            // to 2, because 1 is not above 2. Each adjustment re-enters this handler with an even
            // value, which updates the range text and LastSize first.
            if (comboBox_RegType.SelectedIndex == 4 || comboBox_RegType.SelectedIndex == 5)//REAL
            {
                if (numeric_Size.Value % 2 == 1)//odd
                {

                    if (LastSize > numeric_Size.Value)
                    {
                        if (numeric_Size.Value > 2)
                        {
                            this.numeric_Size.Value--;
                        }
                        else
                        {
                            this.numeric_Size.Value++;
                        }
                    }
                    else
                    {
                        this.numeric_Size.Value++;
                    }

                }
            }
            this.textBox_range.Text = GetRangeString();
            LastSize = this.numeric_Size.Value;
        }
        //refresh range

        private string  GetRangeString()
        {
          // The base comes from the register type, and From is added to it. Example: index 3
          // (4xxxx INT), From 1, Size 10 gives "40001  to 40010"; index 0, From 1, Size 1 gives
          // "00001  to 00001". The size counts the same units for REAL types.
          int rangeFrom  =0;
          int rangeTo = 0;
          const  string rangeTemplate="{0:D5}  to {1:D5}";
            switch (this.comboBox_RegType.SelectedIndex)
            {
                case 0:
                    rangeFrom = 0;
                    break;
                case 1:
                    rangeFrom = 10000;
                    break;
                case 2:
                    rangeFrom = 30000;
                    break; 
                case 3:
                    rangeFrom = 40000;
                    break;
                case 4:
                    rangeFrom = 30000;
                    break; 
                case 5:
                    rangeFrom = 40000;
                    break;
            }
            rangeFrom += (int)this.numeric_from.Value;
            rangeTo = rangeFrom + (int)this.numeric_Size.Value -1;
            
            return string.Format(rangeTemplate,  rangeFrom, rangeTo);
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            int index = this.listBox.SelectedIndex;
            // Cleared so the selection changes caused by the removal don't save the controls into
            // a shifted position; the removed command's unsaved control values are dropped.
            this.LastSelIndex = -1;
            MasterCmd mc = (MasterCmd)this.listBox.SelectedItem;            
            Guid id =mc.id ;

            // Removed from the shared collection by Guid as well as from the list.
            config.CollectionMasterCommand.Remove(id);

            listBox.Items.Remove(mc);
            // Renumbers the commands after the gap and reinserts each one so its entry redraws.
            // Example: with four commands, removing position 1 gives the old third and fourth
            // Index 2 and 3.
            for (int i = index; i < listBox.Items.Count; i++)
            {
                mc = (MasterCmd)this.listBox.Items[i];
                mc.Index = i+1;
                listBox.Items.Remove(mc);
                listBox.Items.Insert(i, mc);
            }

            // Selects the command that moved into the gap, or the new last one when the last was
            // removed; an emptied list gets -1.
            if (index >= listBox.Items.Count)
            {
                listBox.SelectedIndex = listBox.Items.Count - 1;
            }
            else
            {
                listBox.SelectedIndex = index ;
            }
        }



        private void btn_up_Click(object sender, EventArgs e)
        {
            // Example: with A(1), B(2), C(3) and C selected, C gets Index 2 and the list becomes
            // A, C, B. B is then at position 2, gets Index 3 and is reinserted so it redraws.
            int index = this.listBox.SelectedIndex;
            if (index <= 0) { return; }
            
            MasterCmd mc = (MasterCmd)this.listBox.SelectedItem;
            mc.Index = index;
            // Cleared so the selection events raised during the shuffle don't save the controls
            // into the wrong command.
            LastSelIndex = -1;
            listBox.Items.Remove(mc);
            listBox.Items.Insert(index - 1, mc);

            mc = (MasterCmd)this.listBox.Items[index];
            mc.Index = index+1;
            listBox.Items.Remove(mc);
            listBox.Items.Insert(index, mc);
            this.listBox.SelectedIndex =index-1;

            LastSelIndex = this.listBox.SelectedIndex;
        }

        private void btn_down_Click(object sender, EventArgs e)
        {
            // Example: with A, B, C and A selected, A gets Index 2 and the list becomes B, A, C. B
            // is then at position 0 and gets Index 1.
            int index = this.listBox.SelectedIndex;
            if (index < 0) { return; }
            if (index >= listBox.Items.Count - 1) { return; }

            MasterCmd mc = (MasterCmd)this.listBox.SelectedItem;
            mc.Index = index + 1+1;
            LastSelIndex = -1;

            listBox.Items.Remove(mc);
            listBox.Items.Insert(index + 1, mc);


            mc = (MasterCmd)this.listBox.Items[index];
            mc.Index = index+1;
            listBox.Items.Remove(mc);
            listBox.Items.Insert(index, mc);
            this.listBox.SelectedIndex = index + 1;

            LastSelIndex = this.listBox.SelectedIndex;
        }



        private void numeric_from_ValueChanged(object sender, EventArgs e)
        {
            // The start address changes the range text but is stored only by numeric_from_Leave.
            this.textBox_range.Text = GetRangeString();
        }


        private void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with index -1, for example for an empty list.
            if (e.Index >= 0)
            {
                Color fc = Color.White;
                Color bc = Color.White;
                if (e.Index == this.listBox.SelectedIndex)
                {
                    bc = Color.Blue;
                    fc = Color.White;
                }
                else
                {
                    bc = Color.White;
                    fc = Color.Black;
                }
                // Owner drawing paints mc.Name, so DisplayMember has no effect on what this list
                // shows.
                MasterCmd mc = listBox.Items[e.Index] as MasterCmd;
                using (SolidBrush back = new SolidBrush(bc), fore = new SolidBrush(fc))
                {
                    // Fill in the background and forecolor you want
                    e.Graphics.FillRectangle(back, e.Bounds);
                    // Draw the text
                    e.Graphics.DrawString(mc.Name, e.Font, fore, e.Bounds);
                }
                // Draw a rectangle around the item
                e.DrawFocusRectangle();
            }  
        }

        private void listBox_MouseDown(object sender, MouseEventArgs e)
        {
             // Forces a repaint so the blue highlight is redrawn after a click.
             listBox.Refresh();  
        }

        private void textBox_Name_Leave(object sender, EventArgs e)
        {
            MasterCmd mc = this.listBox.SelectedItem as MasterCmd;
            // The list draws names, so it is repainted after the rename.
            mc.Name = this.textBox_Name.Text;
            SetMasterCmd(mc);
            this.listBox.Refresh();
        }

        private void num_Slaveid_Leave(object sender, EventArgs e)
        {
            // Each Leave handler stores all fields, not just its own, into the selected command.
            MasterCmd mc = this.listBox.SelectedItem as MasterCmd;
            SetMasterCmd(mc);
        }

        private void numeric_from_Leave(object sender, EventArgs e)
        {
            MasterCmd mc = this.listBox.SelectedItem as MasterCmd;
            SetMasterCmd(mc);
        }

        private void numeric_Size_Leave(object sender, EventArgs e)
        {
            MasterCmd mc = this.listBox.SelectedItem as MasterCmd;
            SetMasterCmd(mc);
        }

        private void comboBox_RegType_Leave(object sender, EventArgs e)
        {
            MasterCmd mc = this.listBox.SelectedItem as MasterCmd;
            SetMasterCmd(mc);
        }

        private void comboBox_swap_Leave(object sender, EventArgs e)
        {
            MasterCmd mc = this.listBox.SelectedItem as MasterCmd;
            SetMasterCmd(mc);
        }

        /// <summary>
        /// Releases the designer component container when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list is OwnerDrawFixed, so listBox_DrawItem paints it. The
        /// register-type items follow the order used by GetRangeString and the RegType casts. The
        /// limits are: start 1 to 9000, slave 1 to 247, and size 1 to 104 until a type change
        /// raises it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterPage));
            this.listBox = new System.Windows.Forms.ListBox();
            this.btn_down = new System.Windows.Forms.Button();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.btn_up = new System.Windows.Forms.Button();
            this.group_define = new System.Windows.Forms.GroupBox();
            this.numeric_from = new System.Windows.Forms.NumericUpDown();
            this.label_RsgFrom = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_cmdName = new System.Windows.Forms.Label();
            this.group_Flow = new System.Windows.Forms.GroupBox();
            this.btn_DataFlow = new System.Windows.Forms.Button();
            this.picture_AB = new System.Windows.Forms.PictureBox();
            this.picture_modbus = new System.Windows.Forms.PictureBox();
            this.btn_New = new System.Windows.Forms.Button();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.comboBox_swap = new System.Windows.Forms.ComboBox();
            this.label_swap = new System.Windows.Forms.Label();
            this.textBox_range = new System.Windows.Forms.TextBox();
            this.label_Range = new System.Windows.Forms.Label();
            this.numeric_Size = new System.Windows.Forms.NumericUpDown();
            this.label_size = new System.Windows.Forms.Label();
            this.comboBox_RegType = new System.Windows.Forms.ComboBox();
            this.label_Registertype = new System.Windows.Forms.Label();
            this.num_Slaveid = new System.Windows.Forms.NumericUpDown();
            this.label_Slaveid = new System.Windows.Forms.Label();
            this.group_define.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_from)).BeginInit();
            this.group_Flow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_AB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_modbus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Slaveid)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(11, 9);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(192, 316);
            this.listBox.TabIndex = 8;
            this.listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDown);
            // 
            // btn_down
            // 
            this.btn_down.Image = ((System.Drawing.Image)(resources.GetObject("btn_down.Image")));
            this.btn_down.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_down.Location = new System.Drawing.Point(210, 144);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(40, 45);
            this.btn_down.TabIndex = 6;
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Location = new System.Drawing.Point(199, 260);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(22, 28);
            this.btn_Apply.TabIndex = 13;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Visible = false;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // btn_up
            // 
            this.btn_up.Image = ((System.Drawing.Image)(resources.GetObject("btn_up.Image")));
            this.btn_up.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_up.Location = new System.Drawing.Point(210, 99);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(40, 45);
            this.btn_up.TabIndex = 5;
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // group_define
            // 
            this.group_define.Controls.Add(this.numeric_from);
            this.group_define.Controls.Add(this.label_RsgFrom);
            this.group_define.Controls.Add(this.textBox_Name);
            this.group_define.Controls.Add(this.label_cmdName);
            this.group_define.Controls.Add(this.group_Flow);
            this.group_define.Controls.Add(this.btn_New);
            this.group_define.Controls.Add(this.btn_Remove);
            this.group_define.Controls.Add(this.comboBox_swap);
            this.group_define.Controls.Add(this.label_swap);
            this.group_define.Controls.Add(this.textBox_range);
            this.group_define.Controls.Add(this.label_Range);
            this.group_define.Controls.Add(this.numeric_Size);
            this.group_define.Controls.Add(this.label_size);
            this.group_define.Controls.Add(this.comboBox_RegType);
            this.group_define.Controls.Add(this.label_Registertype);
            this.group_define.Controls.Add(this.num_Slaveid);
            this.group_define.Controls.Add(this.label_Slaveid);
            this.group_define.Location = new System.Drawing.Point(256, 2);
            this.group_define.Name = "group_define";
            this.group_define.Size = new System.Drawing.Size(226, 324);
            this.group_define.TabIndex = 1;
            this.group_define.TabStop = false;
            this.group_define.Text = "Modbus Command Define";
            // 
            // numeric_from
            // 
            this.numeric_from.Location = new System.Drawing.Point(113, 100);
            this.numeric_from.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numeric_from.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_from.Name = "numeric_from";
            this.numeric_from.Size = new System.Drawing.Size(95, 20);
            this.numeric_from.TabIndex = 15;
            this.numeric_from.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_from.ValueChanged += new System.EventHandler(this.numeric_from_ValueChanged);
            this.numeric_from.Leave += new System.EventHandler(this.numeric_from_Leave);
            // 
            // label_RsgFrom
            // 
            this.label_RsgFrom.AutoSize = true;
            this.label_RsgFrom.Location = new System.Drawing.Point(15, 104);
            this.label_RsgFrom.Name = "label_RsgFrom";
            this.label_RsgFrom.Size = new System.Drawing.Size(75, 13);
            this.label_RsgFrom.TabIndex = 14;
            this.label_RsgFrom.Text = "Register From:";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(113, 28);
            this.textBox_Name.MaxLength = 40;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(95, 20);
            this.textBox_Name.TabIndex = 12;
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
            this.textBox_Name.Leave += new System.EventHandler(this.textBox_Name_Leave);
            // 
            // label_cmdName
            // 
            this.label_cmdName.AutoSize = true;
            this.label_cmdName.Location = new System.Drawing.Point(15, 32);
            this.label_cmdName.Name = "label_cmdName";
            this.label_cmdName.Size = new System.Drawing.Size(88, 13);
            this.label_cmdName.TabIndex = 11;
            this.label_cmdName.Text = "Command Name:";
            // 
            // group_Flow
            // 
            this.group_Flow.Controls.Add(this.btn_DataFlow);
            this.group_Flow.Controls.Add(this.picture_AB);
            this.group_Flow.Controls.Add(this.picture_modbus);
            this.group_Flow.Location = new System.Drawing.Point(18, 195);
            this.group_Flow.Name = "group_Flow";
            this.group_Flow.Size = new System.Drawing.Size(189, 89);
            this.group_Flow.TabIndex = 10;
            this.group_Flow.TabStop = false;
            this.group_Flow.Text = "Data Flow";
            // 
            // btn_DataFlow
            // 
            this.btn_DataFlow.Image = ((System.Drawing.Image)(resources.GetObject("btn_DataFlow.Image")));
            this.btn_DataFlow.Location = new System.Drawing.Point(65, 35);
            this.btn_DataFlow.Name = "btn_DataFlow";
            this.btn_DataFlow.Size = new System.Drawing.Size(60, 28);
            this.btn_DataFlow.TabIndex = 2;
            this.btn_DataFlow.UseCompatibleTextRendering = true;
            this.btn_DataFlow.UseVisualStyleBackColor = true;
            this.btn_DataFlow.Click += new System.EventHandler(this.btn_DataFlow_Click);
            // 
            // picture_AB
            // 
            this.picture_AB.Image = Properties.Resources._11_1;
            this.picture_AB.Location = new System.Drawing.Point(4, 19);
            this.picture_AB.Name = "picture_AB";
            this.picture_AB.Size = new System.Drawing.Size(61, 56);
            this.picture_AB.TabIndex = 1;
            this.picture_AB.TabStop = false;
            // 
            // picture_modbus
            // 
            this.picture_modbus.BackColor = System.Drawing.Color.White;
            this.picture_modbus.Image = Properties.Resources._10_1;
            this.picture_modbus.Location = new System.Drawing.Point(125, 19);
            this.picture_modbus.Name = "picture_modbus";
            this.picture_modbus.Size = new System.Drawing.Size(61, 56);
            this.picture_modbus.TabIndex = 0;
            this.picture_modbus.TabStop = false;
            // 
            // btn_New
            // 
            this.btn_New.Location = new System.Drawing.Point(18, 289);
            this.btn_New.Name = "btn_New";
            this.btn_New.Size = new System.Drawing.Size(85, 28);
            this.btn_New.TabIndex = 3;
            this.btn_New.Text = "New";
            this.btn_New.UseVisualStyleBackColor = true;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // btn_Remove
            // 
            this.btn_Remove.Location = new System.Drawing.Point(125, 289);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(83, 28);
            this.btn_Remove.TabIndex = 4;
            this.btn_Remove.Text = "Remove";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // comboBox_swap
            // 
            this.comboBox_swap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_swap.FormattingEnabled = true;
            this.comboBox_swap.Items.AddRange(new object[] {
            "ABCD",
            "BADC",
            "CDAB",
            "DCBA"});
            this.comboBox_swap.Location = new System.Drawing.Point(113, 172);
            this.comboBox_swap.Name = "comboBox_swap";
            this.comboBox_swap.Size = new System.Drawing.Size(95, 21);
            this.comboBox_swap.TabIndex = 9;
            this.comboBox_swap.SelectedIndexChanged += new System.EventHandler(this.comboBox_swap_SelectedIndexChanged);
            this.comboBox_swap.Leave += new System.EventHandler(this.comboBox_swap_Leave);
            // 
            // label_swap
            // 
            this.label_swap.AutoSize = true;
            this.label_swap.Location = new System.Drawing.Point(15, 176);
            this.label_swap.Name = "label_swap";
            this.label_swap.Size = new System.Drawing.Size(37, 13);
            this.label_swap.TabIndex = 8;
            this.label_swap.Text = "Swap:";
            // 
            // textBox_range
            // 
            this.textBox_range.Enabled = false;
            this.textBox_range.Location = new System.Drawing.Point(113, 148);
            this.textBox_range.Name = "textBox_range";
            this.textBox_range.ReadOnly = true;
            this.textBox_range.Size = new System.Drawing.Size(95, 20);
            this.textBox_range.TabIndex = 7;
            // 
            // label_Range
            // 
            this.label_Range.AutoSize = true;
            this.label_Range.Location = new System.Drawing.Point(15, 152);
            this.label_Range.Name = "label_Range";
            this.label_Range.Size = new System.Drawing.Size(42, 13);
            this.label_Range.TabIndex = 6;
            this.label_Range.Text = "Range:";
            // 
            // numeric_Size
            // 
            this.numeric_Size.Location = new System.Drawing.Point(113, 124);
            this.numeric_Size.Maximum = new decimal(new int[] {
            104,
            0,
            0,
            0});
            this.numeric_Size.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_Size.Name = "numeric_Size";
            this.numeric_Size.Size = new System.Drawing.Size(95, 20);
            this.numeric_Size.TabIndex = 5;
            this.numeric_Size.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_Size.ValueChanged += new System.EventHandler(this.numeric_Size_ValueChanged);
            this.numeric_Size.Leave += new System.EventHandler(this.numeric_Size_Leave);
            // 
            // label_size
            // 
            this.label_size.AutoSize = true;
            this.label_size.Location = new System.Drawing.Point(15, 128);
            this.label_size.Name = "label_size";
            this.label_size.Size = new System.Drawing.Size(30, 13);
            this.label_size.TabIndex = 4;
            this.label_size.Text = "Size:";
            // 
            // comboBox_RegType
            // 
            this.comboBox_RegType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RegType.FormattingEnabled = true;
            this.comboBox_RegType.Items.AddRange(new object[] {
            "0xxxx(BOOL)",
            "1xxxx(BOOL)",
            "3xxxx(INT)",
            "4xxxx(INT)",
            "3xxxx(REAL)",
            "4xxxx(REAL)"});
            this.comboBox_RegType.Location = new System.Drawing.Point(113, 76);
            this.comboBox_RegType.Name = "comboBox_RegType";
            this.comboBox_RegType.Size = new System.Drawing.Size(95, 21);
            this.comboBox_RegType.TabIndex = 3;
            this.comboBox_RegType.SelectedIndexChanged += new System.EventHandler(this.comboBox_RegType_SelectedIndexChanged);
            this.comboBox_RegType.Leave += new System.EventHandler(this.comboBox_RegType_Leave);
            // 
            // label_Registertype
            // 
            this.label_Registertype.AutoSize = true;
            this.label_Registertype.Location = new System.Drawing.Point(15, 80);
            this.label_Registertype.Name = "label_Registertype";
            this.label_Registertype.Size = new System.Drawing.Size(76, 13);
            this.label_Registertype.TabIndex = 2;
            this.label_Registertype.Text = "Register Type:";
            // 
            // num_Slaveid
            // 
            this.num_Slaveid.Location = new System.Drawing.Point(113, 52);
            this.num_Slaveid.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.num_Slaveid.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Slaveid.Name = "num_Slaveid";
            this.num_Slaveid.Size = new System.Drawing.Size(95, 20);
            this.num_Slaveid.TabIndex = 1;
            this.num_Slaveid.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Slaveid.ValueChanged += new System.EventHandler(this.num_Slaveid_ValueChanged);
            this.num_Slaveid.Leave += new System.EventHandler(this.num_Slaveid_Leave);
            // 
            // label_Slaveid
            // 
            this.label_Slaveid.AutoSize = true;
            this.label_Slaveid.Location = new System.Drawing.Point(15, 56);
            this.label_Slaveid.Name = "label_Slaveid";
            this.label_Slaveid.Size = new System.Drawing.Size(71, 13);
            this.label_Slaveid.TabIndex = 0;
            this.label_Slaveid.Text = "Slave station:";
            // 
            // MasterPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.btn_down);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.btn_up);
            this.Controls.Add(this.group_define);
            this.Name = "MasterPage";
            this.Size = new System.Drawing.Size(500, 330);
            this.group_define.ResumeLayout(false);
            this.group_define.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_from)).EndInit();
            this.group_Flow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_AB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_modbus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Slaveid)).EndInit();
            this.ResumeLayout(false);

        }
 
 
    }
}
