namespace RainbowDockDesktopApp.Tab_ACD.AgentsLists
{
    partial class UControl_QueueAgents
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbl_Queue = new System.Windows.Forms.Label();
            this.fLP_Agents = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_NoAgent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Queue
            // 
            this.lbl_Queue.AutoEllipsis = true;
            this.lbl_Queue.BackColor = System.Drawing.Color.White;
            this.lbl_Queue.Font = new System.Drawing.Font("Open Sans", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Queue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_Queue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Queue.Location = new System.Drawing.Point(-4, 0);
            this.lbl_Queue.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Queue.Name = "lbl_Queue";
            this.lbl_Queue.Size = new System.Drawing.Size(220, 28);
            this.lbl_Queue.TabIndex = 127;
            this.lbl_Queue.Text = "Sales";
            // 
            // fLP_Agents
            // 
            this.fLP_Agents.Location = new System.Drawing.Point(0, 35);
            this.fLP_Agents.Name = "fLP_Agents";
            this.fLP_Agents.Size = new System.Drawing.Size(230, 80);
            this.fLP_Agents.TabIndex = 128;
            // 
            // lbl_NoAgent
            // 
            this.lbl_NoAgent.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_NoAgent.ForeColor = System.Drawing.Color.Gray;
            this.lbl_NoAgent.Location = new System.Drawing.Point(107, 12);
            this.lbl_NoAgent.Name = "lbl_NoAgent";
            this.lbl_NoAgent.Size = new System.Drawing.Size(120, 16);
            this.lbl_NoAgent.TabIndex = 129;
            this.lbl_NoAgent.Text = "No available agent.";
            this.lbl_NoAgent.Visible = false;
            // 
            // UControl_QueueAgents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_NoAgent);
            this.Controls.Add(this.fLP_Agents);
            this.Controls.Add(this.lbl_Queue);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UControl_QueueAgents";
            this.Size = new System.Drawing.Size(230, 120);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Label lbl_Queue;
        private System.Windows.Forms.FlowLayoutPanel fLP_Agents;
        private System.Windows.Forms.Label lbl_NoAgent;
    }
}
