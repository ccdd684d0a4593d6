namespace ExprAn.Masken
{
    partial class Start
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Start));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.neueAnfrageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eMailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.articleNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.poolNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inquiryendDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.infoCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bS_Inquiry = new System.Windows.Forms.BindingSource(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Inquiry)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueAnfrageToolStripMenuItem,
            this.eMailsToolStripMenuItem,
            this.archivToolStripMenuItem,
            this.administrationToolStripMenuItem,
            this.konfigurationToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // neueAnfrageToolStripMenuItem
            // 
            this.neueAnfrageToolStripMenuItem.Name = "neueAnfrageToolStripMenuItem";
            this.neueAnfrageToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.neueAnfrageToolStripMenuItem.Text = "Neue Anfrage";
            this.neueAnfrageToolStripMenuItem.Click += new System.EventHandler(this.neueAnfrageToolStripMenuItem_Click);
            // 
            // eMailsToolStripMenuItem
            // 
            this.eMailsToolStripMenuItem.Name = "eMailsToolStripMenuItem";
            this.eMailsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.eMailsToolStripMenuItem.Text = "E-Mails";
            this.eMailsToolStripMenuItem.Click += new System.EventHandler(this.eMailsToolStripMenuItem_Click);
            // 
            // archivToolStripMenuItem
            // 
            this.archivToolStripMenuItem.Name = "archivToolStripMenuItem";
            this.archivToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.archivToolStripMenuItem.Text = "Archiv";
            this.archivToolStripMenuItem.Click += new System.EventHandler(this.archivToolStripMenuItem_Click);
            // 
            // administrationToolStripMenuItem
            // 
            this.administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            this.administrationToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.administrationToolStripMenuItem.Text = "Administration";
            this.administrationToolStripMenuItem.Click += new System.EventHandler(this.administrationToolStripMenuItem_Click);
            // 
            // konfigurationToolStripMenuItem
            // 
            this.konfigurationToolStripMenuItem.Name = "konfigurationToolStripMenuItem";
            this.konfigurationToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.konfigurationToolStripMenuItem.Text = "Konfiguration";
            this.konfigurationToolStripMenuItem.Click += new System.EventHandler(this.konfigurationToolStripMenuItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.idMailDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.articleNameDataGridViewTextBoxColumn,
            this.poolNameDataGridViewTextBoxColumn,
            this.inquiryendDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.infoCountDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.bS_Inquiry;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 24);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(784, 538);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // idMailDataGridViewTextBoxColumn
            // 
            this.idMailDataGridViewTextBoxColumn.DataPropertyName = "Id_Mail";
            this.idMailDataGridViewTextBoxColumn.FillWeight = 40F;
            this.idMailDataGridViewTextBoxColumn.HeaderText = "Nr.";
            this.idMailDataGridViewTextBoxColumn.Name = "idMailDataGridViewTextBoxColumn";
            this.idMailDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Anfragename";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // articleNameDataGridViewTextBoxColumn
            // 
            this.articleNameDataGridViewTextBoxColumn.DataPropertyName = "ArticleName";
            this.articleNameDataGridViewTextBoxColumn.HeaderText = "Identnummer";
            this.articleNameDataGridViewTextBoxColumn.Name = "articleNameDataGridViewTextBoxColumn";
            this.articleNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // poolNameDataGridViewTextBoxColumn
            // 
            this.poolNameDataGridViewTextBoxColumn.DataPropertyName = "PoolName";
            this.poolNameDataGridViewTextBoxColumn.HeaderText = "Pool";
            this.poolNameDataGridViewTextBoxColumn.Name = "poolNameDataGridViewTextBoxColumn";
            this.poolNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // inquiryendDataGridViewTextBoxColumn
            // 
            this.inquiryendDataGridViewTextBoxColumn.DataPropertyName = "Inquiryend";
            dataGridViewCellStyle1.Format = "d";
            this.inquiryendDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.inquiryendDataGridViewTextBoxColumn.HeaderText = "Anfrageende";
            this.inquiryendDataGridViewTextBoxColumn.Name = "inquiryendDataGridViewTextBoxColumn";
            this.inquiryendDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.FillWeight = 40F;
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // infoCountDataGridViewTextBoxColumn
            // 
            this.infoCountDataGridViewTextBoxColumn.DataPropertyName = "InfoCount";
            this.infoCountDataGridViewTextBoxColumn.HeaderText = "Kontakte/Angebote/Absagen";
            this.infoCountDataGridViewTextBoxColumn.Name = "infoCountDataGridViewTextBoxColumn";
            this.infoCountDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bS_Inquiry
            // 
            this.bS_Inquiry.DataSource = typeof(ExprAn.domain.Inquiry);
            // 
            // Start
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "Start";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExprAn Anfragen";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Inquiry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem neueAnfrageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eMailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archivToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem konfigurationToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource bS_Inquiry;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn articleNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn poolNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inquiryendDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn infoCountDataGridViewTextBoxColumn;
    }
}
