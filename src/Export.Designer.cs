namespace RalneVio
{
    partial class Export
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Export));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewExport = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBoxConversionOption = new System.Windows.Forms.GroupBox();
            this.rbtnSingle = new System.Windows.Forms.RadioButton();
            this.rbtnDifferent = new System.Windows.Forms.RadioButton();
            this.groupBoxNaming = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxNaming = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Browse = new System.Windows.Forms.PictureBox();
            this.DestinationPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonEml = new System.Windows.Forms.RadioButton();
            this.radioButtonMsg = new System.Windows.Forms.RadioButton();
            this.radioButtonMhtml = new System.Windows.Forms.RadioButton();
            this.radioButtonRtf = new System.Windows.Forms.RadioButton();
            this.radioButtonHtml = new System.Windows.Forms.RadioButton();
            this.radioButtonPst = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.radioButtonPdf = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxConversionOption.SuspendLayout();
            this.groupBoxNaming.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browse)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewExport);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.btnExport);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxConversionOption);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxNaming);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(872, 430);
            this.splitContainer1.SplitterDistance = 252;
            this.splitContainer1.TabIndex = 3;
            // 
            // treeViewExport
            // 
            this.treeViewExport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewExport.CheckBoxes = true;
            this.treeViewExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewExport.ImageIndex = 2;
            this.treeViewExport.ImageList = this.imageListTree;
            this.treeViewExport.Location = new System.Drawing.Point(0, 0);
            this.treeViewExport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.treeViewExport.Name = "treeViewExport";
            this.treeViewExport.SelectedImageIndex = 5;
            this.treeViewExport.ShowNodeToolTips = true;
            this.treeViewExport.Size = new System.Drawing.Size(250, 428);
            this.treeViewExport.TabIndex = 0;
            this.treeViewExport.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExport_AfterCheck);
            this.treeViewExport.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExport_AfterSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "desktop.png");
            this.imageListTree.Images.SetKeyName(1, "folder_open.png");
            this.imageListTree.Images.SetKeyName(2, "folder_close.PNG");
            this.imageListTree.Images.SetKeyName(3, "Drive_W.png");
            this.imageListTree.Images.SetKeyName(4, "Drive.png");
            this.imageListTree.Images.SetKeyName(5, "mbox-icon.png");
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(130)))), ((int)(((byte)(197)))));
            this.btnCancel.Location = new System.Drawing.Point(343, 387);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 31);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(130)))), ((int)(((byte)(197)))));
            this.btnExport.Image = global::RalneVio.Properties.Resources.export;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.Location = new System.Drawing.Point(499, 387);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(105, 31);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "Export";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnExport_MouseEnter);
            this.btnExport.MouseLeave += new System.EventHandler(this.btnExport_MouseLeave);
            // 
            // groupBoxConversionOption
            // 
            this.groupBoxConversionOption.Controls.Add(this.rbtnSingle);
            this.groupBoxConversionOption.Controls.Add(this.rbtnDifferent);
            this.groupBoxConversionOption.Location = new System.Drawing.Point(8, 163);
            this.groupBoxConversionOption.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxConversionOption.Name = "groupBoxConversionOption";
            this.groupBoxConversionOption.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxConversionOption.Size = new System.Drawing.Size(596, 89);
            this.groupBoxConversionOption.TabIndex = 14;
            this.groupBoxConversionOption.TabStop = false;
            this.groupBoxConversionOption.Text = "PST Conversion Options";
            // 
            // rbtnSingle
            // 
            this.rbtnSingle.AutoSize = true;
            this.rbtnSingle.Location = new System.Drawing.Point(12, 56);
            this.rbtnSingle.Name = "rbtnSingle";
            this.rbtnSingle.Size = new System.Drawing.Size(206, 17);
            this.rbtnSingle.TabIndex = 0;
            this.rbtnSingle.TabStop = true;
            this.rbtnSingle.Text = "Create Single PST For All MBOX FIles.";
            this.rbtnSingle.UseVisualStyleBackColor = true;
            // 
            // rbtnDifferent
            // 
            this.rbtnDifferent.AutoSize = true;
            this.rbtnDifferent.Checked = true;
            this.rbtnDifferent.Location = new System.Drawing.Point(12, 30);
            this.rbtnDifferent.Name = "rbtnDifferent";
            this.rbtnDifferent.Size = new System.Drawing.Size(231, 17);
            this.rbtnDifferent.TabIndex = 0;
            this.rbtnDifferent.TabStop = true;
            this.rbtnDifferent.Text = "Craete Seperate PST  For Each MBOX File.";
            this.rbtnDifferent.UseVisualStyleBackColor = true;
            // 
            // groupBoxNaming
            // 
            this.groupBoxNaming.Controls.Add(this.label3);
            this.groupBoxNaming.Controls.Add(this.comboBoxNaming);
            this.groupBoxNaming.Location = new System.Drawing.Point(8, 165);
            this.groupBoxNaming.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxNaming.Name = "groupBoxNaming";
            this.groupBoxNaming.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxNaming.Size = new System.Drawing.Size(596, 87);
            this.groupBoxNaming.TabIndex = 14;
            this.groupBoxNaming.TabStop = false;
            this.groupBoxNaming.Text = "Naming Convention ( Applicable Only For Mails )";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 45);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Select Naming Convention For Saving Mails";
            // 
            // comboBoxNaming
            // 
            this.comboBoxNaming.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.comboBoxNaming.FormattingEnabled = true;
            this.comboBoxNaming.Items.AddRange(new object[] {
            "Subject",
            "Subject+Date(YYYY-MM-DD)",
            "Subject+Date(DD-MM-YYYY)",
            "Date(YYYY-MM-DD)+Subject",
            "From+Subject+Date(DD-MM-YYYY)",
            "From+Subject+Date(YYYY-MM-DD)",
            "Date(DD-MM-YYYY)+From+Subject",
            "Date(YYYY-MM-DD)+From+Subject",
            "Autoincrement"});
            this.comboBoxNaming.Location = new System.Drawing.Point(245, 40);
            this.comboBoxNaming.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxNaming.Name = "comboBoxNaming";
            this.comboBoxNaming.Size = new System.Drawing.Size(311, 23);
            this.comboBoxNaming.TabIndex = 0;
            this.comboBoxNaming.Text = "Subject";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Browse);
            this.groupBox4.Controls.Add(this.DestinationPath);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(10, 270);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox4.Size = new System.Drawing.Size(594, 100);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Destination Path";
            // 
            // Browse
            // 
            this.Browse.Image = global::RalneVio.Properties.Resources.Folder;
            this.Browse.Location = new System.Drawing.Point(541, 30);
            this.Browse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(48, 46);
            this.Browse.TabIndex = 2;
            this.Browse.TabStop = false;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            this.Browse.MouseEnter += new System.EventHandler(this.Browse_MouseEnter);
            this.Browse.MouseLeave += new System.EventHandler(this.Browse_MouseLeave);
            // 
            // DestinationPath
            // 
            this.DestinationPath.BackColor = System.Drawing.Color.White;
            this.DestinationPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.DestinationPath.Location = new System.Drawing.Point(134, 43);
            this.DestinationPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DestinationPath.Name = "DestinationPath";
            this.DestinationPath.ReadOnly = true;
            this.DestinationPath.Size = new System.Drawing.Size(392, 23);
            this.DestinationPath.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 48);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Select Destination Path";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonPdf);
            this.groupBox1.Controls.Add(this.radioButtonEml);
            this.groupBox1.Controls.Add(this.radioButtonMsg);
            this.groupBox1.Controls.Add(this.radioButtonMhtml);
            this.groupBox1.Controls.Add(this.radioButtonRtf);
            this.groupBox1.Controls.Add(this.radioButtonHtml);
            this.groupBox1.Controls.Add(this.radioButtonPst);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(596, 117);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Select Export Option";
            // 
            // radioButtonEml
            // 
            this.radioButtonEml.AutoSize = true;
            this.radioButtonEml.Location = new System.Drawing.Point(21, 87);
            this.radioButtonEml.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonEml.Name = "radioButtonEml";
            this.radioButtonEml.Size = new System.Drawing.Size(135, 17);
            this.radioButtonEml.TabIndex = 0;
            this.radioButtonEml.Text = "EML ( RFC 822 (.eml) ) ";
            this.radioButtonEml.UseVisualStyleBackColor = true;
            this.radioButtonEml.CheckedChanged += new System.EventHandler(this.radioButtonEml_CheckedChanged);
            // 
            // radioButtonMsg
            // 
            this.radioButtonMsg.AutoSize = true;
            this.radioButtonMsg.Location = new System.Drawing.Point(21, 59);
            this.radioButtonMsg.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonMsg.Name = "radioButtonMsg";
            this.radioButtonMsg.Size = new System.Drawing.Size(160, 17);
            this.radioButtonMsg.TabIndex = 0;
            this.radioButtonMsg.Text = "MSG ( Mail Message (.msg) )";
            this.radioButtonMsg.UseVisualStyleBackColor = true;
            this.radioButtonMsg.CheckedChanged += new System.EventHandler(this.radioButtonMsg_CheckedChanged);
            // 
            // radioButtonMhtml
            // 
            this.radioButtonMhtml.AutoSize = true;
            this.radioButtonMhtml.Location = new System.Drawing.Point(286, 87);
            this.radioButtonMhtml.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonMhtml.Name = "radioButtonMhtml";
            this.radioButtonMhtml.Size = new System.Drawing.Size(254, 17);
            this.radioButtonMhtml.TabIndex = 0;
            this.radioButtonMhtml.Text = "MHTML ( Save e-mails as MHTML Web Pages )";
            this.radioButtonMhtml.UseVisualStyleBackColor = true;
            this.radioButtonMhtml.CheckedChanged += new System.EventHandler(this.radioButtonMhtml_CheckedChanged);
            // 
            // radioButtonRtf
            // 
            this.radioButtonRtf.AutoSize = true;
            this.radioButtonRtf.Location = new System.Drawing.Point(286, 33);
            this.radioButtonRtf.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonRtf.Name = "radioButtonRtf";
            this.radioButtonRtf.Size = new System.Drawing.Size(208, 17);
            this.radioButtonRtf.TabIndex = 0;
            this.radioButtonRtf.Text = "RTF ( Save e-mails as Rich Text Files )";
            this.radioButtonRtf.UseVisualStyleBackColor = true;
            this.radioButtonRtf.CheckedChanged += new System.EventHandler(this.radioButtonRtf_CheckedChanged);
            // 
            // radioButtonHtml
            // 
            this.radioButtonHtml.AutoSize = true;
            this.radioButtonHtml.Location = new System.Drawing.Point(286, 59);
            this.radioButtonHtml.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonHtml.Name = "radioButtonHtml";
            this.radioButtonHtml.Size = new System.Drawing.Size(236, 17);
            this.radioButtonHtml.TabIndex = 0;
            this.radioButtonHtml.Text = "HTML ( Save e-mails as HTML Web Pages )";
            this.radioButtonHtml.UseVisualStyleBackColor = true;
            this.radioButtonHtml.CheckedChanged += new System.EventHandler(this.radioButtonHtml_CheckedChanged);
            // 
            // radioButtonPst
            // 
            this.radioButtonPst.AutoSize = true;
            this.radioButtonPst.Checked = true;
            this.radioButtonPst.Location = new System.Drawing.Point(21, 33);
            this.radioButtonPst.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonPst.Name = "radioButtonPst";
            this.radioButtonPst.Size = new System.Drawing.Size(170, 17);
            this.radioButtonPst.TabIndex = 0;
            this.radioButtonPst.TabStop = true;
            this.radioButtonPst.Text = "PST ( Microsoft Outlook (.pst) )";
            this.radioButtonPst.UseVisualStyleBackColor = true;
            this.radioButtonPst.CheckedChanged += new System.EventHandler(this.radioButtonPst_CheckedChanged);
            // 
            // radioButtonPdf
            // 
            this.radioButtonPdf.AutoSize = true;
            this.radioButtonPdf.Location = new System.Drawing.Point(21, 112);
            this.radioButtonPdf.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButtonPdf.Name = "radioButtonPdf";
            this.radioButtonPdf.Size = new System.Drawing.Size(217, 17);
            this.radioButtonPdf.TabIndex = 0;
            this.radioButtonPdf.Text = "PDF ( Portable Document Format (.pdf) ) ";
            this.radioButtonPdf.UseVisualStyleBackColor = true;
            this.radioButtonPdf.Visible = false;
            this.radioButtonPdf.CheckedChanged += new System.EventHandler(this.radioButtonEml_CheckedChanged);
            // 
            // Export
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(872, 430);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Export";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export";
            this.Load += new System.EventHandler(this.Export_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxConversionOption.ResumeLayout(false);
            this.groupBoxConversionOption.PerformLayout();
            this.groupBoxNaming.ResumeLayout(false);
            this.groupBoxNaming.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browse)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewExport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox groupBoxNaming;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxNaming;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox Browse;
        private System.Windows.Forms.TextBox DestinationPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonEml;
        private System.Windows.Forms.RadioButton radioButtonMsg;
        private System.Windows.Forms.RadioButton radioButtonMhtml;
        private System.Windows.Forms.RadioButton radioButtonPst;
        private System.Windows.Forms.RadioButton radioButtonHtml;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.GroupBox groupBoxConversionOption;
        private System.Windows.Forms.RadioButton rbtnSingle;
        private System.Windows.Forms.RadioButton rbtnDifferent;
        private System.Windows.Forms.RadioButton radioButtonRtf;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.RadioButton radioButtonPdf;
    }
}
