/*
 * Windows Forms dialog for creating, checking, viewing and closing a supplier inquiry: a pool,
 * article number, quantity tiers, attachments and the pool's contacts to ask. The three
 * constructors load or create the inquiry and set mskType, then InitForm binds the pool list, the
 * contact grid and, for inquiries with Status 1 or higher, the grid of supplier responses.
 * SaveInquiry copies the fields and ticked contacts back into the inquiry and saves it, and
 * SortMessages ranks the responses for each of the three price tiers and stores the ranks. Results
 * reach the caller through DialogResult and through the ContactId, MailType and InquiryId
 * properties of the IHauptForm passed in. contactList keeps the ticked contact ids so ticks
 * survive when the contact grid is refiltered.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using ExprAn.WorkingClass;

namespace ExprAn.Masken
{
    /// <summary>
    /// Shown as a dialog whose result tells the caller what happened: Yes after a confirmed send or
    /// finish, Retry after a save from the supplier-mail button, and Cancel from the cancel button,
    /// whose designer DialogResult is Cancel.
    /// </summary>
    public class Msk_Inquiry : Form
    {
        #region Member Variables
        /// <summary>
        /// Replaced by HoleData in the two constructors that take an id. SaveInquiry treats an Id
        /// of Guid.Empty as a new inquiry, which runs the duplicate check and sets UserAdd.
        /// </summary>
        private ExprAn.domain.Inquiry inquiry = new ExprAn.domain.Inquiry();
        /// <summary>
        /// Reloaded by id when the inquiry has an article. SaveInquiry sets its Name from the text
        /// box and saves it, so the loaded article is renamed in place instead of a second one
        /// being created.
        /// </summary>
        private ExprAn.domain.Article article = new ExprAn.domain.Article();
        /// <summary>
        /// Boxed Guid ids of ticked contacts. An empty list makes datagridview1_CheckAll tick every
        /// row, and a filled list re-ticks only these ids after the grid is refiltered.
        /// </summary>
        private ArrayList contactList = new ArrayList();
        /// <summary>
        /// Read for MailType and InquiryId, and written with ContactId, MailType and InquiryId
        /// before the form closes, which is how the results of the send actions are handed back.
        /// </summary>
        private IHauptForm m_HauptForm;
        /// <summary>
        /// "edit" by default, "readonly" when the inquiry has been sent or is the one the main
        /// window is handling, and "check" when a caller passes it. InitForm, but_Save_Click,
        /// SaveInquiry and dataGridView1_CellFormatting branch on these exact strings.
        /// </summary>
        private string mskType = "edit";
        /// <summary>
        /// Holds the responses tab while it is removed from tabControl1 for unsent inquiries, so
        /// b_inqTerminate_Click can insert it again.
        /// </summary>
        private TabPage secondPage = new TabPage();
        /// <summary>
        /// conf.FilePath is joined to stored file names by plain string concatenation, so it has to
        /// end with a directory separator for attachments to land inside that folder.
        /// </summary>
        private ConfigClass conf = RunExprAn.conf;
        #endregion

        /// <summary>
        /// Opens a new, empty inquiry with today's end date and the first quantity tier set to 1.
        /// </summary>
        public Msk_Inquiry(IHauptForm form)
        {
            m_HauptForm = form;

            InitializeComponent();

            dtp_inquiryend.Value = System.DateTime.Now;
            b_inqDelete.Visible = false;
            tB_priceset1.Text = "1";
            btn_SupplierMail.Visible = false;
           
            InitForm();
            // This has to follow InitForm, because the grid has no rows until InitForm binds and
            // filters bS_Contacts. contactList is still empty here, so every contact of the
            // selected pool is ticked.
            datagridview1_CheckAll();
        }

        /// <summary>
        /// Loads an existing inquiry for editing in the mode the caller passes in, which may be
        /// "check". Delete and terminate are hidden, and the save button is relabelled because in
        /// "check" mode but_Save_Click asks for confirmation and returns Yes.
        /// </summary>
        public Msk_Inquiry(Guid Id, string mskType, IHauptForm form)
        {
            m_HauptForm = form;
            this.mskType = mskType;

            InitializeComponent();

            // This load must come before InitForm, which reads inquiry.Status and inquiry.Pool to
            // build the pool list and decide which tabs to show.
            inquiry = inquiry.HoleData(Id, true);

            InitForm();
           

            tB_Description.Text = inquiry.Description;
            tbComment.Text = inquiry.Comment;
            tB_priceset1.Text = inquiry.PriceSet1;
            tB_priceset2.Text = inquiry.PriceSet2;
            tB_priceset3.Text = inquiry.PriceSet3;
            tB_Reference.Text = inquiry.Reference;

            dtp_inquiryend.Value = inquiry.Inquiryend;

            update_lB_Attach();

            if (inquiry.Article != null)
            {
                article = article.HoleData(inquiry.Article.Id);
                tB_ArticleName.Text = article.Name;
            }

            // The stored contacts are turned into ids so that datagridview1_CheckContactList can
            // match them against the hidden id column of the grid.
            foreach (ExprAn.domain.Contact c in inquiry.Contacts)
            {
                contactList.Add(c.Id);
            }
            datagridview1_CheckContactList();


            but_Save.Text = "Versenden";
            l_checkinput.Visible = true;
            b_inqDelete.Visible = false;
            b_inqTerminate.Visible = false;
        }

        /// <summary>
        /// Opens an existing inquiry and chooses the mode from its status, so a sent inquiry can be
        /// viewed, sent to single contacts and finished, but not edited.
        /// </summary>
        public Msk_Inquiry(Guid Id, IHauptForm form)
        {
            m_HauptForm = form;

            InitializeComponent();

            inquiry = inquiry.HoleData(Id, true);

            // mskType must be set before InitForm, because InitForm locks the input controls only
            // when it already reads "readonly".
            if ((inquiry.Status >= 1)|| (m_HauptForm.InquiryId == inquiry.Id))
            {
                b_inqDelete.Visible = false;
                mskType = "readonly";
            }

            InitForm();

            tB_Description.Text = inquiry.Description;
            tbComment.Text = inquiry.Comment;
            tB_priceset1.Text = inquiry.PriceSet1;
            tB_priceset2.Text = inquiry.PriceSet2;
            tB_priceset3.Text = inquiry.PriceSet3;
            tB_Reference.Text = inquiry.Reference;

            dtp_inquiryend.Value = inquiry.Inquiryend;

            update_lB_Attach();

            if (inquiry.Article != null)
            {
                article = article.HoleData(inquiry.Article.Id);
                tB_ArticleName.Text = article.Name;
            }

            // Status 0 offers sending and Status 1 offers finishing. For any other status the
            // button keeps the hidden state set in the designer.
            if ((inquiry.Status == 0) || (inquiry.Status == 1))
            {
                b_inqTerminate.Visible = true;
                if (inquiry.Status == 0)
                {
                    b_inqTerminate.Text = "Anfrage versenden";
                }

                if (inquiry.Status == 1)
                {
                    b_inqTerminate.Text = "Anfrage abschliessen";
                }


            }

            

            foreach (ExprAn.domain.Contact c in inquiry.Contacts)
            {
                contactList.Add(c.Id);
            }
            datagridview1_CheckContactList();
        }

        /// <summary>
        /// Binds the pool list, the contact grid and the response grid, then hides or selects the
        /// responses tab and locks the inputs in readonly mode. Called once by each constructor
        /// after the inquiry is loaded.
        /// </summary>
        public void InitForm()
        {
            IList<ExprAn.domain.Pool> pools = ExprAn.domain.Pool.GetGenericList();

            // Only unsent inquiries get the placeholder pool with Guid.Empty as its id.
            // SaveInquiry refuses to save while it is selected, and UpdateDataGridV empties the
            // contact grid for it.
            if (inquiry.Status < 1){

            	ExprAn.domain.Pool pool;
            	pool = new ExprAn.domain.Pool();
	            pool.Status = 0;
            	pool.Id = Guid.Empty;
            	pool.Name =  "<Pool auswählen>"; 
            	
	            pools.Add(pool);
            }
           
            bS_Pool.DataSource = pools.ConvertTo<ExprAn.domain.Pool>();
            // Sort and Filter on a BindingSource only take effect when the bound list supports
            // sorting and filtering.
            bS_Pool.Sort = "Name";
            try
            {
                // Pools with Status 10 are hidden, except the one this inquiry already uses. When
                // inquiry.Pool is null, reading its Id throws, and the catch applies the filter
                // without that exception, leaving the position where the binding left it.
                bS_Pool.Filter = "Status <> 10 OR Id = '" + inquiry.Pool.Id + "'";
                bS_Pool.Position = bS_Pool.Find("Id", inquiry.Pool.Id);
            }
            catch
            {
                bS_Pool.Filter = "Status <> 10";
            }

            // The controls bind once the form has a BindingContext: the pool list takes its
            // position now, and the ticks and the ranking below read the grids' rows before the
            // form is shown.
            BindingContext = new BindingContext();

            // All contacts are loaded, and UpdateDataGridV then narrows them to the selected
            // pool's id.
            IList<ExprAn.domain.Contact> l_con = ExprAn.domain.Contact.GetGenericList();
            bS_Contacts.DataSource = l_con.ConvertTo<ExprAn.domain.Contact>();
            bS_Contacts.Sort = "SupplierName";

            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.MultiSelect = false;

            dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView2.MultiSelect = false;

            UpdateDataGridV();

            exportNachExcelToolStripMenuItem.Text = exportNachExcelToolStripMenuItem + " " + ExprAn.Properties.Settings.Default.ExportFormat;
            

            // Before sending, there are no responses, and the contact grid's context menu (send to
            // one contact, send instructions) is disabled.
            if (inquiry.Status < 1)
            {
                //Anfrage nicht verschickt
                secondPage = tabControl1.TabPages[1];
                tabControl1.TabPages.Remove(tabControl1.TabPages[1]);
                dataGridView1.ContextMenuStrip.Enabled = false;
            }
            else
            {
                // For sent inquiries, the responses are loaded and ranked before the responses tab
                // is selected.
                MessagesView();
                SortMessages();

                tabControl1.SelectedIndex = 1;
            }

            // The contact checkboxes are locked separately, cell by cell, in
            // dataGridView1_CellFormatting.
            if (mskType == "readonly")
            {
                tB_ArticleName.ReadOnly = true;
                tB_priceset1.ReadOnly = true;
                tB_priceset2.ReadOnly = true;
                tB_priceset3.ReadOnly = true;
                tbComment.ReadOnly = true;
                tB_Description.ReadOnly = true;
                tB_Reference.ReadOnly = true;

                cB_Pool.Enabled = false;
                dtp_inquiryend.Enabled = false;
                btn_FileAdd.Enabled = false;
            }
        }

        /// <summary>
        /// With no remembered ids, every row is set to true. Otherwise only the rows whose ids are
        /// in contactList are ticked.
        /// </summary>
        private void datagridview1_CheckAll()
        {
        	 if (this.contactList.Count == 0 ) { 
			   for (int r = 0; r < this.dataGridView1.RowCount; r++)
			   {
             		 dataGridView1.Rows[r].Cells[0].Value = true;
			   }
			   return;
        	}
        	
        	datagridview1_CheckContactList();
        }
        /// <summary>
        /// Column 1 is the hidden ContactId column bound to Id. ArrayList.Contains compares with
        /// Equals, so a boxed Guid matches by value. Rows that are not in the list keep whatever
        /// tick they already have.
        /// </summary>
        private void datagridview1_CheckContactList()
        {
            for (int r = 0; r < this.dataGridView1.RowCount; r++)
            {
                        if (contactList.Contains(dataGridView1.Rows[r].Cells[1].Value))
                        {
                            dataGridView1.Rows[r].Cells[0].Value = 1;
                        }
            }
        }

        /// <summary>
        /// Rebuilds the attachment list from inquiry.Drawings. Each item is the Drawing itself,
        /// shown by its Description, which is the original file name.
        /// </summary>
        private void update_lB_Attach()
        {
            lB_Attach.Items.Clear();

            lB_Attach.DisplayMember = "Description";
            lB_Attach.ValueMember = "Id";
            foreach (ExprAn.domain.Drawing localDrawing in this.inquiry.Drawings)
            {
                lB_Attach.Items.Add(localDrawing);
            }
        }

        private void menu_NewPool_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In "check" mode, Yes closes with DialogResult.Yes without calling SaveInquiry, and No
        /// falls through to the normal save. Every save is refused while genKey.DateDiff of the
        /// licence end and the chosen end date is negative.
        /// </summary>
        private void but_Save_Click(object sender, EventArgs e)
        {
        	if (mskType == "check"){

            	DialogResult res = MessageBox.Show("Soll die Anfrage wirklich versendet werden?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
				if (res == DialogResult.Yes)
				{
					this.DialogResult = DialogResult.Yes;
					this.Close();
					return;
				}
			}
				
			if (genKey.DateDiff(Properties.Settings.Default.LizenzEnd, dtp_inquiryend.Value) <0){
				MessageBox.Show("Datum ist über dem Lizenzzeitraum!\r\nLizenz bis " + Properties.Settings.Default.LizenzEnd.ToShortDateString());
				return;
			}
			
			// The form stays open when SaveInquiry returns false, so the user can correct the pool
			// or the article number.
			if (SaveInquiry()){
				this.Close();
			}

    	}


        /// <summary>
        /// Returns false without saving when the placeholder pool is selected or the user cancels
        /// at a duplicate warning. Otherwise it writes the article, the text fields, the pool and,
        /// when allowed, the ticked contacts, then saves the inquiry and returns true.
        /// </summary>
        private bool SaveInquiry()
        {
			if (cB_Pool.SelectedValue.ToString() == Guid.Empty.ToString())
			{
				MessageBox.Show("Bitte wählen Sie einen Pool");
				return false;
			}
			
			if (inquiry.Id == Guid.Empty)
			{
				//check ob identnummer schon existent ist
				
	            IList iqList = ExprAn.domain.Inquiry.GetList();
	            
	            foreach (ExprAn.domain.Inquiry iq in iqList)
	            {
	            	// A warning appears for each earlier inquiry with the same article name, and
	            	// Cancel clears the name field and aborts the save.
	            	if (iq.ArticleName == tB_ArticleName.Text) {
				    	DialogResult resu = MessageBox.Show("Diese Identnummer wurde schon einmal angefragt" +
				    	                                    "\n\rAnfragenummer: "+ iq.Id_Mail.ToString()+"" +
				    	                                    "\n\rSoll die Anfrage dennoch angelegt werden?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
				    	
				    	if (resu == DialogResult.Cancel) {
				    		tB_ArticleName.Text = "";
				    		tB_ArticleName.Focus();
				    		return false;
				    	}
	            		
	            	}
	            }
	            
				// UserAdd is set only for new inquiries, from the configured user name.
				inquiry.UserAdd = ExprAn.domain.User.HoleUser(RunExprAn.conf.UserName);
			}


            // An empty article number leaves inquiry.Article as it was.
            if (tB_ArticleName.Text != "")
            {
                article.Name = tB_ArticleName.Text;
                article.Save();
                inquiry.Article = article;
            }

            inquiry.Description = tB_Description.Text;
            inquiry.Inquiryend = dtp_inquiryend.Value;
            inquiry.Comment = tbComment.Text;
            inquiry.PriceSet1 = tB_priceset1.Text;
            inquiry.PriceSet2 = tB_priceset2.Text;
            inquiry.PriceSet3 = tB_priceset3.Text;

            inquiry.Reference = tB_Reference.Text;

            ExprAn.domain.Pool pool = new ExprAn.domain.Pool();
            if (cB_Pool.SelectedValue != null)
            {
                // The pool is reloaded by the selected id. A null SelectedValue keeps the
                // inquiry's current pool.
                pool = pool.HoleData((Guid)cB_Pool.SelectedValue);
                inquiry.Pool = pool;
            }


            // The contacts are rebuilt when the form is editable, or when a send action has set
            // MailType first. That is why sendInquiry and the instructions menu set MailType
            // before calling here, even in readonly mode. Otherwise the stored contacts stay as
            // they are.
            if ((m_HauptForm.MailType != "")||((mskType != "readonly")&&(mskType != "check")))
            {
                //Contacts leeren
                inquiry.Contacts.Clear();
                //Contacts hinzufügen
                ExprAn.domain.Contact contact = new ExprAn.domain.Contact();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // The scan stops at the first row whose checkbox value is null, so ticked rows
                    // after it are not added.
                    if (row.Cells[0].Value == null)
                    {
                        break;
                    }
                    // The checkbox value is compared through its string form, so only a boxed
                    // true, whose text is "True", counts as ticked.
                    if (row.Cells[0].Value.ToString() == "True")
                    {
                        contact = contact.HoleData((Guid)row.Cells[1].Value);
                        inquiry.Contacts.Add(contact);
                    }
                }
            }

            inquiry.Save();

            return true;
        }

        /// <summary>
        /// When the pool changes, the grid is refiltered and the ticks are applied again, to all
        /// rows if nothing is remembered yet.
        /// </summary>
        private void cB_Pool_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDataGridV();
            datagridview1_CheckAll();
        }

        /// <summary>
        /// A null SelectedValue, which can happen while the combo box is still binding, leaves the
        /// current filter unchanged.
        /// </summary>
        private void UpdateDataGridV()
        {
            if (cB_Pool.SelectedValue != null)
            {
                if (cB_Pool.SelectedValue.ToString() == Guid.Empty.ToString())
                {
                    // No contact has a null pool id, so the contact grid stays empty until a pool
                    // is chosen.
                    bS_Contacts.Filter = "PoolId IS NULL";
                    return;
                }
                else
                {
                    bS_Contacts.Filter = "PoolId = '" + cB_Pool.SelectedValue.ToString() + "'";
                }
            }
        }

        /// <summary>
        /// Returns true when the value's text parses as an Int32. Only FormatException is caught,
        /// so text outside the Int32 range raises OverflowException to the caller, and a null value
        /// throws on ToString.
        /// </summary>
        public static bool IsNumeric(object value)
        {
            try
            {
                Convert.ToInt32(value.ToString());
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns only a free file name, not a path. DirectoryInfo turns back into the path as it
        /// was given, so dir must end with a separator, as conf.FilePath does at the call. Each try
        /// builds on the original base name held in fi, so the names tried are never plan12.pdf,
        /// only plan1, plan2 and so on.
        /// </summary>
        private static string GetUniqueFilename(string dir, string filename)
        {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dir);
            int num = 0;
            if (!System.IO.File.Exists(dirInfo + filename))
                return filename;
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);
            while (System.IO.File.Exists(dirInfo + filename))
            {
                num += 1;
                // Example: if "plan.pdf" exists, the next names tried are "plan1.pdf", then
                // "plan2.pdf", until one is free.
                filename = System.IO.Path.GetFileNameWithoutExtension(fi.Name) + num + fi.Extension;
            }
            return filename;
        }

        /// <summary>
        /// Handles every selected attachment, because lB_Attach allows extended multi-selection.
        /// The list box is rebuilt only after the loop, so its items stay in place while the loop
        /// runs.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ExprAn.domain.Drawing drawing in lB_Attach.SelectedItems)
            {
                // The file is removed from disk immediately. Its removal from the inquiry is stored
                // by the shared session's next commit, which the main window makes when this form closes, also after Cancel.
                System.IO.File.Delete(conf.FilePath + drawing.DB_Filename);
                inquiry.Drawings.Remove(drawing);
            }

            update_lB_Attach();
        }

        /// <summary>
        /// IndexFromPoint returns ListBox.NoMatches (-1) off the items, and the range check keeps
        /// such clicks from changing the selection.
        /// </summary>
        private void lB_Attach_MouseDown(object sender, MouseEventArgs e)
        {
            int index = this.lB_Attach.IndexFromPoint(e.X, e.Y);
            if ((index >= 0) && (index < this.lB_Attach.Items.Count))
            {
                this.lB_Attach.SelectedIndex = index;
            }
            this.lB_Attach.Refresh();
        }

        /// <summary>
        /// Copies each chosen file into conf.FilePath under a unique name and creates and saves a
        /// Drawing for it that holds both the original name and the stored name. When one file
        /// fails, the files before it stay copied and added, and the message box replaces the
        /// refresh of the list.
        /// </summary>
        private void btn_FileAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = System.Environment.CurrentDirectory;
            dialog.Filter = "All files (*.*)|*.*";
            dialog.FilterIndex = 2;
            dialog.RestoreDirectory = true;

            dialog.Multiselect = true;

            if (dialog.ShowDialog() == DialogResult.OK)
                try
                {
                    string[] dateiPaths;
                    dateiPaths = dialog.FileNames;

                    if (dateiPaths.Length == 0) {
                        return;
                    }

                    if (dateiPaths[0] == "") {
                        return;
                    }
                    
                    foreach (string dateiPath in dateiPaths)
                    {
                        var verzeichnis = conf.FilePath;


                        if (!System.IO.Directory.Exists(verzeichnis)) {
                            System.IO.Directory.CreateDirectory(verzeichnis);
                        }


                        // The stored name can differ from the original when a file of that name
                        // already exists, for example a second plan.pdf is stored as plan1.pdf
                        // while its Description stays plan.pdf.
                        var dateiName = GetUniqueFilename(verzeichnis, System.IO.Path.GetFileName(dateiPath));

                        System.IO.File.Copy(dateiPath, verzeichnis + dateiName);
                        ExprAn.domain.Drawing drawing = new ExprAn.domain.Drawing();
                        drawing.Description = System.IO.Path.GetFileName(dateiPath);
                        drawing.DB_Filename = dateiName;
                        drawing.Save();
                        inquiry.Drawings.Add(drawing);

                    }
                    update_lB_Attach();
                }
                catch (Exception localException)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + localException.Message);
                }

        }

        /// <summary>
        /// Opens the selected attachment with the program the shell has associated with its type.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lB_Attach.SelectedIndex == -1) { return; }
            
            string dateiName = ((ExprAn.domain.Drawing)lB_Attach.Items[lB_Attach.SelectedIndex]).DB_Filename;
            System.Diagnostics.Process.Start( conf.FilePath + dateiName);
        }

        /// <summary>
        /// Does the same as the context menu's open item, for a double click.
        /// </summary>
        private void lB_Attach_DoubleClick(object sender, EventArgs e)
        {
        	if (lB_Attach.SelectedIndex == -1) { return; }
        	
            string dateiName = ((ExprAn.domain.Drawing)lB_Attach.Items[lB_Attach.SelectedIndex]).DB_Filename;
            System.Diagnostics.Process.Start( conf.FilePath + dateiName);
        }

        /// <summary>
        /// Ranks the responses once per price tier, for i = 1 to 3, and saves the ranks to each
        /// message. The filter is cleared first so MessagesView reloads the messages from the
        /// store, and cleared again at the end so the grid shows the saved ranks.
        /// </summary>
        private void SortMessages()
        {

            bS_Messages.Filter = "";
            MessagesView();

            double d = 0;
            int r = 0;
            ExprAn.domain.Message m = new ExprAn.domain.Message();
            int id = 0;


            for (int i = 1; i <= 3; i++)
            {
                id = 0;

                r = 1;

                // One pair per grid row, made of the row index and the net price used to order the
                // rows.
                double[][] ar = new double[dataGridView2.Rows.Count][];

                for (int row = 0; row < dataGridView2.Rows.Count; row++)
                {
                    Int32.TryParse(dataGridView2.Rows[row].Cells["Id"].Value.ToString(), out id);

                    d = 0;
                    string s = dataGridView2.Rows[row].Cells["Preis0" + i + "_Netto"].Value.ToString();
                    string ann = dataGridView2.Rows[row].Cells["Abgelehnt_"].Value.ToString();

                    // The euro suffix is removed before parsing. An unparsable price leaves d at
                    // 0, because TryParse sets its out value to 0 on failure.
                    Double.TryParse(s.Replace(" €", ""), out d);
                    
                    // A response with any text in the Annulation column gets a price of 99999, so
                    // that declined offers sort behind real prices.
                    if (ann != ""){
                        d = 99999;
                    }

                    ar[row] = new double[] { row, d };
                }

                // The rows are ranked in the order JaggedComparer gives the pairs, and each pair's
                // first element leads back to its grid row.
                JaggedComparer comp = new JaggedComparer();
                Array.Sort(ar, comp);

                foreach (var t in ar)
                {
                    int c = Int16.Parse(t.GetValue(0).ToString());
                    Guid g = (Guid)dataGridView2.Rows[c].Cells["Id"].Value;
                    m = m.HoleData(g);

                    // Each message is first reset to 9999 for this tier and gets the next rank
                    // only when its stored price for the tier is not 0. For example, with rows in
                    // the order A (price 9), B (price 0), C (price 12), A gets 1, B keeps 9999 and
                    // C gets 2.
                    if (i == 1) {
                        m.Rating01 = 9999;
                        if ((m.Rating01 == 9999)&&(m.Price01 != 0)) { 
                            m.Rating01 = r++;
                        }
                    }
                    if (i == 2) {
                        m.Rating02 = 9999;
                        if ((m.Rating02 == 9999)&&(m.Price02 != 0)) { 
                            m.Rating02 = r++;
                        }
                    }
                    if (i == 3) {
                        m.Rating03 = 9999;
                        if ((m.Rating03 == 9999)&&(m.Price03 != 0)) { 
                            m.Rating03 = r++;
                        }
                    }
                    m.Save();

                }
            }
            
            // m holds the last message loaded, or the new empty Message when the grid had no rows.
            m.Dispose();

            bS_Messages.Filter = "";
            MessagesView();

        }

        /// <summary>
        /// The action depends on the status and on whether the responses tab is shown. With Status
        /// 1 and the tab hidden, the first click ranks the responses and shows the tab, and the
        /// next click asks to finish. Status 0 sends and Status 1 finishes, and both close with
        /// DialogResult.Yes after saving and handing the id to the main window.
        /// </summary>
        private void b_inqTerminate_Click(object sender, EventArgs e)
        {
			if (inquiry.Status == 1){
				if (tabControl1.TabPages.Count == 1)
				{
					SortMessages();
					tabControl1.TabPages.Insert(1, secondPage);
                	tabControl1.SelectedIndex = 1;

                	return;
	   			}
            }

            if (inquiry.Status == 0){
            	// The first save stores the ticked contacts, so that the count check below sees
            	// them. Its result is ignored, so a failed save leaves the stored contacts as they
            	// were.
            	SaveInquiry();	//necessary for email-send!
            	
                if (inquiry.Contacts.Count == 0)
                {
                    MessageBox.Show("Keine verknüpften Kontakte!");
                    return;
                }

                DialogResult res = MessageBox.Show("Soll die Anfrage wirklich abgesendet werden?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.Yes;

                    SaveInquiry();

                    m_HauptForm.InquiryId = inquiry.Id;
                    this.Close();
                }
            }

            if (inquiry.Status == 1)
            {
                DialogResult res = MessageBox.Show("Soll die Anfrage wirklich abgeschlossen werden?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    // The finish time is set before the save so that it is stored with the
                    // inquiry.
                    inquiry.Inquiryfinish = DateTime.Now;
                    this.DialogResult = DialogResult.Yes;

                    SaveInquiry();

                    m_HauptForm.InquiryId = inquiry.Id;
                    this.Close();
                }
            }

        }

        /// <summary>
        /// Deleting only sets Status 10 and saves the inquiry. Nothing is removed from the store
        /// here.
        /// </summary>
        private void b_inqDelete_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Soll die Anfrage wirklich gelöscht werden?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            if (res == DialogResult.Yes) { 
                inquiry.Status = 10;
                inquiry.Save();
                this.Close();
            }
        }

        /// <summary>
        /// Because the designer gives this button DialogResult.Cancel, a modal caller gets Cancel
        /// back.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Load runs after the constructor, so bS_Pool is already filled and filtered. Count counts
        /// only the pools that pass the filter: an unsent inquiry with one active pool has Count 2
        /// (the placeholder plus that pool), so the form stays open.
        /// </summary>
        private void Msk_Inquiry_Load(object sender, EventArgs e)
        {
            // Without any pool but the placeholder of an unsent inquiry the form cannot be used, so
            // it closes as soon as it loads.
            if (bS_Pool.Count == 0 || (inquiry.Status < 1 && bS_Pool.Count == 1))
            {
                MessageBox.Show("Bitte erst Pool anlegen");
                this.Close();
            }
        }

        /// <summary>
        /// Keeps contactList in step with manual ticks. The Contains checks keep out duplicate ids,
        /// and a null checkbox value is ignored. Ticks set from code do not pass through here, but
        /// SaveInquiry reads the cells directly.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //Eintragung in DataGridView erfolgte
            if (dataGridView1.Rows[e.RowIndex].Cells[0].Value == null)
            {
                return;
            }

            if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString() == "True" && !this.contactList.Contains(dataGridView1.Rows[e.RowIndex].Cells[1].Value))
            {
                this.contactList.Add(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
            }
            if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString() == "False" && this.contactList.Contains(dataGridView1.Rows[e.RowIndex].Cells[1].Value))
            {
                this.contactList.Remove(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
            }

        }

        /// <summary>
        /// Returns "" for null and the value's text otherwise.
        /// </summary>
        private string getVal(object otmp)
        {
            if (otmp == null)
            {
                return "";
            }
            return otmp.ToString();
        }

        /// <summary>
        /// Reloads all messages only when the filter is empty, then shows responses with Status 5
        /// for this inquiry, with declined ones ordered by Annulation and the rest by the three
        /// prices. This is why callers clear the filter to force a reload.
        /// </summary>
        private void MessagesView()
        {
            if (bS_Messages.Filter == "")
            {
                IList<ExprAn.domain.Message> l_mes = ExprAn.domain.Message.GetGenericList();
                bS_Messages.DataSource = l_mes.ConvertTo<ExprAn.domain.Message>();
            }
                try
                {
                    bS_Messages.Filter = "Status = 5 AND InquiryId = '" + inquiry.Id + "'";
                    bS_Messages.Sort = "Annulation Asc,Price01 ASC,Price02 ASC,Price03 ASC";

                }
                catch
                {
                    // The fallback filter can never be true, because InquiryId cannot be both 0
                    // and not 0, so the grid ends up empty.
                    bS_Messages.Filter = "Status = 5 AND InquiryId = 0 AND InquiryId <> 0";
                }
        }

        /// <summary>
        /// RowIndex -1 is a header double click. After the modal editor closes, the ranks are
        /// computed again so that changed prices count.
        /// </summary>
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            Form edit_form;
            edit_form = new Msk_Message((Guid)this.dataGridView2["Id", e.RowIndex].Value);

            edit_form.StartPosition = FormStartPosition.CenterScreen;

            edit_form.ShowDialog();

            SortMessages();

        }

        /// <summary>
        /// An empty grid is not exported.
        /// </summary>
        private void exportNachExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	if (dataGridView2.Rows.Count == 0) { 
        		return;
        	}
        	
            WorkingClass.Excel excel = new WorkingClass.Excel();
            excel.Export2Excel(dataGridView2, true, false);
        }

        /// <summary>
        /// The AntwortEmail column has no bound property, so its text is built here from the three
        /// ratings. A rank above 3 gives the "not among the first 3" text, and this includes 9999,
        /// which means unranked. For example, ratings 2, 9999 and 4 give "Rang 2 bei Preis1"
        /// followed by two "Nicht unter den ersten 3" lines. Rating cells that hold 9999 are shown
        /// blank.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try {
                string cName = dataGridView2.Columns[e.ColumnIndex].Name;
                if (cName.Equals("AntwortEmail")) {
                    string newValue = "";
                    if ((int) dataGridView2.Rows[e.RowIndex].Cells["Rating01"].Value > 3) {
                        newValue += "Nicht unter den ersten 3 bei Preis1";
                    } else {
                        newValue += "Rang "+ dataGridView2.Rows[e.RowIndex].Cells["Rating01"].Value + " bei Preis1"; 
                    }
                    newValue += System.Environment.NewLine;
                    
                    if ((int) dataGridView2.Rows[e.RowIndex].Cells["Rating02"].Value > 3) {
                        newValue += "Nicht unter den ersten 3 bei Preis2";
                    } else {
                        newValue += "Rang "+ dataGridView2.Rows[e.RowIndex].Cells["Rating02"].Value + " bei Preis2"; 
                    }
                    newValue += System.Environment.NewLine;


                    if ((int) dataGridView2.Rows[e.RowIndex].Cells["Rating03"].Value > 3) {
                        newValue += "Nicht unter den ersten 3 bei Preis3";
                    } else {
                        newValue += "Rang "+ dataGridView2.Rows[e.RowIndex].Cells["Rating03"].Value + " bei Preis3"; 
                    }
                    
                    
                    e.Value = newValue;
                }
                if ((cName.Equals("Rating01"))&&((int) dataGridView2.Rows[e.RowIndex].Cells["Rating01"].Value == 9999)) {
                    e.Value = "";
                }
                if ((cName.Equals("Rating02"))&&((int) dataGridView2.Rows[e.RowIndex].Cells["Rating02"].Value == 9999)) {
                    e.Value = "";
                }
                if ((cName.Equals("Rating03"))&&((int) dataGridView2.Rows[e.RowIndex].Cells["Rating03"].Value == 9999)) {
                    e.Value = "";
                }
                
            } catch { 
                // Any exception, such as a rating that is not a boxed int when it is cast, is
                // shown as a message box for each cell that fails.
                MessageBox.Show("Err");
            }
        }

        /// <summary>
        /// The form closes with Retry only after a successful save.
        /// </summary>
        private void btn_SupplierMail_Click(object sender, EventArgs e)
        {
            if (!SaveInquiry()){
				return;
			}

            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        /// <summary>
        /// In "check" and "readonly" modes, the checkbox cell of every formatted row is locked. Any
        /// exception raised while doing so is swallowed.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        	try{
        		if ((mskType == "check")||(mskType == "readonly")){
        			dataGridView1.Rows[e.RowIndex].Cells[0].ReadOnly = true;
        			
        		}
        	} catch { }
        }

        /// <summary>
        /// Reached from the contact grid's context menu, which InitForm enables only for sent
        /// inquiries. It ticks the row under the pointer, saves, and hands the contact id and
        /// MailType "SendInq" to the main window before closing.
        /// </summary>
        private void sendInquiry(object sender, EventArgs e)
        {
            if (inquiry.Status > 1)
            {
                MessageBox.Show("Die Anfrage wurde schon abgeschlossen!");
                return;
            }

            // Without a contact row there is no one to send to.
            if (dataGridView1.CurrentRow == null) return;

            if (dataGridView1.CurrentRow.Cells[0].Value.ToString() == "False")
            {
                dataGridView1.CurrentRow.Cells[0].Value = true;
            }

            // The id comes from the ContactId column of the current row, which
            // dataGridView1_CellMouseEnter keeps on the row under the pointer.
            m_HauptForm.ContactId = (Guid)dataGridView1["ContactId", dataGridView1.CurrentCell.RowIndex].Value;
            m_HauptForm.MailType = "SendInq";


            // MailType is already set, so SaveInquiry rebuilds the contacts from the grid even in
            // readonly mode and includes the row ticked above.
            SaveInquiry();
            this.Close();
        }

        /// <summary>
        /// Moves the current cell to the hovered row, so that the context menu acts on the row
        /// under the pointer and not on the last row clicked.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        	if (e.RowIndex > -1){
            	dataGridView1.CurrentCell = dataGridView1[0,e.RowIndex];
            }
        }

        /// <summary>
        /// Works like sendInquiry with MailType "SendDoku", but without the status check.
        /// </summary>
        private void exprAnLieferantenAnleitungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            m_HauptForm.MailType = "SendDoku";

            if (dataGridView1.CurrentRow.Cells[0].Value.ToString() == "False")
            {
                dataGridView1.CurrentRow.Cells[0].Value = true;
            }

            m_HauptForm.ContactId = (Guid)dataGridView1["ContactId", dataGridView1.CurrentCell.RowIndex].Value;

            SaveInquiry();

            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their bindings. In the contact grid, column 0 is the checkbox
        /// bound to Checkbox and column 1 is the hidden id. The code reads them by these indexes,
        /// so reordering the columns breaks the ticking and the saving of contacts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Msk_Inquiry));
            this.label1 = new System.Windows.Forms.Label();
            this.but_Save = new System.Windows.Forms.Button();
            this.tB_Description = new System.Windows.Forms.TextBox();
            this.cMS_Attach = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelButton = new System.Windows.Forms.Button();
            this.b_inqTerminate = new System.Windows.Forms.Button();
            this.b_inqDelete = new System.Windows.Forms.Button();
            this.l_checkinput = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.c_Export2Excel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportNachExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bS_Messages = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tB_Reference = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tB_priceset3 = new System.Windows.Forms.TextBox();
            this.tB_priceset2 = new System.Windows.Forms.TextBox();
            this.tB_priceset1 = new System.Windows.Forms.TextBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.tB_ArticleName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.InquiryContact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.supplierKeyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_MailResent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exprAnLieferantenAnleitungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bS_Contacts = new System.Windows.Forms.BindingSource(this.components);
            this.cB_Pool = new System.Windows.Forms.ComboBox();
            this.bS_Pool = new System.Windows.Forms.BindingSource(this.components);
            this.tfComment = new System.Windows.Forms.Label();
            this.btn_FileAdd = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_Poolauswahl = new System.Windows.Forms.Label();
            this.dtp_inquiryend = new System.Windows.Forms.DateTimePicker();
            this.lB_Attach = new System.Windows.Forms.ListBox();
            this.lbl_InquiryEnd = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btn_SupplierMail = new System.Windows.Forms.Button();
            this.LieferantenId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lieferant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.St_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Preis01_Netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Preis_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rabatt_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.St_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Preis02_Netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Preis_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rabatt_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.St_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Preis03_Netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Preis_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rabatt_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lieferzeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Absagegrund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Abgelehnt_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bemerkung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rating01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rating02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rating03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AntwortEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMS_Attach.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.c_Export2Excel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Messages)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.c_MailResent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Contacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Pool)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Anfragename";
            // 
            // but_Save
            // 
            this.but_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.but_Save.Location = new System.Drawing.Point(616, 518);
            this.but_Save.Name = "but_Save";
            this.but_Save.Size = new System.Drawing.Size(75, 23);
            this.but_Save.TabIndex = 2;
            this.but_Save.Text = "Speichern";
            this.but_Save.UseVisualStyleBackColor = true;
            this.but_Save.Click += new System.EventHandler(this.but_Save_Click);
            // 
            // tB_Description
            // 
            this.tB_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_Description.BackColor = System.Drawing.SystemColors.Window;
            this.tB_Description.Location = new System.Drawing.Point(115, 11);
            this.tB_Description.Name = "tB_Description";
            this.tB_Description.Size = new System.Drawing.Size(657, 20);
            this.tB_Description.TabIndex = 0;
            // 
            // cMS_Attach
            // 
            this.cMS_Attach.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(697, 518);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // b_inqTerminate
            // 
            this.b_inqTerminate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_inqTerminate.Location = new System.Drawing.Point(18, 518);
            this.b_inqTerminate.Name = "b_inqTerminate";
            this.b_inqTerminate.Size = new System.Drawing.Size(123, 23);
            this.b_inqTerminate.TabIndex = 3;
            this.b_inqTerminate.Text = "Anfrage XXX";
            this.b_inqTerminate.UseVisualStyleBackColor = true;
            this.b_inqTerminate.Visible = false;
            this.b_inqTerminate.Click += new System.EventHandler(this.b_inqTerminate_Click);
            // 
            // b_inqDelete
            // 
            this.b_inqDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.b_inqDelete.Location = new System.Drawing.Point(333, 518);
            this.b_inqDelete.Name = "b_inqDelete";
            this.b_inqDelete.Size = new System.Drawing.Size(75, 23);
            this.b_inqDelete.TabIndex = 5;
            this.b_inqDelete.Text = "Löschen";
            this.b_inqDelete.UseVisualStyleBackColor = true;
            this.b_inqDelete.Click += new System.EventHandler(this.b_inqDelete_Click);
            // 
            // l_checkinput
            // 
            this.l_checkinput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.l_checkinput.AutoSize = true;
            this.l_checkinput.Location = new System.Drawing.Point(465, 523);
            this.l_checkinput.Name = "l_checkinput";
            this.l_checkinput.Size = new System.Drawing.Size(145, 13);
            this.l_checkinput.TabIndex = 36;
            this.l_checkinput.Text = "Eingabe bitte nochmal prüfen";
            this.l_checkinput.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 449);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "LieferantenEmails";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LieferantenId,
            this.Id,
            this.Lieferant,
            this.St_1,
            this.Preis01_Netto,
            this.Preis_1,
            this.Rabatt_1,
            this.St_2,
            this.Preis02_Netto,
            this.Preis_2,
            this.Rabatt_2,
            this.St_3,
            this.Preis03_Netto,
            this.Preis_3,
            this.Rabatt_3,
            this.Lieferzeit,
            this.Absagegrund,
            this.Abgelehnt_,
            this.Bemerkung,
            this.Rating01,
            this.Rating02,
            this.Rating03,
            this.AntwortEmail});
            this.dataGridView2.ContextMenuStrip = this.c_Export2Excel;
            this.dataGridView2.DataSource = this.bS_Messages;
            this.dataGridView2.Location = new System.Drawing.Point(3, 6);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(743, 437);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            this.dataGridView2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            // 
            // c_Export2Excel
            // 
            this.c_Export2Excel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportNachExcelToolStripMenuItem});
            this.c_Export2Excel.Name = "contextMenuStrip1";
            this.c_Export2Excel.Size = new System.Drawing.Size(166, 26);
            // 
            // exportNachExcelToolStripMenuItem
            // 
            this.exportNachExcelToolStripMenuItem.Name = "exportNachExcelToolStripMenuItem";
            this.exportNachExcelToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.exportNachExcelToolStripMenuItem.Text = "Export nach Excel";
            this.exportNachExcelToolStripMenuItem.Click += new System.EventHandler(this.exportNachExcelToolStripMenuItem_Click);
            // 
            // bS_Messages
            // 
            this.bS_Messages.DataSource = typeof(ExprAn.domain.Message);
            this.bS_Messages.Filter = "";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tB_Reference);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.tB_priceset3);
            this.tabPage1.Controls.Add(this.tB_priceset2);
            this.tabPage1.Controls.Add(this.tB_priceset1);
            this.tabPage1.Controls.Add(this.tbComment);
            this.tabPage1.Controls.Add(this.tB_ArticleName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.cB_Pool);
            this.tabPage1.Controls.Add(this.tfComment);
            this.tabPage1.Controls.Add(this.btn_FileAdd);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.lbl_Poolauswahl);
            this.tabPage1.Controls.Add(this.dtp_inquiryend);
            this.tabPage1.Controls.Add(this.lB_Attach);
            this.tabPage1.Controls.Add(this.lbl_InquiryEnd);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 449);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Anfrage";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tB_Reference
            // 
            this.tB_Reference.BackColor = System.Drawing.SystemColors.Window;
            this.tB_Reference.Location = new System.Drawing.Point(106, 106);
            this.tB_Reference.Name = "tB_Reference";
            this.tB_Reference.Size = new System.Drawing.Size(188, 20);
            this.tB_Reference.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "Referenz";
            // 
            // tB_priceset3
            // 
            this.tB_priceset3.BackColor = System.Drawing.SystemColors.Window;
            this.tB_priceset3.Location = new System.Drawing.Point(248, 81);
            this.tB_priceset3.MaxLength = 4;
            this.tB_priceset3.Name = "tB_priceset3";
            this.tB_priceset3.Size = new System.Drawing.Size(45, 20);
            this.tB_priceset3.TabIndex = 5;
            // 
            // tB_priceset2
            // 
            this.tB_priceset2.BackColor = System.Drawing.SystemColors.Window;
            this.tB_priceset2.Location = new System.Drawing.Point(177, 81);
            this.tB_priceset2.MaxLength = 4;
            this.tB_priceset2.Name = "tB_priceset2";
            this.tB_priceset2.Size = new System.Drawing.Size(45, 20);
            this.tB_priceset2.TabIndex = 4;
            // 
            // tB_priceset1
            // 
            this.tB_priceset1.BackColor = System.Drawing.SystemColors.Window;
            this.tB_priceset1.Location = new System.Drawing.Point(106, 81);
            this.tB_priceset1.MaxLength = 4;
            this.tB_priceset1.Name = "tB_priceset1";
            this.tB_priceset1.Size = new System.Drawing.Size(45, 20);
            this.tB_priceset1.TabIndex = 3;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.BackColor = System.Drawing.SystemColors.Window;
            this.tbComment.Location = new System.Drawing.Point(300, 31);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComment.Size = new System.Drawing.Size(452, 143);
            this.tbComment.TabIndex = 8;
            // 
            // tB_ArticleName
            // 
            this.tB_ArticleName.BackColor = System.Drawing.SystemColors.Window;
            this.tB_ArticleName.Location = new System.Drawing.Point(106, 31);
            this.tB_ArticleName.Name = "tB_ArticleName";
            this.tB_ArticleName.Size = new System.Drawing.Size(188, 20);
            this.tB_ArticleName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Mengenstaffeln";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InquiryContact,
            this.ContactId,
            this.supplierKeyDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn3});
            this.dataGridView1.ContextMenuStrip = this.c_MailResent;
            this.dataGridView1.DataSource = this.bS_Contacts;
            this.dataGridView1.Location = new System.Drawing.Point(0, 176);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(752, 273);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // InquiryContact
            // 
            this.InquiryContact.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.InquiryContact.DataPropertyName = "Checkbox";
            this.InquiryContact.HeaderText = "CB";
            this.InquiryContact.Name = "InquiryContact";
            this.InquiryContact.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.InquiryContact.Width = 30;
            // 
            // ContactId
            // 
            this.ContactId.DataPropertyName = "Id";
            this.ContactId.HeaderText = "Id";
            this.ContactId.Name = "ContactId";
            this.ContactId.ReadOnly = true;
            this.ContactId.Visible = false;
            // 
            // supplierKeyDataGridViewTextBoxColumn1
            // 
            this.supplierKeyDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.supplierKeyDataGridViewTextBoxColumn1.DataPropertyName = "SupplierKey";
            this.supplierKeyDataGridViewTextBoxColumn1.FillWeight = 25F;
            this.supplierKeyDataGridViewTextBoxColumn1.HeaderText = "LieferantenId";
            this.supplierKeyDataGridViewTextBoxColumn1.Name = "supplierKeyDataGridViewTextBoxColumn1";
            this.supplierKeyDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "SupplierName";
            this.dataGridViewTextBoxColumn4.FillWeight = 25F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Lieferant";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn7.FillWeight = 25F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Name";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Email";
            this.dataGridViewTextBoxColumn3.FillWeight = 25F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Email";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // c_MailResent
            // 
            this.c_MailResent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.exprAnLieferantenAnleitungToolStripMenuItem});
            this.c_MailResent.Name = "contextMenuStrip1";
            this.c_MailResent.Size = new System.Drawing.Size(229, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(228, 22);
            this.toolStripMenuItem1.Text = "Anfrage senden";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.sendInquiry);
            // 
            // exprAnLieferantenAnleitungToolStripMenuItem
            // 
            this.exprAnLieferantenAnleitungToolStripMenuItem.Name = "exprAnLieferantenAnleitungToolStripMenuItem";
            this.exprAnLieferantenAnleitungToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.exprAnLieferantenAnleitungToolStripMenuItem.Text = "ExprAn Lieferanten Anleitung";
            this.exprAnLieferantenAnleitungToolStripMenuItem.Click += new System.EventHandler(this.exprAnLieferantenAnleitungToolStripMenuItem_Click);
            // 
            // bS_Contacts
            // 
            this.bS_Contacts.DataSource = typeof(ExprAn.domain.Contact);
            // 
            // cB_Pool
            // 
            this.cB_Pool.DataSource = this.bS_Pool;
            this.cB_Pool.DisplayMember = "Name";
            this.cB_Pool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Pool.FormattingEnabled = true;
            this.cB_Pool.Location = new System.Drawing.Point(106, 5);
            this.cB_Pool.Name = "cB_Pool";
            this.cB_Pool.Size = new System.Drawing.Size(185, 21);
            this.cB_Pool.TabIndex = 0;
            this.cB_Pool.ValueMember = "Id";
            this.cB_Pool.SelectedIndexChanged += new System.EventHandler(this.cB_Pool_SelectedIndexChanged);
            // 
            // bS_Pool
            // 
            this.bS_Pool.DataSource = typeof(ExprAn.domain.Pool);
            this.bS_Pool.Filter = "";
            // 
            // tfComment
            // 
            this.tfComment.AutoSize = true;
            this.tfComment.Location = new System.Drawing.Point(297, 8);
            this.tfComment.Name = "tfComment";
            this.tfComment.Size = new System.Drawing.Size(61, 13);
            this.tfComment.TabIndex = 49;
            this.tfComment.Text = "Bemerkung";
            // 
            // btn_FileAdd
            // 
            this.btn_FileAdd.Location = new System.Drawing.Point(7, 131);
            this.btn_FileAdd.Name = "btn_FileAdd";
            this.btn_FileAdd.Size = new System.Drawing.Size(93, 22);
            this.btn_FileAdd.TabIndex = 7;
            this.btn_FileAdd.Text = "&Datei anhängen";
            this.btn_FileAdd.UseVisualStyleBackColor = true;
            this.btn_FileAdd.Click += new System.EventHandler(this.btn_FileAdd_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Identnummer";
            // 
            // lbl_Poolauswahl
            // 
            this.lbl_Poolauswahl.AutoSize = true;
            this.lbl_Poolauswahl.Location = new System.Drawing.Point(6, 8);
            this.lbl_Poolauswahl.Name = "lbl_Poolauswahl";
            this.lbl_Poolauswahl.Size = new System.Drawing.Size(82, 13);
            this.lbl_Poolauswahl.TabIndex = 7;
            this.lbl_Poolauswahl.Text = "Pool auswählen";
            // 
            // dtp_inquiryend
            // 
            this.dtp_inquiryend.CustomFormat = "";
            this.dtp_inquiryend.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_inquiryend.Location = new System.Drawing.Point(106, 56);
            this.dtp_inquiryend.Name = "dtp_inquiryend";
            this.dtp_inquiryend.Size = new System.Drawing.Size(96, 20);
            this.dtp_inquiryend.TabIndex = 2;
            this.dtp_inquiryend.Value = new System.DateTime(2009, 11, 16, 0, 0, 0, 0);
            // 
            // lB_Attach
            // 
            this.lB_Attach.ContextMenuStrip = this.cMS_Attach;
            this.lB_Attach.FormattingEnabled = true;
            this.lB_Attach.Location = new System.Drawing.Point(106, 131);
            this.lB_Attach.Name = "lB_Attach";
            this.lB_Attach.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lB_Attach.Size = new System.Drawing.Size(188, 43);
            this.lB_Attach.TabIndex = 47;
            this.lB_Attach.DoubleClick += new System.EventHandler(this.lB_Attach_DoubleClick);
            // 
            // lbl_InquiryEnd
            // 
            this.lbl_InquiryEnd.AutoSize = true;
            this.lbl_InquiryEnd.Location = new System.Drawing.Point(6, 62);
            this.lbl_InquiryEnd.Name = "lbl_InquiryEnd";
            this.lbl_InquiryEnd.Size = new System.Drawing.Size(68, 13);
            this.lbl_InquiryEnd.TabIndex = 46;
            this.lbl_InquiryEnd.Text = "Anfrageende";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 37);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 475);
            this.tabControl1.TabIndex = 1;
            // 
            // btn_SupplierMail
            // 
            this.btn_SupplierMail.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_SupplierMail.Location = new System.Drawing.Point(184, 518);
            this.btn_SupplierMail.Name = "btn_SupplierMail";
            this.btn_SupplierMail.Size = new System.Drawing.Size(123, 23);
            this.btn_SupplierMail.TabIndex = 4;
            this.btn_SupplierMail.Text = "Lieferanten Email";
            this.btn_SupplierMail.UseVisualStyleBackColor = true;
            this.btn_SupplierMail.Click += new System.EventHandler(this.btn_SupplierMail_Click);
            // 
            // LieferantenId
            // 
            this.LieferantenId.DataPropertyName = "SupplierKey";
            this.LieferantenId.HeaderText = "LieferantenId";
            this.LieferantenId.Name = "LieferantenId";
            this.LieferantenId.ReadOnly = true;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            this.Id.Width = 5;
            // 
            // Lieferant
            // 
            this.Lieferant.DataPropertyName = "SupplierCompanyname";
            this.Lieferant.HeaderText = "Lieferant";
            this.Lieferant.Name = "Lieferant";
            this.Lieferant.ReadOnly = true;
            // 
            // St_1
            // 
            this.St_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.St_1.DataPropertyName = "PriceSet1";
            this.St_1.HeaderText = "St 1";
            this.St_1.Name = "St_1";
            this.St_1.ReadOnly = true;
            this.St_1.Width = 35;
            // 
            // Preis01_Netto
            // 
            this.Preis01_Netto.DataPropertyName = "Price01Netto";
            this.Preis01_Netto.HeaderText = "Preis 1";
            this.Preis01_Netto.Name = "Preis01_Netto";
            this.Preis01_Netto.ReadOnly = true;
            this.Preis01_Netto.Width = 65;
            // 
            // Preis_1
            // 
            this.Preis_1.DataPropertyName = "Price01";
            this.Preis_1.HeaderText = "Preis 1";
            this.Preis_1.Name = "Preis_1";
            this.Preis_1.ReadOnly = true;
            this.Preis_1.Width = 65;
            // 
            // Rabatt_1
            // 
            this.Rabatt_1.DataPropertyName = "Discount01";
            this.Rabatt_1.HeaderText = "Rabatt 1";
            this.Rabatt_1.Name = "Rabatt_1";
            this.Rabatt_1.ReadOnly = true;
            this.Rabatt_1.Width = 80;
            // 
            // St_2
            // 
            this.St_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.St_2.DataPropertyName = "PriceSet2";
            this.St_2.HeaderText = "St 2";
            this.St_2.Name = "St_2";
            this.St_2.ReadOnly = true;
            this.St_2.Width = 35;
            // 
            // Preis02_Netto
            // 
            this.Preis02_Netto.DataPropertyName = "Price02Netto";
            this.Preis02_Netto.HeaderText = "Preis 2";
            this.Preis02_Netto.Name = "Preis02_Netto";
            this.Preis02_Netto.ReadOnly = true;
            this.Preis02_Netto.Width = 65;
            // 
            // Preis_2
            // 
            this.Preis_2.DataPropertyName = "Price02";
            this.Preis_2.HeaderText = "Preis02";
            this.Preis_2.Name = "Preis_2";
            this.Preis_2.ReadOnly = true;
            this.Preis_2.Width = 65;
            // 
            // Rabatt_2
            // 
            this.Rabatt_2.DataPropertyName = "Discount02";
            this.Rabatt_2.HeaderText = "Rabatt 2";
            this.Rabatt_2.Name = "Rabatt_2";
            this.Rabatt_2.ReadOnly = true;
            this.Rabatt_2.Width = 80;
            // 
            // St_3
            // 
            this.St_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.St_3.DataPropertyName = "PriceSet3";
            this.St_3.HeaderText = "St 3";
            this.St_3.Name = "St_3";
            this.St_3.ReadOnly = true;
            this.St_3.Width = 35;
            // 
            // Preis03_Netto
            // 
            this.Preis03_Netto.DataPropertyName = "Price03Netto";
            this.Preis03_Netto.HeaderText = "Preis 3";
            this.Preis03_Netto.Name = "Preis03_Netto";
            this.Preis03_Netto.ReadOnly = true;
            this.Preis03_Netto.Width = 65;
            // 
            // Preis_3
            // 
            this.Preis_3.DataPropertyName = "Price03";
            this.Preis_3.HeaderText = "Preis 3";
            this.Preis_3.Name = "Preis_3";
            this.Preis_3.ReadOnly = true;
            this.Preis_3.Width = 65;
            // 
            // Rabatt_3
            // 
            this.Rabatt_3.DataPropertyName = "Discount03";
            this.Rabatt_3.HeaderText = "Rabatt 3";
            this.Rabatt_3.Name = "Rabatt_3";
            this.Rabatt_3.ReadOnly = true;
            this.Rabatt_3.Width = 80;
            // 
            // Lieferzeit
            // 
            this.Lieferzeit.DataPropertyName = "Delivery";
            this.Lieferzeit.HeaderText = "Lieferzeit";
            this.Lieferzeit.Name = "Lieferzeit";
            this.Lieferzeit.ReadOnly = true;
            // 
            // Absagegrund
            // 
            this.Absagegrund.DataPropertyName = "Response";
            this.Absagegrund.HeaderText = "Absagegrund";
            this.Absagegrund.Name = "Absagegrund";
            this.Absagegrund.ReadOnly = true;
            // 
            // Abgelehnt_
            // 
            this.Abgelehnt_.DataPropertyName = "Annulation";
            this.Abgelehnt_.HeaderText = "Abgelehnt";
            this.Abgelehnt_.Name = "Abgelehnt_";
            this.Abgelehnt_.ReadOnly = true;
            this.Abgelehnt_.Width = 70;
            // 
            // Bemerkung
            // 
            this.Bemerkung.DataPropertyName = "Comment";
            this.Bemerkung.HeaderText = "Bemerkung";
            this.Bemerkung.Name = "Bemerkung";
            this.Bemerkung.ReadOnly = true;
            // 
            // Rating01
            // 
            this.Rating01.DataPropertyName = "Rating01";
            this.Rating01.HeaderText = "Rating01";
            this.Rating01.Name = "Rating01";
            this.Rating01.ReadOnly = true;
            // 
            // Rating02
            // 
            this.Rating02.DataPropertyName = "Rating02";
            this.Rating02.HeaderText = "Rating02";
            this.Rating02.Name = "Rating02";
            this.Rating02.ReadOnly = true;
            // 
            // Rating03
            // 
            this.Rating03.DataPropertyName = "Rating03";
            this.Rating03.HeaderText = "Rating03";
            this.Rating03.Name = "Rating03";
            this.Rating03.ReadOnly = true;
            // 
            // AntwortEmail
            // 
            this.AntwortEmail.HeaderText = "AntwortEmail";
            this.AntwortEmail.Name = "AntwortEmail";
            this.AntwortEmail.ReadOnly = true;
            // 
            // Msk_Inquiry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.btn_SupplierMail);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.l_checkinput);
            this.Controls.Add(this.b_inqTerminate);
            this.Controls.Add(this.b_inqDelete);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.tB_Description);
            this.Controls.Add(this.but_Save);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "Msk_Inquiry";
            this.Text = "Anfrage";
            this.Load += new System.EventHandler(this.Msk_Inquiry_Load);
            this.cMS_Attach.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.c_Export2Excel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bS_Messages)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.c_MailResent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bS_Contacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bS_Pool)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button but_Save;
        private System.Windows.Forms.TextBox tB_Description;
        private System.Windows.Forms.ContextMenuStrip cMS_Attach;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button b_inqTerminate;
        private System.Windows.Forms.Button b_inqDelete;
        /// <summary>
        /// Feeds cB_Pool, which shows Name and returns Id as SelectedValue.
        /// </summary>
        private System.Windows.Forms.BindingSource bS_Pool;
        /// <summary>
        /// Feeds the contact grid. UpdateDataGridV filters it by PoolId.
        /// </summary>
        private System.Windows.Forms.BindingSource bS_Contacts;
        private System.Windows.Forms.Label l_checkinput;
        /// <summary>
        /// Feeds the response grid. MessagesView swaps its data source and sets its filter and
        /// sort.
        /// </summary>
        private System.Windows.Forms.BindingSource bS_Messages;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox tB_priceset3;
        private System.Windows.Forms.TextBox tB_priceset2;
        private System.Windows.Forms.TextBox tB_priceset1;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.TextBox tB_ArticleName;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The contact grid. Column 0 is the tick box and column 1 holds the contact's Guid.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox cB_Pool;
        private System.Windows.Forms.Label tfComment;
        private System.Windows.Forms.Button btn_FileAdd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_Poolauswahl;
        private System.Windows.Forms.DateTimePicker dtp_inquiryend;
        private System.Windows.Forms.ListBox lB_Attach;
        private System.Windows.Forms.Label lbl_InquiryEnd;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ContextMenuStrip c_Export2Excel;
        private System.Windows.Forms.ToolStripMenuItem exportNachExcelToolStripMenuItem;
        /// <summary>
        /// The response grid. SortMessages and its CellFormatting handler read cells by column name
        /// ("Id", "Preis0n_Netto", "Abgelehnt_", "Rating0n"), so renaming these columns breaks the
        /// ranking and the formatting.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button btn_SupplierMail;
        private System.Windows.Forms.DataGridViewCheckBoxColumn InquiryContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn supplierKeyDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ContextMenuStrip c_MailResent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exprAnLieferantenAnleitungToolStripMenuItem;
        private System.Windows.Forms.TextBox tB_Reference;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn LieferantenId;
        /// <summary>
        /// Hidden column holding the message's Guid, used to reload each message while ranking and
        /// to open the editor.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Lieferant;
        private System.Windows.Forms.DataGridViewTextBoxColumn St_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Preis01_Netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Preis_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rabatt_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn St_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Preis02_Netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Preis_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rabatt_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn St_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Preis03_Netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Preis_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rabatt_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Lieferzeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Absagegrund;
        /// <summary>
        /// Bound to Annulation. Any text here counts as a declined offer when ranking.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Abgelehnt_;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bemerkung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rating01;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rating02;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rating03;
        /// <summary>
        /// Unbound. Its text is produced only by dataGridView2_CellFormatting.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn AntwortEmail;
    }
}
