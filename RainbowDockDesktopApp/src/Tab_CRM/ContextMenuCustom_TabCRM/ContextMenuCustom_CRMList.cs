/*
 * Shows a bordered popup list of clickable labels, one for each help-desk name, and reports the
 * chosen name to the main form's CRM control. The public Fill_List_CRM builds a fixed list and
 * hands it to the private overload. That overload rebuilds the labels, resizes the panel and the
 * control to fit, and pushes the current selection. Clicking a label pushes its text and then
 * raises ContextMenuCustom_Hide so the host can close the popup. Every method logs its exceptions
 * instead of throwing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_CRM.ContextMenuCustom_TabCRM
{
    public class ContextMenuCustom_CRMList : UserControl
    {
        /// <summary>
        /// Starting the event with an empty delegate lets Hide_This call Invoke even when no host
        /// has subscribed.
        /// </summary>
        public event EventHandler ContextMenuCustom_Hide = delegate { };

        public ContextMenuCustom_CRMList()
        {
            try
            {
                // If designer setup throws, the exception is logged and construction still
                // returns.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }

        public void Fill_List_CRM(string crmSelected)
        {
            try
            {
                // The list always holds exactly one entry here, so the popup shows a single row.
                var cList = new ArrayList();
                cList.Add(CRM.Freshservice.ToString());
                Fill_List_CRM(cList, crmSelected);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }
        void Fill_List_CRM(ArrayList crmList, string crmSelected)
        {
            try
            {
                // A null list and an empty list both end up as a single None row, so the popup
                // never has zero rows.
                if (crmList == null)
                {
                    crmList = new ArrayList();
                }
                if (crmList.Count == 0)
                {
                    crmList.Add(CRM.None.ToString());
                }

                int height = 17;
                List<Control> ctrlList = new List<Control>();
                // Clearing first removes the designer's placeholder label and any rows from an
                // earlier call, so repeated fills do not stack rows.
                RandomClasses.GenericMethod.ClearAndDispose(fLP_Main.Controls);

                foreach (string aVal in crmList)
                {
                    var lbl = new Label()
                    {
                        AutoEllipsis= true, 
                        Text = aVal,
                        ForeColor=Color.Black, 
                        BackColor=Color.White, 
                        Cursor= Cursors.Hand, 
                        Margin=new Padding(3,2,3,2), 
                        Size=new Size(172,17)
                    };
                    lbl.Click += lbl_CRM_Click;
                    lbl.MouseEnter += lbl_CRM_MouseEnter;
                    lbl.MouseLeave += lbl_CRM_MouseLeave;

                    ctrlList.Add( lbl );
                    // The height ends as the last label's height, and every label shares it. The
                    // starting 17 is used only if no label is created.
                    height = lbl.Height;
                }
                fLP_Main.Controls.AddRange(ctrlList.ToArray());
                // For example, one row of 17 px gives 17 * 1 + 50 = 67 px for both the panel and
                // the control.
                int heightTotal = height * crmList.Count + 50;
                fLP_Main.Height = heightTotal;
                this.Height = heightTotal;
                
                string crmCurrent = crmSelected;
                // A null or blank selection is reported as None.
                if (string.IsNullOrWhiteSpace(crmCurrent))
                {
                    crmCurrent = CRM.None.ToString();
                }
                // Filling the list also reports the current selection to the main form, before the
                // user clicks anything.
                FormMain.controller.formMain.uControl_CRM1.SetCRMText(crmCurrent);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }



        #region Hide
        void Hide_This()
        {
            try
            {
                ContextMenuCustom_Hide.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion



        #region ListItems Events
        private void lbl_CRM_Click(object sender, EventArgs e)
        {
            try
            {
                // Here the visible label text is itself the value that gets reported.
                string textVal = (sender as Label).Text;
                if (string.IsNullOrWhiteSpace(textVal))
                {
                    textVal = CRM.None.ToString();
                }
                FormMain.controller.formMain.uControl_CRM1.SetCRMText(textVal);

                // The inner catch drops any exception from Hide_This without logging it.
                try
                {
                    Hide_This();
                }
                catch { }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// The highlight is undone by MouseLeave, which restores the white and black colours each
        /// label is created with.
        /// </summary>
        private void lbl_CRM_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                (sender as Control).BackColor = SystemColors.MenuHighlight;
                (sender as Control).ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }

        private void lbl_CRM_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                (sender as Control).BackColor = Color.White;
                (sender as Control).ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion



        #region Designer
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel fLP_Main;
        private Label lbl_CRM2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// At design time a single placeholder row is shown. The first fill clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this.fLP_Main = new FlowLayoutPanel();
            this.lbl_CRM2 = new Label();
            this.fLP_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // fLP_Main
            // 
            this.fLP_Main.Controls.Add(this.lbl_CRM2);
            this.fLP_Main.Dock = DockStyle.Fill;
            this.fLP_Main.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fLP_Main.Location = new Point(0, 0);
            this.fLP_Main.Name = "fLP_Main";
            this.fLP_Main.Size = new Size(180, 100);
            this.fLP_Main.TabIndex = 2;
            // 
            // lbl_CRM2
            // 
            this.lbl_CRM2.AutoEllipsis = true;
            this.lbl_CRM2.BackColor = Color.White;
            this.lbl_CRM2.Cursor = Cursors.Hand;
            this.lbl_CRM2.Location = new Point(3, 0);
            this.lbl_CRM2.Name = "lbl_CRM2";
            this.lbl_CRM2.Size = new Size(172, 17);
            this.lbl_CRM2.TabIndex = 2;
            this.lbl_CRM2.Text = "Freshservice";
            this.lbl_CRM2.Click += new EventHandler(this.lbl_CRM_Click);
            this.lbl_CRM2.MouseEnter += new EventHandler(this.lbl_CRM_MouseEnter);
            this.lbl_CRM2.MouseLeave += new EventHandler(this.lbl_CRM_MouseLeave);
            // 
            // ContextMenuCustom_CRMList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.fLP_Main);
            this.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(0);
            this.Name = "ContextMenuCustom_CRMList";
            this.Size = new Size(180, 100);
            this.fLP_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
