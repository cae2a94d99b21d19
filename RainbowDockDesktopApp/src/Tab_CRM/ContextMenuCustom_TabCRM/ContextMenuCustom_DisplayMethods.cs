/*
 * Works as one popup class for six settings dropdowns, each told apart by the DropdownName passed
 * to its constructor. Fill_DropDown_Data picks the option keys for that dropdown and builds one
 * label per key. Each label shows localized text from GetStr_DropdownValues and keeps the enum key
 * string in its Tag. The chosen key, its text and MyName then go to the main form's CRM control,
 * which lets one receiving method serve every dropdown. A click sends the same three values for
 * the clicked label and then raises ContextMenuCustom_Hide so the host can close the popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RainbowDockDesktopApp.Lang_Files;

namespace RainbowDockDesktopApp.Tab_CRM.ContextMenuCustom_TabCRM
{
    public class ContextMenuCustom_DisplayMethods : UserControl
    {
        /// <summary>
        /// MyName decides which options are listed and is sent back with every selection, so the
        /// receiver knows which dropdown changed.
        /// </summary>
        public DropdownName MyName;

        /// <summary>
        /// The empty delegate keeps Invoke from failing when nothing has subscribed.
        /// </summary>
        public event EventHandler ContextMenuCustom_Hide = delegate { };

        public ContextMenuCustom_DisplayMethods(DropdownName MyDName)
        {
            try
            {
                MyName = MyDName;
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }

        #region Fill_DisplayOptions
        public void Fill_DropDown_Data(string OptionSelected)
        {
            try
            {
                var dataList = new ArrayList();

                // MiniTask_CallStatus and DisplayForm_CallStatus produce the same two options,
                // Connected and Ringing.
                if (MyName == DropdownName.MiniTask_CallStatus)
                {
                    dataList.Add(DropdownValues.CallStatus_Connected.ToString());
                    dataList.Add(DropdownValues.CallStatus_Ringing.ToString());
                }
                else if (MyName == DropdownName.DisplayForm_Type)
                {
                    dataList.Add(DropdownValues.Form_NewTicket.ToString());
                    // The single-option Type dropdowns force any selection not in their list,
                    // including null, to Form_NewTicket. The other dropdowns pass OptionSelected
                    // through unchecked, so an unrecognized key is reported with empty label text.
                    if (!dataList.Contains(OptionSelected))
                    {
                        OptionSelected = DropdownValues.Form_NewTicket.ToString();
                    }
                }
                else if (MyName == DropdownName.DisplayForm_CallStatus)
                {
                    dataList.Add(DropdownValues.CallStatus_Connected.ToString());
                    dataList.Add(DropdownValues.CallStatus_Ringing.ToString());
                }
                else if (MyName == DropdownName.DisplayForm_Multiple)
                {
                    dataList.Add(DropdownValues.FormOpen_Single.ToString());
                    dataList.Add(DropdownValues.FormOpen_Multiple.ToString());
                }
                else if (MyName == DropdownName.DisplayOnHangup_Type)
                {
                    dataList.Add(DropdownValues.Form_NewTicket.ToString());
                    if (!dataList.Contains(OptionSelected))
                    {
                        OptionSelected = DropdownValues.Form_NewTicket.ToString();
                    }
                }
                else if (MyName == DropdownName.DisplayOnHangup_Multiple)
                {
                    dataList.Add(DropdownValues.FormOpen_Single.ToString());
                    dataList.Add(DropdownValues.FormOpen_Multiple.ToString());
                }

                // If MyName matches no branch, the list is empty, no rows are built, and the
                // control is set to 30 px high.
                Fill_List_Data(dataList);
                string lblText = GetStr_DropdownValues(OptionSelected);
                FormMain.controller.formMain.uControl_CRM1.Set_DisplayMethods_Dropdown(OptionSelected, lblText, MyName);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }
        void Fill_List_Data(ArrayList dataList)
        {
            try
            {
                int height = 17;
                List<Control> ctrlList = new List<Control>();

                // Clearing removes the designer's placeholder and any earlier rows before the new
                // rows are added.
                RandomClasses.GenericMethod.ClearAndDispose(fLP_Main.Controls);

                // The label shows translated text while Tag keeps the language-independent key,
                // which is the value compared and reported.
                foreach (string aVal in dataList)
                {
                    var lbl = new Label()
                    {
                        AutoEllipsis = true,
                        Text = GetStr_DropdownValues(aVal),
                        Tag = aVal,                        
                        ForeColor = Color.Black,
                        BackColor = Color.White,
                        Cursor = Cursors.Hand,
                        Margin = new Padding(3, 2, 3, 2),
                        Size = new Size(172+30, 17)
                    };
                    lbl.Click += lbl_Option_Click;
                    lbl.MouseEnter += lbl_Option_MouseEnter;
                    lbl.MouseLeave += lbl_Option_MouseLeave;

                    ctrlList.Add(lbl);
                    height = lbl.Height;
                }
                fLP_Main.Controls.AddRange(ctrlList.ToArray());
                // For example, two options of 17 px give 17 * 2 + 30 = 64 px.
                int heightTotal = height * dataList.Count + 30;
                fLP_Main.Height = heightTotal;
                this.Height = heightTotal;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion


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
        private void lbl_Option_Click(object sender, EventArgs e)
        {
            try
            {
                // The key is read from Tag rather than Text, so the reported value does not depend
                // on the display language.
                string textVal = (sender as Label).Tag.ToString();
                string lblText = GetStr_DropdownValues(textVal);
                FormMain.controller.formMain.uControl_CRM1.Set_DisplayMethods_Dropdown(textVal, lblText, MyName);

                // An exception thrown while hiding is swallowed here without being logged.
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
        /// MouseLeave restores the white and black colours the labels start with.
        /// </summary>
        private void lbl_Option_MouseEnter(object sender, EventArgs e)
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

        private void lbl_Option_MouseLeave(object sender, EventArgs e)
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

        /// <summary>
        /// Turns an enum key name into its localized resource text. The method is static, so it can
        /// be used without a popup instance. Any key outside the seven listed, including null,
        /// returns an empty string, and so does any failure, which is logged.
        /// </summary>
        public static string GetStr_DropdownValues(string KeyVal)
        {
            string lblText = string.Empty;
            try
            {
                if (KeyVal == DropdownValues.CallStatus_Ringing.ToString())
                {
                    lblText = ResourceStrings.GetStr_FromResources("UControl_CRM_WhenRinging");
                }
                else if (KeyVal == DropdownValues.CallStatus_Connected.ToString())
                {
                    lblText = ResourceStrings.GetStr_FromResources("UControl_CRM_WhenConnected");
                }
                else if (KeyVal == DropdownValues.Form_Contact.ToString())
                {
                    lblText = ResourceStrings.GetStr_FromResources("UControl_CRM_Contact");
                }
                else if (KeyVal == DropdownValues.Form_LogCall.ToString())
                {
                    lblText = ResourceStrings.GetStr_FromResources("UControl_CRM_LogCall");
                }
                else if (KeyVal == DropdownValues.Form_NewTicket.ToString())
                {
                    lblText = ResourceStrings.GetStr_FromResources("UControl_CRM_NewTicket");
                }
                else if (KeyVal == DropdownValues.FormOpen_Single.ToString())
                {
                    lblText = ResourceStrings.GetStr_FromResources("UControl_CRM_SameWindow");
                }
                else if (KeyVal == DropdownValues.FormOpen_Multiple.ToString())
                {
                    lblText = ResourceStrings.GetStr_FromResources("UControl_CRM_MultipleWindow");
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString());
            }
            return lblText;
        }
        #endregion


        #region Designer
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel fLP_Main;
        private Label lbl_Option2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The placeholder row holds fixed English text and has no Tag. It lasts only until the
        /// first fill clears the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.fLP_Main = new FlowLayoutPanel();
            this.lbl_Option2 = new Label();
            this.fLP_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // fLP_Main
            // 
            this.fLP_Main.Controls.Add(this.lbl_Option2);
            this.fLP_Main.Dock = DockStyle.Fill;
            this.fLP_Main.Font = new Font("Open Sans", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fLP_Main.Location = new Point(0, 0);
            this.fLP_Main.Name = "fLP_Main";
            this.fLP_Main.Size = new Size(210, 100);
            this.fLP_Main.TabIndex = 3;
            // 
            // lbl_Option2
            // 
            this.lbl_Option2.AutoEllipsis = true;
            this.lbl_Option2.BackColor = Color.White;
            this.lbl_Option2.Cursor = Cursors.Hand;
            this.lbl_Option2.ForeColor = Color.Black;
            this.lbl_Option2.Location = new Point(3, 0);
            this.lbl_Option2.Margin = new Padding(3, 0, 3, 3);
            this.lbl_Option2.Name = "lbl_Option2";
            this.lbl_Option2.Size = new Size(202, 17);
            this.lbl_Option2.TabIndex = 2;
            this.lbl_Option2.Text = "In the same window each time";
            this.lbl_Option2.Click += new EventHandler(this.lbl_Option_Click);
            this.lbl_Option2.MouseEnter += new EventHandler(this.lbl_Option_MouseEnter);
            this.lbl_Option2.MouseLeave += new EventHandler(this.lbl_Option_MouseLeave);
            // 
            // ContextMenuCustom_DisplayMethods
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.fLP_Main);
            this.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(0);
            this.Name = "ContextMenuCustom_DisplayMethods";
            this.Size = new Size(210, 100);
            this.fLP_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }


}
