/*
 * Fetches mails from a POP3 server into Message records, extracts the inquiry and supplier
 * references and the offer values from them, and lets the user check, edit or hide the stored
 * messages in a grid. btn_GetMails_Click stores each mail with Status 1 and its attachments as
 * files and Drawing records, and deletes the mail from the server only after the record was saved.
 * b_ParseMails_Click then handles every Status 1 message and ends with Status TOPRINT, 0 (needs
 * attention) or 10 (discarded). Double-click loads a message into the text boxes through
 * editGuidMail, and b_MailUpdate_Click writes it back. The delete menu acts on the row last
 * pressed in CellMouseDown. Every action ends with RefreshMessageView, which reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using ExprAn.domain;
using OpenPOP.POP3;
using OpenPOP.MIME;
using ExprAn.WorkingClass;
using ExprAn.Properties;
using NHibernate;


namespace ExprAn.Masken
{
    public partial class Msk_Mail : Form
    {
        /// <summary>
        /// Column and row of the cell last pressed with the mouse, set in CellMouseDown and read by
        /// the delete menu. A value of -1 means no data cell, for example after a click on the
        /// header.
        /// </summary>
        int col = -1;
        int row = -1;
        /// <summary>
        /// Id of the message loaded into the edit boxes by a double-click. Guid.Empty means none is
        /// loaded, and b_MailUpdate_Click then saves nothing. ResetMask sets it back to Guid.Empty.
        /// </summary>
        Guid editGuidMail = Guid.Empty;

        /// <summary>
        /// The grid is filled right after InitializeComponent. Full-row selection makes the row
        /// selected in CellMouseDown show as a whole row, which the context menu then acts on.
        /// </summary>
        public Msk_Mail()
        {
            InitializeComponent();
            RefreshMessageView();
            this.dataGrid_MessageList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_MessageList.MultiSelect = false;
        }

        /// <summary>
        /// Reloads every stored message and sets the sort again after each reload, so the newest
        /// MailDate is at the top.
        /// </summary>
        private void RefreshMessageView()
        {
            IList<ExprAn.domain.Message> obL = ExprAn.domain.Message.GetGenericList();
            bS_Messages.DataSource = CollectionHelper.ConvertTo<ExprAn.domain.Message>(obL);
            bS_Messages.Sort = "MailDate DESC";
        }


        /// <summary>
        /// Removes all whitespace, such as the line breaks in encoded mail bodies, then decodes the
        /// bytes as UTF-8. For example, "SGFs bG8=" becomes "SGFsbG8=" and then "Hallo". Any
        /// failure is rethrown as a plain Exception whose message starts with "Error in
        /// base64Decode".
        /// </summary>
        public String base64Decode(String data)
        {
            try
            {
                data = Regex.Replace(data, @"\s", "");
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();
                byte[] todecode_byte = Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                return new String(decoded_char);
            }
            catch (Exception exc)
            { 
                throw new Exception("Error in base64Decode"+ exc.Message);
            }
        }

        /// <summary>
        /// The POP3 connection uses the host and credentials from the settings, port 110, and the
        /// SSL flag from the settings. If any of the three settings is empty, a hint is shown and
        /// nothing connects.
        /// </summary>
        private void btn_GetMails_Click(object sender, EventArgs e)
        {
            string hostname = Settings.Default.popSrv;
            string username = Settings.Default.popUsername;
            string password = Settings.Default.popPassword;

            if (hostname == "" || username == "" || password == "")
            {
                MessageBox.Show("Bitte geben Sie die Email-Einstellungen an!");
                return;
            }

            POPClient popClient = new POPClient();
            popClient.Disconnect();
            popClient.Connect(hostname, 110, Settings.Default.SSLenable);

            try
            {
                // If login fails, the error is shown and the method returns after disconnecting,
                // so no message is read.
                popClient.Authenticate(username, password);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                popClient.Disconnect();
                return;
            }

            // With zero messages the hint is shown, the loop below runs zero times, and the grid
            // is still refreshed.
            if (popClient.GetMessageCount() == 0)
            {
                MessageBox.Show("Es liegen keine Emails auf dem Server.");
            }

            DateTime Hdate;
            // Message numbers run from the highest down to 1. Each mail is deleted from the server
            // only after its record was saved without an exception.
            for (int i = popClient.GetMessageCount(); i >= 1; i--)
            {
                ExprAn.domain.Message message = new ExprAn.domain.Message();

                ConfigClass conf = RunExprAn.conf;
                OpenPOP.MIME.Message unseenMessage = popClient.GetMessage(i);

                try
                {
                    //zB. Attach
                    if (unseenMessage != null && unseenMessage.Attachments.Count > 0)
                    {
                        // The file path is built by joining the folder and the file name as
                        // strings, so conf.FilePath must end with a directory separator.
                        string attachmentFolder = conf.FilePath;
                        if (!Directory.Exists(attachmentFolder))
                            Directory.CreateDirectory(attachmentFolder);
                        for (int AttachCount = 0; AttachCount < unseenMessage.Attachments.Count; AttachCount++)
                        {
                            OpenPOP.MIME.Attachment unseenMessageAttachment = unseenMessage.Attachments[AttachCount];
                            //Save Attach
                            String filenameHelper = GetUniqueFilename(attachmentFolder, Path.GetFileName(unseenMessageAttachment.ContentFileName));
                            unseenMessage.Attachments[AttachCount].SaveToFile(attachmentFolder + filenameHelper);

                            //Attach save in DB
                            ExprAn.domain.Drawing drawDoc = new ExprAn.domain.Drawing();
                            drawDoc.Description = Path.GetFileName(unseenMessageAttachment.ContentFileName);
                            drawDoc.DB_Filename = filenameHelper;
                            drawDoc.Save();
                            message.Drawings.Add(drawDoc);
                        }
                    }
                    // With no display name only the address is stored, otherwise "Name <address>".
                    // The first To recipient below is handled the same way; further recipients are
                    // not stored.
                    if (unseenMessage.Headers.From.DisplayName == "")
                    {
                        message.EmailFrom = unseenMessage.Headers.From.Address;
                    }
                    else
                    {
                        message.EmailFrom = unseenMessage.Headers.From.DisplayName + " <" +
                                    unseenMessage.Headers.From.Address + ">";
                    }


                    if (unseenMessage.Headers.To[0].DisplayName == "")
                    {
                        message.EmailTo = unseenMessage.Headers.To[0].Address;
                    }
                    else
                    {
                        message.EmailTo = unseenMessage.Headers.To[0].DisplayName + " <" +
                                unseenMessage.Headers.To[0].Address + ">";
                    }

                    message.Subject = unseenMessage.Headers.Subject;
                    message.Text = unseenMessage.MessageBody[0].ToString();

                    //Falls text utf8 codiert, decoden
                    if (unseenMessage.Headers.ContentType.CharSet != null && unseenMessage.Headers.ContentType.CharSet.ToUpper().IndexOf("UTF-8") > -1)
                    {
                        message.Text = EmailParser.Utf8Decode(unseenMessage.MessageBody[0]);
                    }
                    else
                    {
                        message.Text = unseenMessage.MessageBody[0];
                    }

                    // Status 1 marks a fetched message that is not yet parsed, and
                    // b_ParseMails_Click selects exactly these.
                    message.Status = 1;
                    Hdate = EmailParser.Rfc822DateTime(unseenMessage.Headers.Date);
                    // Rebuilding the value from the date plus hours, minutes and seconds drops any
                    // fraction of a second: 10:15:30.500 becomes 10:15:30.
                    message.MailDate = Hdate.Date.AddHours(Hdate.Hour).AddMinutes(Hdate.Minute).AddSeconds(Hdate.Second);
                    message.Save();
                }
                catch (Exception exc)
                {
                    // The mail stays on the server, so that it is not lost.
                    MessageBox.Show("Die Email - " + unseenMessage.Headers.Subject + " - konnte nicht eingelesen werden:\n" + exc.Message, "");
                    continue;
                }
                
                popClient.DeleteMessage(i);
            }
            popClient.Disconnect();
            RefreshMessageView();
        }


        /// <summary>
        /// Returns the name unchanged if no file of that name exists in dir. Otherwise a counter is
        /// added before the extension, counting up until a name is free: plan.pdf, then plan1.pdf,
        /// then plan2.pdf. Each try is built from the original name, so the counters do not pile
        /// up. dir must end with a separator, because the path is built by joining strings.
        /// </summary>
        private static string GetUniqueFilename(string dir, string filename)
        {
            DirectoryInfo di = new DirectoryInfo(dir); 
            if (!File.Exists(di + filename))
            {
                return filename;
            }
            int i = 0;
            FileInfo helperFI = new FileInfo(filename);
            while (File.Exists(di + filename))
            {
                i++;
                filename = Path.GetFileNameWithoutExtension(helperFI.Name) + i + helperFI.Extension;
            }
            return filename;
        }

        /// <summary>
        /// Removes every run from "&lt;" to the next "&gt;", so tags go while text and entities
        /// stay.
        /// </summary>
        public static string StripHTML(string HTMLText)
        {
            Regex reg = new Regex("<[^>]+>", RegexOptions.IgnoreCase);
            return reg.Replace(HTMLText, "");
        }

        public static string ReplaceExpran2(string EmailBody)
        {
            // The lazy match removes each {{…}} block on its own: "a{{x}}b{{y}}c" gives "abc",
            // where a greedy match would also remove "b". "." does not match line breaks, so a
            // block that spans lines stays.
            Regex reg = new Regex("{{.*?}}", RegexOptions.IgnoreCase);
            return reg.Replace(EmailBody, "");
        }

        /// <summary>
        /// A double-click on the header (row -1) is ignored. Cells are read by position in the
        /// column order set in the designer: 0 is Id, 3 is Subject and 5 is the hidden Text column.
        /// Reordering the columns changes what is loaded.
        /// </summary>
        private void dataGrid_MessageList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            tB_emailtextsubject.Text = String.Format("{0}",dataGrid_MessageList[3, e.RowIndex].Value);
            tB_emailtextbody.Text = String.Format("{0}",dataGrid_MessageList[5, e.RowIndex].Value);
            editGuidMail = (Guid)dataGrid_MessageList[0, e.RowIndex].Value;
        }

        private void b_ParseMails_Click(object sender, EventArgs e)
        {
            // inquiry is kept across loop passes. It is used at the end to link the message, which
            // happens only when messageOK shows that this pass set it.
            Inquiry inquiry = new Inquiry();
            Supplier supplier = new Supplier();

            var Allemessagesnew = ExprAn.domain.Message.GetList("Status", 1);
            
            foreach (ExprAn.domain.Message message in Allemessagesnew)
            {
                // messageOK turns false on any parsing or lookup problem. findKonflikt records
                // that a TOPRINT message for the same inquiry and supplier already exists.
                bool messageOK = true;
                bool findKonflikt = false;

                try
                {
                    string messageSubject = message.Subject;
                    string messageText = message.Text;
                    // The reference is taken from the subject between pipe characters, or else
                    // between square brackets. It is split at '/': for example, 123/45 gives
                    // inquiry number 123 and supplier number 45, and a decimal value is cut to an
                    // integer by the cast.
                    string temp = EmailParser.ParseMailTextPop(messageSubject, 1, "|", "|");
                    if (temp == "")
                    {
                        temp = EmailParser.ParseMailTextPop(messageSubject , 1, "[", "]");
                    }

                    string[] parm = temp.Split('/');
                    
                    
                    try
                    {
                        // A reference without a '/' makes parm[1] fail, which ends in the catch.
                        // That catch marks the message with Status 0 but goes on to read the
                        // values.
                        inquiry = new Inquiry().HoleDataMail((int)EmailParser.Convert2Double(parm[0]));
                        
                        if (inquiry.Id != Guid.Empty)
                        {
                            message.Inquiry = inquiry;
                        }

                        supplier = new Supplier().HoleDataMail((int)EmailParser.Convert2Double(parm[1]));

                        if (supplier.Id != Guid.Empty)
                        {
                            message.Supplier = supplier;
                        }
                    }
                    catch
                    {
                        messageOK = false;
                        MessageBox.Show("Die Email - " + message.Subject + " - konnte keinem Angebote/Lieferant zugeordnet werden!", "");
                        message.Status = 0;
                    }

                    // The values are read only after the first "Eingabezeilen". If that word is
                    // missing, IndexOf gives -1, Substring throws, and the outer catch sets Status
                    // 0 without a message box.
                    messageText = messageText.Substring(messageText.IndexOf("Eingabezeilen"));

                    // Fields 1 to 10 of the input lines, in order: three price/discount pairs,
                    // then delivery, quote number, annulation and comment.
                    message.Price01 = EmailParser.Convert2Double(EmailParser.ParseMailTextPop(messageText, 1));
                    message.Discount01 = EmailParser.Convert2Double(EmailParser.ParseMailTextPop(messageText, 2));
                    message.Price02 = EmailParser.Convert2Double(EmailParser.ParseMailTextPop(messageText, 3));
                    message.Discount02 = EmailParser.Convert2Double(EmailParser.ParseMailTextPop(messageText, 4));
                    message.Price03 = EmailParser.Convert2Double(EmailParser.ParseMailTextPop(messageText, 5));
                    message.Discount03 = EmailParser.Convert2Double(EmailParser.ParseMailTextPop(messageText, 6));
                    message.Delivery = EmailParser.ParseMailTextPop( messageText, 7);
                    message.Quotenum = EmailParser.ParseMailTextPop(messageText, 8);

                    message.Annulation = EmailParser.ParseMailTextPop(messageText, 9);
                    message.Comment = EmailParser.ParseMailTextPop( messageText, 10);
                    

                    // A message without annulation text must carry a non-zero first price,
                    // otherwise it is set to Status 0.
                    if (messageOK && message.Annulation == "" && message.Price01 == 0)
                    {
                        MessageBox.Show("Die Email - " + message.Subject + " - hat keinen Preis!", "");
                        message.Status = 0;
                        messageOK = false;

                    }
                }
                catch 
                {
                    message.Status = 0;
                    messageOK = false;
                }

                // A linked inquiry with Status above 1 counts as closed, and the user decides. Yes
                // accepts the message as TOPRINT, No discards it with Status 10, and Cancel (the
                // default, also chosen by closing the box) sets Status 0.
                if (messageOK && message.Inquiry.Status > 1)
                {
                    DialogResult dlgr = MessageBox.Show("Die Anfrage wurde schon geschlossen für -" + message.Subject + "- \n\rSoll die Email dennoch eingelesen werden?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (dlgr == DialogResult.Yes)
                    {
                        message.Status = (int)ExprAn.domain.Message.STATUS.TOPRINT;
                    }
                    if (dlgr == DialogResult.No)
                    {
                        MessageBox.Show("Die Email wurde gelöscht", "");
                        //Email wird gelöscht
                        message.Status = 10;
                    }
                    if (dlgr == DialogResult.Cancel)
                    {
                        message.Status = 0;
                    }

                    message.Save();
                    messageOK = false;
                }
                if (messageOK || message.Status == (int)ExprAn.domain.Message.STATUS.TOPRINT)
                {

                // Every stored message is scanned for another TOPRINT message with the same
                // inquiry and supplier. Only the first one found is handled, because of the break.
                // Yes replaces the old message (it gets Status 10), No discards the new one, and
                // Cancel sets Status 0. Any exception during the comparison also counts as a
                // conflict with Status 0.
                IList<ExprAn.domain.Message> Allemessages = ExprAn.domain.Message.GetGenericList();

                    foreach (ExprAn.domain.Message m in Allemessages)
                    {
                        if (m.Inquiry != null)
                        {
                            try
                            {
                                if (m != message && m.Inquiry.Id == message.Inquiry.Id && m.Supplier.Id == message.Supplier.Id && m.Status == (int)ExprAn.domain.Message.STATUS.TOPRINT)
                                {
                                    findKonflikt = true;
                                    DialogResult dlgr = MessageBox.Show("Eine Email für -" + message.Subject + "- wurde schon eingelesen\n\rSoll die alte Email überschrieben werden?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                                    if (dlgr == DialogResult.Yes)
                                    {
                                        MessageBox.Show("Nun ist die neue Email gültig", "");
                                        m.Status = 10;
                                        m.Save();
                                        message.Status = (int)ExprAn.domain.Message.STATUS.TOPRINT;
                                    }
                                    if (dlgr == DialogResult.No)
                                    {
                                        MessageBox.Show("Die Email wurde gelöscht", "");
                                        //EMAIL WIRD GELOESCHT
                                        message.Status = 10;
                                    }

                                    if (dlgr == DialogResult.Cancel)
                                    {
                                        message.Status = 0;
                                    }
                                    break;

                                }
                            }
                            catch 
                            {
                                findKonflikt = true;
                                message.Status = 0;
                                break;
                            }
                        }

                    }

                }


                if (messageOK && !findKonflikt)
                    message.Status = (int)ExprAn.domain.Message.STATUS.TOPRINT;
                // Only valid messages reach this point. The message is added to the inquiry's
                // Messages once, using the reference-equality check above, and then saved.
                if (messageOK)
                {
                    bool schonVorhanden = false;
                    
                    foreach (ExprAn.domain.Message m in inquiry.Messages)
                    {
                        if (m == message) schonVorhanden = true;
                    }
                    if (!schonVorhanden) inquiry.Messages.Add(message);

                    message.Save();
                    
                }
            }
            RefreshMessageView();
            ResetMask();
        }

        /// <summary>
        /// Saving overwrites the reloaded record with the text box contents and resets Status to 1,
        /// so the next parse run handles the message again. Without a loaded message only the
        /// refresh and reset run.
        /// </summary>
        private void b_MailUpdate_Click(object sender, EventArgs e)
        {
            if (editGuidMail != Guid.Empty)
            {
                ExprAn.domain.Message message = new ExprAn.domain.Message();

                message = message.HoleData(editGuidMail, true);

                message.Subject = tB_emailtextsubject.Text;
                message.Text = tB_emailtextbody.Text;
                message.Status = 1;
                message.Save();
            }
            RefreshMessageView();
            ResetMask();
        }
        /// <summary>
        /// Clears the edit boxes and the loaded id, so the save button writes nothing until the
        /// next double-click.
        /// </summary>
        void ResetMask()
        {
            tB_emailtextsubject.Text = "";
            tB_emailtextbody.Text = "";
            editGuidMail = Guid.Empty;
        }

        /// <summary>
        /// Committing a checkbox cell at once makes CellValueChanged fire on the click itself, not
        /// only when the cell loses focus.
        /// </summary>
        private void dataGrid_MessageList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.OwningColumn is DataGridViewCheckBoxColumn)
            {
                ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Reacts to any column bound to Status. The record is loaded by the Id in cell 0. A cell
        /// value whose text is "1" stores 1; any other value stores 0, and the record is saved at
        /// once.
        /// </summary>
        private void dataGrid_MessageList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            if (dataGrid_MessageList.Columns[e.ColumnIndex].DataPropertyName == "Status")
            {
                DataGridViewCheckBoxCell chk = dataGrid_MessageList.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                ExprAn.domain.Message mo = new ExprAn.domain.Message();

                mo = mo.HoleData((Guid)dataGrid_MessageList.Rows[e.RowIndex].Cells[0].Value);
                if (chk.Value.ToString() == "1")
                {
                    mo.Status = 1;
                }
                else
                {
                    mo.Status = 0;
                }
                mo.Save();
                mo = null;
            }
        }

        private void dataGrid_MessageList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Status")
            {
                MessageBox.Show("ok");
            }
            
        }

        /// <summary>
        /// Deleting only sets Status 10 on the record under the last pressed cell. The record stays
        /// in the database, and the grid's binding filter shows only null, 0, 1 and 2.
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            if (row >= 0 && col >= 0)
            {
                ExprAn.domain.Message mo = new ExprAn.domain.Message();

                mo = mo.HoleData((Guid)dataGrid_MessageList.Rows[row].Cells[0].Value);

                mo.Status = 10;
                mo.Save();
            }
            RefreshMessageView();
            ResetMask();
        }

        /// <summary>
        /// Any mouse button records the cell, and the row is selected, so a right-click selects the
        /// row that the context menu then acts on. A header click leaves row at -1, and the delete
        /// menu then does nothing.
        /// </summary>
        private void dataGrid_MessageList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            row = e.RowIndex;
            col = e.ColumnIndex;
            if (row >= 0)
            {
            dataGrid_MessageList.Rows[row].Selected = true;
            }
        }
    }
}
