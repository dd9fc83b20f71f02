namespace program
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.liczbadni = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.liczbadniDo = new System.Windows.Forms.NumericUpDown();
            this.chKFS = new System.Windows.Forms.CheckBox();
            this.chSkype = new System.Windows.Forms.CheckBox();
            this.chEmailHandlowy = new System.Windows.Forms.CheckBox();
            this.chZlyEmail = new System.Windows.Forms.CheckBox();
            this.chZlyTel = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textSzukajNAL = new System.Windows.Forms.TextBox();
            this.btSzukajNAL = new System.Windows.Forms.Button();
            this.btLista = new System.Windows.Forms.Button();
            this.dgvNaglowki = new System.Windows.Forms.DataGridView();
            this.liZaznacz = new System.Windows.Forms.LinkLabel();
            this.liOdznacz = new System.Windows.Forms.LinkLabel();
            this.dgvPozycje = new System.Windows.Forms.DataGridView();
            this.liZaznaczPozycje = new System.Windows.Forms.LinkLabel();
            this.liOdznaczPozycje = new System.Windows.Forms.LinkLabel();
            this.liWypiszZaznaczonym = new System.Windows.Forms.LinkLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.cbSzablony = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.cbSzablonySMS = new System.Windows.Forms.ComboBox();
            this.btUtworzSMSjeden = new System.Windows.Forms.Button();
            this.btUtworzSMSzaznaczone = new System.Windows.Forms.Button();
            this.btNowaWiadomosc = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtserver1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtbaza = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtPolacz = new System.Windows.Forms.Button();
            this.buttonZapisz = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cbWspolpraca = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbFirmaWfmag = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textIdWiadomosci = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.licencja = new System.Windows.Forms.TextBox();
            this.btZapiszLic = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.richNaglowki = new System.Windows.Forms.RichTextBox();
            this.richPozycje = new System.Windows.Forms.RichTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.richNaglowkiWfmag = new System.Windows.Forms.RichTextBox();
            this.richPozycjeWfmag = new System.Windows.Forms.RichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.richNaglowkiOptima = new System.Windows.Forms.RichTextBox();
            this.richPozycjeOptima = new System.Windows.Forms.RichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.richNaglowkiVeldaniaNEX = new System.Windows.Forms.RichTextBox();
            this.richPozycjeVeldaniaNEX = new System.Windows.Forms.RichTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtserwer = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtport = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtlogin = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txthaslo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.checkedwymaga = new System.Windows.Forms.CheckBox();
            this.checkssl = new System.Windows.Forms.CheckBox();
            this.checktest = new System.Windows.Forms.CheckBox();
            this.chKopiaWiadomosci = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.cbCentrumSMS = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textLoginSMS = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textHasloSMS = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textECOsms = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textTelSMS = new System.Windows.Forms.TextBox();
            this.chTestSMS = new System.Windows.Forms.CheckBox();
            this.btTestSMS = new System.Windows.Forms.Button();
            this.liKupSMS2 = new System.Windows.Forms.LinkLabel();
            this.liKupSMS = new System.Windows.Forms.LinkLabel();
            this.liStanSMS = new System.Windows.Forms.LinkLabel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btNowe = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.btWyslij = new System.Windows.Forms.Button();
            this.btWyslijWybrane = new System.Windows.Forms.Button();
            this.bt_usun = new System.Windows.Forms.Button();
            this.chMojeEmail = new System.Windows.Forms.CheckBox();
            this.liZaznaczWiad = new System.Windows.Forms.LinkLabel();
            this.liOdznaczWiad = new System.Windows.Forms.LinkLabel();
            this.textSzukajEmail = new System.Windows.Forms.TextBox();
            this.btSzukajEmail = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.lbIloscEmail = new System.Windows.Forms.Label();
            this.dgvWiadomosci = new System.Windows.Forms.DataGridView();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.btWyslijSMS = new System.Windows.Forms.Button();
            this.btWyslijSMSWybrane = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.chMojeSMS = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.textSzukajSMS = new System.Windows.Forms.TextBox();
            this.btSzukajSMS = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.lbIloscSMS = new System.Windows.Forms.Label();
            this.dgvWiadomosciSMS = new System.Windows.Forms.DataGridView();
            this.rBlad = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.liczbadni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liczbadniDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosciSMS)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1160, 385);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.liczbadni);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.liczbadniDo);
            this.tabPage1.Controls.Add(this.chKFS);
            this.tabPage1.Controls.Add(this.chSkype);
            this.tabPage1.Controls.Add(this.chEmailHandlowy);
            this.tabPage1.Controls.Add(this.chZlyEmail);
            this.tabPage1.Controls.Add(this.chZlyTel);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.textSzukajNAL);
            this.tabPage1.Controls.Add(this.btSzukajNAL);
            this.tabPage1.Controls.Add(this.btLista);
            this.tabPage1.Controls.Add(this.dgvNaglowki);
            this.tabPage1.Controls.Add(this.liZaznacz);
            this.tabPage1.Controls.Add(this.liOdznacz);
            this.tabPage1.Controls.Add(this.dgvPozycje);
            this.tabPage1.Controls.Add(this.liZaznaczPozycje);
            this.tabPage1.Controls.Add(this.liOdznaczPozycje);
            this.tabPage1.Controls.Add(this.liWypiszZaznaczonym);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cbSzablony);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.cbSzablonySMS);
            this.tabPage1.Controls.Add(this.btUtworzSMSjeden);
            this.tabPage1.Controls.Add(this.btUtworzSMSzaznaczone);
            this.tabPage1.Controls.Add(this.btNowaWiadomosc);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Text = "Przeterminowane należności";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Text = "Ustawienia SQL";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.cbCentrumSMS);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.textLoginSMS);
            this.tabPage3.Controls.Add(this.label33);
            this.tabPage3.Controls.Add(this.textHasloSMS);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Controls.Add(this.textECOsms);
            this.tabPage3.Controls.Add(this.label35);
            this.tabPage3.Controls.Add(this.textTelSMS);
            this.tabPage3.Controls.Add(this.chTestSMS);
            this.tabPage3.Controls.Add(this.btTestSMS);
            this.tabPage3.Controls.Add(this.liKupSMS2);
            this.tabPage3.Controls.Add(this.liKupSMS);
            this.tabPage3.Controls.Add(this.liStanSMS);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Text = "Ustawienia e-mail i SMS";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 10);
            this.label26.Name = "label26";
            this.label26.Text = "Dni po terminie od:";
            // 
            // liczbadni
            // 
            this.liczbadni.Location = new System.Drawing.Point(112, 7);
            this.liczbadni.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.liczbadni.Name = "liczbadni";
            this.liczbadni.Size = new System.Drawing.Size(55, 20);
            this.liczbadni.ValueChanged += new System.EventHandler(this.liczbadni_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 10);
            this.label5.Name = "label5";
            this.label5.Text = "do:";
            // 
            // liczbadniDo
            // 
            this.liczbadniDo.Location = new System.Drawing.Point(197, 7);
            this.liczbadniDo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.liczbadniDo.Name = "liczbadniDo";
            this.liczbadniDo.Size = new System.Drawing.Size(55, 20);
            this.liczbadniDo.ValueChanged += new System.EventHandler(this.liczbadniDo_ValueChanged);
            // 
            // chKFS
            // 
            this.chKFS.Location = new System.Drawing.Point(262, 8);
            this.chKFS.Name = "chKFS";
            this.chKFS.Size = new System.Drawing.Size(140, 17);
            this.chKFS.Text = "Odejmuj korekty (KFS)";
            this.chKFS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chKFS_MouseClick);
            // 
            // chSkype
            // 
            this.chSkype.Location = new System.Drawing.Point(405, 8);
            this.chSkype.Name = "chSkype";
            this.chSkype.Size = new System.Drawing.Size(110, 17);
            this.chSkype.Text = "E-mail ze Skype";
            // 
            // chEmailHandlowy
            // 
            this.chEmailHandlowy.Location = new System.Drawing.Point(518, 8);
            this.chEmailHandlowy.Name = "chEmailHandlowy";
            this.chEmailHandlowy.Size = new System.Drawing.Size(110, 17);
            this.chEmailHandlowy.Text = "E-mail handlowy";
            this.chEmailHandlowy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chEmailHandlowy_MouseClick);
            // 
            // chZlyEmail
            // 
            this.chZlyEmail.Location = new System.Drawing.Point(631, 8);
            this.chZlyEmail.Name = "chZlyEmail";
            this.chZlyEmail.Size = new System.Drawing.Size(80, 17);
            this.chZlyEmail.Text = "Zły e-mail";
            this.chZlyEmail.CheckedChanged += new System.EventHandler(this.chZlyEmail_CheckedChanged);
            this.chZlyEmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZlyEmail_MouseClick);
            // 
            // chZlyTel
            // 
            this.chZlyTel.Location = new System.Drawing.Point(714, 8);
            this.chZlyTel.Name = "chZlyTel";
            this.chZlyTel.Size = new System.Drawing.Size(85, 17);
            this.chZlyTel.Text = "Zły telefon";
            this.chZlyTel.CheckedChanged += new System.EventHandler(this.chZlyTel_CheckedChanged);
            this.chZlyTel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZlyTel_MouseClick);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(805, 10);
            this.label37.Name = "label37";
            this.label37.Text = "Szukaj:";
            // 
            // textSzukajNAL
            // 
            this.textSzukajNAL.Location = new System.Drawing.Point(850, 7);
            this.textSzukajNAL.Name = "textSzukajNAL";
            this.textSzukajNAL.Size = new System.Drawing.Size(150, 20);
            this.textSzukajNAL.TextChanged += new System.EventHandler(this.textSzukajNAL_TextChanged);
            // 
            // btSzukajNAL
            // 
            this.btSzukajNAL.Location = new System.Drawing.Point(1004, 5);
            this.btSzukajNAL.Name = "btSzukajNAL";
            this.btSzukajNAL.Size = new System.Drawing.Size(60, 23);
            this.btSzukajNAL.Text = "Szukaj";
            this.btSzukajNAL.Click += new System.EventHandler(this.btSzukajNAL_Click);
            // 
            // btLista
            // 
            this.btLista.Location = new System.Drawing.Point(1068, 5);
            this.btLista.Name = "btLista";
            this.btLista.Size = new System.Drawing.Size(80, 23);
            this.btLista.Text = "Pokaż listę";
            this.btLista.Click += new System.EventHandler(this.btLista_Click);
            // 
            // dgvNaglowki
            // 
            this.dgvNaglowki.AllowUserToAddRows = false;
            this.dgvNaglowki.AllowUserToDeleteRows = false;
            this.dgvNaglowki.BackgroundColor = System.Drawing.Color.White;
            this.dgvNaglowki.RowHeadersVisible = false;
            this.dgvNaglowki.Location = new System.Drawing.Point(6, 35);
            this.dgvNaglowki.Name = "dgvNaglowki";
            this.dgvNaglowki.Size = new System.Drawing.Size(700, 280);
            this.dgvNaglowki.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNaglowki_CellClick);
            this.dgvNaglowki.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNaglowki_CellDoubleClick);
            this.dgvNaglowki.Sorted += new System.EventHandler(this.dgvNaglowki_Sorted);
            // 
            // liZaznacz
            // 
            this.liZaznacz.AutoSize = true;
            this.liZaznacz.Location = new System.Drawing.Point(6, 322);
            this.liZaznacz.Name = "liZaznacz";
            this.liZaznacz.Text = "Zaznacz wszystkie";
            this.liZaznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liZaznacz_LinkClicked);
            // 
            // liOdznacz
            // 
            this.liOdznacz.AutoSize = true;
            this.liOdznacz.Location = new System.Drawing.Point(110, 322);
            this.liOdznacz.Name = "liOdznacz";
            this.liOdznacz.Text = "Odznacz wszystkie";
            this.liOdznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liOdznacz_LinkClicked);
            // 
            // dgvPozycje
            // 
            this.dgvPozycje.AllowUserToAddRows = false;
            this.dgvPozycje.AllowUserToDeleteRows = false;
            this.dgvPozycje.BackgroundColor = System.Drawing.Color.White;
            this.dgvPozycje.RowHeadersVisible = false;
            this.dgvPozycje.Location = new System.Drawing.Point(712, 35);
            this.dgvPozycje.Name = "dgvPozycje";
            this.dgvPozycje.Size = new System.Drawing.Size(300, 280);
            // 
            // liZaznaczPozycje
            // 
            this.liZaznaczPozycje.AutoSize = true;
            this.liZaznaczPozycje.Location = new System.Drawing.Point(712, 322);
            this.liZaznaczPozycje.Name = "liZaznaczPozycje";
            this.liZaznaczPozycje.Text = "Zaznacz";
            this.liZaznaczPozycje.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liZaznaczPozycje_LinkClicked);
            // 
            // liOdznaczPozycje
            // 
            this.liOdznaczPozycje.AutoSize = true;
            this.liOdznaczPozycje.Location = new System.Drawing.Point(765, 322);
            this.liOdznaczPozycje.Name = "liOdznaczPozycje";
            this.liOdznaczPozycje.Text = "Odznacz";
            this.liOdznaczPozycje.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liOdznaczPozycje_LinkClicked);
            // 
            // liWypiszZaznaczonym
            // 
            this.liWypiszZaznaczonym.AutoSize = true;
            this.liWypiszZaznaczonym.Location = new System.Drawing.Point(820, 322);
            this.liWypiszZaznaczonym.Name = "liWypiszZaznaczonym";
            this.liWypiszZaznaczonym.Text = "Wezwanie z zaznaczonych";
            this.liWypiszZaznaczonym.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liWypiszZaznaczonym_LinkClicked);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1018, 35);
            this.label12.Name = "label12";
            this.label12.Text = "Szablon e-mail:";
            // 
            // cbSzablony
            // 
            this.cbSzablony.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzablony.Location = new System.Drawing.Point(1018, 51);
            this.cbSzablony.Name = "cbSzablony";
            this.cbSzablony.Size = new System.Drawing.Size(130, 20);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(1018, 77);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(130, 25);
            this.button3.Text = "Utwórz e-mail";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1018, 105);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(130, 36);
            this.button2.Text = "Utwórz e-maile dla zaznaczonych";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(1018, 152);
            this.label39.Name = "label39";
            this.label39.Text = "Szablon SMS:";
            // 
            // cbSzablonySMS
            // 
            this.cbSzablonySMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzablonySMS.Location = new System.Drawing.Point(1018, 168);
            this.cbSzablonySMS.Name = "cbSzablonySMS";
            this.cbSzablonySMS.Size = new System.Drawing.Size(130, 20);
            // 
            // btUtworzSMSjeden
            // 
            this.btUtworzSMSjeden.Location = new System.Drawing.Point(1018, 194);
            this.btUtworzSMSjeden.Name = "btUtworzSMSjeden";
            this.btUtworzSMSjeden.Size = new System.Drawing.Size(130, 25);
            this.btUtworzSMSjeden.Text = "Utwórz SMS";
            this.btUtworzSMSjeden.Click += new System.EventHandler(this.btUtworzSMSjeden_Click);
            // 
            // btUtworzSMSzaznaczone
            // 
            this.btUtworzSMSzaznaczone.Location = new System.Drawing.Point(1018, 222);
            this.btUtworzSMSzaznaczone.Name = "btUtworzSMSzaznaczone";
            this.btUtworzSMSzaznaczone.Size = new System.Drawing.Size(130, 36);
            this.btUtworzSMSzaznaczone.Text = "Utwórz SMS dla zaznaczonych";
            this.btUtworzSMSzaznaczone.Click += new System.EventHandler(this.btUtworzSMSzaznaczone_Click);
            // 
            // btNowaWiadomosc
            // 
            this.btNowaWiadomosc.Location = new System.Drawing.Point(1018, 275);
            this.btNowaWiadomosc.Name = "btNowaWiadomosc";
            this.btNowaWiadomosc.Size = new System.Drawing.Size(130, 36);
            this.btNowaWiadomosc.Text = "Nowa wiadomość";
            this.btNowaWiadomosc.Click += new System.EventHandler(this.btNowaWiadomosc_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtserver1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtbaza);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtUser);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.txtPolacz);
            this.groupBox1.Controls.Add(this.buttonZapisz);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cbWspolpraca);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbFirmaWfmag);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textIdWiadomosci);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.licencja);
            this.groupBox1.Controls.Add(this.btZapiszLic);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 340);
            this.groupBox1.Text = "Serwer SQL";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Text = "Serwer:";
            // 
            // txtserver1
            // 
            this.txtserver1.Location = new System.Drawing.Point(100, 22);
            this.txtserver1.Name = "txtserver1";
            this.txtserver1.Size = new System.Drawing.Size(220, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 51);
            this.label2.Name = "label2";
            this.label2.Text = "Baza:";
            // 
            // txtbaza
            // 
            this.txtbaza.Location = new System.Drawing.Point(100, 48);
            this.txtbaza.Name = "txtbaza";
            this.txtbaza.Size = new System.Drawing.Size(220, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 77);
            this.label3.Name = "label3";
            this.label3.Text = "Użytkownik:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(100, 74);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(220, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 103);
            this.label4.Name = "label4";
            this.label4.Text = "Hasło:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 100);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(100, 126);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(200, 17);
            this.checkBox1.Text = "Autoryzacja Windows";
            // 
            // txtPolacz
            // 
            this.txtPolacz.Location = new System.Drawing.Point(100, 152);
            this.txtPolacz.Name = "txtPolacz";
            this.txtPolacz.Size = new System.Drawing.Size(105, 25);
            this.txtPolacz.Text = "Testuj połączenie";
            this.txtPolacz.Click += new System.EventHandler(this.txtPolacz_Click);
            // 
            // buttonZapisz
            // 
            this.buttonZapisz.Location = new System.Drawing.Point(215, 152);
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Size = new System.Drawing.Size(105, 25);
            this.buttonZapisz.Text = "Zapisz";
            this.buttonZapisz.Click += new System.EventHandler(this.buttonZapisz_Click_1);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 195);
            this.label7.Name = "label7";
            this.label7.Text = "Współpraca z:";
            // 
            // cbWspolpraca
            // 
            this.cbWspolpraca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWspolpraca.Items.AddRange(new object[] {
            "Subiekt GT lub Rewizor GT",
            "Subiekt NEXO lub Rewizor NEXO",
            "WF-MAG",
            "CDN Optima",
            "Tryb samodzielny VeldaniaNEX"});
            this.cbWspolpraca.Location = new System.Drawing.Point(100, 192);
            this.cbWspolpraca.Name = "cbWspolpraca";
            this.cbWspolpraca.Size = new System.Drawing.Size(220, 20);
            this.cbWspolpraca.SelectedIndexChanged += new System.EventHandler(this.cbWspolpraca_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 222);
            this.label8.Name = "label8";
            this.label8.Text = "Firma WF-MAG:";
            // 
            // cbFirmaWfmag
            // 
            this.cbFirmaWfmag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirmaWfmag.Location = new System.Drawing.Point(100, 219);
            this.cbFirmaWfmag.Name = "cbFirmaWfmag";
            this.cbFirmaWfmag.Size = new System.Drawing.Size(220, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 249);
            this.label6.Name = "label6";
            this.label6.Text = "Moje ID:";
            // 
            // textIdWiadomosci
            // 
            this.textIdWiadomosci.Location = new System.Drawing.Point(100, 246);
            this.textIdWiadomosci.Name = "textIdWiadomosci";
            this.textIdWiadomosci.Size = new System.Drawing.Size(220, 20);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 276);
            this.label29.Name = "label29";
            this.label29.Text = "Licencja:";
            // 
            // licencja
            // 
            this.licencja.Location = new System.Drawing.Point(100, 273);
            this.licencja.Name = "licencja";
            this.licencja.Size = new System.Drawing.Size(220, 20);
            // 
            // btZapiszLic
            // 
            this.btZapiszLic.Location = new System.Drawing.Point(215, 299);
            this.btZapiszLic.Name = "btZapiszLic";
            this.btZapiszLic.Size = new System.Drawing.Size(105, 25);
            this.btZapiszLic.Text = "Zapisz licencję";
            this.btZapiszLic.Click += new System.EventHandler(this.btZapiszLic_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.richNaglowki);
            this.groupBox2.Controls.Add(this.richPozycje);
            this.groupBox2.Location = new System.Drawing.Point(342, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 165);
            this.groupBox2.Text = "Subiekt NEXO: nagłówki / pozycje";
            // 
            // richNaglowki
            // 
            this.richNaglowki.Location = new System.Drawing.Point(6, 18);
            this.richNaglowki.Name = "richNaglowki";
            this.richNaglowki.Size = new System.Drawing.Size(190, 140);
            this.richNaglowki.Text = "SELECT podm.Id id, CONVERT(bit, 0) AS Wybrane, podm.Sygnatura_PelnaSygnatura Symbol, firmy.Nazwa Nazwa, podm.NIPSformatowany NIP,\n sum(case when r.Rodzaj=2 then -r.KwotaPierwotna else r.KwotaPierwotna end) [Wartość z dokumentu],\n sum(case when r.Rodzaj=2 then -r.KwotaPozostala else r.KwotaPozostala end) [Pozostało do zapłaty],\n DATEDIFF(day, min(case when r.Rodzaj=1 then r.TerminPlatnosci end), GETDATE()) [MAX dni],\n isnull((select max(k.Wartosc) from [ModelDanychContainer].[Kontakty] k where k.Podstawowy=1 and k.Rodzaj_Id={@pole@} and k.Wartosc<>'' and k.Podmiot_Id=podm.Id),'Brak e-maila') [E-mail],\n case when len(isnull(podm.Telefon,''))<9 then 'Brak lub zły tel.' else podm.Telefon end Telefon,\n sz.KodPocztowy+' '+sz.Miejscowosc miasto, sz.Ulica+' '+sz.NrDomu+case when sz.NrLokalu<>'' then '/'+sz.NrLokalu else '' end ulica, sz.Miejscowosc Miejscowość\nFROM [ModelDanychContainer].[Rozrachunki] r\n join [ModelDanychContainer].[Podmioty] podm on podm.Id=r.Podmiot_Id\n left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id\n left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on lacz.Podmiot_Id=podm.Id\n left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id\n left join [ModelDanychContainer].[AdresySzczegoly] sz on sz.Adres_Id=adr.Id\nwhere adr.PodmiotAdresuPodstawowego_Id>0 and r.Rodzaj in (1 {@kfs@}) and r.KwotaPozostala>0\n and (r.Rodzaj=2 or (r.TerminPlatnosci<=GETDATE()-({@od@}) and r.TerminPlatnosci>GETDATE()-({@do@})))\n and podm.Sygnatura_PelnaSygnatura+' '+firmy.Nazwa+' '+podm.NIPSformatowany+' '+sz.Miejscowosc like '%{@szukaj@}%'\ngroup by podm.Id, podm.Sygnatura_PelnaSygnatura, firmy.Nazwa, podm.NIPSformatowany, podm.Telefon, sz.KodPocztowy, sz.Miejscowosc, sz.Ulica, sz.NrDomu, sz.NrLokalu\nhaving sum(case when r.Rodzaj=2 then -r.KwotaPozostala else r.KwotaPozostala end)>0\norder by firmy.Nazwa";
            // 
            // richPozycje
            // 
            this.richPozycje.Location = new System.Drawing.Point(202, 18);
            this.richPozycje.Name = "richPozycje";
            this.richPozycje.Size = new System.Drawing.Size(190, 140);
            this.richPozycje.Text = "SELECT CONVERT(bit, 0) AS Wybrane, NumerDokumentu Numer, DataWystawienia [Data wystawienia], TerminPlatnosci [Termin płatności],\n case when Rodzaj=2 then -KwotaPierwotna else KwotaPierwotna end [Wartość z dokumentu],\n case when Rodzaj=2 then -KwotaPozostala else KwotaPozostala end [Pozostało do zapłaty],\n DATEDIFF(day, TerminPlatnosci, GETDATE()) [Dni po terminie]\nFROM [ModelDanychContainer].[Rozrachunki]\nwhere Podmiot_Id={@id@} and Rodzaj in (1 {@kfs@}) and KwotaPozostala>0\n and (Rodzaj=2 or (TerminPlatnosci<=GETDATE()-({@od@}) and TerminPlatnosci>GETDATE()-({@do@})))\norder by TerminPlatnosci";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.richNaglowkiWfmag);
            this.groupBox3.Controls.Add(this.richPozycjeWfmag);
            this.groupBox3.Location = new System.Drawing.Point(747, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 165);
            this.groupBox3.Text = "WF-MAG: nagłówki / pozycje";
            // 
            // richNaglowkiWfmag
            // 
            this.richNaglowkiWfmag.Location = new System.Drawing.Point(6, 18);
            this.richNaglowkiWfmag.Name = "richNaglowkiWfmag";
            this.richNaglowkiWfmag.Size = new System.Drawing.Size(190, 140);
            this.richNaglowkiWfmag.Text = "SELECT kh.ID_KONTRAHENTA id, CONVERT(bit, 0) AS Wybrane, kh.NAZWA Symbol, kh.NAZWA_PELNA Nazwa, kh.NIP NIP,\n sum(case when r.TYP='z' then -r.KWOTA else r.KWOTA end) [Wartość z dokumentu],\n sum(case when r.TYP='z' then -r.POZOSTALO else r.POZOSTALO end) [Pozostało do zapłaty],\n DATEDIFF(day, min(case when r.TYP='n' then r.TERMIN_PLATNOSCI end), GETDATE()) [MAX dni],\n case when isnull(prac.e_mail,'')='' then 'Brak e-maila' else prac.e_mail end [E-mail],\n case when len(isnull(prac.TEL_KOM,''))<9 then 'Brak lub zły tel.' else prac.TEL_KOM end Telefon,\n kh.KOD_POCZTOWY+' '+kh.MIEJSCOWOSC miasto, kh.ULICA_LOKAL ulica, kh.MIEJSCOWOSC Miejscowość\nFROM ROZRACHUNEK r\n join KONTRAHENT kh on kh.ID_KONTRAHENTA=r.ID_KONTRAHENTA\n left join KONTAKT prac on prac.ID_KONTRAHENTA=kh.ID_KONTRAHENTA and prac.DOMYSLNY=1\nwhere r.ID_FIRMY={@firma@} and r.TYP in ('n' {@kfs@}) and r.POZOSTALO>0\n and (r.TYP='z' or (r.TERMIN_PLATNOSCI<=GETDATE()-({@od@}) and r.TERMIN_PLATNOSCI>GETDATE()-({@do@})))\n and kh.NAZWA+' '+kh.NAZWA_PELNA+' '+kh.NIP+' '+kh.MIEJSCOWOSC like '%{@szukaj@}%'\ngroup by kh.ID_KONTRAHENTA, kh.NAZWA, kh.NAZWA_PELNA, kh.NIP, prac.e_mail, prac.TEL_KOM, kh.KOD_POCZTOWY, kh.MIEJSCOWOSC, kh.ULICA_LOKAL\nhaving sum(case when r.TYP='z' then -r.POZOSTALO else r.POZOSTALO end)>0\norder by kh.NAZWA";
            // 
            // richPozycjeWfmag
            // 
            this.richPozycjeWfmag.Location = new System.Drawing.Point(202, 18);
            this.richPozycjeWfmag.Name = "richPozycjeWfmag";
            this.richPozycjeWfmag.Size = new System.Drawing.Size(190, 140);
            this.richPozycjeWfmag.Text = "SELECT CONVERT(bit, 0) AS Wybrane, NUMER Numer, DATA_DOKUMENTU [Data wystawienia], TERMIN_PLATNOSCI [Termin płatności],\n case when TYP='z' then -KWOTA else KWOTA end [Wartość z dokumentu],\n case when TYP='z' then -POZOSTALO else POZOSTALO end [Pozostało do zapłaty],\n DATEDIFF(day, TERMIN_PLATNOSCI, GETDATE()) [Dni po terminie]\nFROM ROZRACHUNEK\nwhere ID_KONTRAHENTA={@id@} and ID_FIRMY={@firma@} and TYP in ('n' {@kfs@}) and POZOSTALO>0\n and (TYP='z' or (TERMIN_PLATNOSCI<=GETDATE()-({@od@}) and TERMIN_PLATNOSCI>GETDATE()-({@do@})))\norder by TERMIN_PLATNOSCI";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.richNaglowkiOptima);
            this.groupBox4.Controls.Add(this.richPozycjeOptima);
            this.groupBox4.Location = new System.Drawing.Point(342, 176);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 165);
            this.groupBox4.Text = "CDN Optima: nagłówki / pozycje";
            // 
            // richNaglowkiOptima
            // 
            this.richNaglowkiOptima.Location = new System.Drawing.Point(6, 18);
            this.richNaglowkiOptima.Name = "richNaglowkiOptima";
            this.richNaglowkiOptima.Size = new System.Drawing.Size(190, 140);
            this.richNaglowkiOptima.Text = "SELECT k.Knt_KntId id, CONVERT(bit, 0) AS Wybrane, k.Knt_Kod Symbol, rtrim(k.Knt_Nazwa1+' '+k.Knt_Nazwa2+' '+k.Knt_Nazwa3) Nazwa, k.Knt_Nip NIP,\n sum(case when r.Roz_Typ=40 then -r.Roz_Kwota else r.Roz_Kwota end) [Wartość z dokumentu],\n sum(case when r.Roz_Typ=40 then -r.Roz_Pozostalo else r.Roz_Pozostalo end) [Pozostało do zapłaty],\n DATEDIFF(day, min(case when r.Roz_Typ=1 then r.Roz_Termin end), GETDATE()) [MAX dni],\n case when isnull(k.Knt_Email,'')='' then 'Brak e-maila' else k.Knt_Email end [E-mail],\n case when len(isnull(k.Knt_Telefon1,''))<9 then 'Brak lub zły tel.' else k.Knt_Telefon1 end Telefon,\n k.Knt_KodPocztowy+' '+k.Knt_Miasto miasto, k.Knt_Ulica+' '+k.Knt_NrDomu+case when k.Knt_NrLokalu<>'' then '/'+k.Knt_NrLokalu else '' end ulica, k.Knt_Miasto Miejscowość\nFROM CDN.Rozrachunki r\n join CDN.Kontrahenci k on k.Knt_KntId=r.Roz_KntId\nwhere r.Roz_Typ in (1 {@kfs@}) and r.Roz_Pozostalo>0\n and (r.Roz_Typ=40 or (r.Roz_Termin<=GETDATE()-({@od@}) and r.Roz_Termin>GETDATE()-({@do@})))\n and k.Knt_Kod+' '+k.Knt_Nazwa1+' '+k.Knt_Nazwa2+' '+k.Knt_Nip+' '+k.Knt_Miasto like '%{@szukaj@}%'\ngroup by k.Knt_KntId, k.Knt_Kod, k.Knt_Nazwa1, k.Knt_Nazwa2, k.Knt_Nazwa3, k.Knt_Nip, k.Knt_Email, k.Knt_Telefon1, k.Knt_KodPocztowy, k.Knt_Miasto, k.Knt_Ulica, k.Knt_NrDomu, k.Knt_NrLokalu\nhaving sum(case when r.Roz_Typ=40 then -r.Roz_Pozostalo else r.Roz_Pozostalo end)>0\norder by k.Knt_Kod";
            // 
            // richPozycjeOptima
            // 
            this.richPozycjeOptima.Location = new System.Drawing.Point(202, 18);
            this.richPozycjeOptima.Name = "richPozycjeOptima";
            this.richPozycjeOptima.Size = new System.Drawing.Size(190, 140);
            this.richPozycjeOptima.Text = "SELECT CONVERT(bit, 0) AS Wybrane, Roz_Numer Numer, Roz_DataDok [Data wystawienia], Roz_Termin [Termin płatności],\n case when Roz_Typ=40 then -Roz_Kwota else Roz_Kwota end [Wartość z dokumentu],\n case when Roz_Typ=40 then -Roz_Pozostalo else Roz_Pozostalo end [Pozostało do zapłaty],\n DATEDIFF(day, Roz_Termin, GETDATE()) [Dni po terminie]\nFROM CDN.Rozrachunki\nwhere Roz_KntId={@id@} and Roz_Typ in (1 {@kfs@}) and Roz_Pozostalo>0\n and (Roz_Typ=40 or (Roz_Termin<=GETDATE()-({@od@}) and Roz_Termin>GETDATE()-({@do@})))\norder by Roz_Termin";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.richNaglowkiVeldaniaNEX);
            this.groupBox5.Controls.Add(this.richPozycjeVeldaniaNEX);
            this.groupBox5.Location = new System.Drawing.Point(747, 176);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(400, 165);
            this.groupBox5.Text = "Tryb samodzielny: nagłówki / pozycje";
            // 
            // richNaglowkiVeldaniaNEX
            // 
            this.richNaglowkiVeldaniaNEX.Location = new System.Drawing.Point(6, 18);
            this.richNaglowkiVeldaniaNEX.Name = "richNaglowkiVeldaniaNEX";
            this.richNaglowkiVeldaniaNEX.Size = new System.Drawing.Size(190, 140);
            this.richNaglowkiVeldaniaNEX.Text = "SELECT k.kh_id id, CONVERT(bit, 0) AS Wybrane, k.kh_symbol Symbol, k.kh_nazwapelna Nazwa, k.kh_nip NIP,\n sum(r.roz_wartosc) [Wartość z dokumentu], sum(r.roz_pozostalo) [Pozostało do zapłaty], DATEDIFF(day, min(r.roz_terminPlatnosci), GETDATE()) [MAX dni],\n case when isnull(k.kh_email,'')='' then 'Brak e-maila' else k.kh_email end [E-mail],\n case when len(isnull(k.kh_telefon,''))<9 then 'Brak lub zły tel.' else k.kh_telefon end Telefon,\n k.kh_kod+' '+k.kh_miasto miasto, k.kh_ulica+' '+k.kh_nrdomu+case when k.kh_nrlokalu<>'' then '/'+k.kh_nrlokalu else '' end ulica, k.kh_miasto Miejscowość\nFROM nex_wyp__rozrachunki r\n join nex_wyp__kontrahenci k on k.kh_id=r.roz_khId\nwhere r.roz_typ in ('N' {@kfs@}) and r.roz_pozostalo>0 and r.roz_terminPlatnosci<=GETDATE()-({@od@}) and r.roz_terminPlatnosci>GETDATE()-({@do@})\n and k.kh_symbol+' '+k.kh_nazwapelna+' '+k.kh_nip+' '+k.kh_miasto like '%{@szukaj@}%'\ngroup by k.kh_id, k.kh_symbol, k.kh_nazwapelna, k.kh_nip, k.kh_email, k.kh_telefon, k.kh_kod, k.kh_miasto, k.kh_ulica, k.kh_nrdomu, k.kh_nrlokalu\norder by k.kh_symbol";
            // 
            // richPozycjeVeldaniaNEX
            // 
            this.richPozycjeVeldaniaNEX.Location = new System.Drawing.Point(202, 18);
            this.richPozycjeVeldaniaNEX.Name = "richPozycjeVeldaniaNEX";
            this.richPozycjeVeldaniaNEX.Size = new System.Drawing.Size(190, 140);
            this.richPozycjeVeldaniaNEX.Text = "SELECT CONVERT(bit, 0) AS Wybrane, roz_numer Numer, roz_dataWystawienia [Data wystawienia], roz_terminPlatnosci [Termin płatności],\n roz_wartosc [Wartość z dokumentu], roz_pozostalo [Pozostało do zapłaty], DATEDIFF(day, roz_terminPlatnosci, GETDATE()) [Dni po terminie]\nFROM nex_wyp__rozrachunki\nwhere roz_khId={@id@} and roz_typ in ('N' {@kfs@}) and roz_pozostalo>0\n and roz_terminPlatnosci<=GETDATE()-({@od@}) and roz_terminPlatnosci>GETDATE()-({@do@})\norder by roz_terminPlatnosci";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.txtserwer);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.txtport);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.txtlogin);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.txthaslo);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.txtemail);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.txtNazwa);
            this.groupBox6.Controls.Add(this.checkedwymaga);
            this.groupBox6.Controls.Add(this.checkssl);
            this.groupBox6.Controls.Add(this.checktest);
            this.groupBox6.Controls.Add(this.chKopiaWiadomosci);
            this.groupBox6.Controls.Add(this.button4);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(420, 340);
            this.groupBox6.Text = "Poczta e-mail (SMTP)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 25);
            this.label10.Name = "label10";
            this.label10.Text = "Serwer SMTP:";
            // 
            // txtserwer
            // 
            this.txtserwer.Location = new System.Drawing.Point(120, 22);
            this.txtserwer.Name = "txtserwer";
            this.txtserwer.Size = new System.Drawing.Size(280, 20);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 51);
            this.label11.Name = "label11";
            this.label11.Text = "Port:";
            // 
            // txtport
            // 
            this.txtport.Location = new System.Drawing.Point(120, 48);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(80, 20);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 77);
            this.label13.Name = "label13";
            this.label13.Text = "Login:";
            // 
            // txtlogin
            // 
            this.txtlogin.Location = new System.Drawing.Point(120, 74);
            this.txtlogin.Name = "txtlogin";
            this.txtlogin.Size = new System.Drawing.Size(280, 20);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 103);
            this.label14.Name = "label14";
            this.label14.Text = "Hasło:";
            // 
            // txthaslo
            // 
            this.txthaslo.Location = new System.Drawing.Point(120, 100);
            this.txthaslo.Name = "txthaslo";
            this.txthaslo.PasswordChar = '*';
            this.txthaslo.Size = new System.Drawing.Size(280, 20);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 129);
            this.label16.Name = "label16";
            this.label16.Text = "E-mail nadawcy:";
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(120, 126);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(280, 20);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 155);
            this.label25.Name = "label25";
            this.label25.Text = "Nazwa nadawcy:";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(120, 152);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(280, 20);
            // 
            // checkedwymaga
            // 
            this.checkedwymaga.Location = new System.Drawing.Point(120, 178);
            this.checkedwymaga.Name = "checkedwymaga";
            this.checkedwymaga.Size = new System.Drawing.Size(150, 17);
            this.checkedwymaga.Text = "Wymaga autoryzacji";
            // 
            // checkssl
            // 
            this.checkssl.Location = new System.Drawing.Point(280, 178);
            this.checkssl.Name = "checkssl";
            this.checkssl.Size = new System.Drawing.Size(100, 17);
            this.checkssl.Text = "SSL";
            // 
            // checktest
            // 
            this.checktest.Location = new System.Drawing.Point(120, 204);
            this.checktest.Name = "checktest";
            this.checktest.Size = new System.Drawing.Size(280, 17);
            this.checktest.Text = "Tryb testowy (tylko do nadawcy)";
            this.checktest.CheckedChanged += new System.EventHandler(this.checktest_CheckedChanged);
            // 
            // chKopiaWiadomosci
            // 
            this.chKopiaWiadomosci.Location = new System.Drawing.Point(120, 230);
            this.chKopiaWiadomosci.Name = "chKopiaWiadomosci";
            this.chKopiaWiadomosci.Size = new System.Drawing.Size(280, 17);
            this.chKopiaWiadomosci.Text = "Kopia wiadomości do nadawcy";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(120, 260);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(160, 25);
            this.button4.Text = "Wyślij testowy e-mail";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(440, 16);
            this.label38.Name = "label38";
            this.label38.Text = "Centrum SMS:";
            // 
            // cbCentrumSMS
            // 
            this.cbCentrumSMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCentrumSMS.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cbCentrumSMS.Location = new System.Drawing.Point(560, 13);
            this.cbCentrumSMS.Name = "cbCentrumSMS";
            this.cbCentrumSMS.Size = new System.Drawing.Size(80, 20);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(440, 42);
            this.label32.Name = "label32";
            this.label32.Text = "Login SMS:";
            // 
            // textLoginSMS
            // 
            this.textLoginSMS.Location = new System.Drawing.Point(560, 39);
            this.textLoginSMS.Name = "textLoginSMS";
            this.textLoginSMS.Size = new System.Drawing.Size(200, 20);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(440, 68);
            this.label33.Name = "label33";
            this.label33.Text = "Hasło SMS:";
            // 
            // textHasloSMS
            // 
            this.textHasloSMS.Location = new System.Drawing.Point(560, 65);
            this.textHasloSMS.Name = "textHasloSMS";
            this.textHasloSMS.PasswordChar = '*';
            this.textHasloSMS.Size = new System.Drawing.Size(200, 20);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(440, 94);
            this.label34.Name = "label34";
            this.label34.Text = "Nadawca SMS:";
            // 
            // textECOsms
            // 
            this.textECOsms.Location = new System.Drawing.Point(560, 91);
            this.textECOsms.Name = "textECOsms";
            this.textECOsms.Size = new System.Drawing.Size(200, 20);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(440, 120);
            this.label35.Name = "label35";
            this.label35.Text = "Telefon testowy:";
            // 
            // textTelSMS
            // 
            this.textTelSMS.Location = new System.Drawing.Point(560, 117);
            this.textTelSMS.Name = "textTelSMS";
            this.textTelSMS.Size = new System.Drawing.Size(200, 20);
            // 
            // chTestSMS
            // 
            this.chTestSMS.Location = new System.Drawing.Point(560, 143);
            this.chTestSMS.Name = "chTestSMS";
            this.chTestSMS.Size = new System.Drawing.Size(250, 17);
            this.chTestSMS.Text = "Tryb testowy SMS (tylko na telefon testowy)";
            this.chTestSMS.CheckedChanged += new System.EventHandler(this.chTestSMS_CheckedChanged);
            // 
            // btTestSMS
            // 
            this.btTestSMS.Location = new System.Drawing.Point(560, 169);
            this.btTestSMS.Name = "btTestSMS";
            this.btTestSMS.Size = new System.Drawing.Size(150, 25);
            this.btTestSMS.Text = "Wyślij testowy SMS";
            this.btTestSMS.Click += new System.EventHandler(this.btTestSMS_Click);
            // 
            // liKupSMS2
            // 
            this.liKupSMS2.AutoSize = true;
            this.liKupSMS2.Location = new System.Drawing.Point(560, 204);
            this.liKupSMS2.Name = "liKupSMS2";
            this.liKupSMS2.Text = "Stan konta SMS";
            this.liKupSMS2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liKupSMS2_LinkClicked);
            // 
            // liKupSMS
            // 
            this.liKupSMS.AutoSize = true;
            this.liKupSMS.Location = new System.Drawing.Point(560, 224);
            this.liKupSMS.Name = "liKupSMS";
            this.liKupSMS.Text = "Kup pakiet SMS";
            this.liKupSMS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liKupSMS_LinkClicked);
            // 
            // liStanSMS
            // 
            this.liStanSMS.AutoSize = true;
            this.liStanSMS.Location = new System.Drawing.Point(560, 244);
            this.liStanSMS.Name = "liStanSMS";
            this.liStanSMS.Text = "Cennik pakietów SMS";
            this.liStanSMS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liStanSMS_LinkClicked);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(3, 391);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(1160, 400);
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btNowe);
            this.tabPage5.Controls.Add(this.button5);
            this.tabPage5.Controls.Add(this.button6);
            this.tabPage5.Controls.Add(this.btWyslij);
            this.tabPage5.Controls.Add(this.btWyslijWybrane);
            this.tabPage5.Controls.Add(this.bt_usun);
            this.tabPage5.Controls.Add(this.chMojeEmail);
            this.tabPage5.Controls.Add(this.liZaznaczWiad);
            this.tabPage5.Controls.Add(this.liOdznaczWiad);
            this.tabPage5.Controls.Add(this.textSzukajEmail);
            this.tabPage5.Controls.Add(this.btSzukajEmail);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.lbIloscEmail);
            this.tabPage5.Controls.Add(this.dgvWiadomosci);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Text = "E-maile";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.button11);
            this.tabPage6.Controls.Add(this.button10);
            this.tabPage6.Controls.Add(this.button9);
            this.tabPage6.Controls.Add(this.button7);
            this.tabPage6.Controls.Add(this.btWyslijSMS);
            this.tabPage6.Controls.Add(this.btWyslijSMSWybrane);
            this.tabPage6.Controls.Add(this.button12);
            this.tabPage6.Controls.Add(this.chMojeSMS);
            this.tabPage6.Controls.Add(this.linkLabel1);
            this.tabPage6.Controls.Add(this.linkLabel2);
            this.tabPage6.Controls.Add(this.textSzukajSMS);
            this.tabPage6.Controls.Add(this.btSzukajSMS);
            this.tabPage6.Controls.Add(this.label40);
            this.tabPage6.Controls.Add(this.lbIloscSMS);
            this.tabPage6.Controls.Add(this.dgvWiadomosciSMS);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Text = "SMS";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.rBlad);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Text = "Błędy";
            // 
            // btNowe
            // 
            this.btNowe.Location = new System.Drawing.Point(3, 3);
            this.btNowe.Name = "btNowe";
            this.btNowe.Size = new System.Drawing.Size(120, 25);
            this.btNowe.Text = "Do wysłania";
            this.btNowe.Click += new System.EventHandler(this.btNowe_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(3, 30);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(120, 25);
            this.button5.Text = "Wysłane";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(3, 57);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(120, 25);
            this.button6.Text = "Wszystkie";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // btWyslij
            // 
            this.btWyslij.Location = new System.Drawing.Point(3, 84);
            this.btWyslij.Name = "btWyslij";
            this.btWyslij.Size = new System.Drawing.Size(120, 25);
            this.btWyslij.Text = "Wyślij wszystkie";
            this.btWyslij.Click += new System.EventHandler(this.btWyslij_Click);
            // 
            // btWyslijWybrane
            // 
            this.btWyslijWybrane.Location = new System.Drawing.Point(3, 111);
            this.btWyslijWybrane.Name = "btWyslijWybrane";
            this.btWyslijWybrane.Size = new System.Drawing.Size(120, 25);
            this.btWyslijWybrane.Text = "Wyślij zaznaczone";
            this.btWyslijWybrane.Click += new System.EventHandler(this.btWyslijWybrane_Click);
            // 
            // bt_usun
            // 
            this.bt_usun.Location = new System.Drawing.Point(3, 138);
            this.bt_usun.Name = "bt_usun";
            this.bt_usun.Size = new System.Drawing.Size(120, 25);
            this.bt_usun.Text = "Usuń zaznaczone";
            this.bt_usun.Click += new System.EventHandler(this.bt_usun_Click);
            // 
            // chMojeEmail
            // 
            this.chMojeEmail.Location = new System.Drawing.Point(3, 168);
            this.chMojeEmail.Name = "chMojeEmail";
            this.chMojeEmail.Size = new System.Drawing.Size(120, 17);
            this.chMojeEmail.Text = "Tylko moje";
            this.chMojeEmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chMojeEmail_MouseClick);
            // 
            // liZaznaczWiad
            // 
            this.liZaznaczWiad.AutoSize = true;
            this.liZaznaczWiad.Location = new System.Drawing.Point(3, 192);
            this.liZaznaczWiad.Name = "liZaznaczWiad";
            this.liZaznaczWiad.Text = "Zaznacz wszystkie";
            this.liZaznaczWiad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liZaznaczWiad_LinkClicked);
            // 
            // liOdznaczWiad
            // 
            this.liOdznaczWiad.AutoSize = true;
            this.liOdznaczWiad.Location = new System.Drawing.Point(3, 210);
            this.liOdznaczWiad.Name = "liOdznaczWiad";
            this.liOdznaczWiad.Text = "Odznacz wszystkie";
            this.liOdznaczWiad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liOdznaczWiad_LinkClicked);
            // 
            // textSzukajEmail
            // 
            this.textSzukajEmail.Location = new System.Drawing.Point(3, 232);
            this.textSzukajEmail.Name = "textSzukajEmail";
            this.textSzukajEmail.Size = new System.Drawing.Size(120, 20);
            this.textSzukajEmail.TextChanged += new System.EventHandler(this.textSzukajEmail_TextChanged);
            // 
            // btSzukajEmail
            // 
            this.btSzukajEmail.Location = new System.Drawing.Point(3, 256);
            this.btSzukajEmail.Name = "btSzukajEmail";
            this.btSzukajEmail.Size = new System.Drawing.Size(120, 25);
            this.btSzukajEmail.Text = "Szukaj";
            this.btSzukajEmail.Click += new System.EventHandler(this.btSzukajEmail_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(3, 288);
            this.label36.Name = "label36";
            this.label36.Text = "Ilość:";
            // 
            // lbIloscEmail
            // 
            this.lbIloscEmail.AutoSize = true;
            this.lbIloscEmail.Location = new System.Drawing.Point(45, 288);
            this.lbIloscEmail.Name = "lbIloscEmail";
            this.lbIloscEmail.Text = "0";
            // 
            // dgvWiadomosci
            // 
            this.dgvWiadomosci.AllowUserToAddRows = false;
            this.dgvWiadomosci.AllowUserToDeleteRows = false;
            this.dgvWiadomosci.BackgroundColor = System.Drawing.Color.White;
            this.dgvWiadomosci.RowHeadersVisible = false;
            this.dgvWiadomosci.Location = new System.Drawing.Point(129, 3);
            this.dgvWiadomosci.Name = "dgvWiadomosci";
            this.dgvWiadomosci.Size = new System.Drawing.Size(1000, 330);
            this.dgvWiadomosci.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWiadomosci_CellDoubleClick);
            this.dgvWiadomosci.Sorted += new System.EventHandler(this.dgvWiadomosci_Sorted);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(3, 3);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(120, 25);
            this.button11.Text = "Do wysłania";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(3, 30);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(120, 25);
            this.button10.Text = "Wysłane";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(3, 57);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(120, 25);
            this.button9.Text = "Wszystkie";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(3, 84);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(120, 25);
            this.button7.Text = "Zaplanowane";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // btWyslijSMS
            // 
            this.btWyslijSMS.Location = new System.Drawing.Point(3, 111);
            this.btWyslijSMS.Name = "btWyslijSMS";
            this.btWyslijSMS.Size = new System.Drawing.Size(120, 25);
            this.btWyslijSMS.Text = "Wyślij wszystkie";
            this.btWyslijSMS.Click += new System.EventHandler(this.btWyslijSMS_Click);
            // 
            // btWyslijSMSWybrane
            // 
            this.btWyslijSMSWybrane.Location = new System.Drawing.Point(3, 138);
            this.btWyslijSMSWybrane.Name = "btWyslijSMSWybrane";
            this.btWyslijSMSWybrane.Size = new System.Drawing.Size(120, 25);
            this.btWyslijSMSWybrane.Text = "Wyślij zaznaczone";
            this.btWyslijSMSWybrane.Click += new System.EventHandler(this.btWyslijSMSWybrane_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(3, 165);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(120, 25);
            this.button12.Text = "Usuń zaznaczone";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // chMojeSMS
            // 
            this.chMojeSMS.Location = new System.Drawing.Point(3, 195);
            this.chMojeSMS.Name = "chMojeSMS";
            this.chMojeSMS.Size = new System.Drawing.Size(120, 17);
            this.chMojeSMS.Text = "Tylko moje";
            this.chMojeSMS.Click += new System.EventHandler(this.chMojeSMS_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(3, 219);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "Zaznacz wszystkie";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(3, 237);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Odznacz wszystkie";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // textSzukajSMS
            // 
            this.textSzukajSMS.Location = new System.Drawing.Point(3, 259);
            this.textSzukajSMS.Name = "textSzukajSMS";
            this.textSzukajSMS.Size = new System.Drawing.Size(120, 20);
            this.textSzukajSMS.TextChanged += new System.EventHandler(this.textSzukajSMS_TextChanged);
            // 
            // btSzukajSMS
            // 
            this.btSzukajSMS.Location = new System.Drawing.Point(3, 283);
            this.btSzukajSMS.Name = "btSzukajSMS";
            this.btSzukajSMS.Size = new System.Drawing.Size(120, 25);
            this.btSzukajSMS.Text = "Szukaj";
            this.btSzukajSMS.Click += new System.EventHandler(this.btSzukajSMS_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(3, 315);
            this.label40.Name = "label40";
            this.label40.Text = "Ilość:";
            // 
            // lbIloscSMS
            // 
            this.lbIloscSMS.AutoSize = true;
            this.lbIloscSMS.Location = new System.Drawing.Point(45, 315);
            this.lbIloscSMS.Name = "lbIloscSMS";
            this.lbIloscSMS.Text = "0";
            // 
            // dgvWiadomosciSMS
            // 
            this.dgvWiadomosciSMS.AllowUserToAddRows = false;
            this.dgvWiadomosciSMS.AllowUserToDeleteRows = false;
            this.dgvWiadomosciSMS.BackgroundColor = System.Drawing.Color.White;
            this.dgvWiadomosciSMS.RowHeadersVisible = false;
            this.dgvWiadomosciSMS.Location = new System.Drawing.Point(129, 3);
            this.dgvWiadomosciSMS.Name = "dgvWiadomosciSMS";
            this.dgvWiadomosciSMS.Size = new System.Drawing.Size(1000, 330);
            this.dgvWiadomosciSMS.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWiadomosciSMS_CellDoubleClick);
            this.dgvWiadomosciSMS.Sorted += new System.EventHandler(this.dgvWiadomosciSMS_Sorted);
            // 
            // rBlad
            // 
            this.rBlad.Location = new System.Drawing.Point(3, 3);
            this.rBlad.Name = "rBlad";
            this.rBlad.Size = new System.Drawing.Size(1000, 330);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 794);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tabControl2);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Wezwania do zapłaty";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.liczbadni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liczbadniDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosciSMS)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
