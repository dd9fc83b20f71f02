/*
 * Main window of a Windows Forms program that keeps its options in application settings and shows
 * them in controls spread over tab pages. On load it restores the saved window bounds, copies each
 * setting into its control, then calls three loaders and clears the uruchamiam flag once that is
 * done. The form also holds two SQL strings for a stock update: the first builds a work table that
 * the second reads, writes back and drops, so they can only run in that order. The other fields
 * hold state for event handlers; of them, only WiadomosciFiltr and uruchamiam are used here.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;

namespace program
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private int nro = 0;

        private string haslo = "";
        /// <summary>
        /// Created by the field initializer, before the constructor body runs, so the client exists
        /// even when loading later fails.
        /// </summary>
        private SmsApiClient _client = new SmsApiClient();
        private string ilosc_s="";
        private string nip = "";
        private long nipliczba = 12345;
        private int nr = 2360;
        private int nrp = 2;
        /// <summary>
        /// Starts null, unlike nip, which starts as an empty string, so code reading nipbaza has to
        /// allow for null.
        /// </summary>
        private string nipbaza;
        private Int64 nipbazaliczba = 0;


        private string demo = "nie";
        private string idadr = "";

        //WYSYLANIE POZYCJI
        private string tabelaDokumentow = "";
        private string select;
        private decimal tabelaDokumentowSumaPierwotna = 0;
        private decimal tabelaDokumentowSumaAktualna = 0;
        private bool tabelaDokumentowRecznie=false;
        
        /// <summary>
        /// Starts at "nowe" and is the filter Form1_Load passes to wiadomosci on startup;
        /// WiadomosciFiltrSMS starts at the same value but is kept separately.
        /// </summary>
        private string WiadomosciFiltr = "nowe";
        private string WiadomosciFiltrSMS = "nowe";


        //auto tryb
        private string trybAuto = "";
        /// <summary>
        /// Starts true and is set false as the last step of Form1_Load, even after a caught error,
        /// so it is true only while the form is being built and loaded.
        /// </summary>
        private bool uruchamiam = true;

        /// <summary>
        /// Both tables start null; nothing in Form1_Load assigns them.
        /// </summary>
        private DataTable naglowkiTabela;
        private DataTable pozycjeTabela;
        

            /// <summary>
            /// Sums mmp_iloscspodziewana per item over the positions of documents with status 0
            /// whose mm_NumerPrzychod starts with "mm", adds the current twr_StanMagazynowy, and
            /// stores the result as suma in the new table nex_towary_aktualizacja; SELECT INTO
            /// fails if that table already exists. Example: stock 10 with pending positions of 3
            /// and 2 gives suma 15.
            /// </summary>
            string insert = " SELECT    twr_id,twr_nazwa, (sum (mmp_iloscspodziewana)+twr_StanMagazynowy)as suma into nex_towary_aktualizacja FROM         mag_Pozycje INNER JOIN twr__Towary ON mag_Pozycje.mmp_TowarId = twr__Towary.twr_Id where mmp_MMId in ( SELECT mm_Id FROM mag_Dokumenty where mm_Status =0 and mm_NumerPrzychod like 'mm%') group by twr_Id,twr_nazwa,twr_StanMagazynowy";
            /// <summary>
            /// Works only after insert has run: it copies suma into twr_StanMagazynowy, moves the
            /// same documents from status 0 to 2 so a later run does not count them again, then
            /// drops the work table so insert can create it again next time.
            /// </summary>
            string update = " update twr__Towary set twr_StanMagazynowy = suma from nex_towary_aktualizacja where nex_towary_aktualizacja.twr_id = twr__Towary.twr_Id update mag_Dokumenty  set mm_Status = 2 where  mm_NumerPrzychod like 'mm%' and mm_Status=0 drop table nex_towary_aktualizacja";


        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the window and fills each control from the setting that buttonZapisz_Click_1
        /// saves it to, then loads the lists. A database error is shown, and the settings tabs stay
        /// usable.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // A stored width of 0 or below leaves the designer's location and size untouched;
            // otherwise the location is applied before the width and height.
            if (Properties.Settings.Default.w > 0)
            {
                Location = Properties.Settings.Default.locaton;
                Width = Properties.Settings.Default.w;
                Height = Properties.Settings.Default.h;
            }
            txtUser.Text = Properties.Settings.Default.User;
            txtPassword.Text = Properties.Settings.Default.Password;
            txtserver1.Text = Properties.Settings.Default.server1;
            checkBox1.Checked = Properties.Settings.Default.Autoryzacja;
            txtbaza.Text = Properties.Settings.Default.baza;
            // The pairing of controls and settings here does not follow their names, e.g.
            // txtserwer reads user2 and txtport reads server3, so any change must match the
            // setting each control is saved to.
            txtserwer.Text = Properties.Settings.Default.user2;
            txtlogin.Text = Properties.Settings.Default.password2;
            txtNazwa.Text = Properties.Settings.Default.nazwaWyswietlana;
            txtemail.Text = Properties.Settings.Default.server2;
            checkedwymaga.Checked = Properties.Settings.Default.autoryzacja2;
            txthaslo.Text = Properties.Settings.Default.baza2;
            txtport.Text = Properties.Settings.Default.server3;
            checkssl.Checked = Properties.Settings.Default.autoryzacja3;
            chKopiaWiadomosci.Checked = Properties.Settings.Default.kopiaWiadomosci;
            cbCentrumSMS.Text = Properties.Settings.Default.centrumSms;
            textLoginSMS.Text = Properties.Settings.Default.loginSMS;
            textHasloSMS.Text = Properties.Settings.Default.hasloSMS;
            textECOsms.Text = Properties.Settings.Default.ECOsms;
            textTelSMS.Text = Properties.Settings.Default.telSMS;
            chSkype.Checked = Properties.Settings.Default.skype;
            cbWspolpraca.Text = Properties.Settings.Default.wspolpraca;
            textIdWiadomosci.Text = Properties.Settings.Default.idWiadomosci;
            licencja.Text = Properties.Settings.Default.licencja_s;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
            // control's Minimum–Maximum range; this line and the next sit before the try, so such
            // a value stops the load before the loaders run and leaves uruchamiam true.
            liczbadni.Value = Properties.Settings.Default.liczbadni_s;
            liczbadniDo.Value = Properties.Settings.Default.liczbadni_sDo;
            chKFS.Checked = Properties.Settings.Default.odejmujKFS;
            chZlyEmail.Checked = Properties.Settings.Default.zlyEmail;
            chZlyTel.Checked = Properties.Settings.Default.zlyTelefon;
            chEmailHandlowy.Checked = Properties.Settings.Default.emailHandlowyWezwania;
            // The three calls share one try, so an exception in szablony also skips btLista_Click
            // and wiadomosci, and only the exception's message text is shown.
            try
            {
                szablony();
                // Reuses the button's click handler, passing null for both the sender and the
                // event arguments.
                btLista_Click(null, null);
                wiadomosci(WiadomosciFiltr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            uruchamiam = false;
        }

        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox txtUser;
        private TextBox txtPassword;
        private TextBox txtbaza;
        private TextBox txtserver1;

        private CheckBox checkBox1;
        private Button buttonZapisz;
        private Button txtPolacz;

        private Label label16;
        private Label label4;
        private Label label3;
        private Label label2;
        private TabPage tabPage3;

        private Label label14;
        private Label label13;
        private Label label11;
        private Label label10;
        private Label label1;

        private CheckBox checkedwymaga;
        private TextBox txthaslo;
        private TextBox txtemail;
        private TextBox txtlogin;
        private TextBox txtserwer;
        private CheckBox checkssl;
        private TextBox txtport;
        /// <summary>
        /// With only System.Windows.Forms imported, this is the Windows Forms timer, whose Tick
        /// event runs on the UI thread.
        /// </summary>
        private Timer timer1;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label23;
        private CheckBox checktest;
        private Label label26;
        private Label label27;
        private NumericUpDown liczbadni;

        private Button btZapiszLic;
        /// <summary>
        /// Unlike the other controls, licencja is public, so code outside the form can read or
        /// change its text.
        /// </summary>
        public TextBox licencja;
        private Label label29;
        private Label label28;
        private Label label30;
        private Button btLista;
        private DataGridView dgvPozycje;
        private DataGridView dgvNaglowki;
        private DataGridView dgvWiadomosci;
        private Button button1;
        private Label label31;
        private Button btWyslij;
        private Button button2;
        private Button bt_usun;
        private Button button3;
        private LinkLabel liOdznacz;
        private LinkLabel liZaznacz;
        private LinkLabel liOdznaczWiad;
        private LinkLabel liZaznaczWiad;
        private Button button4;
        private Button button5;
        private Button btNowe;
        private Button button6;
        private CheckBox chKopiaWiadomosci;
        private Button btWyslijWybrane;
       

        private TabControl tabControl2;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Button btWyslijSMS;
        private Label label36;
        private Label label35;
        private TextBox textTelSMS;
        private Button btTestSMS;
        private Label label34;
        private Label label32;
        private Label label33;
        private TextBox textHasloSMS;
        private TextBox textLoginSMS;
        private Button btUtworzSMSjeden;
        private Button btUtworzSMSzaznaczone;
        private Label label12;
        private ComboBox cbSzablony;
        private Label label39;
        private ComboBox cbSzablonySMS;
        private Label label40;
        private Button btWyslijSMSWybrane;
        private DataGridView dgvWiadomosciSMS;
        private LinkLabel linkLabel1;
        private Button button9;
        private LinkLabel linkLabel2;
        private Button button10;
        private CheckBox chTestSMS;
        private Button button11;
        private Button button12;

        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label37;
        private Button btSzukajNAL;
        private TextBox textSzukajNAL;
        private Button btSzukajEmail;
        private TextBox textSzukajEmail;
        private Button btSzukajSMS;
        private TextBox textSzukajSMS;
        private Label label5;
        private NumericUpDown liczbadniDo;
        private CheckBox chKFS;
        private CheckBox chSkype;
        private Label label7;
        private ComboBox cbWspolpraca;
        private RichTextBox richNaglowki;
        private RichTextBox richPozycje;
        private Label lbNipPodmiotu;
        private GroupBox groupBox6;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private Label label22;
        private GroupBox groupBox1;
        private Button btNowaWiadomosc;
        private Label label6;
        private TextBox textIdWiadomosci;
        private CheckBox chMojeEmail;
        private CheckBox chMojeSMS;
        private LinkLabel liKupSMS;
        private LinkLabel liStanSMS;
        private LinkLabel liKupSMS2;
        private Label lbIloscEmail;
        private Label lbIloscSMS;
        private LinkLabel liWypiszZaznaczonym;
        private LinkLabel liOdznaczPozycje;
        private LinkLabel liZaznaczPozycje;
        private RichTextBox richPozycjeWfmag;
        private RichTextBox richNaglowkiWfmag;
        private ComboBox cbFirmaWfmag;
        private Label label8;
        private RichTextBox richNaglowkiOptima;
        private RichTextBox richPozycjeOptima;
        private CheckBox chZlyTel;
        private CheckBox chZlyEmail;
        private Label label9;
        private CheckBox chEmailHandlowy;
        private TextBox textBlad;
        private Label label24;
        private TextBox textECOsms;
        private Label label15;
        private Button button7;
        private Label label25;
        private TextBox txtNazwa;
        private RichTextBox richNaglowkiVeldaniaNEX;
        private RichTextBox richPozycjeVeldaniaNEX;
        private TabPage tabPage4;
        private RichTextBox rBlad;
        private Label label38;
        private ComboBox cbCentrumSMS;
        private IContainer components;
        private ToolTip toolTip1;

        /// <summary>
        /// Show comes before the state change so a hidden form becomes visible again, back in its
        /// normal state.
        /// </summary>
        private void RestoreApplication()
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

    }
}
