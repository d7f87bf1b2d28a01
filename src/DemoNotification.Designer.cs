namespace RalneVio
{
    partial class DemoNotification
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
            this.labelNotice = new System.Windows.Forms.Label();
            this.btnContinueDemo = new System.Windows.Forms.Button();
            this.btnActivateNow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNotice
            // 
            this.labelNotice.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotice.Location = new System.Drawing.Point(12, 14);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(491, 60);
            this.labelNotice.TabIndex = 0;
            this.labelNotice.Text = "This is the demo version. It exports only the first 20 messages of each mailbox.";
            // 
            // btnContinueDemo
            // 
            this.btnContinueDemo.BackColor = System.Drawing.Color.White;
            this.btnContinueDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinueDemo.ForeColor = System.Drawing.Color.FromArgb(67, 130, 197);
            this.btnContinueDemo.Location = new System.Drawing.Point(262, 92);
            this.btnContinueDemo.Name = "btnContinueDemo";
            this.btnContinueDemo.Size = new System.Drawing.Size(115, 31);
            this.btnContinueDemo.TabIndex = 1;
            this.btnContinueDemo.Text = "Continue Demo";
            this.btnContinueDemo.UseVisualStyleBackColor = false;
            this.btnContinueDemo.Click += new System.EventHandler(this.btnContinueDemo_Click);
            // 
            // btnActivateNow
            // 
            this.btnActivateNow.BackColor = System.Drawing.Color.White;
            this.btnActivateNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivateNow.ForeColor = System.Drawing.Color.FromArgb(67, 130, 197);
            this.btnActivateNow.Location = new System.Drawing.Point(388, 92);
            this.btnActivateNow.Name = "btnActivateNow";
            this.btnActivateNow.Size = new System.Drawing.Size(115, 31);
            this.btnActivateNow.TabIndex = 2;
            this.btnActivateNow.Text = "Activate Now";
            this.btnActivateNow.UseVisualStyleBackColor = false;
            this.btnActivateNow.Click += new System.EventHandler(this.btnActivateNow_Click);
            // 
            // DemoNotification
            // 
            this.AcceptButton = this.btnContinueDemo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(515, 137);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.btnContinueDemo);
            this.Controls.Add(this.btnActivateNow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoNotification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Demo Version";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelNotice;
        private System.Windows.Forms.Button btnContinueDemo;
        private System.Windows.Forms.Button btnActivateNow;
    }
}
