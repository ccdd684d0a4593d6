namespace ExprAn.Masken
{
    partial class Msk_Admin
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Msk_Admin));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lb_conf_FilePath = new System.Windows.Forms.Label();
            this.tB_conf_FilePath = new System.Windows.Forms.TextBox();
            this.l_conf_DB4 = new System.Windows.Forms.Label();
            this.l_conf_DB3 = new System.Windows.Forms.Label();
            this.l_conf_DB2 = new System.Windows.Forms.Label();
            this.l_conf_DB1 = new System.Windows.Forms.Label();
            this.tB_conf_DatabasePassword = new System.Windows.Forms.TextBox();
            this.tB_conf_DatabaseUser = new System.Windows.Forms.TextBox();
            this.tB_conf_DatabaseName = new System.Windows.Forms.TextBox();
            this.tB_conf_DatabaseServer = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cB_DatabaseType = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cB_ExportFormat = new System.Windows.Forms.ComboBox();
            this.lbl_Export = new System.Windows.Forms.Label();
            this.btn_CheckLicence = new System.Windows.Forms.Button();
            this.dtp_LizenzEnd = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tB_LizenzAnzahl = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tB_LizenzKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tB_Firma = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tB_Signatur = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.tB_emailAnrede = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tB_emailEndText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tB_identName = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.Check_MailSetting = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.tB_smtpPassword = new System.Windows.Forms.MaskedTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tB_smtpUsername = new System.Windows.Forms.MaskedTextBox();
            this.rB_AuthDiff = new System.Windows.Forms.RadioButton();
            this.rB_AuthSame = new System.Windows.Forms.RadioButton();
            this.cB_SMTPAuth = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tB_popPassword = new System.Windows.Forms.TextBox();
            this.tB_popUsername = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tB_smtpSrv = new System.Windows.Forms.TextBox();
            this.tB_popSrv = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cB_ShowPassword = new System.Windows.Forms.CheckBox();
            this.cB_sslenable = new System.Windows.Forms.CheckBox();
            this.l_email = new System.Windows.Forms.Label();
            this.l_name = new System.Windows.Forms.Label();
            this.tB_emailAdresse = new System.Windows.Forms.TextBox();
            this.tB_emailName = new System.Windows.Forms.TextBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(58, 25);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(745, 438);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lb_conf_FilePath);
            this.tabPage4.Controls.Add(this.tB_conf_FilePath);
            this.tabPage4.Controls.Add(this.l_conf_DB4);
            this.tabPage4.Controls.Add(this.l_conf_DB3);
            this.tabPage4.Controls.Add(this.l_conf_DB2);
            this.tabPage4.Controls.Add(this.l_conf_DB1);
            this.tabPage4.Controls.Add(this.tB_conf_DatabasePassword);
            this.tabPage4.Controls.Add(this.tB_conf_DatabaseUser);
            this.tabPage4.Controls.Add(this.tB_conf_DatabaseName);
            this.tabPage4.Controls.Add(this.tB_conf_DatabaseServer);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.cB_DatabaseType);
            this.tabPage4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabPage4.Location = new System.Drawing.Point(4, 29);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(737, 405);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "ExprAn Konfiguration";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lb_conf_FilePath
            // 
            this.lb_conf_FilePath.AutoSize = true;
            this.lb_conf_FilePath.Location = new System.Drawing.Point(20, 149);
            this.lb_conf_FilePath.Name = "lb_conf_FilePath";
            this.lb_conf_FilePath.Size = new System.Drawing.Size(96, 13);
            this.lb_conf_FilePath.TabIndex = 11;
            this.lb_conf_FilePath.Text = "Dateiablage (UNC)";
            this.lb_conf_FilePath.Visible = false;
            // 
            // tB_conf_FilePath
            // 
            this.tB_conf_FilePath.Location = new System.Drawing.Point(130, 146);
            this.tB_conf_FilePath.Name = "tB_conf_FilePath";
            this.tB_conf_FilePath.Size = new System.Drawing.Size(320, 20);
            this.tB_conf_FilePath.TabIndex = 10;
            this.tB_conf_FilePath.Visible = false;
            // 
            // l_conf_DB4
            // 
            this.l_conf_DB4.AutoSize = true;
            this.l_conf_DB4.Location = new System.Drawing.Point(20, 123);
            this.l_conf_DB4.Name = "l_conf_DB4";
            this.l_conf_DB4.Size = new System.Drawing.Size(106, 13);
            this.l_conf_DB4.TabIndex = 9;
            this.l_conf_DB4.Text = "Datenbank Passwort";
            this.l_conf_DB4.Visible = false;
            // 
            // l_conf_DB3
            // 
            this.l_conf_DB3.AutoSize = true;
            this.l_conf_DB3.Location = new System.Drawing.Point(20, 97);
            this.l_conf_DB3.Name = "l_conf_DB3";
            this.l_conf_DB3.Size = new System.Drawing.Size(105, 13);
            this.l_conf_DB3.TabIndex = 8;
            this.l_conf_DB3.Text = "Datenbank Benutzer";
            this.l_conf_DB3.Visible = false;
            // 
            // l_conf_DB2
            // 
            this.l_conf_DB2.AutoSize = true;
            this.l_conf_DB2.Location = new System.Drawing.Point(20, 71);
            this.l_conf_DB2.Name = "l_conf_DB2";
            this.l_conf_DB2.Size = new System.Drawing.Size(86, 13);
            this.l_conf_DB2.TabIndex = 7;
            this.l_conf_DB2.Text = "Datenbankname";
            this.l_conf_DB2.Visible = false;
            // 
            // l_conf_DB1
            // 
            this.l_conf_DB1.AutoSize = true;
            this.l_conf_DB1.Location = new System.Drawing.Point(20, 45);
            this.l_conf_DB1.Name = "l_conf_DB1";
            this.l_conf_DB1.Size = new System.Drawing.Size(89, 13);
            this.l_conf_DB1.TabIndex = 6;
            this.l_conf_DB1.Text = "Datenbankserver";
            this.l_conf_DB1.Visible = false;
            // 
            // tB_conf_DatabasePassword
            // 
            this.tB_conf_DatabasePassword.Location = new System.Drawing.Point(130, 120);
            this.tB_conf_DatabasePassword.Name = "tB_conf_DatabasePassword";
            this.tB_conf_DatabasePassword.Size = new System.Drawing.Size(320, 20);
            this.tB_conf_DatabasePassword.TabIndex = 5;
            this.tB_conf_DatabasePassword.Visible = false;
            // 
            // tB_conf_DatabaseUser
            // 
            this.tB_conf_DatabaseUser.Location = new System.Drawing.Point(130, 94);
            this.tB_conf_DatabaseUser.Name = "tB_conf_DatabaseUser";
            this.tB_conf_DatabaseUser.Size = new System.Drawing.Size(320, 20);
            this.tB_conf_DatabaseUser.TabIndex = 4;
            this.tB_conf_DatabaseUser.Visible = false;
            // 
            // tB_conf_DatabaseName
            // 
            this.tB_conf_DatabaseName.Location = new System.Drawing.Point(130, 68);
            this.tB_conf_DatabaseName.Name = "tB_conf_DatabaseName";
            this.tB_conf_DatabaseName.Size = new System.Drawing.Size(320, 20);
            this.tB_conf_DatabaseName.TabIndex = 3;
            this.tB_conf_DatabaseName.Visible = false;
            // 
            // tB_conf_DatabaseServer
            // 
            this.tB_conf_DatabaseServer.Location = new System.Drawing.Point(130, 42);
            this.tB_conf_DatabaseServer.Name = "tB_conf_DatabaseServer";
            this.tB_conf_DatabaseServer.Size = new System.Drawing.Size(320, 20);
            this.tB_conf_DatabaseServer.TabIndex = 2;
            this.tB_conf_DatabaseServer.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Systemeinstellung";
            // 
            // cB_DatabaseType
            // 
            this.cB_DatabaseType.DisplayMember = "Name";
            this.cB_DatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_DatabaseType.FormattingEnabled = true;
            this.cB_DatabaseType.Items.AddRange(new object[] {
            "Lokal",
            "Server",
            "FireBird"});
            this.cB_DatabaseType.Location = new System.Drawing.Point(130, 15);
            this.cB_DatabaseType.Name = "cB_DatabaseType";
            this.cB_DatabaseType.Size = new System.Drawing.Size(185, 21);
            this.cB_DatabaseType.TabIndex = 0;
            this.cB_DatabaseType.SelectedValueChanged += new System.EventHandler(this.cB_DatabaseType_SelectedValueChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cB_ExportFormat);
            this.tabPage1.Controls.Add(this.lbl_Export);
            this.tabPage1.Controls.Add(this.btn_CheckLicence);
            this.tabPage1.Controls.Add(this.dtp_LizenzEnd);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.tB_LizenzAnzahl);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.tB_LizenzKey);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.tB_Firma);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.tB_Signatur);
            this.tabPage1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(737, 405);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Allgemein";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cB_ExportFormat
            // 
            this.cB_ExportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cB_ExportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_ExportFormat.FormattingEnabled = true;
            this.cB_ExportFormat.Items.AddRange(new object[] {
            "als Excel",
            "als Ascii"});
            this.cB_ExportFormat.Location = new System.Drawing.Point(130, 305);
            this.cB_ExportFormat.Name = "cB_ExportFormat";
            this.cB_ExportFormat.Size = new System.Drawing.Size(151, 21);
            this.cB_ExportFormat.TabIndex = 15;
            // 
            // lbl_Export
            // 
            this.lbl_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Export.AutoSize = true;
            this.lbl_Export.Location = new System.Drawing.Point(20, 308);
            this.lbl_Export.Name = "lbl_Export";
            this.lbl_Export.Size = new System.Drawing.Size(97, 13);
            this.lbl_Export.TabIndex = 14;
            this.lbl_Export.Text = "Format des Exports";
            // 
            // btn_CheckLicence
            // 
            this.btn_CheckLicence.Location = new System.Drawing.Point(456, 15);
            this.btn_CheckLicence.Name = "btn_CheckLicence";
            this.btn_CheckLicence.Size = new System.Drawing.Size(130, 23);
            this.btn_CheckLicence.TabIndex = 5;
            this.btn_CheckLicence.Text = "Lizenz Check";
            this.btn_CheckLicence.UseVisualStyleBackColor = true;
            this.btn_CheckLicence.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_CheckLicence_MouseClick);
            // 
            // dtp_LizenzEnd
            // 
            this.dtp_LizenzEnd.CustomFormat = "";
            this.dtp_LizenzEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_LizenzEnd.Location = new System.Drawing.Point(354, 43);
            this.dtp_LizenzEnd.Name = "dtp_LizenzEnd";
            this.dtp_LizenzEnd.Size = new System.Drawing.Size(96, 20);
            this.dtp_LizenzEnd.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(280, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 13);
            this.label19.TabIndex = 13;
            this.label19.Text = "Ablaufdatum";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Anzahl der Anfragen";
            // 
            // tB_LizenzAnzahl
            // 
            this.tB_LizenzAnzahl.Location = new System.Drawing.Point(130, 43);
            this.tB_LizenzAnzahl.Name = "tB_LizenzAnzahl";
            this.tB_LizenzAnzahl.Size = new System.Drawing.Size(59, 20);
            this.tB_LizenzAnzahl.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Lizenzschlüssel";
            // 
            // tB_LizenzKey
            // 
            this.tB_LizenzKey.Location = new System.Drawing.Point(130, 17);
            this.tB_LizenzKey.Name = "tB_LizenzKey";
            this.tB_LizenzKey.Size = new System.Drawing.Size(320, 20);
            this.tB_LizenzKey.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Firmenname";
            // 
            // tB_Firma
            // 
            this.tB_Firma.Location = new System.Drawing.Point(130, 69);
            this.tB_Firma.Name = "tB_Firma";
            this.tB_Firma.Size = new System.Drawing.Size(320, 20);
            this.tB_Firma.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Ihre Signatur";
            // 
            // tB_Signatur
            // 
            this.tB_Signatur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_Signatur.Location = new System.Drawing.Point(130, 103);
            this.tB_Signatur.Multiline = true;
            this.tB_Signatur.Name = "tB_Signatur";
            this.tB_Signatur.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tB_Signatur.Size = new System.Drawing.Size(456, 187);
            this.tB_Signatur.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.tB_emailAnrede);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.tB_emailEndText);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.tB_identName);
            this.tabPage2.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(737, 405);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "E-Mail Texte";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 285);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Email Anrede Text";
            this.label9.Visible = false;
            // 
            // tB_emailAnrede
            // 
            this.tB_emailAnrede.Location = new System.Drawing.Point(130, 282);
            this.tB_emailAnrede.Multiline = true;
            this.tB_emailAnrede.Name = "tB_emailAnrede";
            this.tB_emailAnrede.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tB_emailAnrede.Size = new System.Drawing.Size(456, 47);
            this.tB_emailAnrede.TabIndex = 1;
            this.tB_emailAnrede.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Email Text am Ende";
            // 
            // tB_emailEndText
            // 
            this.tB_emailEndText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_emailEndText.Location = new System.Drawing.Point(130, 43);
            this.tB_emailEndText.Multiline = true;
            this.tB_emailEndText.Name = "tB_emailEndText";
            this.tB_emailEndText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tB_emailEndText.Size = new System.Drawing.Size(456, 233);
            this.tB_emailEndText.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Ident Bezeichnung";
            // 
            // tB_identName
            // 
            this.tB_identName.Location = new System.Drawing.Point(130, 17);
            this.tB_identName.Name = "tB_identName";
            this.tB_identName.Size = new System.Drawing.Size(456, 20);
            this.tB_identName.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage3.Controls.Add(this.Check_MailSetting);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.tB_smtpPassword);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.tB_smtpUsername);
            this.tabPage3.Controls.Add(this.rB_AuthDiff);
            this.tabPage3.Controls.Add(this.rB_AuthSame);
            this.tabPage3.Controls.Add(this.cB_SMTPAuth);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.tB_popPassword);
            this.tabPage3.Controls.Add(this.tB_popUsername);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.tB_smtpSrv);
            this.tabPage3.Controls.Add(this.tB_popSrv);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.cB_ShowPassword);
            this.tabPage3.Controls.Add(this.cB_sslenable);
            this.tabPage3.Controls.Add(this.l_email);
            this.tabPage3.Controls.Add(this.l_name);
            this.tabPage3.Controls.Add(this.tB_emailAdresse);
            this.tabPage3.Controls.Add(this.tB_emailName);
            this.tabPage3.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(737, 405);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Einstellungen";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // Check_MailSetting
            // 
            this.Check_MailSetting.Location = new System.Drawing.Point(554, 234);
            this.Check_MailSetting.Name = "Check_MailSetting";
            this.Check_MailSetting.Size = new System.Drawing.Size(128, 23);
            this.Check_MailSetting.TabIndex = 50;
            this.Check_MailSetting.Text = "Einstellungen testen";
            this.Check_MailSetting.UseVisualStyleBackColor = true;
            this.Check_MailSetting.Click += new System.EventHandler(this.Check_MailSetting_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(410, 151);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 49;
            this.label18.Text = "Kennwort:";
            // 
            // tB_smtpPassword
            // 
            this.tB_smtpPassword.Location = new System.Drawing.Point(494, 148);
            this.tB_smtpPassword.Name = "tB_smtpPassword";
            this.tB_smtpPassword.Size = new System.Drawing.Size(188, 20);
            this.tB_smtpPassword.TabIndex = 9;
            this.tB_smtpPassword.UseSystemPasswordChar = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(410, 125);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 13);
            this.label17.TabIndex = 47;
            this.label17.Text = "Benutzername:";
            // 
            // tB_smtpUsername
            // 
            this.tB_smtpUsername.Location = new System.Drawing.Point(494, 122);
            this.tB_smtpUsername.Name = "tB_smtpUsername";
            this.tB_smtpUsername.Size = new System.Drawing.Size(188, 20);
            this.tB_smtpUsername.TabIndex = 8;
            // 
            // rB_AuthDiff
            // 
            this.rB_AuthDiff.AutoSize = true;
            this.rB_AuthDiff.Location = new System.Drawing.Point(413, 99);
            this.rB_AuthDiff.Name = "rB_AuthDiff";
            this.rB_AuthDiff.Size = new System.Drawing.Size(146, 17);
            this.rB_AuthDiff.TabIndex = 45;
            this.rB_AuthDiff.Text = "mit anderen Einstellungen";
            this.rB_AuthDiff.UseVisualStyleBackColor = true;
            // 
            // rB_AuthSame
            // 
            this.rB_AuthSame.AutoSize = true;
            this.rB_AuthSame.Location = new System.Drawing.Point(413, 69);
            this.rB_AuthSame.Name = "rB_AuthSame";
            this.rB_AuthSame.Size = new System.Drawing.Size(242, 17);
            this.rB_AuthSame.TabIndex = 7;
            this.rB_AuthSame.TabStop = true;
            this.rB_AuthSame.Text = "Gleiche Einstellungen wie Posteingangsserver";
            this.rB_AuthSame.UseVisualStyleBackColor = true;
            // 
            // cB_SMTPAuth
            // 
            this.cB_SMTPAuth.AutoSize = true;
            this.cB_SMTPAuth.Location = new System.Drawing.Point(413, 39);
            this.cB_SMTPAuth.Name = "cB_SMTPAuth";
            this.cB_SMTPAuth.Size = new System.Drawing.Size(265, 17);
            this.cB_SMTPAuth.TabIndex = 6;
            this.cB_SMTPAuth.Text = "Der Postausgangsserver erfordert Authentifizierung";
            this.cB_SMTPAuth.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(26, 182);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(152, 15);
            this.label14.TabIndex = 42;
            this.label14.Text = "Anmeldeinformationen";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(26, 234);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 13);
            this.label15.TabIndex = 41;
            this.label15.Text = "Kennwort:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(26, 208);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 13);
            this.label16.TabIndex = 40;
            this.label16.Text = "Benutzerdaten:";
            // 
            // tB_popPassword
            // 
            this.tB_popPassword.Location = new System.Drawing.Point(182, 231);
            this.tB_popPassword.Name = "tB_popPassword";
            this.tB_popPassword.Size = new System.Drawing.Size(160, 20);
            this.tB_popPassword.TabIndex = 5;
            this.tB_popPassword.UseSystemPasswordChar = true;
            // 
            // tB_popUsername
            // 
            this.tB_popUsername.Location = new System.Drawing.Point(182, 206);
            this.tB_popUsername.Name = "tB_popUsername";
            this.tB_popUsername.Size = new System.Drawing.Size(160, 20);
            this.tB_popUsername.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(26, 99);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 15);
            this.label11.TabIndex = 37;
            this.label11.Text = "Serverinformationen";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 151);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 13);
            this.label12.TabIndex = 36;
            this.label12.Text = "Postausgangserver (SMTP):";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 125);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 13);
            this.label13.TabIndex = 35;
            this.label13.Text = "Posteingangsserver:";
            // 
            // tB_smtpSrv
            // 
            this.tB_smtpSrv.Location = new System.Drawing.Point(182, 148);
            this.tB_smtpSrv.Name = "tB_smtpSrv";
            this.tB_smtpSrv.Size = new System.Drawing.Size(160, 20);
            this.tB_smtpSrv.TabIndex = 3;
            // 
            // tB_popSrv
            // 
            this.tB_popSrv.Location = new System.Drawing.Point(182, 123);
            this.tB_popSrv.Name = "tB_popSrv";
            this.tB_popSrv.Size = new System.Drawing.Size(160, 20);
            this.tB_popSrv.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(26, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(154, 15);
            this.label10.TabIndex = 32;
            this.label10.Text = "ExprAn - Informationen";
            // 
            // cB_ShowPassword
            // 
            this.cB_ShowPassword.AutoSize = true;
            this.cB_ShowPassword.Location = new System.Drawing.Point(348, 234);
            this.cB_ShowPassword.Name = "cB_ShowPassword";
            this.cB_ShowPassword.Size = new System.Drawing.Size(15, 14);
            this.cB_ShowPassword.TabIndex = 21;
            this.cB_ShowPassword.UseVisualStyleBackColor = true;
            this.cB_ShowPassword.Visible = false;
            this.cB_ShowPassword.CheckedChanged += new System.EventHandler(this.cB_ShowPassword_CheckedChanged);
            // 
            // cB_sslenable
            // 
            this.cB_sslenable.AutoSize = true;
            this.cB_sslenable.Location = new System.Drawing.Point(29, 270);
            this.cB_sslenable.Name = "cB_sslenable";
            this.cB_sslenable.Size = new System.Drawing.Size(301, 17);
            this.cB_sslenable.TabIndex = 25;
            this.cB_sslenable.Text = "Anmeldung mithilfe der gesicherten Authentifizierung (SPA)";
            this.cB_sslenable.UseVisualStyleBackColor = true;
            // 
            // l_email
            // 
            this.l_email.AutoSize = true;
            this.l_email.Location = new System.Drawing.Point(26, 69);
            this.l_email.Name = "l_email";
            this.l_email.Size = new System.Drawing.Size(117, 13);
            this.l_email.TabIndex = 24;
            this.l_email.Text = "ExprAn E-Mail-Adresse:";
            // 
            // l_name
            // 
            this.l_name.AutoSize = true;
            this.l_name.Location = new System.Drawing.Point(26, 43);
            this.l_name.Name = "l_name";
            this.l_name.Size = new System.Drawing.Size(120, 13);
            this.l_name.TabIndex = 23;
            this.l_name.Text = "ExprAn Postfach Name:";
            // 
            // tB_emailAdresse
            // 
            this.tB_emailAdresse.Location = new System.Drawing.Point(182, 66);
            this.tB_emailAdresse.Name = "tB_emailAdresse";
            this.tB_emailAdresse.Size = new System.Drawing.Size(160, 20);
            this.tB_emailAdresse.TabIndex = 1;
            // 
            // tB_emailName
            // 
            this.tB_emailName.Location = new System.Drawing.Point(182, 40);
            this.tB_emailName.Name = "tB_emailName";
            this.tB_emailName.Size = new System.Drawing.Size(160, 20);
            this.tB_emailName.TabIndex = 0;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(678, 452);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Abbrechen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.Location = new System.Drawing.Point(597, 452);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // Msk_Admin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 487);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "Msk_Admin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExprAn Administration";
            this.Load += new System.EventHandler(this.Msk_Admin_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Msk_Admin_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox tB_Signatur;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tB_identName;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tB_emailEndText;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tB_LizenzKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tB_Firma;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tB_emailAnrede;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tB_smtpSrv;
        private System.Windows.Forms.TextBox tB_popSrv;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cB_ShowPassword;
        private System.Windows.Forms.CheckBox cB_sslenable;
        private System.Windows.Forms.Label l_email;
        private System.Windows.Forms.Label l_name;
        private System.Windows.Forms.TextBox tB_emailAdresse;
        private System.Windows.Forms.TextBox tB_emailName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tB_popPassword;
        private System.Windows.Forms.TextBox tB_popUsername;
        private System.Windows.Forms.CheckBox cB_SMTPAuth;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.MaskedTextBox tB_smtpPassword;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.MaskedTextBox tB_smtpUsername;
        private System.Windows.Forms.RadioButton rB_AuthDiff;
        private System.Windows.Forms.RadioButton rB_AuthSame;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tB_LizenzAnzahl;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtp_LizenzEnd;
        private System.Windows.Forms.Button btn_CheckLicence;
        private System.Windows.Forms.ComboBox cB_ExportFormat;
        private System.Windows.Forms.Label lbl_Export;
        private System.Windows.Forms.Button Check_MailSetting;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ComboBox cB_DatabaseType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tB_conf_DatabaseUser;
        private System.Windows.Forms.TextBox tB_conf_DatabaseName;
        private System.Windows.Forms.TextBox tB_conf_DatabaseServer;
        private System.Windows.Forms.TextBox tB_conf_DatabasePassword;
        private System.Windows.Forms.Label l_conf_DB4;
        private System.Windows.Forms.Label l_conf_DB3;
        private System.Windows.Forms.Label l_conf_DB2;
        private System.Windows.Forms.Label l_conf_DB1;
        private System.Windows.Forms.Label lb_conf_FilePath;
        private System.Windows.Forms.TextBox tB_conf_FilePath;
    }
}
