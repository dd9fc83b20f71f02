/*
 * Loads the queued email and SMS lists, the debtor list and one debtor's open documents from SQL
 * Server into grids, keeps column widths and connection settings in application settings, and
 * queues reminder messages. Every query uses the connection string that ZrobTestConnString builds
 * from the form fields. Before a grid is refilled, tabela_Zapisz stores its widths, and after the
 * new columns are set up, tabela_odczyt puts them back, so widths a user sets survive a reload.
 * btLista_Click fills dgvNaglowki, dgvNaglowki_CellClick fills dgvPozycje for one row, and
 * dodajWezwanie turns dgvPozycje into an HTML table and inserts a new 'N' row into
 * nex_email_wiadomosci.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Threading;
using System.Windows.Forms;

using System.Security.Cryptography.X509Certificates;

namespace program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the email template combo (sz_typ 'E') and the SMS template combo (sz_typ 'S').
        /// Each list starts with an extra row with id 0, " Automat"; dodajWezwanie treats id 0 as
        /// "pick by days overdue". The leading space sorts this row ahead of template names that
        /// begin with a letter.
        /// </summary>
        private void szablony()
        {
            // załadowanie szablonów
            SqlConnection conn2 = new SqlConnection(ZrobTestConnString());
            string SQL2= "select 0 id, ' Automat' nazwa union select sz_id,sz_nazwa from nex_email_szablony where sz_status='true' and sz_typ='E' order by nazwa";
            SqlDataAdapter sqlda2 = new SqlDataAdapter(SQL2, conn2);
            DataTable ds2 = new DataTable();
            // SqlDataAdapter.Fill opens a closed connection and closes it again itself, so ds2 is
            // already full before conn2.Open; the open connection plays no part in the binding
            // below.
            sqlda2.Fill(ds2);
            conn2.Open();
            cbSzablony.DataSource = ds2;
            cbSzablony.ValueMember = "id";
            cbSzablony.DisplayMember = "nazwa";
            conn2.Close();

            string SQL3 = "select 0 id, ' Automat' nazwa union select sz_id,sz_nazwa from nex_email_szablony where sz_status='true' and sz_typ='S' order by nazwa";
            SqlDataAdapter sqlda3 = new SqlDataAdapter(SQL3, conn2);
            DataTable ds3 = new DataTable();
            sqlda3.Fill(ds3);
            conn2.Open();
            cbSzablonySMS.DataSource = ds3;
            cbSzablonySMS.ValueMember = "id";
            cbSzablonySMS.DisplayMember = "nazwa";
            conn2.Close();
        }

        /// <summary>
        /// Stores the current widths of one of four known grids in its own setting, joined with
        /// ';', for example widths 25, 120 and 80 become "25;120;80;". A grid with any other name,
        /// or with no columns, is skipped, and any error is swallowed.
        /// </summary>
        private void tabela_Zapisz(DataGridView dgv)
        {
            //Zapis szerokości naglowki
            if (dgv.Columns.Count > 0)
            {
                if (dgv.Name == "dgvNaglowki")
                {
                    try
                    {
                        int i = 0;
                        Properties.Settings.Default.TabelaNaglowki = "";
                        // Widths are taken by column index, not by display order. Adding, removing
                        // or reordering columns in a query therefore moves saved widths onto
                        // different columns at the next restore.
                        foreach (DataGridViewColumn column in dgv.Columns)
                        {
                            Properties.Settings.Default.TabelaNaglowki = Properties.Settings.Default.TabelaNaglowki + dgv.Columns[i].Width.ToString() + ";";

                            i++;
                        }
                        Properties.Settings.Default.TabelaNaglowki.TrimEnd(';');
                        Properties.Settings.Default.Save();
                    }
                    catch { }
                }

                if (dgv.Name == "dgvPozycje")
                {
                    try
                    {
                        int i = 0;
                        Properties.Settings.Default.TabelaDokumenty = "";
                        foreach (DataGridViewColumn column in dgv.Columns)
                        {
                            Properties.Settings.Default.TabelaDokumenty =  Properties.Settings.Default.TabelaDokumenty + dgv.Columns[i].Width.ToString() +";";
                           
                            i++;
                        }
                        Properties.Settings.Default.TabelaDokumenty.TrimEnd(';');
                        Properties.Settings.Default.Save();
                    }
                    catch { }
                }

                if (dgv.Name == "dgvWiadomosci")
                {
                    try
                    {
                        int i = 0;
                        Properties.Settings.Default.TabelaWiadomosci = "";
                        foreach (DataGridViewColumn column in dgv.Columns)
                        {
                            Properties.Settings.Default.TabelaWiadomosci = Properties.Settings.Default.TabelaWiadomosci + dgv.Columns[i].Width.ToString() + ";";
                            i++;
                        }
                        Properties.Settings.Default.TabelaWiadomosci.TrimEnd(';');
                        Properties.Settings.Default.Save();
                    }
                    catch { }
                }

                if (dgv.Name == "dgvWiadomosciSMS")
                {
                    try
                    {
                        int i = 0;
                        Properties.Settings.Default.TabelaWiadomosciSMS = "";
                        foreach (DataGridViewColumn column in dgv.Columns)
                        {
                            Properties.Settings.Default.TabelaWiadomosciSMS = Properties.Settings.Default.TabelaWiadomosciSMS + dgv.Columns[i].Width.ToString() + ";";
                            i++;
                        }
                        Properties.Settings.Default.TabelaWiadomosciSMS.TrimEnd(';');
                        Properties.Settings.Default.Save();
                    }
                    catch { }
                }

            }
        }


        /// <summary>
        /// Reads the saved width string for the grid by its name and applies the widths by column
        /// index. The TabelaNaglowki string is the default for unknown names. With "25;120;80;"
        /// Split gives four items, the last empty, and a three-column grid never reaches it. If the
        /// string has fewer widths than the grid has columns, or holds an empty or non-numeric
        /// item, Convert.ToInt16 or the index throws. The catch then stops the loop: earlier
        /// columns keep their restored widths and the rest keep what they had.
        /// </summary>
        private void tabela_odczyt(DataGridView dgv)
        {
            //Odczyt szerokości  TabelaNaglowki
            try {
                String[] kol = Properties.Settings.Default.TabelaNaglowki.Split(';');
                if (dgv.Name == "dgvNaglowki") { kol = Properties.Settings.Default.TabelaNaglowki.Split(';'); }
                if (dgv.Name == "dgvPozycje") { kol = Properties.Settings.Default.TabelaDokumenty.Split(';'); }
                if (dgv.Name == "dgvWiadomosci") { kol = Properties.Settings.Default.TabelaWiadomosci.Split(';'); }
                if (dgv.Name == "dgvWiadomosciSMS") { kol = Properties.Settings.Default.TabelaWiadomosciSMS.Split(';'); }



                int i = 0;
                foreach (DataGridViewColumn column in dgv.Columns)
                {

                    dgv.Columns[i].Width = Convert.ToInt16(kol[i]);

                    i++;
                }
                dgv.Refresh();
            }
            catch { }
        }


        /// <summary>
        /// Tests the connection from the current form fields and reports the result. Only
        /// SqlException is caught, so other errors, such as a malformed connection string, are not
        /// handled here.
        /// </summary>
        private void txtPolacz_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection();

            try
            {
                conn.ConnectionString = ZrobTestConnString();
                conn.Open();
              
                MessageBox.Show("Połączenie do serwera SQL zakończone sukcesem!", "Połączono");
                conn.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Błąd połączenia ..." + ex.Message, "Błąd w ustawieniach");
               
            }
        
        }


        /// <summary>
        /// Builds one of four connection strings. checkBox1 chooses Windows authentication or a SQL
        /// login from txtUser and txtPassword. An empty txtbaza leaves out Initial Catalog, so the
        /// login's default database is used. Field text goes in as typed, and the connect timeout
        /// is 22 seconds.
        /// </summary>
        private String ZrobTestConnString()
        {
            if (checkBox1.Checked)
            {
                if (txtbaza.Text != "")
                {
                    return String.Format(@"Integrated Security=SSPI;Persist Security Info=False;Data Source={0};Initial Catalog={1};Connect Timeout=22", txtserver1.Text, txtbaza.Text);
                }
                else
                {
                    return String.Format(@"Integrated Security=SSPI;Persist Security Info=False;Data Source={0};Connect Timeout=22", txtserver1.Text);
                }
            }
            else
            {
                if (txtbaza.Text != "")
                {
                    return String.Format("Persist Security Info=True;User ID={0};Password={1};Data Source={2};Initial Catalog={3};Connect Timeout=22", txtUser.Text, txtPassword.Text, txtserver1.Text, txtbaza.Text);
                }
                else
                {
                   return String.Format("Persist Security Info=True;User ID={0};Password={1};Data Source={2};Connect Timeout=22", txtUser.Text, txtPassword.Text, txtserver1.Text);
                }
                
            }
    
        }

       
        /// <summary>
        /// Copies every settings field on the form into application settings, saves them, and ends
        /// the program so they are read again on the next start.
        /// </summary>
        private void buttonZapisz_Click_1(object sender, EventArgs e)
        {
            Properties.Settings.Default.User = txtUser.Text;
            Properties.Settings.Default.Password = txtPassword.Text;
            Properties.Settings.Default.server1 = txtserver1.Text;
            Properties.Settings.Default.Autoryzacja = checkBox1.Checked;
            Properties.Settings.Default.baza = txtbaza.Text;
            MessageBox.Show("wybrano serwer: "+txtserver1.Text+ " baza "+txtbaza.Text,"Ustawienia serwera");
            
            // The mail fields go into settings whose names don't match the text boxes (txtserwer
            // into user2, txtlogin into password2, txtemail into server2, txthaslo into baza2,
            // txtport into server3). Any code that reads these settings must use the same mapping.
            Properties.Settings.Default.user2 = txtserwer.Text;
            Properties.Settings.Default.password2 = txtlogin.Text;
            Properties.Settings.Default.nazwaWyswietlana = txtNazwa.Text.Trim();
            Properties.Settings.Default.server2 = txtemail.Text;
            Properties.Settings.Default.autoryzacja2 = checkedwymaga.Checked;
            Properties.Settings.Default.baza2 = txthaslo.Text;
            Properties.Settings.Default.server3 = txtport.Text;
            Properties.Settings.Default.autoryzacja3 = checkssl.Checked;
            Properties.Settings.Default.kopiaWiadomosci = chKopiaWiadomosci.Checked;
            
            Properties.Settings.Default.centrumSms =cbCentrumSMS.Text;
            Properties.Settings.Default.loginSMS = textLoginSMS.Text.Trim();
            Properties.Settings.Default.hasloSMS = textHasloSMS.Text.Trim();
            Properties.Settings.Default.ECOsms = textECOsms.Text.Trim();
            Properties.Settings.Default.telSMS = textTelSMS.Text.Trim();
            Properties.Settings.Default.skype = chSkype.Checked;
            Properties.Settings.Default.wspolpraca = cbWspolpraca.Text;
            Properties.Settings.Default.idWiadomosci = textIdWiadomosci.Text.Trim();

           

            // If no company is selected, SelectedValue is null, and ToString throws. The same
            // happens with a non-numeric value, which makes Convert throw. Either way the catch
            // leaves WfMagFirma at its old value, and the other settings are still saved.
            try { Properties.Settings.Default.WfMagFirma = Convert.ToInt32(cbFirmaWfmag.SelectedValue.ToString());
            }
            catch { }
            Properties.Settings.Default.Save();

            MessageBox.Show("Uruchom ponownie program");
            System.Windows.Forms.Application.Exit();

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btWylicz_Click(object sender, EventArgs e)
        {
        
        }

        private void bt_czyscokno_Click(object sender, EventArgs e)
        {
          
            // Only ilosc_s is cleared; no grid or text box is touched.
            ilosc_s = "";
        }

        private void btkoniec_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }



     private void btstart_Click(object sender, EventArgs e)
        {

           
        }

        private void btstop_Click(object sender, EventArgs e)
        {
            // Only stops timer1. Its Tick handler below has no body.
            timer1.Enabled = false;

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
           
        }

        private void buttonzapisz2_Click(object sender, EventArgs e)
        {
          
        }

        private void bt_zapisztemat_Click(object sender, EventArgs e)
        {
            // liczbadni is the lower day bound that btLista_Click and dgvNaglowki_CellClick use.
            // Only this value is saved here; liczbadniDo isn't.
            Properties.Settings.Default.liczbadni_s = (int)liczbadni.Value;
            Properties.Settings.Default.Save();
            MessageBox.Show("Zapisano");
        }

        private void checktest_CheckedChanged(object sender, EventArgs e)
        {
            // The Enabled test keeps changes made while the box is disabled from showing a
            // message. Each real toggle shows one of the two notices.
            if (checktest.Checked & checktest.Enabled == true)
            {
                MessageBox.Show("Poczta zostanie wysłana tylko do nadawcy na email: " + txtemail.Text);
            }
            if (checktest.Checked == false & checktest.Enabled == true)
            {
                MessageBox.Show(" Poczta zostanie wysłana tylko do wszystkich");
            }
        }

        private void btZapiszLic_Click(object sender, EventArgs e)
        {
            try
            {
                // Int64.Parse is the digits check. It also accepts surrounding spaces and a
                // leading sign. Text outside the Int64 range fails like letters do: nipliczba is
                // reset to 1 and the field cleared, and nothing is saved.
                nipliczba = Int64.Parse(licencja.Text);
                Properties.Settings.Default.licencja_s = licencja.Text;
                Properties.Settings.Default.Save();
                MessageBox.Show("Uruchom ponownie program", "Licencja");
                System.Windows.Forms.Application.Exit();
              }
           
            catch
            {
                MessageBox.Show("Tylko Cyfry");
                nipliczba = 1;
                licencja.Text = "";
            }
        
   }


        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every tab change. If the server or database text differs from the saved
            // value, the new values are saved and the program exits, so editing these two fields
            // and then switching tabs forces a restart.
            if (txtbaza.Text != Properties.Settings.Default.baza || txtserver1.Text != Properties.Settings.Default.server1)
            {
                Properties.Settings.Default.baza = txtbaza.Text;
                Properties.Settings.Default.server1 = txtserver1.Text;
                Properties.Settings.Default.Save();

                MessageBox.Show("Dane zostały zmienione, Uruchom program ponownie");
                System.Windows.Forms.Application.Exit();
            }
        }

        // The SMS list is filled when its tab is first shown: a grid filled on a page never shown
        // gets its columns generated again when the page appears, losing what was set on them.
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedTab == tabPage6)
            {
                // The handler removes itself, so the SMS list is loaded this way only on the first
                // visit to tabPage6. Later refreshes come from direct calls to wiadomosciSMS.
                tabControl2.SelectedIndexChanged -= tabControl2_SelectedIndexChanged;
                wiadomosciSMS(WiadomosciFiltrSMS);
            }
        }

        #region SMS


        /// <summary>
        /// Shows two sources in one list: SMS rows from nex_email_wiadomosci, and scheduled rows
        /// from nex_wyp_harmonogramSMS. filtr "nowe", "wyslane" and "przyszle" filter the first
        /// source by status N, W and P; any other value, such as "all", keeps every status. Widths
        /// are saved before the refill and restored after it.
        /// </summary>
        private void wiadomosciSMS(String filtr)
        {
            btWyslijSMS.Text = "Wyślij wszystkie";
            String mojeID = "";

            if (chMojeSMS.Checked)
            {
                // Added only when chMojeSMS is ticked, and limits the first source to rows tagged
                // with this installation's idWiadomosci. The parameter is bound below either way.
                mojeID = " and wia_idWiadomosci=@idWiadomosci";
            }

            tabela_Zapisz(dgvWiadomosciSMS);
       
                try
                {

                    string SQL9 = " SELECT CONVERT(bit, 0) AS Wybrane, [wia_id] ,[wia_status] Status ,[wia_dataUtworzenia] Dodano,null [Termin],[wia_dataWyslania] Wysłano,[wia_IloscProb] [Prób],[wia_nazwa] [Nazwa],wia_miasto miasto,wia_ulica ulica,wia_tel [Telefon] ,wia_temat [Temat],[wia_wiadomosc] ,[wia_dokumenty] ,[wia_doZaplaty] [Do zapłaty] ,[wia_inne1] ,[wia_inne2] ,[wia_inne3] ,[wia_inne4]  FROM nex_email_wiadomosci where wia_id>0 and (wia_typ='S' or wia_typ='sms')  ";
            if (filtr == "nowe")    { SQL9 = SQL9 + " and wia_status='N'";    }
            if (filtr == "wyslane") { SQL9 = SQL9 + " and wia_status='W'"; }
            if (filtr == "przyszle") { SQL9 = SQL9 + " and wia_status='P'"; }

            // The search text has quotes doubled and spaces turned into '%', so "jan kow" matches
            // any row where "jan" is later followed by "kow". Under SQL Server's default null
            // concatenation, a NULL in any joined column makes the whole text NULL, and that row
            // never matches.
            SQL9 = SQL9 + " and [wia_nazwa]+' '+wia_miasto +' '+ wia_ulica +' '+ wia_tel like '%" + textSzukajSMS.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%'";
            SQL9 = SQL9 + mojeID;
            // UNION ALL pairs columns by position, so the second select must keep the same count
            // and order as the first, 19 columns. The column names come from the first select
            // only.
            SQL9 = SQL9 + " union all ";
            // hs_id is offset by 1000000 so schedule rows can't share an id with message rows, as
            // long as wia_id stays below 1000000.
            SQL9 = SQL9 + " select CONVERT(bit, 0) AS Wybrane, hs_id+1000000 wia_id,hs_status,hs_dodano,hs_dataWysylki,hs_datawyslania,hs_prob,hs_klientNazwa+' '+hs_klientpojazd,'','',hs_telefon,'Wiadomość z Serwis GT2',hs_wiadomosc,'','','','','','' from nex_wyp_harmonogramSMS ";
            
            
            SQL9 = SQL9 + " where hs_id>0 and hs_klientNazwa+' '+hs_klientpojazd like '%" + textSzukajSMS.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%'";

            if (filtr == "nowe" || filtr == "wyslane" || filtr == "all")
            {
            // Style 121 gives 'yyyy-mm-dd hh:mi:ss.mmm'. varchar(16) cuts it to 'yyyy-mm-dd
            // hh:mi', and the REPLACEs strip the space, colons and dashes, leaving a 12-character
            // 'yyyymmddhhmi' that hs_dataWysylki is compared with. "nowe", "wyslane" and "all"
            // keep schedule rows that are already due; "przyszle" keeps only later ones.
            SQL9 = SQL9 + "and hs_dataWysylki<= REPLACE( REPLACE( REPLACE( convert(varchar(16),getDate(),121),' ',''),':',''),'-','') "; }
            if (filtr == "przyszle")
           {
            SQL9 = SQL9 + "and hs_dataWysylki> REPLACE( REPLACE( REPLACE( convert(varchar(16),getDate(),121),' ',''),':',''),'-','') ";
            }
            
            // Schedule rows are filtered by status only for "nowe" and "wyslane". "przyszle"
            // relies on the date test alone.
            if (filtr == "nowe") { SQL9 = SQL9 + " and hs_status='N' "; }
            if (filtr == "wyslane") { SQL9 = SQL9 + " and hs_status='W'"; }
                
            // The ORDER BY sorts the combined result of both selects by the shared wia_id column.
            SQL9 = SQL9 + " order by wia_id desc";

                SqlConnection conn3 = new SqlConnection(ZrobTestConnString());
                conn3.Open();
                // The using disposes conn3 even when Fill throws. The outer catch then shows the
                // error, and the grid keeps its previous data.
                using (conn3)
                using (SqlDataAdapter sqlda3 = new SqlDataAdapter(SQL9, conn3))
                {
                    DataTable ds9 = new DataTable();
                    // A timeout of 0 lets the query run without a time limit.
                    sqlda3.SelectCommand.CommandTimeout = 0;
                    // A null idWiadomosci setting is sent as an empty string, so the parameter is
                    // never null.
                    sqlda3.SelectCommand.Parameters.AddWithValue("@idWiadomosci", Properties.Settings.Default.idWiadomosci ?? "");
                    sqlda3.Fill(ds9);
                    dgvWiadomosciSMS.DataSource = ds9;
                    // Columns are found by the aliases in SQL9. If an alias is renamed or removed,
                    // Columns[...] returns null and the next access throws, which ends in the
                    // catch message.
                    dgvWiadomosciSMS.Columns["wia_id"].Visible = false;
                    dgvWiadomosciSMS.Columns["wia_wiadomosc"].Visible = false;
                    dgvWiadomosciSMS.Columns["wia_dokumenty"].Visible = false;
                    dgvWiadomosciSMS.Columns["miasto"].Visible = false;
                    dgvWiadomosciSMS.Columns["ulica"].Visible = false;
                    dgvWiadomosciSMS.Columns["wia_inne1"].Visible = false;
                    dgvWiadomosciSMS.Columns["wia_inne2"].Visible = false;
                    dgvWiadomosciSMS.Columns["wia_inne3"].Visible = false;
                    dgvWiadomosciSMS.Columns["wia_inne4"].Visible = false;
                    dgvWiadomosciSMS.Columns["Do zapłaty"].Visible = false;

                    dgvWiadomosciSMS.Columns["Do zapłaty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvWiadomosciSMS.Columns["Do zapłaty"].DefaultCellStyle.Format = "n2";
                    dgvWiadomosciSMS.Columns["Prób"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvWiadomosciSMS.Columns["Prób"].DefaultCellStyle.Format = "n0";

                    tabela_odczyt(dgvWiadomosciSMS);
                    // The colouring depends on the field WiadomosciFiltrSMS, not on the filtr
                    // argument. A call with a different filtr still colours according to the
                    // field.
                    if (WiadomosciFiltrSMS == "nowe")
                    {
                       kolorowanieZlemeile(dgvWiadomosciSMS);
                    }
               
                    lbIloscSMS.Text = dgvWiadomosciSMS.Rows.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Email counterpart of wiadomosciSMS, with one source only. "nowe" and "wyslane" filter by
        /// status N and W; every other filtr value, including "przyszle", shows all statuses. The
        /// search covers name, city, street and address.
        /// </summary>
        private void wiadomosci(String filtr)
        {

            btWyslij.Text = "Wyślij wszystkie";
            String mojeID = "";

            if (chMojeEmail.Checked)
            {
                mojeID = " and wia_idWiadomosci=@idWiadomosci";
            }

            tabela_Zapisz(dgvWiadomosci);
          
               try
                {
                
                    String zapytanie = " SELECT CONVERT(bit, 0) AS Wybrane, [wia_id] ,[wia_status] Status ,[wia_dataUtworzenia] Dodano,[wia_dataWyslania] Wysłano,[wia_IloscProb] [Prób],[wia_nazwa] [Nazwa],wia_miasto miasto,wia_ulica ulica,[wia_email][E-mail],[wia_udw][UDW] ,wia_temat [Temat],[wia_wiadomosc] ,[wia_dokumenty] ,[wia_doZaplaty] [Do zapłaty] ,[wia_inne1] ,[wia_inne2] ,[wia_inne3] ,[wia_inne4]  FROM nex_email_wiadomosci where wia_id>0  and (wia_typ='E' or wia_typ='email') ";
                if (filtr == "nowe") { zapytanie = zapytanie + " and wia_status='N'"; }
                if (filtr == "wyslane") { zapytanie = zapytanie + " and wia_status='W'"; }


                // Same search rules as the SMS list: quotes doubled, spaces as wildcards, and rows
                // with a NULL in a joined column never match.
                zapytanie = zapytanie + " and [wia_nazwa]+' '+wia_miasto +' '+ wia_ulica +' '+ [wia_email] like '%" + textSzukajEmail.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%'";

                zapytanie = zapytanie + mojeID;

                zapytanie = zapytanie + " order by wia_id desc";

                    

                    SqlConnection conn3 = new SqlConnection(ZrobTestConnString());
                    conn3.Open();
                    using (conn3)
                    using (SqlDataAdapter sqlda3 = new SqlDataAdapter(zapytanie, conn3))
                {
                    DataTable ds3 = new DataTable();
                    sqlda3.SelectCommand.CommandTimeout = 0;
                    sqlda3.SelectCommand.Parameters.AddWithValue("@idWiadomosci", Properties.Settings.Default.idWiadomosci ?? "");
                    sqlda3.Fill(ds3);
                    dgvWiadomosci.DataSource = ds3;
                    dgvWiadomosci.Columns["wia_id"].Visible = false;
                    dgvWiadomosci.Columns["wia_wiadomosc"].Visible = false;
                    dgvWiadomosci.Columns["wia_dokumenty"].Visible = false;
                    dgvWiadomosci.Columns["miasto"].Visible = false;
                    dgvWiadomosci.Columns["ulica"].Visible = false;
                    dgvWiadomosci.Columns["wia_inne1"].Visible = false;
                    dgvWiadomosci.Columns["wia_inne2"].Visible = false;
                    dgvWiadomosci.Columns["wia_inne3"].Visible = false;
                    dgvWiadomosci.Columns["wia_inne4"].Visible = false;
                    dgvWiadomosci.Columns["Do zapłaty"].Visible = false;

                    dgvWiadomosci.Columns["Do zapłaty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvWiadomosci.Columns["Do zapłaty"].DefaultCellStyle.Format = "n2";
                    dgvWiadomosci.Columns["Prób"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvWiadomosci.Columns["Prób"].DefaultCellStyle.Format = "n0";

                    tabela_odczyt(dgvWiadomosci);
                    // The colouring follows the WiadomosciFiltr field rather than filtr, as in the
                    // SMS list.
                    if (WiadomosciFiltr == "nowe")
                    {
                        kolorowanieZlemeile(dgvWiadomosci);
                    }
               
                    lbIloscEmail.Text = dgvWiadomosci.Rows.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// Builds the debtor query for the mode named in cbWspolpraca and shows the result in
        /// dgvNaglowki, then loads the first debtor's documents. If the mode text matches none of
        /// the five names, SQL3 stays empty, Fill throws, and the error is shown.
        /// </summary>
        private void btLista_Click(object sender, EventArgs e)
        {
            // The address column is the one adr_Email row marked am_podstawowy=1, or 'Brak
            // e-maila' when there is none. As a scalar subquery it fails the whole query if a
            // debtor has more than one such row. chSkype swaps in the kh_Skype column instead.
            String email= " , isnull((select adr_Email.am_Email from adr_Email where am_email is not null and am_podstawowy=1 and  adr_Email.am_IdAdres=adr__ewid.adr_Id ),'Brak e-maila') ";
            if (chSkype.Checked == true)
            {
                email = "  ,case when kh_Skype='' then'Brak e-maila'  else isnull(kh_Skype,'Brak e-maila') end ";
            }
            String kfs = "";
            if (chKFS.Checked == true)
            {
                // kfs extends the list of nzf_typ values. With chKFS ticked, type 40 rows are
                // counted too, and their amounts are negated in the sums, so they reduce a
                // debtor's total.
                kfs = ", 40 ";
            }

            tabela_Zapisz(dgvNaglowki);

            try
            {
                String SQL3 = "";
                if (cbWspolpraca.Text == "Subiekt GT lub Rewizor GT")
                {
                   // Type 39 rows are kept when their due date is at least liczbadni and less than
                   // liczbadniDo days ago. With 7 and 60, a debt due 10 days ago stays, while ones
                   // due 3 or 90 days ago drop out. The ±9999-day bounds let type 40 rows through
                   // whatever their date. Customers whose kh_uwagi contains "(wysyłka)" and
                   // payment forms containing "pobranie" are left out. HAVING keeps debtors with a
                   // positive net balance, and MAX dni counts days since the earliest kept due
                   // date.
                   SQL3 = " SELECT  adr__ewid.adr_Id id,  CONVERT(bit, 0) AS Wybrane,  kh_symbol Symbol, adr__ewid.adr_NazwaPelna Nazwa,adr__ewid.adr_NIP NIP,sum(case when nzf_Typ=40 then nz__Finanse.nzf_WartoscPierwotna*(-1) else nz__Finanse.nzf_WartoscPierwotna end)as [Wartość z dokumentu], sum(case when nzf_Typ=40 then nz__Finanse.nzf_Wartosc*(-1) else nz__Finanse.nzf_Wartosc end )as [Pozostało do zapłaty], DATEDIFF(day,MIN(nzf_terminplatnosci),GETDATE())  [MAX dni]    " +
email+"  [E-mail]  ,case when len(adr__ewid.adr_Telefon)<9 then 'Brak lub zły tel.' else adr__ewid.adr_Telefon end  Telefon ,adr__ewid.adr_Kod+' '+adr__ewid.adr_Miejscowosc Miasto, adr__ewid.adr_Ulica+' '+adr__ewid.adr_NrDomu+ case when adr_NrLokalu <>'' then '/'+adr__ewid.adr_NrLokalu else ''end ulica ,adr__ewid.adr_Miejscowosc Miejscowość     FROM         nz__Finanse INNER JOIN adr__ewid ON nz__Finanse.nzf_IdAdresu = adr__ewid.adr_Id  inner join kh__kontrahent on kh_symbol=adr_symbol    left join dok__Dokument on  nzf_IdDokumentAuto = dok_Id  left join sl_FormaPlatnosci on dok_PlatId = fp_id  where nzf_typ in (39"+kfs+") and nzf_wartosc>0  and ( CASE WHEN nzf_Typ = 40 THEN nzf_terminplatnosci END <=(GETDATE()-(-9999)) or CASE WHEN nzf_Typ = 39 THEN nzf_terminplatnosci END <=(GETDATE()-("+liczbadni.Value.ToString()+")))  and ( CASE WHEN nzf_Typ = 40 THEN nzf_terminplatnosci END >(GETDATE()-(9999)) or CASE WHEN nzf_Typ = 39 THEN nzf_terminplatnosci END >(GETDATE()-("+liczbadniDo.Value.ToString()+")))  and kh_uwagi not like '%(wysyłka)%' and kh_symbol +' ' + adr__ewid.adr_NazwaPelna  +' ' + adr__ewid.adr_NIP+' ' + adr__ewid.adr_Miejscowosc like '%" + textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%'    and isnull(fp_Nazwa,'Brak') not like '%pobranie%'  group by adr__ewid.adr_Miejscowosc,   adr__ewid.adr_Telefon, adr__ewid.adr_Id ,  kh_symbol, adr__ewid.adr_NazwaPelna, adr__ewid.adr_NIP,adr__ewid.adr_Kod+' '+adr__ewid.adr_Miejscowosc,adr__ewid.adr_Ulica+' '+adr__ewid.adr_NrDomu+ case when adr_NrLokalu <>'' then '/'+adr__ewid.adr_NrLokalu else ''end {email} having sum(case when nzf_Typ=40 then nz__Finanse.nzf_Wartosc*(-1) else nz__Finanse.nzf_Wartosc end )>0";
                   // With chSkype ticked, the address column is a plain column expression and must
                   // appear in GROUP BY, so the same text goes into {email}. The default subquery
                   // depends only on adr_Id, which is already grouped, so it needs no entry.
                   if (chSkype.Checked == true)
                   {
                       SQL3 = SQL3.Replace("{email}", "  ,case when kh_Skype='' then'Brak e-maila'  else isnull(kh_Skype,'Brak e-maila') end ");
                   }
                   else 
                   {
                       SQL3 = SQL3.Replace("{email}", "");
                   }
                   
                }

                if (cbWspolpraca.Text == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // For this mode {@pole@} gets the code "3", or "6" with chSkype, instead of an
                    // SQL expression, and kfs adds type 2.
                    email = "3";
                    if (chSkype.Checked == true)
                    {
                        email = "6";
                    }
                    kfs = "";
                    if (chKFS.Checked == true)
                    {
                        kfs = ", 2 ";
                    }
                    // The template in richNaglowki receives every value as plain text through its
                    // {@...@} markers. Only the search text has its quotes doubled.
                    SQL3 = richNaglowki.Text.Replace( "{@pole@}",email).Replace("{@kfs@}", kfs).Replace("{@od@}",liczbadni.Value.ToString()).Replace("{@do@}",liczbadniDo.Value.ToString()).Replace("{@szukaj@}",textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%"));
                }

                if (cbWspolpraca.Text == "WF-MAG")
                {
                  kfs = "";
                    if (chKFS.Checked == true)
                    {
                        kfs = " ,'z'";
                    }
                    // Here {@pole@} receives the SQL address expression built at the top of this
                    // method, and {@firma@} receives the saved company number.
                    SQL3 = richNaglowkiWfmag.Text.Replace("{@pole@}", email).Replace("{@kfs@}", kfs).Replace("{@od@}", liczbadni.Value.ToString()).Replace("{@do@}", liczbadniDo.Value.ToString()).Replace("{@szukaj@}", textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%")).Replace("{@firma@}", Properties.Settings.Default.WfMagFirma.ToString());
                    if (chEmailHandlowy.Checked == true)
                    {
                        // This switch only works while the template contains the exact text
                        // "prac.e_mail".
                        SQL3 = SQL3.Replace("prac.e_mail", "kh.ADRES_EMAIL");
                    }
            }

                if (cbWspolpraca.Text == "CDN Optima")
                {
                  kfs = "";
                    if (chKFS.Checked == true)
                    {
                        kfs = " ,40";
                    }
                    // This template has no {@pole@} marker, so chSkype doesn't change the query.
                    SQL3 = richNaglowkiOptima.Text.Replace("{@kfs@}", kfs).Replace("{@od@}", liczbadni.Value.ToString()).Replace("{@do@}", liczbadniDo.Value.ToString()).Replace("{@szukaj@}", textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%"));
                }

                if (cbWspolpraca.Text == "Tryb samodzielny VeldaniaNEX")
                {
                    kfs = "";
                    // Both branches leave kfs empty, so chKFS has no effect in this mode.
                    if (chKFS.Checked == true)
                    {
                        kfs = "";
                    }
                    SQL3 = richNaglowkiVeldaniaNEX.Text.Replace("{@kfs@}", kfs).Replace("{@od@}", liczbadni.Value.ToString()).Replace("{@do@}", liczbadniDo.Value.ToString()).Replace("{@szukaj@}", textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%"));
                }
                SqlConnection conn3 = new SqlConnection(ZrobTestConnString());
                conn3.Open();
                using (conn3)
                using (SqlDataAdapter sqlda3 = new SqlDataAdapter(SQL3, conn3))
                {
                    // naglowkiTabela is replaced on each load, so code holding the old table won't
                    // see new rows.
                    naglowkiTabela = new DataTable();
                    sqlda3.SelectCommand.CommandTimeout = 0;
                    sqlda3.Fill(naglowkiTabela);
                    dgvNaglowki.DataSource = naglowkiTabela;
                    // Every column except the Wybrane checkbox is made read-only, so ticking rows
                    // is the only edit.
                    foreach (DataGridViewColumn column in dgvNaglowki.Columns)
                    {
                        if (column.Name != "Wybrane")
                        {
                            column.ReadOnly = true;
                        }
                    }
                    dgvNaglowki.Refresh();
                }
                // Column setup needs the aliases id, miasto, ulica, Wybrane, Wartość z dokumentu,
                // Pozostało do zapłaty and MAX dni. Every template must provide them, or the catch
                // below shows an error.
                dgvNaglowki.Columns["id"].Visible = false;
                try
                {
                    // The inner catch covers result sets that lack a Miejscowość column. Outside
                    // this single nipbaza value, the column is hidden.
                    if (nipbaza.ToString() != "5761184016")
                    { dgvNaglowki.Columns["Miejscowość"].Visible = false; }

                }
                catch
                { 
                }
                // A DataTable column lookup falls back to a case-insensitive match. "miasto"
                // therefore finds the "Miasto" alias, and the grid column is then found by its
                // exact name.
                dgvNaglowki.Columns[naglowkiTabela.Columns["miasto"].ColumnName].Visible = false;
                dgvNaglowki.Columns["ulica"].Visible = false;
                dgvNaglowki.Columns["Wybrane"].Width = 25;
                dgvNaglowki.Columns["Wartość z dokumentu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvNaglowki.Columns["Pozostało do zapłaty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvNaglowki.Columns["Wartość z dokumentu"].DefaultCellStyle.Format = "n2";
                dgvNaglowki.Columns["Pozostało do zapłaty"].DefaultCellStyle.Format = "n2";
                dgvNaglowki.Columns["MAX dni"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
               

                tabela_odczyt(dgvNaglowki);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs even after a failed load. Cell 1 is used because cell 0 is the hidden id
            // column, and an invisible cell can't be current.
            if (dgvNaglowki.Rows.Count > 0)
            {
                dgvNaglowki.CurrentCell = dgvNaglowki.Rows[0].Cells[1];
                // Setting CurrentCell doesn't raise CellClick, so the handler is called directly
                // to load row 0's documents.
                dgvNaglowki_CellClick(dgvNaglowki, new DataGridViewCellEventArgs(0, 0));
                dgvPozycje.Refresh();
            }
            else
            {
                // An empty debtor list also clears the document grid, so it never shows the
                // documents of a debtor that is gone.
                dgvPozycje.DataSource = null;
            }
            kolorowanieZlemeile(dgvNaglowki);

        }

        /// <summary>
        /// Loads the clicked debtor's open documents with the same mode, days range and KFS rules as
        /// the debtor list. The templates take the debtor as {@id@}, sent as a parameter.
        /// </summary>
        private void dgvNaglowki_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            String kfs = "";
            String SQL4 = "";
            tabela_Zapisz(dgvPozycje);
            try
            {
                if (cbWspolpraca.Text == "Subiekt GT lub Rewizor GT")
                {
                    if (chKFS.Checked == true)
                        kfs = ", 40 ";
                    // Type 40 rows are kept whatever their dates, and type 39 rows use the same
                    // day window as the debtor list. The rows are sorted by due date.
                    SQL4 = "SELECT CONVERT(bit, 0) AS Wybrane, nzf_NumerPelny Numer, nzf_Data [Data wystawienia], nzf_TerminPlatnosci [Termin płatności], case when nzf_Typ=40 then nzf_WartoscPierwotna*(-1) else nzf_WartoscPierwotna end [Wartość z dokumentu], case when nzf_Typ=40 then nzf_Wartosc*(-1) else nzf_Wartosc end [Pozostało do zapłaty], DATEDIFF(day, nzf_TerminPlatnosci, GETDATE()) [Dni po terminie] FROM nz__Finanse left join dok__Dokument on nzf_IdDokumentAuto = dok_Id left join sl_FormaPlatnosci on dok_PlatId = fp_Id where nzf_IdAdresu={@id@} and nzf_Typ in (39 {@kfs@}) and nzf_Wartosc>0 and (nzf_Typ=40 or (nzf_TerminPlatnosci<=GETDATE()-({@od@}) and nzf_TerminPlatnosci>GETDATE()-({@do@}))) and isnull(fp_Nazwa,'Brak') not like '%pobranie%' order by nzf_TerminPlatnosci";
                }
                if (cbWspolpraca.Text == "Subiekt NEXO lub Rewizor NEXO")
                {
                    if (chKFS.Checked == true)
                        kfs = ", 2 ";
                    SQL4 = richPozycje.Text;
                }
                if (cbWspolpraca.Text == "WF-MAG")
                {
                    if (chKFS.Checked == true)
                        kfs = " ,'z'";
                    SQL4 = richPozycjeWfmag.Text;
                }
                if (cbWspolpraca.Text == "CDN Optima")
                {
                    if (chKFS.Checked == true)
                        kfs = " ,40";
                    SQL4 = richPozycjeOptima.Text;
                }
                if (cbWspolpraca.Text == "Tryb samodzielny VeldaniaNEX")
                {
                    SQL4 = richPozycjeVeldaniaNEX.Text;
                }
                // The id, day bounds and company go in as parameters. {@kfs@} is pasted as text
                // because it extends an IN list. For the last mode kfs stays empty.
                SQL4 = SQL4.Replace("{@id@}", "@id").Replace("{@kfs@}", kfs).Replace("{@od@}", "@od").Replace("{@do@}", "@do").Replace("{@firma@}", "@firma");
                SqlConnection conn4 = new SqlConnection(ZrobTestConnString());
                conn4.Open();
                using (SqlDataAdapter sqlda4 = new SqlDataAdapter(SQL4, conn4))
                {
                    pozycjeTabela = new DataTable();
                    sqlda4.SelectCommand.CommandTimeout = 0;
                    // The debtor comes from the hidden id column of the clicked row in
                    // dgvNaglowki.
                    sqlda4.SelectCommand.Parameters.AddWithValue("@id", dgvNaglowki.Rows[e.RowIndex].Cells["id"].Value);
                    sqlda4.SelectCommand.Parameters.AddWithValue("@od", (int)liczbadni.Value);
                    sqlda4.SelectCommand.Parameters.AddWithValue("@do", (int)liczbadniDo.Value);
                    // @firma is bound in every mode, including those whose template has no
                    // {@firma@} marker.
                    sqlda4.SelectCommand.Parameters.AddWithValue("@firma", Properties.Settings.Default.WfMagFirma);
                    sqlda4.Fill(pozycjeTabela);
                    dgvPozycje.DataSource = pozycjeTabela;
                }
                conn4.Close();
                foreach (DataGridViewColumn column in dgvPozycje.Columns)
                {
                    if (column.Name != "Wybrane")
                    {
                        column.ReadOnly = true;
                    }
                }
                // The "d" and "n2" formats follow the current culture. dodajWezwanie copies these
                // formatted texts into the message.
                dgvPozycje.Columns["Wybrane"].Width = 25;
                dgvPozycje.Columns["Data wystawienia"].DefaultCellStyle.Format = "d";
                dgvPozycje.Columns["Termin płatności"].DefaultCellStyle.Format = "d";
                dgvPozycje.Columns["Wartość z dokumentu"].DefaultCellStyle.Format = "n2";
                dgvPozycje.Columns["Pozostało do zapłaty"].DefaultCellStyle.Format = "n2";
                dgvPozycje.Columns["Wartość z dokumentu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvPozycje.Columns["Pozostało do zapłaty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                tabela_odczyt(dgvPozycje);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Queues one reminder ("email" or "sms") for the debtor's row with the chosen template, or
        /// for "Automat" (id 0) the active one whose day range holds the row's "MAX dni". The
        /// document table holds the debtor's documents, only the ticked ones while
        /// tabelaDokumentowRecznie is set.
        /// </summary>
        private void dodajWezwanie(DataGridViewRow r, string rodzaj)
        {
            // Unless tabelaDokumentowRecznie is set, dgvPozycje is reloaded for row r, which
            // clears any ticks. In manual mode the grid is used as it stands, holding the
            // documents of the last debtor loaded.
            if (!tabelaDokumentowRecznie)
                dgvNaglowki_CellClick(dgvNaglowki, new DataGridViewCellEventArgs(0, r.Index));
            tabelaDokumentowSumaAktualna = 0;
            // Builds an HTML table with one header cell per visible document column, leaving out
            // Wybrane.
            tabelaDokumentow = "<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\"><tr>";
            foreach (DataGridViewColumn k in dgvPozycje.Columns)
            {
                if (k.Name != "Wybrane")
                    tabelaDokumentow += "<th>" + k.HeaderText + "</th>";
            }
            tabelaDokumentow += "</tr>";
            foreach (DataGridViewRow p in dgvPozycje.Rows)
            {
                // A ticked checkbox cell's value prints as "True". In manual mode any other value
                // skips the row.
                if (tabelaDokumentowRecznie && p.Cells["Wybrane"].Value.ToString() != "True")
                    continue;
                tabelaDokumentow += "<tr>";
                foreach (DataGridViewColumn k in dgvPozycje.Columns)
                {
                    if (k.Name != "Wybrane")
                        tabelaDokumentow += "<td>" + p.Cells[k.Index].FormattedValue + "</td>";
                }
                tabelaDokumentow += "</tr>";
                // Adds up the remaining amount of each included row. Type 40 rows are already
                // negative, so 100.00 and -20.00 give 80.00, stored below as text in "n2" format.
                tabelaDokumentowSumaAktualna += Convert.ToDecimal(p.Cells["Pozostało do zapłaty"].Value);
            }
            tabelaDokumentow += "</table>";

            ComboBox szablon = rodzaj == "email" ? cbSzablony : cbSzablonySMS;
            string temat = "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana";
            string wiadomosc = "";
            SqlConnection con = new SqlConnection(ZrobTestConnString());
            con.Open();
            // Automatic choice: among active templates of the type, those whose sz_dni..sz_dniDO
            // range (inclusive) holds the row's MAX dni, sorted by sz_priorytet, and the first one
            // is taken. For 20 days, ranges 1–14 and 15–30 give the second. With no match, the
            // warning subject stays, the body is empty, and the row is still inserted.
            select = " SELECT sz_temat, sz_wiadomosc FROM nex_email_szablony where sz_status='true' and sz_typ=@typ and @dni between sz_dni and sz_dniDO order by sz_priorytet";
            // A chosen template id other than 0 replaces the automatic query with a direct lookup
            // by id. All three parameters are bound in either case.
            if (Convert.ToInt64(szablon.SelectedValue) != 0)
                select = " SELECT sz_temat, sz_wiadomosc FROM nex_email_szablony where sz_id=@id";
            using (SqlDataAdapter sqlda = new SqlDataAdapter(select, con))
            {
                DataTable dt = new DataTable();
                sqlda.SelectCommand.Parameters.AddWithValue("@typ", rodzaj == "email" ? "E" : "S");
                sqlda.SelectCommand.Parameters.AddWithValue("@dni", r.Cells["MAX dni"].Value);
                sqlda.SelectCommand.Parameters.AddWithValue("@id", Convert.ToInt64(szablon.SelectedValue));
                sqlda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    temat = dt.Rows[0]["sz_temat"].ToString();
                    wiadomosc = dt.Rows[0]["sz_wiadomosc"].ToString();
                }
            }
            // The new wia_id is MAX+1 within the same batch, or 1 on an empty table. Each reminder
            // starts with status 'N', no send date and zero tries.
            string zap = "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci])   INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci)  VALUES (@id,@typ,'N',@data,null,0,@nazwa,@miasto,@ulica,@email,@tel,@temat ,@wiadomosc,@dokumenty,@doZaplaty,'','','','',@idWiadomosci) ";
            SqlCommand cmd = new SqlCommand(zap, con);
            // wia_typ receives the words "email" or "sms". Both list queries accept these
            // alongside 'E' and 'S'.
            cmd.Parameters.AddWithValue("@typ", rodzaj);
            cmd.Parameters.AddWithValue("@data", DateTime.Now.ToString("yyyyMMdd"));
            // The row must have cells named Nazwa, miasto, ulica, E-mail and Telefon, so every
            // debtor query must supply these aliases.
            cmd.Parameters.AddWithValue("@nazwa", r.Cells["Nazwa"].Value.ToString());
            cmd.Parameters.AddWithValue("@miasto", r.Cells["miasto"].Value.ToString());
            cmd.Parameters.AddWithValue("@ulica", r.Cells["ulica"].Value.ToString());
            cmd.Parameters.AddWithValue("@email", r.Cells["E-mail"].Value.ToString());
            cmd.Parameters.AddWithValue("@tel", r.Cells["Telefon"].Value.ToString());
            cmd.Parameters.AddWithValue("@temat", temat);
            cmd.Parameters.AddWithValue("@wiadomosc", wiadomosc);
            cmd.Parameters.AddWithValue("@dokumenty", tabelaDokumentow);
            cmd.Parameters.AddWithValue("@doZaplaty", tabelaDokumentowSumaAktualna.ToString("n2"));
            // Concatenating with "" turns a null setting into an empty string.
            cmd.Parameters.AddWithValue("@idWiadomosci", "" + Properties.Settings.Default.idWiadomosci);
            cmd.ExecuteNonQuery();
            con.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Queues a reminder for the current debtor only, then shows the list of new email
            // messages.
            dodajWezwanie(dgvNaglowki.CurrentRow, "email");
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            int i = 0;
            // Each ticked debtor gets one reminder. Outside manual mode, dodajWezwanie reloads
            // dgvPozycje for each one, so afterwards the grid shows the last debtor processed.
            foreach (DataGridViewRow r in dgvNaglowki.Rows)
            {
                if (r.Cells["Wybrane"].Value.ToString() == "True")
                {
                    dodajWezwanie(r, "email");
                    i++;
                }
            }
            // When nothing is ticked, the user gets a prompt, but the email list is still reloaded
            // with the "nowe" filter.
            if (i == 0)
                MessageBox.Show("Zaznacz firmy którym wygenerować wezwania");
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }


       
    }

}
