namespace HTTPScan
{
    partial class Formsjsb
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.自适应差异识别ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选中重新识别OMRHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.ksh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.自适应差异识别ToolStripMenuItem,
            this.选中重新识别OMRHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(684, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 自适应差异识别ToolStripMenuItem
            // 
            this.自适应差异识别ToolStripMenuItem.Name = "自适应差异识别ToolStripMenuItem";
            this.自适应差异识别ToolStripMenuItem.Size = new System.Drawing.Size(104, 21);
            this.自适应差异识别ToolStripMenuItem.Text = "自适应差异识别";
            this.自适应差异识别ToolStripMenuItem.Click += new System.EventHandler(this.自适应差异识别ToolStripMenuItem_Click);
            // 
            // 选中重新识别OMRHToolStripMenuItem
            // 
            this.选中重新识别OMRHToolStripMenuItem.Name = "选中重新识别OMRHToolStripMenuItem";
            this.选中重新识别OMRHToolStripMenuItem.Size = new System.Drawing.Size(128, 21);
            this.选中重新识别OMRHToolStripMenuItem.Text = "选中重新识别OMR_H";
            this.选中重新识别OMRHToolStripMenuItem.Click += new System.EventHandler(this.选中重新识别OMRHToolStripMenuItem_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(200, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(224, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ksh,
            this.xm,
            this.kch,
            this.sbbz});
            this.dataGridView2.Location = new System.Drawing.Point(12, 62);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(660, 387);
            this.dataGridView2.TabIndex = 3;
            // 
            // ksh
            // 
            this.ksh.HeaderText = "考生号";
            this.ksh.Name = "ksh";
            this.ksh.ReadOnly = true;
            // 
            // xm
            // 
            this.xm.HeaderText = "姓名";
            this.xm.Name = "xm";
            this.xm.ReadOnly = true;
            // 
            // kch
            // 
            this.kch.HeaderText = "考场号";
            this.kch.Name = "kch";
            this.kch.ReadOnly = true;
            // 
            // sbbz
            // 
            this.sbbz.HeaderText = "识别标志";
            this.sbbz.Name = "sbbz";
            this.sbbz.ReadOnly = true;
            // 
            // Formsjsb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Formsjsb";
            this.Text = "重新识别";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 自适应差异识别ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选中重新识别OMRHToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ksh;
        private System.Windows.Forms.DataGridViewTextBoxColumn xm;
        private System.Windows.Forms.DataGridViewTextBoxColumn kch;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbbz;
    }
}
