namespace program
{
    partial class kontrahenci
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kontrahenci));
            this.dgvKontrahenci = new System.Windows.Forms.DataGridView();
            this.cbGrupa = new System.Windows.Forms.ComboBox();
            this.cbCecha = new System.Windows.Forms.ComboBox();
            this.textSzukaj = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btSzukaj = new System.Windows.Forms.Button();
            this.liOdznacz = new System.Windows.Forms.LinkLabel();
            this.liZaznacz = new System.Windows.Forms.LinkLabel();
            this.chEmailHandlowy = new System.Windows.Forms.CheckBox();
            this.cbPole1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKontrahenci)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvKontrahenci
            // 
            this.dgvKontrahenci.AllowUserToAddRows = false;
            this.dgvKontrahenci.AllowUserToDeleteRows = false;
            this.dgvKontrahenci.BackgroundColor = System.Drawing.Color.White;
            this.dgvKontrahenci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKontrahenci.Location = new System.Drawing.Point(12, 83);
            this.dgvKontrahenci.Name = "dgvKontrahenci";
            this.dgvKontrahenci.RowHeadersVisible = false;
            this.dgvKontrahenci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKontrahenci.Size = new System.Drawing.Size(860, 328);
            this.dgvKontrahenci.TabIndex = 54;
            // 
            // cbGrupa
            // 
            this.cbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrupa.FormattingEnabled = true;
            this.cbGrupa.Location = new System.Drawing.Point(59, 39);
            this.cbGrupa.Name = "cbGrupa";
            this.cbGrupa.Size = new System.Drawing.Size(211, 21);
            this.cbGrupa.TabIndex = 55;
            // 
            // cbCecha
            // 
            this.cbCecha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCecha.FormattingEnabled = true;
            this.cbCecha.Location = new System.Drawing.Point(348, 39);
            this.cbCecha.Name = "cbCecha";
            this.cbCecha.Size = new System.Drawing.Size(233, 21);
            this.cbCecha.TabIndex = 56;
            // 
            // textSzukaj
            // 
            this.textSzukaj.Location = new System.Drawing.Point(59, 12);
            this.textSzukaj.Name = "textSzukaj";
            this.textSzukaj.Size = new System.Drawing.Size(522, 20);
            this.textSzukaj.TabIndex = 57;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Szukaj:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 59;
            this.label2.Text = "Grupa:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(276, 42);
            this.label3.MaximumSize = new System.Drawing.Size(66, 0);
            this.label3.MinimumSize = new System.Drawing.Size(66, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "Cecha:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(788, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 50);
            this.button1.TabIndex = 61;
            this.button1.Text = "Dodaj zaznaczonych";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btSzukaj
            // 
            this.btSzukaj.Location = new System.Drawing.Point(587, 12);
            this.btSzukaj.Name = "btSzukaj";
            this.btSzukaj.Size = new System.Drawing.Size(103, 50);
            this.btSzukaj.TabIndex = 62;
            this.btSzukaj.Text = "Szukaj";
            this.btSzukaj.UseVisualStyleBackColor = true;
            this.btSzukaj.Click += new System.EventHandler(this.btSzukaj_Click);
            // 
            // liOdznacz
            // 
            this.liOdznacz.AutoSize = true;
            this.liOdznacz.Location = new System.Drawing.Point(63, 67);
            this.liOdznacz.Name = "liOdznacz";
            this.liOdznacz.Size = new System.Drawing.Size(49, 13);
            this.liOdznacz.TabIndex = 67;
            this.liOdznacz.TabStop = true;
            this.liOdznacz.Text = "Odznacz";
            this.liOdznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liOdznacz_LinkClicked);
            // 
            // liZaznacz
            // 
            this.liZaznacz.AutoSize = true;
            this.liZaznacz.Location = new System.Drawing.Point(9, 67);
            this.liZaznacz.Name = "liZaznacz";
            this.liZaznacz.Size = new System.Drawing.Size(48, 13);
            this.liZaznacz.TabIndex = 66;
            this.liZaznacz.TabStop = true;
            this.liZaznacz.Text = "Zaznacz";
            this.liZaznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liZaznacz_LinkClicked);
            // 
            // chEmailHandlowy
            // 
            this.chEmailHandlowy.AutoSize = true;
            this.chEmailHandlowy.Location = new System.Drawing.Point(587, 63);
            this.chEmailHandlowy.Name = "chEmailHandlowy";
            this.chEmailHandlowy.Size = new System.Drawing.Size(142, 17);
            this.chEmailHandlowy.TabIndex = 68;
            this.chEmailHandlowy.Text = "Pobieraj e-mail handlowy";
            this.chEmailHandlowy.UseVisualStyleBackColor = true;
            this.chEmailHandlowy.Visible = false;
            this.chEmailHandlowy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chEmailHandlowy_MouseClick);
            // 
            // cbPole1
            // 
            this.cbPole1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPole1.FormattingEnabled = true;
            this.cbPole1.Location = new System.Drawing.Point(348, 61);
            this.cbPole1.Name = "cbPole1";
            this.cbPole1.Size = new System.Drawing.Size(233, 21);
            this.cbPole1.TabIndex = 69;
            this.cbPole1.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(276, 64);
            this.label4.MaximumSize = new System.Drawing.Size(66, 0);
            this.label4.MinimumSize = new System.Drawing.Size(66, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 70;
            this.label4.Text = "Pole 1:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label4.Visible = false;
            // 
            // kontrahenci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 462);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbPole1);
            this.Controls.Add(this.chEmailHandlowy);
            this.Controls.Add(this.liOdznacz);
            this.Controls.Add(this.liZaznacz);
            this.Controls.Add(this.btSzukaj);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textSzukaj);
            this.Controls.Add(this.cbCecha);
            this.Controls.Add(this.cbGrupa);
            this.Controls.Add(this.dgvKontrahenci);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "kontrahenci";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kontrahenci";
            this.Load += new System.EventHandler(this.kontrahenci_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKontrahenci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbGrupa;
        private System.Windows.Forms.ComboBox cbCecha;
        private System.Windows.Forms.TextBox textSzukaj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DataGridView dgvKontrahenci;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btSzukaj;
        private System.Windows.Forms.LinkLabel liOdznacz;
        private System.Windows.Forms.LinkLabel liZaznacz;
        private System.Windows.Forms.CheckBox chEmailHandlowy;
        private System.Windows.Forms.ComboBox cbPole1;
        private System.Windows.Forms.Label label4;
    }
}
