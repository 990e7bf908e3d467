/*
 * Runs a five-page wizard. Every page is built once around one shared DataContainer, and pages are
 * swapped one at a time into panel_Page. Next and Back both first let the current page write its
 * fields back with OutputData, and stop with a message box if it returns text. Next also loads the
 * CSV on Welcome and checks the activation format on ModbusPage before that step. The page between
 * ModbusPage and Summary is chosen from config.MasterRole at each click, so the role set on
 * ModbusPage decides the path in both directions.
 */
using System;
using System.Windows.Forms;

namespace ConfigWizard
{
    /// <summary>
    /// The wizard window. Its five pages share one DataContainer and are shown one at a time:
    /// Welcome, ModbusPage, then MasterPage or SlavePage by the controller's role, then Summary.
    /// </summary>
    public class Frame : Form
    {
        /// <summary>
        /// The one settings object that every page reads and writes; each page gets it in its
        /// constructor, so all pages see each other's edits.
        /// </summary>
        DataContainer config = new DataContainer();
        Welcome welcome;
        ModbusPage modbusPage;
        MasterPage masterPage;
        SlavePage slavePage;
        Summary summary;
        /// <summary>
        /// The page now in panel_Page; the button handlers compare it by reference with the page
        /// fields to decide where to go.
        /// </summary>
        MyUserControl current;

        private System.Windows.Forms.Panel panel_Page;
        private System.Windows.Forms.Button btn_Back;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.Button btn_Export;

        public Frame()
        {
            InitializeComponent();

            // The pages are created once and reused on every visit; InputData refreshes a page
            // from config each time it is shown.
            welcome = new Welcome(config);
            modbusPage = new ModbusPage(config);
            masterPage = new MasterPage(config);
            slavePage = new SlavePage(config);
            summary = new Summary(config);

            ShowPage(welcome);
        }

        private void ShowPage(MyUserControl page)
        {
            // Clearing before adding keeps exactly one page in the panel.
            panel_Page.Controls.Clear();
            panel_Page.Controls.Add(page);
            current = page;

            // Back is off only on Welcome and Next only on Summary, so the handlers never have to
            // step past either end; Print and Export appear only on Summary.
            btn_Back.Enabled = page != welcome;
            btn_Next.Enabled = page != summary;
            btn_Print.Visible = page == summary;
            btn_Export.Visible = page == summary;

            // Runs last, after the page is in the panel, so the page fills its controls from
            // config as the previous page's OutputData left it.
            page.InputData();
        }

        private MyUserControl RolePage()
        {
            // Read at every call, so after ModbusPage changes the role, both Next from ModbusPage
            // and Back from Summary reach the page for the new role.
            if (config.MasterRole)
            {
                return masterPage;
            }
            return slavePage;
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            string error = null;
            // With Welcome set to edit a file, LoadData fills config first. A non-null result
            // stops the step before OutputData runs, and a bad activation format on ModbusPage
            // stops it in the same way.
            if (current == welcome && welcome.EditCSV)
            {
                error = welcome.LoadData();
            }
            else if (current == modbusPage && !modbusPage.checkActFormat())
            {
                error = Properties.Resources.ActivationError;
            }
            if (error == null)
            {
                // Reached only when the earlier checks passed, so a page whose own check failed
                // writes nothing back.
                error = current.OutputData();
            }
            if (error != null)
            {
                MessageBox.Show(error);
                return;
            }

            // Either role page falls to the last branch and goes on to Summary.
            if (current == welcome)
            {
                ShowPage(modbusPage);
            }
            else if (current == modbusPage)
            {
                ShowPage(RolePage());
            }
            else
            {
                ShowPage(summary);
            }
        }

        private void btn_Back_Click(object sender, EventArgs e)
        {
            // Back saves the page as well, so edits survive going backwards, but an OutputData
            // error also blocks leaving this way.
            string error = current.OutputData();
            if (error != null)
            {
                MessageBox.Show(error);
                return;
            }

            if (current == summary)
            {
                ShowPage(RolePage());
            }
            else if (current == modbusPage)
            {
                ShowPage(welcome);
            }
            else
            {
                // Reached from MasterPage or SlavePage; Back is disabled on Welcome, so it never
                // arrives here.
                ShowPage(modbusPage);
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            summary.PrintText();
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            summary.ExportCSV();
        }

        private void InitializeComponent()
        {
            this.panel_Page = new System.Windows.Forms.Panel();
            this.btn_Back = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel_Page
            // 
            this.panel_Page.Location = new System.Drawing.Point(6, 6);
            this.panel_Page.Name = "panel_Page";
            this.panel_Page.Size = new System.Drawing.Size(670, 410);
            this.panel_Page.TabIndex = 0;
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(6, 424);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(85, 28);
            this.btn_Print.TabIndex = 3;
            this.btn_Print.Text = "Print";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(97, 424);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(85, 28);
            this.btn_Export.TabIndex = 4;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(500, 424);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new System.Drawing.Size(85, 28);
            this.btn_Back.TabIndex = 1;
            this.btn_Back.Text = "< Back";
            this.btn_Back.UseVisualStyleBackColor = true;
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(591, 424);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(85, 28);
            this.btn_Next.TabIndex = 2;
            this.btn_Next.Text = "Next >";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // Frame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 460);
            this.Controls.Add(this.panel_Page);
            this.Controls.Add(this.btn_Print);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.btn_Back);
            this.Controls.Add(this.btn_Next);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ConfigWizard";
            this.ResumeLayout(false);

        }
    }
}
