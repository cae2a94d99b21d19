/*
 * A borderless dialog for editing lookup masks. It fills a list box from the masks it is given,
 * lets the user add the text box entry or remove the selected one, and on Close passes the
 * non-blank entries to Save_LookupMasks on the CRM tab controller. The text box starts with a grey
 * sample mask, which SetPlaceHolder and ClearPlaceHolder handle on leave and enter.
 */
using System;
using System.Collections;
using LogApp;
using System.Windows.Forms;
using static RainbowDockDesktopApp.RandomClasses.Constants;

namespace RainbowDockDesktopApp.Tab_CRM
{
    public class Form_LookupMasks : Form
    {
        /// <summary>
        /// Matches the text box's initial Text set in InitializeComponent.
        /// </summary>
        private string PH_tb_MaskFormat = "(####) ###-###";

        public Form_LookupMasks(ArrayList MaskList)
        {
            try
            {
                // Must run first, because the placeholder and list loading use controls it
                // creates.
                InitializeComponent();

                //--
                SetPlaceHolder(PH_tb_MaskFormat, tb_MaskFormat, false);
                //--
                Load_MaskFormat(MaskList);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //================================================
        //              Mask Format Funcitons
        //================================================

        private void Load_MaskFormat(ArrayList MaskList)
        {
            try
            {
                // Blank and duplicate stored entries are dropped. For example, "(###) ###", "" and
                // "(###) ###" show as one line.
                foreach (string MaskLine in MaskList)
                {
                    if (!string.IsNullOrWhiteSpace(MaskLine) && !lb_MaskFormat.Items.Contains(MaskLine))
                    {
                        lb_MaskFormat.Items.Add(MaskLine);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void Save_MaskFormat()
        {
            try
            {
                ArrayList MaskList = new ArrayList();
                // Blank items are left out of the saved list.
                foreach(string item in lb_MaskFormat.Items)
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        MaskList.Add(item.ToString());
                    }
                }

                // Goes through the static FormMain.controller; no controller is passed into this
                // form.
                FormMain.controller.CRMTab_Controller.Save_LookupMasks(MaskList);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //================================================
        //              Form Buttons Click
        //================================================

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing always saves the list box contents first.
                Save_MaskFormat();
                Close();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //================================================
        //              Form Methods
        //================================================

        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                CenterToParent();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //================================================
        //              Form Fields
        //================================================

        private void btnAddMaskFormat_Click(object sender, EventArgs e)
        {
            try
            {
                string MaskLine = tb_MaskFormat.Text;
                // Adds the text exactly as typed; only an exact duplicate string is refused.
                if (!lb_MaskFormat.Items.Contains(MaskLine))
                {
                    lb_MaskFormat.Items.Add(MaskLine);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void btnRemoveMaskFormat_Click(object sender, EventArgs e)
        {
            try
            {
                // Puts the selected mask back into the text box for editing. With nothing selected
                // this throws before any item is removed, and the error is only logged.
                tb_MaskFormat.Text = lb_MaskFormat.SelectedItem.ToString();

                ListBox.SelectedObjectCollection items = new ListBox.SelectedObjectCollection(lb_MaskFormat);
                items = lb_MaskFormat.SelectedItems;
                // Walks from the end because each Remove shrinks the live SelectedItems
                // collection; walking forward would skip items.
                for (int i = items.Count - 1; i >= 0; i--)
                    lb_MaskFormat.Items.Remove(items[i]);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Runs when the text box gains focus.
        /// </summary>
        private void tb_MaskFormat_Enter(object sender, EventArgs e)
        {
            try
            {
                ClearPlaceHolder(PH_tb_MaskFormat, tb_MaskFormat, false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Runs when the text box loses focus.
        /// </summary>
        private void tb_MaskFormat_Leave(object sender, EventArgs e)
        {
            try
            {
                SetPlaceHolder(PH_tb_MaskFormat, tb_MaskFormat, false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //================================================
        //  --    DESIGNER SECTION      --
        //================================================

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_LookupMasks));
            this.lb_MaskFormat = new System.Windows.Forms.ListBox();
            this.tb_MaskFormat = new System.Windows.Forms.TextBox();
            this.lbl_MaskFormat = new System.Windows.Forms.Label();
            this.lbl_LOOKUP_MASKS = new System.Windows.Forms.Label();
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lbl_Masks_Img = new System.Windows.Forms.Label();
            this.btn_RemoveMaskFormat = new System.Windows.Forms.Button();
            this.btn_AddMaskFormat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_MaskFormat
            // 
            this.lb_MaskFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_MaskFormat.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_MaskFormat.FormattingEnabled = true;
            this.lb_MaskFormat.ItemHeight = 18;
            this.lb_MaskFormat.Location = new System.Drawing.Point(19, 210);
            this.lb_MaskFormat.Name = "lb_MaskFormat";
            this.lb_MaskFormat.Size = new System.Drawing.Size(250, 112);
            this.lb_MaskFormat.TabIndex = 55;
            // 
            // tb_MaskFormat
            // 
            this.tb_MaskFormat.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_MaskFormat.ForeColor = System.Drawing.Color.Gray;
            this.tb_MaskFormat.Location = new System.Drawing.Point(19, 142);
            this.tb_MaskFormat.Name = "tb_MaskFormat";
            this.tb_MaskFormat.Size = new System.Drawing.Size(250, 25);
            this.tb_MaskFormat.TabIndex = 53;
            this.tb_MaskFormat.Text = "(####) ###-###";
            this.tb_MaskFormat.Enter += new System.EventHandler(this.tb_MaskFormat_Enter);
            this.tb_MaskFormat.Leave += new System.EventHandler(this.tb_MaskFormat_Leave);
            // 
            // lbl_MaskFormat
            // 
            this.lbl_MaskFormat.AutoSize = true;
            this.lbl_MaskFormat.Location = new System.Drawing.Point(15, 120);
            this.lbl_MaskFormat.Name = "lbl_MaskFormat";
            this.lbl_MaskFormat.Size = new System.Drawing.Size(99, 19);
            this.lbl_MaskFormat.TabIndex = 58;
            this.lbl_MaskFormat.Text = "Mask Format:";
            // 
            // lbl_LOOKUP_MASKS
            // 
            this.lbl_LOOKUP_MASKS.BackColor = System.Drawing.Color.White;
            this.lbl_LOOKUP_MASKS.Font = new System.Drawing.Font("Open Sans", 23F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_LOOKUP_MASKS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_LOOKUP_MASKS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_LOOKUP_MASKS.Location = new System.Drawing.Point(0, 55);
            this.lbl_LOOKUP_MASKS.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_LOOKUP_MASKS.Name = "lbl_LOOKUP_MASKS";
            this.lbl_LOOKUP_MASKS.Size = new System.Drawing.Size(290, 40);
            this.lbl_LOOKUP_MASKS.TabIndex = 128;
            this.lbl_LOOKUP_MASKS.Text = "LOOKUP MASKS";
            this.lbl_LOOKUP_MASKS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Line01
            // 
            this.panel_Line01.AutoScroll = true;
            this.panel_Line01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.panel_Line01.Location = new System.Drawing.Point(103, 97);
            this.panel_Line01.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Line01.Name = "panel_Line01";
            this.panel_Line01.Size = new System.Drawing.Size(70, 1);
            this.panel_Line01.TabIndex = 127;
            // 
            // btn_Close
            // 
            this.btn_Close.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_120_40_Blue;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Close.Location = new System.Drawing.Point(149, 337);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(120, 40);
            this.btn_Close.TabIndex = 172;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lbl_Masks_Img
            // 
            this.lbl_Masks_Img.BackColor = System.Drawing.Color.White;
            this.lbl_Masks_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Masks_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.lookup_23x23;
            this.lbl_Masks_Img.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Masks_Img.Location = new System.Drawing.Point(0, 25);
            this.lbl_Masks_Img.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Masks_Img.Name = "lbl_Masks_Img";
            this.lbl_Masks_Img.Size = new System.Drawing.Size(290, 30);
            this.lbl_Masks_Img.TabIndex = 125;
            // 
            // btn_RemoveMaskFormat
            // 
            this.btn_RemoveMaskFormat.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.arrow_Out_26x28;
            this.btn_RemoveMaskFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_RemoveMaskFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RemoveMaskFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemoveMaskFormat.ForeColor = System.Drawing.Color.White;
            this.btn_RemoveMaskFormat.Location = new System.Drawing.Point(45, 174);
            this.btn_RemoveMaskFormat.Margin = new System.Windows.Forms.Padding(0);
            this.btn_RemoveMaskFormat.Name = "btn_RemoveMaskFormat";
            this.btn_RemoveMaskFormat.Size = new System.Drawing.Size(26, 28);
            this.btn_RemoveMaskFormat.TabIndex = 56;
            this.btn_RemoveMaskFormat.UseVisualStyleBackColor = false;
            this.btn_RemoveMaskFormat.Click += new System.EventHandler(this.btnRemoveMaskFormat_Click);
            // 
            // btn_AddMaskFormat
            // 
            this.btn_AddMaskFormat.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.arrow_In_26x28;
            this.btn_AddMaskFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_AddMaskFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AddMaskFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddMaskFormat.ForeColor = System.Drawing.Color.White;
            this.btn_AddMaskFormat.Location = new System.Drawing.Point(18, 174);
            this.btn_AddMaskFormat.Margin = new System.Windows.Forms.Padding(0);
            this.btn_AddMaskFormat.Name = "btn_AddMaskFormat";
            this.btn_AddMaskFormat.Size = new System.Drawing.Size(26, 28);
            this.btn_AddMaskFormat.TabIndex = 54;
            this.btn_AddMaskFormat.UseVisualStyleBackColor = false;
            this.btn_AddMaskFormat.Click += new System.EventHandler(this.btnAddMaskFormat_Click);
            // 
            // Form_LookupMasks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(290, 400);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_LOOKUP_MASKS);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.lbl_Masks_Img);
            this.Controls.Add(this.btn_RemoveMaskFormat);
            this.Controls.Add(this.btn_AddMaskFormat);
            this.Controls.Add(this.lb_MaskFormat);
            this.Controls.Add(this.tb_MaskFormat);
            this.Controls.Add(this.lbl_MaskFormat);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form_LookupMasks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_LookupMasks";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;

        public Button btn_RemoveMaskFormat;
        public Button btn_AddMaskFormat;
        /// <summary>
        /// The working copy of the masks; it is saved only by btn_Close_Click.
        /// </summary>
        public ListBox lb_MaskFormat;

        public TextBox tb_MaskFormat;
        private Label lbl_MaskFormat;
        private Label lbl_Masks_Img;
        public Label lbl_LOOKUP_MASKS;
        private Panel panel_Line01;
        private Button btn_Close;
    }
}
