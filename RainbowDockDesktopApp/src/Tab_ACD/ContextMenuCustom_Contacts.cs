/*
 * Popup list of contacts found for a call. FillFoundContacts replaces the panel's rows with one
 * ContextMenuCustom_TextBox per contact. Clicking a row writes that row's text into the ACD tab's
 * contact name through the main form, then raises the row's hide event. The popup forwards that
 * event as its own ContextMenuCustom_Hide, so whoever shows the popup can close it. Rows highlight
 * while the pointer is over them.
 */
using LogApp;
using SuperContextMenu;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public class ContextMenuCustom_Contacts : PopedCotainer
    {
        private IContainer components = null;
        private FlowLayoutPanel fLP_Main;

        public ContextMenuCustom_Contacts()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Clears the existing rows first, so each call shows only the new results; an empty list
        /// leaves the panel empty, and a null list is logged as an exception. The rows are added
        /// with one AddRange call, in list order.
        /// </summary>
        public void FillFoundContacts(List<JsonMessages.ContactInfo> ListContacts)
        {
            try
            {
                var AddedHeight = 17;
                var ListControls = new List<Control>();
                RandomClasses.GenericMethod.ClearAndDispose(fLP_Main.Controls);
                
                foreach (var item in ListContacts)
                {    
                    var ctrl = new ContextMenuCustom_TextBox(item);
                    // Each row's hide event is routed through Hide_This, which keeps the row as
                    // the sender.
                    ctrl.ContextMenuCustom_Hide += Hide_This;

                    ListControls.Add(ctrl);
                    AddedHeight = ctrl.Height;
                }
                fLP_Main.Controls.AddRange(ListControls.ToArray());
                var EffectiveHeight = AddedHeight * ListContacts.Count;
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Starts with an empty delegate, so raising it needs no null check when nobody has
        /// subscribed.
        /// </summary>
        public event EventHandler ContextMenuCustom_Hide = delegate { };
        private void Hide_This(object sender, EventArgs e)
        {
            try
            {
                ContextMenuCustom_Hide(sender, e);
            }
            catch (Exception exp) { Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION); }
        }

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
            this.fLP_Main = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // fLP_Main
            // 
            this.fLP_Main.Location = new Point(0, 0);
            this.fLP_Main.Name = "fLP_Main";
            this.fLP_Main.Size = new Size(175, 180);
            this.fLP_Main.TabIndex = 0;
            // 
            // ContextMenuCustom_Contacts
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.fLP_Main);
            this.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "ContextMenuCustom_Contacts";
            this.Padding = new Padding(9, 11, 9, 11);
            this.Size = new Size(180, 185);
            this.ResumeLayout(false);
        }
    }

    #region ContextMenuCustom_TextBox
    public class ContextMenuCustom_TextBox : UserControl
    {
        private JsonMessages.ContactInfo ContactMe;
        private IContainer components = null;
        private Label lbl_Name;
        /// <summary>
        /// Raised after this row is picked; the popup subscribes to it in FillFoundContacts.
        /// </summary>
        public event EventHandler ContextMenuCustom_Hide = delegate { };
        /// <summary>
        /// Label text is GetFullName's result, followed by " - " and the trimmed company when
        /// Company is not blank; a company that is empty or only whitespace adds nothing.
        /// </summary>
        public ContextMenuCustom_TextBox(JsonMessages.ContactInfo item)
        {
            try
            {
                InitializeComponent();
                ContactMe = item;
                var Fullname = RandomClasses.GenericMethod.GetFullName(item.FirstName, item.LastName);
                var NameToshow = Fullname;

                if (!String.IsNullOrWhiteSpace(item.Company))
                { NameToshow = Fullname + " - " + item.Company.Trim(); }

                lbl_Name.Text = NameToshow;
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        private void Hide_Box()
        {
            try
            {
                ContextMenuCustom_Hide(this, new EventArgs());
            }
            catch (Exception exp) { Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION); }
        }
        private void lbl_Name_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole label text is passed on, so SetContactName receives the company suffix
                // along with the name.
                FormMain.controller.formMain.uControl_ACD1.SetContactName(lbl_Name.Text);

                Hide_Box();
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Hover switches to the system highlight colour with white text; MouseLeave goes back to a
        /// white background and black text.
        /// </summary>
        private void lbl_Name_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                lbl_Name.BackColor = SystemColors.MenuHighlight;
                lbl_Name.ForeColor = Color.White;
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        private void lbl_Name_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbl_Name.BackColor = Color.White;
                lbl_Name.ForeColor = Color.Black;
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }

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
            this.lbl_Name = new Label();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoEllipsis = true;
            this.lbl_Name.BackColor = Color.White;
            this.lbl_Name.Cursor = Cursors.Hand;
            this.lbl_Name.Location = new Point(0, 0);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new Size(175, 17);
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "Select";
            this.lbl_Name.Click += new EventHandler(this.lbl_Name_Click);
            this.lbl_Name.MouseEnter += new EventHandler(this.lbl_Name_MouseEnter);
            this.lbl_Name.MouseLeave += new EventHandler(this.lbl_Name_MouseLeave);
            // 
            // ContextMenuCustom_TextBox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbl_Name);
            this.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(2);
            this.Name = "ContextMenuCustom_TextBox";
            this.Size = new Size(175, 17);
            this.ResumeLayout(false);
        }
    }
    #endregion ContextMenuCustom_TextBox
}
