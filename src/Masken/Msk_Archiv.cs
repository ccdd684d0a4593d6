/*
 * Shows a read-only window listing the email messages stored for one inquiry id, newest first, and
 * displays the subject, recipients, comment, history and attachments of the row the user clicks.
 * The Guid constructor stores the id and fills the grid through RefreshEmailMessageView. A cell
 * click copies column values into the text boxes, loads the full message with HoleData and
 * rebuilds the attachment list. Double-clicking an attachment opens its file from the configured
 * path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExprAn.domain;
using ExprAn.WorkingClass;

namespace ExprAn.Masken
{
  public class Msk_Archiv : Form
  {
    #region vars

    #region fields

    /// <summary>
    /// Replaced on every row click by the message HoleData returns; update_lB_Attach reads its
    /// Drawings.
    /// </summary>
    private EmailMessage eMsg = new EmailMessage();

    /// <summary>
    /// Stays Guid.Empty with the parameterless constructor, which never loads the grid.
    /// </summary>
    private Guid inqId = Guid.Empty;

    #endregion

    #region components

    private IContainer components;
    private Button btn_Abbrechen;
    private ListBox lB_Attach;
    private BindingSource bS_EmailMessage;
    private DataGridView dataGridView1;
    private Label label2;
    private Label label1;
    private TextBox tB_Subject;
    private TextBox tbComment;
    private Label tfComment;
    private TextBox tB_MailTo;
    private Label lb_GetHistorie;
    private Label label3;
    private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn subjectDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn InquiryId;
    private DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn mailDateDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn GetHistory;

    #endregion

    #endregion

    #region functions

    public Msk_Archiv()
    {
      this.InitializeComponent();
    }

    public Msk_Archiv(Guid p_inqId)
    {
      this.InitializeComponent();
      inqId = p_inqId;
      // Overrides the designer's CellSelect so a click marks the whole row.
      dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dataGridView1.MultiSelect = false;
      RefreshEmailMessageView();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Msk_Archiv));
      this.btn_Abbrechen = new Button();
      this.lB_Attach = new ListBox();
      this.dataGridView1 = new DataGridView();
      this.label2 = new Label();
      this.label1 = new Label();
      this.tB_Subject = new TextBox();
      this.tbComment = new TextBox();
      this.tfComment = new Label();
      this.tB_MailTo = new TextBox();
      this.lb_GetHistorie = new Label();
      this.label3 = new Label();
      this.bS_EmailMessage = new BindingSource(this.components);
      this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.subjectDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.addressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.InquiryId = new DataGridViewTextBoxColumn();
      this.commentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.statusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.mailDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.GetHistory = new DataGridViewTextBoxColumn();
      ((ISupportInitialize) (this.dataGridView1)).BeginInit();
      ((ISupportInitialize) (this.bS_EmailMessage)).BeginInit();
      this.SuspendLayout();
      // 
      // btn_Abbrechen
      // 
      this.btn_Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btn_Abbrechen.Location = new Point(697, 527);
      this.btn_Abbrechen.Name = "btn_Abbrechen";
      this.btn_Abbrechen.Size = new Size(75, 23);
      this.btn_Abbrechen.TabIndex = 0;
      this.btn_Abbrechen.Text = "Abbrechen";
      this.btn_Abbrechen.UseVisualStyleBackColor = true;
      this.btn_Abbrechen.Click += new EventHandler(this.btn_Abbrechen_Click);
      // 
      // lB_Attach
      // 
      this.lB_Attach.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.lB_Attach.FormattingEnabled = true;
      this.lB_Attach.Location = new Point(659, 78);
      this.lB_Attach.Name = "lB_Attach";
      this.lB_Attach.SelectionMode = SelectionMode.MultiExtended;
      this.lB_Attach.Size = new Size(115, 95);
      this.lB_Attach.TabIndex = 48;
      this.lB_Attach.DoubleClick += new EventHandler(this.lB_Attach_DoubleClick);
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AllowUserToResizeColumns = false;
      this.dataGridView1.AllowUserToResizeRows = false;
      this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.dataGridView1.AutoGenerateColumns = false;
      this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
      {
        this.idDataGridViewTextBoxColumn,
        this.subjectDataGridViewTextBoxColumn,
        this.addressDataGridViewTextBoxColumn,
        this.InquiryId,
        this.commentDataGridViewTextBoxColumn,
        this.statusDataGridViewTextBoxColumn,
        this.mailDateDataGridViewTextBoxColumn,
        this.GetHistory
      });
      this.dataGridView1.DataSource = this.bS_EmailMessage;
      this.dataGridView1.Location = new Point(12, 12);
      this.dataGridView1.MultiSelect = false;
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowHeadersVisible = false;
      this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridView1.Size = new Size(382, 528);
      this.dataGridView1.TabIndex = 49;
      this.dataGridView1.TabStop = false;
      this.dataGridView1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point(411, 186);
      this.label2.Name = "label2";
      this.label2.Size = new Size(38, 13);
      this.label2.TabIndex = 64;
      this.label2.Text = "Betreff";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(411, 59);
      this.label1.Name = "label1";
      this.label1.Size = new Size(58, 13);
      this.label1.TabIndex = 63;
      this.label1.Text = "Empfänger";
      // 
      // tB_Subject
      // 
      this.tB_Subject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.tB_Subject.Location = new Point(414, 205);
      this.tB_Subject.Name = "tB_Subject";
      this.tB_Subject.Size = new Size(358, 20);
      this.tB_Subject.TabIndex = 62;
      // 
      // tbComment
      // 
      this.tbComment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tbComment.Location = new Point(414, 255);
      this.tbComment.Multiline = true;
      this.tbComment.Name = "tbComment";
      this.tbComment.ScrollBars = ScrollBars.Vertical;
      this.tbComment.Size = new Size(360, 264);
      this.tbComment.TabIndex = 60;
      // 
      // tfComment
      // 
      this.tfComment.AutoSize = true;
      this.tfComment.Location = new Point(411, 239);
      this.tfComment.Name = "tfComment";
      this.tfComment.Size = new Size(61, 13);
      this.tfComment.TabIndex = 61;
      this.tfComment.Text = "Bemerkung";
      // 
      // tB_MailTo
      // 
      this.tB_MailTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.tB_MailTo.Location = new Point(414, 78);
      this.tB_MailTo.Multiline = true;
      this.tB_MailTo.Name = "tB_MailTo";
      this.tB_MailTo.Size = new Size(239, 95);
      this.tB_MailTo.TabIndex = 59;
      // 
      // lb_GetHistorie
      // 
      this.lb_GetHistorie.AutoSize = true;
      this.lb_GetHistorie.Location = new Point(414, 33);
      this.lb_GetHistorie.Name = "lb_GetHistorie";
      this.lb_GetHistorie.Size = new Size(78, 13);
      this.lb_GetHistorie.TabIndex = 66;
      this.lb_GetHistorie.Text = "Status Historie:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new Point(656, 59);
      this.label3.Name = "label3";
      this.label3.Size = new Size(46, 13);
      this.label3.TabIndex = 67;
      this.label3.Text = "Anlagen";
      // 
      // bS_EmailMessage
      // 
      this.bS_EmailMessage.DataSource = typeof(EmailMessage);
      // 
      // idDataGridViewTextBoxColumn
      // 
      this.idDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
      this.idDataGridViewTextBoxColumn.HeaderText = "Id";
      this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
      this.idDataGridViewTextBoxColumn.ReadOnly = true;
      this.idDataGridViewTextBoxColumn.Width = 25;
      // 
      // subjectDataGridViewTextBoxColumn
      // 
      this.subjectDataGridViewTextBoxColumn.DataPropertyName = "Subject";
      this.subjectDataGridViewTextBoxColumn.HeaderText = "Betreff";
      this.subjectDataGridViewTextBoxColumn.Name = "subjectDataGridViewTextBoxColumn";
      this.subjectDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // addressDataGridViewTextBoxColumn
      // 
      this.addressDataGridViewTextBoxColumn.DataPropertyName = "Address";
      this.addressDataGridViewTextBoxColumn.HeaderText = "Address";
      this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
      this.addressDataGridViewTextBoxColumn.ReadOnly = true;
      this.addressDataGridViewTextBoxColumn.Visible = false;
      // 
      // InquiryId
      // 
      this.InquiryId.DataPropertyName = "InquiryId";
      this.InquiryId.HeaderText = "InquiryId";
      this.InquiryId.Name = "InquiryId";
      this.InquiryId.ReadOnly = true;
      this.InquiryId.Visible = false;
      // 
      // commentDataGridViewTextBoxColumn
      // 
      this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
      this.commentDataGridViewTextBoxColumn.HeaderText = "Comment";
      this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
      this.commentDataGridViewTextBoxColumn.ReadOnly = true;
      this.commentDataGridViewTextBoxColumn.Visible = false;
      // 
      // statusDataGridViewTextBoxColumn
      // 
      this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
      this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
      this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
      this.statusDataGridViewTextBoxColumn.ReadOnly = true;
      this.statusDataGridViewTextBoxColumn.Visible = false;
      // 
      // mailDateDataGridViewTextBoxColumn
      // 
      this.mailDateDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      this.mailDateDataGridViewTextBoxColumn.DataPropertyName = "MailDate";
      dataGridViewCellStyle1.Format = "g";
      dataGridViewCellStyle1.NullValue = "_";
      this.mailDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
      this.mailDateDataGridViewTextBoxColumn.HeaderText = "Datum";
      this.mailDateDataGridViewTextBoxColumn.Name = "mailDateDataGridViewTextBoxColumn";
      this.mailDateDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // GetHistory
      // 
      this.GetHistory.DataPropertyName = "GetHistory";
      this.GetHistory.HeaderText = "Vorgang";
      this.GetHistory.Name = "GetHistory";
      this.GetHistory.ReadOnly = true;
      // 
      // Msk_Archiv
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(784, 562);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.lb_GetHistorie);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tB_Subject);
      this.Controls.Add(this.tbComment);
      this.Controls.Add(this.tfComment);
      this.Controls.Add(this.tB_MailTo);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.lB_Attach);
      this.Controls.Add(this.btn_Abbrechen);
      this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
      this.Name = "Msk_Archiv";
      this.Text = "Anfragen Archiv";
      ((ISupportInitialize) (this.dataGridView1)).EndInit();
      ((ISupportInitialize) (this.bS_EmailMessage)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void RefreshEmailMessageView()
    {
      // The list is reloaded only while the binding source has no filter; with a filter set, the
      // call does nothing.
      if (bS_EmailMessage.Filter == null || bS_EmailMessage.Filter == "")
      {
        IList<EmailMessage> emails = EmailMessage.GetGenericList(inqId);
        bS_EmailMessage.DataSource = CollectionHelper.ConvertTo<EmailMessage>(emails);
        // Orders the rows by MailDate with the newest mail first.
        bS_EmailMessage.Sort = "MailDate DESC";
      }
    }

    #endregion

    #region events

    private void btn_Abbrechen_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      // Row index -1 is the column header, which holds no message.
      if (e.RowIndex == -1)
        return;
      // Indices follow the AddRange order (0 Id, 1 Subject, 2 Address, 4 Comment, 7 GetHistory);
      // hidden columns still carry values, so reordering the columns changes what is read here.
      tB_Subject.Text = dataGridView1[1, e.RowIndex].Value.ToString();
      tB_MailTo.Text = dataGridView1[2, e.RowIndex].Value.ToString();
      tbComment.Text = dataGridView1[4, e.RowIndex].Value.ToString();
      lb_GetHistorie.Text = "Status Historie: " + dataGridView1[7, e.RowIndex].Value.ToString();
      eMsg = eMsg.HoleData((Guid) dataGridView1[0, e.RowIndex].Value);
      update_lB_Attach();
    }

    private void lB_Attach_DoubleClick(object sender, EventArgs e)
    {
      if (lB_Attach.SelectedIndex == -1)
        return;
      // Items are the Drawing objects added by update_lB_Attach.
      var dateiname = ((Drawing) lB_Attach.Items[lB_Attach.SelectedIndex]).DB_Filename;
      // FilePath and DB_Filename are joined with no separator, so FilePath must end with one.
      System.Diagnostics.Process.Start(RunExprAn.conf.FilePath + dateiname);
    }

    private void update_lB_Attach()
    {
      lB_Attach.Items.Clear();
      // Shows each drawing's Description while the item itself stays the Drawing object.
      lB_Attach.DisplayMember = "Description";
      lB_Attach.ValueMember = "Id";
      foreach (var drawing in eMsg.Drawings)
        lB_Attach.Items.Add(drawing);
    }

    #endregion
  }
}
