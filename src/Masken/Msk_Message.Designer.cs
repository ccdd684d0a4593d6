namespace ExprAn.Masken
{
    partial class Msk_Message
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Msk_Message));
            this.lbl_Supplier = new System.Windows.Forms.Label();
            this.lbl_Subject = new System.Windows.Forms.Label();
            this.tB_Subject = new System.Windows.Forms.TextBox();
            this.lbl_Text = new System.Windows.Forms.Label();
            this.tB_Text = new System.Windows.Forms.TextBox();
            this.lbl_Price01 = new System.Windows.Forms.Label();
            this.tB_Price01 = new System.Windows.Forms.TextBox();
            this.lbl_Discount01 = new System.Windows.Forms.Label();
            this.tB_Discount01 = new System.Windows.Forms.TextBox();
            this.lbl_Price02 = new System.Windows.Forms.Label();
            this.tB_Price02 = new System.Windows.Forms.TextBox();
            this.lbl_Discount02 = new System.Windows.Forms.Label();
            this.tB_Discount02 = new System.Windows.Forms.TextBox();
            this.lbl_Price03 = new System.Windows.Forms.Label();
            this.tB_Price03 = new System.Windows.Forms.TextBox();
            this.lbl_Discount03 = new System.Windows.Forms.Label();
            this.tB_Discount03 = new System.Windows.Forms.TextBox();
            this.lbl_Delivery = new System.Windows.Forms.Label();
            this.tB_Delivery = new System.Windows.Forms.TextBox();
            this.lbl_Quotenum = new System.Windows.Forms.Label();
            this.tB_Quotenum = new System.Windows.Forms.TextBox();
            this.lbl_Annulation = new System.Windows.Forms.Label();
            this.tB_Annulation = new System.Windows.Forms.TextBox();
            this.lbl_Response = new System.Windows.Forms.Label();
            this.tB_Response = new System.Windows.Forms.TextBox();
            this.lbl_Comment = new System.Windows.Forms.Label();
            this.tB_Comment = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Supplier
            // 
            this.lbl_Supplier.AutoSize = true;
            this.lbl_Supplier.Location = new System.Drawing.Point(12, 15);
            this.lbl_Supplier.Name = "lbl_Supplier";
            this.lbl_Supplier.TabIndex = 10;
            this.lbl_Supplier.Text = "Lieferant";
            // 
            // lbl_Subject
            // 
            this.lbl_Subject.AutoSize = true;
            this.lbl_Subject.Location = new System.Drawing.Point(12, 41);
            this.lbl_Subject.Name = "lbl_Subject";
            this.lbl_Subject.TabIndex = 11;
            this.lbl_Subject.Text = "Betreff";
            // 
            // tB_Subject
            // 
            this.tB_Subject.Location = new System.Drawing.Point(120, 38);
            this.tB_Subject.Name = "tB_Subject";
            this.tB_Subject.ReadOnly = true;
            this.tB_Subject.Size = new System.Drawing.Size(450, 20);
            this.tB_Subject.TabIndex = 12;
            // 
            // lbl_Text
            // 
            this.lbl_Text.AutoSize = true;
            this.lbl_Text.Location = new System.Drawing.Point(12, 67);
            this.lbl_Text.Name = "lbl_Text";
            this.lbl_Text.TabIndex = 13;
            this.lbl_Text.Text = "Email";
            // 
            // tB_Text
            // 
            this.tB_Text.Multiline = true;
            this.tB_Text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tB_Text.Location = new System.Drawing.Point(120, 64);
            this.tB_Text.Name = "tB_Text";
            this.tB_Text.ReadOnly = true;
            this.tB_Text.Size = new System.Drawing.Size(450, 150);
            this.tB_Text.TabIndex = 14;
            // 
            // lbl_Price01
            // 
            this.lbl_Price01.AutoSize = true;
            this.lbl_Price01.Location = new System.Drawing.Point(12, 227);
            this.lbl_Price01.Name = "lbl_Price01";
            this.lbl_Price01.TabIndex = 15;
            this.lbl_Price01.Text = "Preis Staffel 1";
            // 
            // tB_Price01
            // 
            this.tB_Price01.Location = new System.Drawing.Point(120, 224);
            this.tB_Price01.Name = "tB_Price01";
            this.tB_Price01.Size = new System.Drawing.Size(150, 20);
            this.tB_Price01.TabIndex = 16;
            // 
            // lbl_Discount01
            // 
            this.lbl_Discount01.AutoSize = true;
            this.lbl_Discount01.Location = new System.Drawing.Point(12, 253);
            this.lbl_Discount01.Name = "lbl_Discount01";
            this.lbl_Discount01.TabIndex = 17;
            this.lbl_Discount01.Text = "Rabatt % Staffel 1";
            // 
            // tB_Discount01
            // 
            this.tB_Discount01.Location = new System.Drawing.Point(120, 250);
            this.tB_Discount01.Name = "tB_Discount01";
            this.tB_Discount01.Size = new System.Drawing.Size(150, 20);
            this.tB_Discount01.TabIndex = 18;
            // 
            // lbl_Price02
            // 
            this.lbl_Price02.AutoSize = true;
            this.lbl_Price02.Location = new System.Drawing.Point(12, 279);
            this.lbl_Price02.Name = "lbl_Price02";
            this.lbl_Price02.TabIndex = 19;
            this.lbl_Price02.Text = "Preis Staffel 2";
            // 
            // tB_Price02
            // 
            this.tB_Price02.Location = new System.Drawing.Point(120, 276);
            this.tB_Price02.Name = "tB_Price02";
            this.tB_Price02.Size = new System.Drawing.Size(150, 20);
            this.tB_Price02.TabIndex = 20;
            // 
            // lbl_Discount02
            // 
            this.lbl_Discount02.AutoSize = true;
            this.lbl_Discount02.Location = new System.Drawing.Point(12, 305);
            this.lbl_Discount02.Name = "lbl_Discount02";
            this.lbl_Discount02.TabIndex = 21;
            this.lbl_Discount02.Text = "Rabatt % Staffel 2";
            // 
            // tB_Discount02
            // 
            this.tB_Discount02.Location = new System.Drawing.Point(120, 302);
            this.tB_Discount02.Name = "tB_Discount02";
            this.tB_Discount02.Size = new System.Drawing.Size(150, 20);
            this.tB_Discount02.TabIndex = 22;
            // 
            // lbl_Price03
            // 
            this.lbl_Price03.AutoSize = true;
            this.lbl_Price03.Location = new System.Drawing.Point(12, 331);
            this.lbl_Price03.Name = "lbl_Price03";
            this.lbl_Price03.TabIndex = 23;
            this.lbl_Price03.Text = "Preis Staffel 3";
            // 
            // tB_Price03
            // 
            this.tB_Price03.Location = new System.Drawing.Point(120, 328);
            this.tB_Price03.Name = "tB_Price03";
            this.tB_Price03.Size = new System.Drawing.Size(150, 20);
            this.tB_Price03.TabIndex = 24;
            // 
            // lbl_Discount03
            // 
            this.lbl_Discount03.AutoSize = true;
            this.lbl_Discount03.Location = new System.Drawing.Point(12, 357);
            this.lbl_Discount03.Name = "lbl_Discount03";
            this.lbl_Discount03.TabIndex = 25;
            this.lbl_Discount03.Text = "Rabatt % Staffel 3";
            // 
            // tB_Discount03
            // 
            this.tB_Discount03.Location = new System.Drawing.Point(120, 354);
            this.tB_Discount03.Name = "tB_Discount03";
            this.tB_Discount03.Size = new System.Drawing.Size(150, 20);
            this.tB_Discount03.TabIndex = 26;
            // 
            // lbl_Delivery
            // 
            this.lbl_Delivery.AutoSize = true;
            this.lbl_Delivery.Location = new System.Drawing.Point(12, 383);
            this.lbl_Delivery.Name = "lbl_Delivery";
            this.lbl_Delivery.TabIndex = 27;
            this.lbl_Delivery.Text = "Lieferzeit";
            // 
            // tB_Delivery
            // 
            this.tB_Delivery.Location = new System.Drawing.Point(120, 380);
            this.tB_Delivery.Name = "tB_Delivery";
            this.tB_Delivery.Size = new System.Drawing.Size(150, 20);
            this.tB_Delivery.TabIndex = 28;
            // 
            // lbl_Quotenum
            // 
            this.lbl_Quotenum.AutoSize = true;
            this.lbl_Quotenum.Location = new System.Drawing.Point(12, 409);
            this.lbl_Quotenum.Name = "lbl_Quotenum";
            this.lbl_Quotenum.TabIndex = 29;
            this.lbl_Quotenum.Text = "Angebotsnummer";
            // 
            // tB_Quotenum
            // 
            this.tB_Quotenum.Location = new System.Drawing.Point(120, 406);
            this.tB_Quotenum.Name = "tB_Quotenum";
            this.tB_Quotenum.Size = new System.Drawing.Size(150, 20);
            this.tB_Quotenum.TabIndex = 30;
            // 
            // lbl_Annulation
            // 
            this.lbl_Annulation.AutoSize = true;
            this.lbl_Annulation.Location = new System.Drawing.Point(12, 435);
            this.lbl_Annulation.Name = "lbl_Annulation";
            this.lbl_Annulation.TabIndex = 31;
            this.lbl_Annulation.Text = "Absage";
            // 
            // tB_Annulation
            // 
            this.tB_Annulation.Location = new System.Drawing.Point(120, 432);
            this.tB_Annulation.Name = "tB_Annulation";
            this.tB_Annulation.Size = new System.Drawing.Size(150, 20);
            this.tB_Annulation.TabIndex = 32;
            // 
            // lbl_Response
            // 
            this.lbl_Response.AutoSize = true;
            this.lbl_Response.Location = new System.Drawing.Point(12, 461);
            this.lbl_Response.Name = "lbl_Response";
            this.lbl_Response.TabIndex = 33;
            this.lbl_Response.Text = "Absagegrund";
            // 
            // tB_Response
            // 
            this.tB_Response.Location = new System.Drawing.Point(120, 458);
            this.tB_Response.Name = "tB_Response";
            this.tB_Response.Size = new System.Drawing.Size(450, 20);
            this.tB_Response.TabIndex = 34;
            // 
            // lbl_Comment
            // 
            this.lbl_Comment.AutoSize = true;
            this.lbl_Comment.Location = new System.Drawing.Point(12, 487);
            this.lbl_Comment.Name = "lbl_Comment";
            this.lbl_Comment.TabIndex = 35;
            this.lbl_Comment.Text = "Bemerkung";
            // 
            // tB_Comment
            // 
            this.tB_Comment.Location = new System.Drawing.Point(120, 484);
            this.tB_Comment.Name = "tB_Comment";
            this.tB_Comment.Size = new System.Drawing.Size(450, 20);
            this.tB_Comment.TabIndex = 36;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(414, 518);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 37;
            this.btn_Save.Text = "Speichern";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(495, 518);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 38;
            this.btn_Cancel.Text = "Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // Msk_Message
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(584, 550);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.tB_Comment);
            this.Controls.Add(this.lbl_Comment);
            this.Controls.Add(this.tB_Response);
            this.Controls.Add(this.lbl_Response);
            this.Controls.Add(this.tB_Annulation);
            this.Controls.Add(this.lbl_Annulation);
            this.Controls.Add(this.tB_Quotenum);
            this.Controls.Add(this.lbl_Quotenum);
            this.Controls.Add(this.tB_Delivery);
            this.Controls.Add(this.lbl_Delivery);
            this.Controls.Add(this.tB_Discount03);
            this.Controls.Add(this.lbl_Discount03);
            this.Controls.Add(this.tB_Price03);
            this.Controls.Add(this.lbl_Price03);
            this.Controls.Add(this.tB_Discount02);
            this.Controls.Add(this.lbl_Discount02);
            this.Controls.Add(this.tB_Price02);
            this.Controls.Add(this.lbl_Price02);
            this.Controls.Add(this.tB_Discount01);
            this.Controls.Add(this.lbl_Discount01);
            this.Controls.Add(this.tB_Price01);
            this.Controls.Add(this.lbl_Price01);
            this.Controls.Add(this.tB_Text);
            this.Controls.Add(this.lbl_Text);
            this.Controls.Add(this.tB_Subject);
            this.Controls.Add(this.lbl_Subject);
            this.Controls.Add(this.lbl_Supplier);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Msk_Message";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Angebot bearbeiten";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Supplier;
        private System.Windows.Forms.Label lbl_Subject;
        private System.Windows.Forms.TextBox tB_Subject;
        private System.Windows.Forms.Label lbl_Text;
        private System.Windows.Forms.TextBox tB_Text;
        private System.Windows.Forms.Label lbl_Price01;
        private System.Windows.Forms.TextBox tB_Price01;
        private System.Windows.Forms.Label lbl_Discount01;
        private System.Windows.Forms.TextBox tB_Discount01;
        private System.Windows.Forms.Label lbl_Price02;
        private System.Windows.Forms.TextBox tB_Price02;
        private System.Windows.Forms.Label lbl_Discount02;
        private System.Windows.Forms.TextBox tB_Discount02;
        private System.Windows.Forms.Label lbl_Price03;
        private System.Windows.Forms.TextBox tB_Price03;
        private System.Windows.Forms.Label lbl_Discount03;
        private System.Windows.Forms.TextBox tB_Discount03;
        private System.Windows.Forms.Label lbl_Delivery;
        private System.Windows.Forms.TextBox tB_Delivery;
        private System.Windows.Forms.Label lbl_Quotenum;
        private System.Windows.Forms.TextBox tB_Quotenum;
        private System.Windows.Forms.Label lbl_Annulation;
        private System.Windows.Forms.TextBox tB_Annulation;
        private System.Windows.Forms.Label lbl_Response;
        private System.Windows.Forms.TextBox tB_Response;
        private System.Windows.Forms.Label lbl_Comment;
        private System.Windows.Forms.TextBox tB_Comment;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
