/*
 * Builds and edits one supplier email for an inquiry, then hands it back to the parent Start form.
 * The constructor fills the read-only recipient box, the subject and a comment body ending in the
 * signature. Each added file is copied into conf.FilePath, saved as a Drawing record and collected
 * in emailMessage.Drawings. The attachment list box is always rebuilt from that collection. The
 * send button copies the edited text into emailMessage, passes the message and the inquiry to the
 * parent, and closes the form with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using ExprAn.domain;
using ExprAn.WorkingClass;

namespace ExprAn.Masken
{
    public class Msk_PoolMail : Form
    {
	/// <summary>
	/// Collects the attachments while the form is open; the send handler passes this object to the
	/// parent.
	/// </summary>
	private EmailMessage emailMessage = new EmailMessage();
        private Inquiry inquiry = new Inquiry();
        /// <summary>
        /// Only the two-argument constructor sets this, and the send handler calls methods on it.
        /// </summary>
        private Start f_parent;
        /// <summary>
        /// FilePath is the attachment folder; add, open and delete all join it directly to a bare
        /// file name.
        /// </summary>
        private ConfigClass conf = RunExprAn.conf;

        
	public Msk_PoolMail()
        {
          InitializeComponent();
	}

	public Msk_PoolMail(Start ParentForm, Inquiry inq)
        {
          InitializeComponent();
          this.f_parent = ParentForm;
          this.inquiry = inq;

          foreach (Contact ct in inquiry.Contacts)
          { 
	      // Each contact adds "<Name> Email;", so two contacts give "<A> a@x;<B> b@y;".
	      this.tB_MailTo.Text = this.tB_MailTo.Text + "<" + ct.Name + "> " + ct.Email +";";
          }
                      
          tB_Subject.Text = "Lieferantenanfrage zum Thema '" + inquiry.Description + "' (" + inquiry.Id_Mail + ") ";
          
	string Name = "";
	string ArtName = "";
	     
      	if(ExprAn.Properties.Settings.Default.identName != "")
      	{
		Name = ExprAn.Properties.Settings.Default.identName;
	}
	if(inquiry.Article != null)
	{
		ArtName = inquiry.Article.Name;
	}
	
          // If the setting or the article is missing, its part stays empty and only its separating
          // space remains.
          tB_Subject.Text = tB_Subject.Text + " " + Name + " " + ArtName;
          
          // Two line breaks come before the signature, so the user types above it.
          tbComment.Text = "\r\n\r\n";
	
	string SigName = "";
      	if(ExprAn.Properties.Settings.Default.Signatur != "")
      	{
		SigName = ExprAn.Properties.Settings.Default.Signatur;
	}
          tbComment.Text = tbComment.Text + SigName;
    
          // The send handler reads the subject again, but the address is set only here.
          emailMessage.Subject = tB_Subject.Text;
          emailMessage.Address = tB_MailTo.Text;
        }


        private void btn_FileAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = System.Environment.CurrentDirectory;

            dialog.Filter = "All files (*.*)|*.*";
            dialog.FilterIndex = 2;
            dialog.RestoreDirectory = true;
	 
            dialog.Multiselect = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string[] files = dialog.FileNames;
				 	
                    // A dialog returned with no file names adds nothing.
                    if (files.Length != 0 && files[0] != "")
                    {
                        foreach( string file in files)
                        {
                            string strDir = conf.FilePath;
                            if (!Directory.Exists(strDir))
                                Directory.CreateDirectory(strDir);

			    string fname;

                            // Joining strDir and fname needs FilePath to end with a directory
                            // separator.
                            fname = GetUniqueFilename(strDir, Path.GetFileName(file));
                            File.Copy(file, strDir + fname);
                            
                            // Description keeps the original name for the list box, and
                            // DB_Filename keeps the name stored on disk.
                            Drawing drw = new Drawing();
                            drw.Description = Path.GetFileName(file);
                            drw.DB_Filename = fname;
                            drw.Save();

                            emailMessage.Drawings.Add(drw);
                        }  
                        //show attachments on the screen 
                        update_lB_Attach();
                    }
                }
                catch (Exception ex)
                {
                    // Files copied before the failure stay in emailMessage.Drawings, but the list
                    // box is not rebuilt here.
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        private void update_lB_Attach()
        {
            // Items are the Drawing objects themselves, and each shows its Description.
            lB_Attach.Items.Clear();
            lB_Attach.DisplayMember = "Description";
            lB_Attach.ValueMember = "Id";

            foreach (Drawing drw in emailMessage.Drawings)
            {
                lB_Attach.Items.Add(drw);
            }
        }

        /// <summary>
        /// Adds a counter to the original base name until no file has that name. For example, if
        /// plan.pdf and plan1.pdf exist, the result is plan2.pdf. The path is built from the
        /// DirectoryInfo string plus the name, so dir needs a trailing separator.
        /// </summary>
        private static string GetUniqueFilename(string dir, string filename)
        {
            DirectoryInfo di = new DirectoryInfo(dir);

            // file doesn't exist in the directory
            // return the filename without any suffix
            if (!File.Exists(di + filename))
                return filename;

            int i = 0;
            FileInfo fi = new FileInfo(filename);

            while (File.Exists(di + filename))
            {
                i++;

                // Uses fi, the original name, so suffixes replace each other rather than stack.
                filename = Path.GetFileNameWithoutExtension(fi.Name) + i.ToString() + fi.Extension;
            }

            return filename;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            emailMessage.Comment = tbComment.Text;
            emailMessage.Subject = tB_Subject.Text;
            emailMessage.Inquiry = this.inquiry;
            emailMessage.Status = 1; 
            
            f_parent.Set_eMsg(emailMessage);
            f_parent.Set_inquiry(inquiry);

            // Yes lets the caller tell a send apart from the cancel button, which closes without
            // setting a result.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lB_Attach_DoubleClick(object sender, EventArgs e)
        {
            if (lB_Attach.SelectedIndex == -1)
                return;

            // With extended multi-selection, SelectedIndex gives only the first selected item.
            // Process.Start opens the file with its associated program.
            string fileName = ((Drawing)(lB_Attach.Items[lB_Attach.SelectedIndex])).DB_Filename;
            Process.Start(conf.FilePath + fileName);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lB_Attach.SelectedIndex == -1)
                return;

            string fileName = ((Drawing)(lB_Attach.Items[lB_Attach.SelectedIndex])).DB_Filename;
            Process.Start(conf.FilePath + fileName);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The loop goes through the list box's own selection while removing from
            // emailMessage.Drawings, so the list it enumerates is not changed until the rebuild
            // below.
            foreach (Drawing drw in lB_Attach.SelectedItems)
            {
                File.Delete(conf.FilePath + drw.DB_Filename);
                emailMessage.Drawings.Remove(drw);               
            }
            update_lB_Attach();
        }

        private System.ComponentModel.IContainer components;
        private TextBox tB_MailTo;
        private TextBox tbComment;
        private Label tfComment;
        private Button btn_FileAdd;
        private ListBox lB_Attach;
        private Button button1;
        private TextBox tB_Subject;
        private Button button2;
        private Label label1;
        private Label label2;
        private ContextMenuStrip cMS_Attach;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Msk_PoolMail));
            this.tB_MailTo = new TextBox();
            this.tbComment = new TextBox();
            this.tfComment = new Label();
            this.btn_FileAdd = new Button();
            this.lB_Attach = new ListBox();
            this.button1 = new Button();
            this.tB_Subject = new TextBox();
            this.button2 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cMS_Attach = new ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.cMS_Attach.SuspendLayout();
            this.SuspendLayout();
            // 
            // tB_MailTo
            // 
            this.tB_MailTo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.tB_MailTo.Location = new System.Drawing.Point(115, 6);
            this.tB_MailTo.Multiline = true;
            this.tB_MailTo.Name = "tB_MailTo";
            this.tB_MailTo.ReadOnly = true;
            this.tB_MailTo.Size = new System.Drawing.Size(657, 50);
            this.tB_MailTo.TabIndex = 0;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.tbComment.Location = new System.Drawing.Point(115, 200);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.ScrollBars = ScrollBars.Vertical;
            this.tbComment.Size = new System.Drawing.Size(657, 321);
            this.tbComment.TabIndex = 51;
            // 
            // tfComment
            // 
            this.tfComment.AutoSize = true;
            this.tfComment.Location = new System.Drawing.Point(112, 182);
            this.tfComment.Name = "tfComment";
            this.tfComment.Size = new System.Drawing.Size(61, 13);
            this.tfComment.TabIndex = 53;
            this.tfComment.Text = "Bemerkung";
            // 
            // btn_FileAdd
            // 
            this.btn_FileAdd.Location = new System.Drawing.Point(12, 98);
            this.btn_FileAdd.Name = "btn_FileAdd";
            this.btn_FileAdd.Size = new System.Drawing.Size(93, 22);
            this.btn_FileAdd.TabIndex = 50;
            this.btn_FileAdd.Text = "&Datei anhängen";
            this.btn_FileAdd.UseVisualStyleBackColor = true;
            this.btn_FileAdd.Click += new System.EventHandler(this.btn_FileAdd_Click);
            // 
            // lB_Attach
            // 
            this.lB_Attach.ContextMenuStrip = this.cMS_Attach;
            this.lB_Attach.FormattingEnabled = true;
            this.lB_Attach.Location = new System.Drawing.Point(115, 98);
            this.lB_Attach.Name = "lB_Attach";
            this.lB_Attach.SelectionMode = SelectionMode.MultiExtended;
            this.lB_Attach.Size = new System.Drawing.Size(188, 56);
            this.lB_Attach.TabIndex = 52;
            this.lB_Attach.DoubleClick += new System.EventHandler(this.lB_Attach_DoubleClick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(586, 527);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 23);
            this.button1.TabIndex = 54;
            this.button1.Text = "Email senden";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tB_Subject
            // 
            this.tB_Subject.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.tB_Subject.Location = new System.Drawing.Point(115, 72);
            this.tB_Subject.Name = "tB_Subject";
            this.tB_Subject.Size = new System.Drawing.Size(657, 20);
            this.tB_Subject.TabIndex = 55;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(682, 527);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 23);
            this.button2.TabIndex = 56;
            this.button2.Text = "Abbrechen";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "Empfänger";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "Betreff";
            // 
            // cMS_Attach
            // 
            this.cMS_Attach.Items.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.cMS_Attach.Name = "cMS_Attach";
            this.cMS_Attach.Size = new System.Drawing.Size(119, 48);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.openToolStripMenuItem.Text = "Öffnen";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.deleteToolStripMenuItem.Text = "Löschen";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // Msk_PoolMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tB_Subject);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.tfComment);
            this.Controls.Add(this.btn_FileAdd);
            this.Controls.Add(this.lB_Attach);
            this.Controls.Add(this.tB_MailTo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "Msk_PoolMail";
            this.Text = "Lieferanten Email";
            this.cMS_Attach.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
