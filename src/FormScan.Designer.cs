namespace HTTPScan
{
    partial class FormScan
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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbksh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagenum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ymwz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gjzzjbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "扫描";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(93, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "检查";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xh,
            this.tp1,
            this.tp2,
            this.sbksh,
            this.xm,
            this.kmdm,
            this.pagenum,
            this.sbbz,
            this.ymwz,
            this.gjzzjbz});
            this.dataGridView1.Location = new System.Drawing.Point(12, 41);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(860, 408);
            this.dataGridView1.TabIndex = 2;
            // 
            // xh
            // 
            this.xh.HeaderText = "序号";
            this.xh.Name = "xh";
            // 
            // tp1
            // 
            this.tp1.HeaderText = "正面";
            this.tp1.Name = "tp1";
            // 
            // tp2
            // 
            this.tp2.HeaderText = "反面";
            this.tp2.Name = "tp2";
            // 
            // sbksh
            // 
            this.sbksh.HeaderText = "考生号";
            this.sbksh.Name = "sbksh";
            // 
            // xm
            // 
            this.xm.HeaderText = "姓名";
            this.xm.Name = "xm";
            // 
            // kmdm
            // 
            this.kmdm.HeaderText = "科目";
            this.kmdm.Name = "kmdm";
            // 
            // pagenum
            // 
            this.pagenum.HeaderText = "页码";
            this.pagenum.Name = "pagenum";
            // 
            // sbbz
            // 
            this.sbbz.HeaderText = "识别标志";
            this.sbbz.Name = "sbbz";
            // 
            // ymwz
            // 
            this.ymwz.HeaderText = "页码位置";
            this.ymwz.Name = "ymwz";
            // 
            // gjzzjbz
            // 
            this.gjzzjbz.HeaderText = "补张标志";
            this.gjzzjbz.Name = "gjzzjbz";
            // 
            // FormScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "FormScan";
            this.Text = "扫描";
            this.Load += new System.EventHandler(this.FormScan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn tp1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tp2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbksh;
        private System.Windows.Forms.DataGridViewTextBoxColumn xm;
        private System.Windows.Forms.DataGridViewTextBoxColumn kmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn pagenum;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn ymwz;
        private System.Windows.Forms.DataGridViewTextBoxColumn gjzzjbz;
    }
}
