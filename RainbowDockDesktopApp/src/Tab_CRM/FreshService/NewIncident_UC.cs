/*
 * A panel with a read-only requester box and editable subject and description boxes for a new
 * incident. ApplyRequester must run before Submit is clicked: it stores the contact and shows its
 * email, and the submit handler reads that stored contact together with both text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LogApp;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_Settings;

namespace RainbowDockDesktopApp.Tab_CRM.FreshService
{

    public class NewIncident_UC : UserControl
    {
        /// <summary>
        /// Set only by ApplyRequester, and null until that call.
        /// </summary>
        vContactInfo requester;

        private IContainer components;
        private Label lbl_Requester;
        private Label lbl_Subject;
        private Label lbl_Description;
        private Label lbl_NewIncident;
        private TextBox tb_Requester;
        private TextBox tb_Subject;
        private TextBox tb_Description;
        private Button btn_Submit;
        private PictureBox pictureBox1;

        public NewIncident_UC()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
            }
        }


        /// <summary>
        /// Stores the contact first, then fills the box. With a null contact the field becomes
        /// null, the Email access throws, and the box keeps its old text.
        /// </summary>
        public void ApplyRequester(vContactInfo requesterContact)
        {
            try
            {
                requester = requesterContact;
                tb_Requester.Text = requesterContact.Email;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
            }
        }


        private void btn_Submit_Click(object sender, EventArgs e)
        {
            try
            {
                // With no requester applied, this access throws a NullReferenceException, which
                // the catch logs.
                _ = requester.ContactID;
                _ = tb_Subject.Text;
                _ = tb_Description.Text;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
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
            this.lbl_Requester = new Label();
            this.lbl_Subject = new Label();
            this.lbl_Description = new Label();
            this.lbl_NewIncident = new Label();
            this.tb_Requester = new TextBox();
            this.tb_Subject = new TextBox();
            this.tb_Description = new TextBox();
            this.btn_Submit = new Button();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Requester
            // 
            this.lbl_Requester.AutoSize = true;
            this.lbl_Requester.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_Requester.Location = new Point(30, 80);
            this.lbl_Requester.Margin = new Padding(4, 0, 4, 0);
            this.lbl_Requester.Name = "lbl_Requester";
            this.lbl_Requester.Size = new Size(78, 19);
            this.lbl_Requester.TabIndex = 0;
            this.lbl_Requester.Text = "Requester";
            // 
            // lbl_Subject
            // 
            this.lbl_Subject.AutoSize = true;
            this.lbl_Subject.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_Subject.Location = new Point(30, 150);
            this.lbl_Subject.Margin = new Padding(4, 0, 4, 0);
            this.lbl_Subject.Name = "lbl_Subject";
            this.lbl_Subject.Size = new Size(59, 19);
            this.lbl_Subject.TabIndex = 1;
            this.lbl_Subject.Text = "Subject";
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_Description.Location = new Point(30, 220);
            this.lbl_Description.Margin = new Padding(4, 0, 4, 0);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new Size(86, 19);
            this.lbl_Description.TabIndex = 2;
            this.lbl_Description.Text = "Description";
            // 
            // lbl_NewIncident
            // 
            this.lbl_NewIncident.AutoSize = true;
            this.lbl_NewIncident.Font = new Font("Open Sans", 18F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_NewIncident.Location = new Point(30, 30);
            this.lbl_NewIncident.Margin = new Padding(4, 0, 4, 0);
            this.lbl_NewIncident.Name = "lbl_NewIncident";
            this.lbl_NewIncident.Size = new Size(121, 24);
            this.lbl_NewIncident.TabIndex = 3;
            this.lbl_NewIncident.Text = "New Incident";
            // 
            // tb_Requester
            // 
            this.tb_Requester.Location = new Point(34, 105);
            this.tb_Requester.Name = "tb_Requester";
            this.tb_Requester.ReadOnly = true;
            this.tb_Requester.Size = new Size(600, 27);
            this.tb_Requester.TabIndex = 4;
            // 
            // tb_Subject
            // 
            this.tb_Subject.Location = new Point(34, 175);
            this.tb_Subject.Name = "tb_Subject";
            this.tb_Subject.Size = new Size(600, 27);
            this.tb_Subject.TabIndex = 5;
            // 
            // tb_Description
            // 
            this.tb_Description.Location = new Point(34, 245);
            this.tb_Description.Multiline = true;
            this.tb_Description.Name = "tb_Description";
            this.tb_Description.Size = new Size(600, 157);
            this.tb_Description.TabIndex = 6;
            // 
            // btn_Submit
            // 
            this.btn_Submit.BackColor = Color.FromArgb(18, 51, 76);
            this.btn_Submit.FlatAppearance.BorderColor = Color.FromArgb(18, 51, 76);
            this.btn_Submit.FlatAppearance.BorderSize = 0;
            this.btn_Submit.FlatAppearance.MouseDownBackColor = Color.FromArgb(18, 51, 76);
            this.btn_Submit.FlatAppearance.MouseOverBackColor = Color.FromArgb(18, 51, 76);
            this.btn_Submit.FlatStyle = FlatStyle.Flat;
            this.btn_Submit.ForeColor = Color.White;
            this.btn_Submit.Location = new Point(534, 429);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new Size(100, 35);
            this.btn_Submit.TabIndex = 7;
            this.btn_Submit.Text = "Submit";
            this.btn_Submit.UseVisualStyleBackColor = false;
            this.btn_Submit.Click += new EventHandler(this.btn_Submit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(3, 476);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(51, 51);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // NewIncident_UC
            // 
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_Submit);
            this.Controls.Add(this.tb_Description);
            this.Controls.Add(this.tb_Subject);
            this.Controls.Add(this.tb_Requester);
            this.Controls.Add(this.lbl_NewIncident);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.lbl_Subject);
            this.Controls.Add(this.lbl_Requester);
            this.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "NewIncident_UC";
            this.Size = new Size(780, 530);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
