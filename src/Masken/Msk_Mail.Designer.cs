namespace ExprAn.Masken
{
    partial class Msk_Mail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Msk_Mail));
            this.cM_delMail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Status = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MailBody = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailFromDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tB_emailtextsubject = new System.Windows.Forms.TextBox();
            this.b_MailUpdate = new System.Windows.Forms.Button();
            this.tB_emailtextbody = new System.Windows.Forms.TextBox();
            this.b_ParseMails = new System.Windows.Forms.Button();
            this.btn_GetMails = new System.Windows.Forms.Button();
            this.dataGrid_MessageList = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.emailFromDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subjectDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mailDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bS_Messages = new System.Windows.Forms.BindingSource(this.components);
            this.cM_delMail.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_MessageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Messages)).BeginInit();
            this.SuspendLayout();
            // 
            // cM_delMail
            // 
            this.cM_delMail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem});
            this.cM_delMail.Name = "cM_delMail";
            this.cM_delMail.Size = new System.Drawing.Size(119, 26);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.löschenToolStripMenuItem.Text = "Löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "";
            this.Status.Name = "Status";
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Date
            // 
            this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Date.DataPropertyName = "MailDate";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            this.Date.DefaultCellStyle = dataGridViewCellStyle1;
            this.Date.HeaderText = "Datum";
            this.Date.Name = "Date";
            // 
            // MailBody
            // 
            this.MailBody.DataPropertyName = "Text";
            this.MailBody.HeaderText = "MailBody";
            this.MailBody.Name = "MailBody";
            this.MailBody.Visible = false;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // emailFromDataGridViewTextBoxColumn
            // 
            this.emailFromDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.emailFromDataGridViewTextBoxColumn.DataPropertyName = "EmailFrom";
            this.emailFromDataGridViewTextBoxColumn.HeaderText = "Von";
            this.emailFromDataGridViewTextBoxColumn.Name = "emailFromDataGridViewTextBoxColumn";
            this.emailFromDataGridViewTextBoxColumn.ReadOnly = true;
            this.emailFromDataGridViewTextBoxColumn.Width = 80;
            // 
            // subjectDataGridViewTextBoxColumn
            // 
            this.subjectDataGridViewTextBoxColumn.DataPropertyName = "Subject";
            this.subjectDataGridViewTextBoxColumn.HeaderText = "Betreff";
            this.subjectDataGridViewTextBoxColumn.Name = "subjectDataGridViewTextBoxColumn";
            this.subjectDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tB_emailtextsubject);
            this.splitContainer1.Panel1.Controls.Add(this.b_MailUpdate);
            this.splitContainer1.Panel1.Controls.Add(this.tB_emailtextbody);
            this.splitContainer1.Panel1.Controls.Add(this.b_ParseMails);
            this.splitContainer1.Panel1.Controls.Add(this.btn_GetMails);
            this.splitContainer1.Panel1MinSize = 218;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGrid_MessageList);
            this.splitContainer1.Size = new System.Drawing.Size(784, 562);
            this.splitContainer1.SplitterDistance = 218;
            this.splitContainer1.TabIndex = 13;
            // 
            // tB_emailtextsubject
            // 
            this.tB_emailtextsubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_emailtextsubject.Location = new System.Drawing.Point(128, 14);
            this.tB_emailtextsubject.Name = "tB_emailtextsubject";
            this.tB_emailtextsubject.Size = new System.Drawing.Size(643, 20);
            this.tB_emailtextsubject.TabIndex = 18;
            // 
            // b_MailUpdate
            // 
            this.b_MailUpdate.Location = new System.Drawing.Point(10, 182);
            this.b_MailUpdate.Name = "b_MailUpdate";
            this.b_MailUpdate.Size = new System.Drawing.Size(113, 23);
            this.b_MailUpdate.TabIndex = 16;
            this.b_MailUpdate.Text = "Änderung speichern";
            this.b_MailUpdate.UseVisualStyleBackColor = true;
            this.b_MailUpdate.Click += new System.EventHandler(this.b_MailUpdate_Click);
            // 
            // tB_emailtextbody
            // 
            this.tB_emailtextbody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_emailtextbody.Location = new System.Drawing.Point(128, 45);
            this.tB_emailtextbody.Multiline = true;
            this.tB_emailtextbody.Name = "tB_emailtextbody";
            this.tB_emailtextbody.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tB_emailtextbody.Size = new System.Drawing.Size(643, 160);
            this.tB_emailtextbody.TabIndex = 14;
            // 
            // b_ParseMails
            // 
            this.b_ParseMails.Location = new System.Drawing.Point(9, 45);
            this.b_ParseMails.Name = "b_ParseMails";
            this.b_ParseMails.Size = new System.Drawing.Size(114, 22);
            this.b_ParseMails.TabIndex = 15;
            this.b_ParseMails.Text = "Emails verarbeiten";
            this.b_ParseMails.UseVisualStyleBackColor = true;
            this.b_ParseMails.Click += new System.EventHandler(this.b_ParseMails_Click);
            // 
            // btn_GetMails
            // 
            this.btn_GetMails.Location = new System.Drawing.Point(8, 14);
            this.btn_GetMails.Name = "btn_GetMails";
            this.btn_GetMails.Size = new System.Drawing.Size(114, 25);
            this.btn_GetMails.TabIndex = 13;
            this.btn_GetMails.Text = "Emails abrufen";
            this.btn_GetMails.UseVisualStyleBackColor = true;
            this.btn_GetMails.Click += new System.EventHandler(this.btn_GetMails_Click);
            // 
            // dataGrid_MessageList
            // 
            this.dataGrid_MessageList.AllowUserToAddRows = false;
            this.dataGrid_MessageList.AllowUserToResizeRows = false;
            this.dataGrid_MessageList.AutoGenerateColumns = false;
            this.dataGrid_MessageList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid_MessageList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_MessageList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn1,
            this.dataGridViewCheckBoxColumn1,
            this.emailFromDataGridViewTextBoxColumn1,
            this.subjectDataGridViewTextBoxColumn1,
            this.mailDateDataGridViewTextBoxColumn,
            this.textDataGridViewTextBoxColumn});
            this.dataGrid_MessageList.ContextMenuStrip = this.cM_delMail;
            this.dataGrid_MessageList.DataSource = this.bS_Messages;
            this.dataGrid_MessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_MessageList.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_MessageList.MultiSelect = false;
            this.dataGrid_MessageList.Name = "dataGrid_MessageList";
            this.dataGrid_MessageList.RowHeadersVisible = false;
            this.dataGrid_MessageList.Size = new System.Drawing.Size(780, 336);
            this.dataGrid_MessageList.TabIndex = 8;
            this.dataGrid_MessageList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_MessageList_CellValueChanged);
            this.dataGrid_MessageList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_MessageList_CellDoubleClick);
            this.dataGrid_MessageList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_MessageList_ColumnHeaderMouseClick);
            this.dataGrid_MessageList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_MessageList_CellMouseDown);
            this.dataGrid_MessageList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_MessageList_CurrentCellDirtyStateChanged);
            // 
            // idDataGridViewTextBoxColumn1
            // 
            this.idDataGridViewTextBoxColumn1.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn1.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn1.Name = "idDataGridViewTextBoxColumn1";
            this.idDataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Status";
            this.dataGridViewCheckBoxColumn1.FillWeight = 54.24f;
            this.dataGridViewCheckBoxColumn1.HeaderText = " ";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 25;
            // 
            // emailFromDataGridViewTextBoxColumn1
            // 
            this.emailFromDataGridViewTextBoxColumn1.DataPropertyName = "EmailFrom";
            this.emailFromDataGridViewTextBoxColumn1.FillWeight = 124.3904f;
            this.emailFromDataGridViewTextBoxColumn1.HeaderText = "Von";
            this.emailFromDataGridViewTextBoxColumn1.Name = "emailFromDataGridViewTextBoxColumn1";
            this.emailFromDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // subjectDataGridViewTextBoxColumn1
            // 
            this.subjectDataGridViewTextBoxColumn1.DataPropertyName = "Subject";
            this.subjectDataGridViewTextBoxColumn1.FillWeight = 124.3904f;
            this.subjectDataGridViewTextBoxColumn1.HeaderText = "Betreff";
            this.subjectDataGridViewTextBoxColumn1.Name = "subjectDataGridViewTextBoxColumn1";
            this.subjectDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // mailDateDataGridViewTextBoxColumn
            // 
            this.mailDateDataGridViewTextBoxColumn.DataPropertyName = "MailDate";
            this.mailDateDataGridViewTextBoxColumn.FillWeight = 124.3904f;
            this.mailDateDataGridViewTextBoxColumn.HeaderText = "Datum";
            this.mailDateDataGridViewTextBoxColumn.Name = "mailDateDataGridViewTextBoxColumn";
            this.mailDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // textDataGridViewTextBoxColumn
            // 
            this.textDataGridViewTextBoxColumn.DataPropertyName = "Text";
            this.textDataGridViewTextBoxColumn.FillWeight = 109.1371f;
            this.textDataGridViewTextBoxColumn.HeaderText = "Text";
            this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
            this.textDataGridViewTextBoxColumn.Visible = false;
            // 
            // bS_Messages
            // 
            this.bS_Messages.DataSource = typeof(ExprAn.domain.Message);
            this.bS_Messages.Filter = "Status is null OR Status = 0 OR Status = 1 OR Status = 2";
            // 
            // Msk_Mail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "Msk_Mail";
            this.Text = "E-Mails einlesen";
            this.cM_delMail.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_MessageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Messages)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bS_Messages;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailFromDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn MailBody;
        private System.Windows.Forms.ContextMenuStrip cM_delMail;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox tB_emailtextsubject;
        private System.Windows.Forms.Button b_MailUpdate;
        private System.Windows.Forms.TextBox tB_emailtextbody;
        private System.Windows.Forms.Button b_ParseMails;
        private System.Windows.Forms.Button btn_GetMails;
        private System.Windows.Forms.DataGridView dataGrid_MessageList;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailFromDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn mailDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
    }
}
