/*
 * Handles the form's SMS and message-list controls: it sends selected reminders through one of
 * several SMS channels, chosen by the text of cbCentrumSMS, runs test sends and balance checks,
 * and keeps the grids, filters and persisted settings in step. The selected-send handler passes
 * each qualifying row to a per-channel sender. The socket-based sender, wyslijAcomNexNow, reads
 * the account balance over HTTP, sends to a phone over TCP, then writes the reduced balance back
 * by FTP. Most handlers end by reloading a list through wiadomosci, wiadomosciSMS or
 * btLista_Click, so the grids always show the state after the action. Checkbox handlers write to
 * Properties.Settings.Default and call Save, and FormClosing saves the window geometry the same
 * way.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Text.RegularExpressions;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using SMSApi.Api;
using System.Web;
using System.Data.OleDb;
using System.Net.Sockets;
using System.Threading;



namespace program
{
    public partial class Form1 : Form
    {
        //WIADOMOŚĆ SMS
        private void btWyslijSMSWybrane_Click(object sender, EventArgs e)
        {
            // Sending is allowed only from the "nowe" folder, so rows already sent or in other
            // folders are never resent from here.
            if (WiadomosciFiltrSMS != "nowe")
            {
                MessageBox.Show("Przejdź do folderu \"Do wysłania\" i tam zaznacz wiadomości");
                return;
            }

            // lp counts only the rows that pass the filter below, so each sender gets the row's
            // position among the sent rows, starting at 0, not its grid index.
            int lp = 0;
            foreach (DataGridViewRow row in dgvWiadomosciSMS.Rows)
            {
                // A row is sent only when it is ticked, has a template for its overdue range and
                // has a usable phone. The placeholder texts compared here are the markers other
                // code writes into those cells.
                if (row.Cells["Wybrane"].Value.ToString() == "True" && row.Cells["temat"].Value.ToString() != "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana"
                    && row.Cells["telefon"].Value.ToString() != "Brak lub zły tel." && row.Cells["telefon"].Value.ToString() != "")
                {
                    // The channel is chosen by the literal text "0", "1" or "2". Any other value
                    // sends nothing for the row but still advances lp.
                    if (cbCentrumSMS.Text == "0")
                        wyslijWezwaniaSMSApi(row, lp);
                    else if (cbCentrumSMS.Text == "1")
                        wyslijWezwaniaVeldaniaNexFtp(row, lp);
                    else if (cbCentrumSMS.Text == "2")
                        wyslijWezwaniaSMS(row, lp);
                    
                    lp++;
                }
            }
            // The filter is reset and the SMS list reloaded, so rows sent in this pass drop out of
            // the "Do wysłania" view.
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        //WIADOMOŚĆ SMS
        private void btUtworzSMSjeden_Click(object sender, EventArgs e)
        {
            // Builds an SMS reminder for the header row under the cursor, then reloads the pending
            // SMS list so it appears at once.
            dodajWezwanie(dgvNaglowki.CurrentRow, "sms"); // dla wezwań przeterminowanych
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        /// <summary>
        /// The Enabled checks keep the notices from appearing when Checked is changed while the box
        /// is disabled, so they show only for a box the user can act on.
        /// </summary>
        private void chTestSMS_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chTestSMS.Checked == true && chTestSMS.Enabled == true)
                MessageBox.Show("Poczta zostanie wysłana tylko do nadawcy na nr: " + textTelSMS.Text);

            if (chTestSMS.Checked == false && chTestSMS.Enabled == true)
                MessageBox.Show(" Poczta zostanie wysłana tylko do wszystkich");
        }

        /// <summary>
        /// Sends one test message to textTelSMS through the selected channel. Only "0" and "1" have
        /// a test path, so "2" does nothing here.
        /// </summary>
        private void btTestSMS_Click(object sender, System.EventArgs e)
        {
           if (cbCentrumSMS.Text == "0")
            {
                try
                {
                    // The SMSApi client login is textLoginSMS with "nex" put in front, and the
                    // password is passed raw as typed.
                    Client client = new Client("nex" + textLoginSMS.Text.Trim());
                    client.SetPasswordRAW(textHasloSMS.Text);
                    SMSFactory ft = new SMSFactory(client);

                    // Dashes and spaces are stripped from the phone number before sending. The
                    // sender name comes from the ECOsms setting.
                    ft.ActionSend().SetText("Test wiadomości SMS wezwań do zapłaty www.smshub.example")
                                    .SetTo(textTelSMS.Text.Replace("-", "").Replace(" ", ""))
                                    .SetSender(Properties.Settings.Default.ECOsms)
                                    .Execute();

                    MessageBox.Show("Wysłano SMS proszę czekać na wiadomość");
                }
                catch (ActionException ex)
                {
                    MessageBox.Show(ex.Message);
                }
                catch (ClientException er) // this is error from client, for example connection or authorization
                {
                    // An authorization failure is detected by its message text and shown as a
                    // short Polish notice. Other client errors show the library's message.
                    if (er.Message.Contains("Authorization failed"))
                        MessageBox.Show("Błąd autoryzacji");
                    else
                        MessageBox.Show(er.Message);
                }
                catch (HostException ex) // the message is recieved , so this is application error from sms api side
                {
                    MessageBox.Show(ex.Message);
                }
                catch (ProxyException ex)
                {
                    MessageBox.Show(ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
           
           if (cbCentrumSMS.Text == "1")
            {
                //AcomNex
                try
                {
                    // The first line of this server file holds "address;port" for the receiving
                    // phone. It is split on ';' and the two parts are passed on to
                    // wyslijAcomNexNow.
                    WebRequest request = WebRequest.Create("http://pliki.smshub.example/smsCentrum/serwer/serwer1.txt");
                    request.Credentials = CredentialCache.DefaultCredentials;
                    request.Proxy = null;
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    Console.WriteLine(response.StatusDescription);
                    Stream dataStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    // Splitting on both "\r\n" and "\n" reads the file correctly whatever line
                    // endings it uses. A missing ';' makes parameters[1] throw, and the catch
                    // below reports it.
                    string[] lines = reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                    reader.Close();
                    dataStream.Close();
                    response.Close();
                    string[] parameters = lines[0].Split(';');
                    string adresIpSmartfona = parameters[0];
                    string port = parameters[1];

                    wyslijAcomNexNow(adresIpSmartfona, Convert.ToInt32(port),
                        textTelSMS.Text, "Wiadomość testowa NewsNEX");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }


        }

        /// <summary>
        /// Returns the message id the phone replies with, or 0 on any failure. The steps run in a
        /// fixed order: check the balance, send over TCP with retries, then deduct the parts used
        /// and upload the new balance. Error paths show a MessageBox or a tooltip instead of
        /// throwing.
        /// </summary>
        public int wyslijAcomNexNow(string adresIpSmartfona, int port, string numerTelefonu, string wiadomosc)
        {


            //Authorization - Stan konta SMS (ile pozostało)--------------------------
            int sms = 0;
            try
            {
                // The balance file is named from the login without "nex" plus haslo plus ".txt",
                // and its first line must parse as an integer count of remaining messages.
                WebRequest request = WebRequest.Create("http://pliki.smshub.example/smsCentrum/klienci/" + textLoginSMS.Text.Replace("nex", "") + haslo + ".txt");
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Proxy = null;
                request.Timeout = 5000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Console.WriteLine(response.StatusDescription);
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                string sms_string = reader.ReadLine();

                sms = Convert.ToInt32(sms_string);

                reader.Close();
                dataStream.Close();
                response.Close();
                // Below 100 the user only gets a warning and sending goes ahead. Below 1 the
                // method stops and returns 0, before any connection is made.
                if (sms < 100)
                {
                    MessageBox.Show("Niski stan konta SMS. Pozostało: " + sms);
                }
                if (sms < 1)
                {
                    MessageBox.Show("Brak SMS, doładuj konto");
                    return 0;
                }

            }
            catch
            {
                // Any failure here, such as a timeout, a missing file or a non-numeric first line,
                // is reported as no internet or no account, and 0 is returned.
                MessageBox.Show("Brak dostępu do internetu\r\nlub\r\nBrak konta SMS, załóż konto SMS");
                return 0;
            }

            int msgid = -1;
            try
            {
                // Up to 10 attempts. A failed attempt waits 10000 ms, so a phone that never
                // answers blocks the UI thread for roughly 100 s plus connect and receive
                // timeouts.
                for (int probaWyslaniaWiadaomosci = 0; probaWyslaniaWiadaomosci < 10; probaWyslaniaWiadaomosci++)
                {
                    // Refresh repaints the form between attempts, because this loop runs on the UI
                    // thread and would otherwise leave it frozen on screen.
                    Refresh();
                    TcpClient polaczenie = new TcpClient();
                    try
                    {
                        // ReceiveTimeout bounds the wait for the reply on stream.Read at 10 s.
                        // When it runs out, Read throws and the attempt is retried.
                        polaczenie.ReceiveTimeout = 10000;
                        polaczenie.Connect(adresIpSmartfona, port);
                        Stream stream = polaczenie.GetStream();

                        //[numer telefonu]|[wiadomość]

                        UTF8Encoding en = new UTF8Encoding();
                        
                        // The wire format is "phone|text" in UTF-8. Pipes are removed from the
                        // text so the single '|' stays the only separator.
                        string wysylanaWiadomosc = numerTelefonu + "|" + wiadomosc.Replace("|","");
                        
                        var pakiet1 = en.GetBytes(wysylanaWiadomosc);

                        stream.Write(pakiet1, 0, pakiet1.Length);
                        Byte[] pakiet2 = new Byte[100];
                        // The reply is read once, up to 100 bytes. Each byte becomes one char, so
                        // only ASCII digits give a valid id. Any other reply makes int.Parse
                        // throw, which counts as a failed attempt and is retried.
                        int rozmiarPID = stream.Read(pakiet2, 0, 100);
                        string PID = "";
                        for (int i = 0; i < rozmiarPID; i++)
                            PID += System.Convert.ToChar(pakiet2[i]);

                        msgid = int.Parse(PID);
                        polaczenie.Close();
                        break;
                    }
                    catch
                    {
                        polaczenie.Close();
                        // 5 * 2000 gives a 10000 ms pause before the next attempt.
                        System.Threading.Thread.Sleep(5 * 2000); // tu czeka w ms dlatego musi być 5 * 1000 lub wiecej
                    }
                }

                string plikFtp = textLoginSMS.Text.Replace("nex", "") + haslo + ".txt";
                try
                {
                    // msgid stays -1 when all 10 attempts failed, and a reply of 0 or less is
                    // treated the same way: nothing is deducted and 0 is returned.
                    if (msgid <= 0)
                    {
                        toolTip1.ToolTipTitle = "SMS";
                        toolTip1.ToolTipIcon = ToolTipIcon.Info;
                        toolTip1.Show("Nie wysłano SMS błąd 802", btWyslij, btWyslij.Width, 0, 5000);
                        return 0;
                    }

                    WebClient wc = new WebClient();

                    try
                    {
                        
                        //ograniczanie znaków do długości jednego sms ilościowo
                        if (Regex.IsMatch(wiadomosc, "ą|ć|ę|ł|ń|ó|ś|ź|ż|Ą|Ć|Ę|Ł|Ń|Ó|Ś|Ź|Ż"))
                        {
                            // With a Polish diacritic the message is counted in the shorter
                            // unicode part sizes: under 70 chars is one part, then roughly 65
                            // chars per extra part. For example, 150 chars with "ą" falls in
                            // 134–200 and deducts 3.
                            if (wiadomosc.Length < 70) { sms = sms - 1; }       //0 - 69 znaków
                            else if (wiadomosc.Length < 134) { sms = sms - 2;}  //70 - 133 znaków
                            else if (wiadomosc.Length < 201) { sms = sms - 3; }  //134 - 200 znaków
                            else if (wiadomosc.Length < 266) { sms = sms - 4; }  //201 - 265 znaków
                            else if (wiadomosc.Length < 331) { sms = sms - 5; }  //266 - 330 znaków
                            else if (wiadomosc.Length < 396) { sms = sms - 6; }  //331 - 395 znaków
                            else if (wiadomosc.Length < 461) { sms = sms - 7; }  //396 - 460 znaków
                            else if (wiadomosc.Length < 526) { sms = sms - 8; }  //461 - 525 znaków
                            else if (wiadomosc.Length < 591) { sms = sms - 9; }  //526 - 590 znaków
                            else if (wiadomosc.Length < 656) { sms = sms - 10; } //591 - 655 znaków
                            else if (wiadomosc.Length < 721) { sms = sms - 11; } //656 - 720 znaków
                            else if (wiadomosc.Length < 786) { sms = sms - 12; } //721 - 785 znaków
                            else if (wiadomosc.Length < 851) { sms = sms - 13; } //786 - 850 znaków
                            else if (wiadomosc.Length < 916) { sms = sms - 14; } //851 - 915 znaków
                            else if (wiadomosc.Length < 981) { sms = sms - 15; } //916 - 980 znaków
                            else if (wiadomosc.Length < 1046) { sms = sms - 16; }//981 - 1045 znaków
                            else { sms = sms - 17; }//1046 - 1110 znaków
                        }
                        else
                        {
                            // Without diacritics the GSM-style sizes apply: up to 160 chars is one
                            // part, then about 153 per extra part. For example, 150 chars deducts
                            // 1 and 300 chars deducts 2.
                            if (wiadomosc.Length < 161) { sms = sms - 1; }      //0 - 160 znaków
                            else if (wiadomosc.Length < 306) { sms = sms - 2; } //161 - 305 znaków
                            else if (wiadomosc.Length < 459) { sms = sms - 3; } //306 - 458 znaków
                            else if (wiadomosc.Length < 612) { sms = sms - 4; } //459 - 611 znaków
                            else if (wiadomosc.Length < 765) { sms = sms - 5; } //612 - 764 znaków
                            else if (wiadomosc.Length < 918) { sms = sms - 6; } //765 - 917 znaków
                            else if (wiadomosc.Length < 1071) { sms = sms - 7; } //918 - 1070 znaków
                            else { sms = sms - 8; }//1071 - 1224 znaków
                        }

                        // FTP credentials come from the loginFtpSmartfon and hasloFtpSmartfon
                        // settings, not from the user's SMS login.
                        wc.Credentials = new NetworkCredential(Properties.Settings.Default.loginFtpSmartfon, Properties.Settings.Default.hasloFtpSmartfon);

                        // zapis is called with the new balance and file name first, because the
                        // upload that follows reads that file from the temp directory. The two
                        // calls must stay in this order.
                        zapis(sms.ToString(), plikFtp);
                        // STOR replaces the account file on the server with the reduced balance,
                        // which the next balance check in this method or stanKontaAcomNex will
                        // read.
                        wc.UploadFile("ftp://pliki.smshub.example/klienci/"+plikFtp, "STOR", System.IO.Path.GetTempPath() + plikFtp);

                        toolTip1.ToolTipTitle = "SMS";
                        toolTip1.ToolTipIcon = ToolTipIcon.Info;
                        toolTip1.Show("Wysłano wiadomość SMS", btTestSMS, btTestSMS.Width, 0, 5000);
                    }
                    finally
                    {
                        wc.Dispose();
                    }

                }
                catch (Exception e)
                {
                    // At this point the message has already been sent, so a failure here loses
                    // only the balance update. The file name is shown to help match the account.
                    MessageBox.Show("Błąd sms 810 wysłania wiadomość SMS plik: "+plikFtp + "\r\n" + e.Message);
                }
            }
            catch (Exception ex)
            {
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Błąd sms 801 wysłania wiadomość SMS\r\n" + ex.Message, btWyslij, btWyslij.Width, 0, 5000);
                return 0;
            }
            // The id is returned only after the balance upload has been attempted. A failed upload
            // still returns the valid id, because its catch does not return.
            return msgid;
        }


        private void btSzukajNAL_Click(object sender, EventArgs e)
        {
            // Searching re-runs the full list load, which reads textSzukajNAL itself.
            btLista_Click(null, null);
        }

        private void textSzukajNAL_TextChanged(object sender, EventArgs e)
        {
            // Clearing the search box reloads the unfiltered list without a button press. Typing
            // non-empty text waits for the search button.
            if (textSzukajNAL.Text.Length == 0)
                btLista_Click(null, null);
        }

        private void btSzukajEmail_Click(object sender, EventArgs e)
        {
            wiadomosci(WiadomosciFiltr);
        }
        private void textSzukajEmail_TextChanged(object sender, EventArgs e)
        {
            if (textSzukajEmail.Text.Length == 0)
                wiadomosci(WiadomosciFiltr);
        }
        private void btSzukajSMS_Click(object sender, EventArgs e)
        {
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        private void textSzukajSMS_TextChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// MouseClick is used instead of CheckedChanged, so the setting is saved and the list
        /// rebuilt only on a user click, not when Checked is set from code.
        /// </summary>
        private void chKFS_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.odejmujKFS = chKFS.Checked;
            Properties.Settings.Default.Save();
            btLista_Click(null, null);
        }

        /// <summary>
        /// Marks a missing or placeholder e-mail in tomato and a missing or bad phone in
        /// green-yellow. Each check has its own try, so a grid without one of the columns, or a
        /// null cell, still gets the other check.
        /// </summary>
        private void kolorowanieZlemeile(DataGridView dgv)
        {

            foreach (DataGridViewRow row in dgv.Rows)
            {
                //ZŁY EMAIL
                try {
                    if (row.Cells["e-mail"].Value.ToString() == "Brak e-maila" || row.Cells["E-mail"].Value.ToString() == "")
                        row.Cells["e-mail"].Style.BackColor = Color.Tomato;
                }
                catch { }

                //ZŁY TEL
                try {
                    if (row.Cells["telefon"].Value.ToString() == "Brak lub zły tel." || row.Cells["telefon"].Value.ToString() == "")
                        row.Cells["telefon"].Style.BackColor = Color.GreenYellow;
                }
                catch { }
            }
        }

        /// <summary>
        /// Sorting reorders the rows, so the highlight is applied again after each sort of any of
        /// the three grids.
        /// </summary>
        private void dgvNaglowki_Sorted(object sender, EventArgs e)
        {
            kolorowanieZlemeile(dgvNaglowki);
        }
        private void dgvWiadomosciSMS_Sorted(object sender, EventArgs e)
        {
            kolorowanieZlemeile(dgvWiadomosciSMS);
        }
        private void dgvWiadomosci_Sorted(object sender, EventArgs e)
        {
            kolorowanieZlemeile(dgvWiadomosci);
        }
        private void btNowaWiadomosc_Click(object sender, EventArgs e)
        {
            // wybor stays empty unless the dialog reports "email" or "sms", so closing it any
            // other way creates nothing and only reloads the lists.
            string wybor = "";
            emailczySMS emailsms = new emailczySMS();
            emailsms.ShowDialog();
            if (emailsms.rodzaj == "email") wybor = "email";
            if (emailsms.rodzaj == "sms") wybor = "sms";
            if (wybor=="email" || wybor=="sms")
            {
                NowaWiadomosc nowaW = new NowaWiadomosc();
                    // The id is the current time down to milliseconds as 17 digits. It names both
                    // the new editor and the template row, so two creations in the same
                    // millisecond would share an id.
                    nowaW.id = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    nowaW.Text = "Nowa wiadomość zbiorcza: " + wybor;
                    nowaW.typ = wybor;
                    nowaW.polacz = ZrobTestConnString();
                    using (var connection = new SqlConnection(ZrobTestConnString()))
                    {
                        connection.Open();
                        // An empty template row with only id and type is inserted before the
                        // editor opens, so a row with that id already exists while the user edits
                        // it. Every other column starts as an empty string.
                        string sql12 = @"INSERT INTO  [nex_email_szablony] ([sz_id] ,[sz_status],sz_typ ,[sz_priorytet] ,[sz_dni],sz_dniDO ,[sz_nazwa],sz_temat,[sz_wiadomosc],[sz_inne1] ,[sz_inne2] ,[sz_inne3] ,[sz_inne4]) VALUES(@id,'',@typ,'','','','','','','','','','' )";
                        SqlCommand command12 = new SqlCommand(sql12, connection);
                        command12.Parameters.AddWithValue("@id", nowaW.id);
                        command12.Parameters.AddWithValue("@typ", wybor);
                        command12.ExecuteNonQuery();
                        connection.Close();
                    }
                    // ShowDialog blocks until the editor closes, so both lists reload below only
                    // after editing is done.
                    nowaW.ShowDialog();
            }
            wiadomosci(WiadomosciFiltr);
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        private void chMojeSMS_Click(object sender, EventArgs e)
        {
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        private void chMojeEmail_MouseClick(object sender, MouseEventArgs e)
        {
            wiadomosci(WiadomosciFiltr);
        }


        /// <summary>
        /// Opens the SMS package shop in the default browser.
        /// </summary>
        private void liKupSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://smshub.example/sklep-n/pakiety-sms");
        }

        /// <summary>
        /// Shows the remaining SMS balance for the selected channel: "0" asks the SMSApi service
        /// for credits and "1" reads the balance file. Other values do nothing.
        /// </summary>
        private void liKupSMS2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
                   
           if (cbCentrumSMS.Text == "0")
            {
                try
                {

                    Client client = new Client("nex" + textLoginSMS.Text.Trim());
                    client.SetPasswordRAW(textHasloSMS.Text);
                    UserFactory ft = new UserFactory(client);

                    SMSApi.Api.Response.Credits credits = ft.ActionGetCredits().Execute();

                    // The service returns points, and dividing by 0.065 and flooring turns them
                    // into whole messages at 0.065 points each.
                    MessageBox.Show("Pozostało: " + Math.Floor((double)credits.Points / 0.065));
                }
                catch (ActionException ex)
                {
                    MessageBox.Show(ex.Message);
                }
                catch (ClientException er) // this is error from client, for example connection or authorization
                {
                    if (er.Message.Contains("Authorization failed"))
                        MessageBox.Show("błąd autoryzacji");
                    else
                        MessageBox.Show(er.Message);
                }
                catch (HostException ex) // the message is recieved , so this is application error from sms api side
                {
                    MessageBox.Show(ex.Message);
                }
                catch (ProxyException ex)
                {
                    MessageBox.Show(ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }

            //acomNEX
            else if (cbCentrumSMS.Text == "1")
                stanKontaAcomNex();

        }
        /// <summary>
        /// Reads the same balance file as wyslijAcomNexNow and shows its first line as a number.
        /// Any failure, including a non-numeric line, shows the no-account message.
        /// </summary>
        private void stanKontaAcomNex()
        {
            try
            {
                WebRequest request = WebRequest.Create("http://pliki.smshub.example/smsCentrum/klienci/" + textLoginSMS.Text.Replace("nex", "") + haslo + ".txt");
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Proxy = null;
                request.Timeout = 5000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Console.WriteLine(response.StatusDescription);
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                string sms_string = reader.ReadLine();

                int sms = Convert.ToInt32(sms_string);

                reader.Close();
                dataStream.Close();
                response.Close();

                MessageBox.Show("Stan konta SMS. Pozostało: " + sms);
            }
            catch
            {
                MessageBox.Show("Brak konta SMS, załóż konto SMS");
            }
        }

        private void liStanSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://smshub.example/sklep-n/pakiety-sms");
        }
        private void liZaznaczPozycje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvPozycje);
        }

        private void liOdznaczPozycje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvPozycje);
        }

        private void liZaznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvNaglowki);
        }

        private void liOdznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvNaglowki);
        }

        private void liZaznaczWiad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvWiadomosci);
        }

        private void liOdznaczWiad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvWiadomosci);
        }

        /// <summary>
        /// Ticks every row's Wybrane cell. The grid must have that column, since the lookup by name
        /// throws otherwise.
        /// </summary>
        private void zaznacz(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells["Wybrane"].Value = true;
            }
        }

        /// <summary>
        /// Clears the Wybrane cell in every row of the grid, with the same column requirement as
        /// zaznacz.
        /// </summary>
        private void odznacz(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells["Wybrane"].Value = false;
            }
        }
        /// <summary>
        /// When the compared option is chosen, the company list is enabled and filled from the
        /// FIRMA table, and chSkype is disabled and unchecked. Any other choice disables the
        /// company list and re-enables chSkype.
        /// </summary>
        private void cbWspolpraca_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbWspolpraca.Text == "WF-MAG")
                {
                    cbFirmaWfmag.Enabled = true;
                    chSkype.Enabled = false;
                    chSkype.Checked = false;
                    SqlConnection connw = new SqlConnection(ZrobTestConnString());
                    connw.Open();
                    // The using disposes the connection opened above when the fill ends or throws.
                    // An error goes to the catch, which shows the message.
                    using (connw)
                    using (var datyW = new SqlDataAdapter("SELECT ID_FIRMY id,NAZWA nazwa FROM FIRMA  ", connw))
                    {
                        var tableW = new DataTable();
                        // CommandTimeout 0 lets the company query wait without limit.
                        datyW.SelectCommand.CommandTimeout = 0;
                        datyW.Fill(tableW);
                        cbFirmaWfmag.ValueMember = "id";
                        cbFirmaWfmag.DisplayMember = "nazwa";
                        cbFirmaWfmag.DataSource = tableW;
                        // The stored company id is selected once the data source is bound. An id
                        // missing from the table leaves nothing selected.
                        cbFirmaWfmag.SelectedValue = Properties.Settings.Default.WfMagFirma;
                    }
                }
                else
                {
                    cbFirmaWfmag.Enabled = false;
                    chSkype.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The choice is stored even when loading the companies failed. Only the in-memory
            // setting changes here, and FormClosing's Save persists it.
            Properties.Settings.Default.wspolpraca = cbWspolpraca.Text;
        }

        private void chZlyEmail_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chZlyTel_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Both checkbox values are stored together, so clicking either box keeps the two settings
        /// in step.
        /// </summary>
        private void chZlyEmail_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.zlyEmail = chZlyEmail.Checked;
            Properties.Settings.Default.zlyTelefon = chZlyTel.Checked;
            Properties.Settings.Default.Save();
        }

        private void chZlyTel_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.zlyEmail = chZlyEmail.Checked;
            Properties.Settings.Default.zlyTelefon = chZlyTel.Checked;
            Properties.Settings.Default.Save();
        }

        private void chEmailHandlowy_MouseClick(object sender, MouseEventArgs e)
        {
            // Saves the choice and rebuilds the list so the reminders pick up the new setting.
            Properties.Settings.Default.emailHandlowyWezwania = chEmailHandlowy.Checked;
            Properties.Settings.Default.Save();
            btLista_Click(null, null);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // In "pelnyekran" mode the tab control fills the form. Otherwise it is sized from the
            // form with fixed margins.
            if (trybAuto == "pelnyekran")
            {
                tabControl2.Dock = DockStyle.Fill;
            }
            else
            {
                // For a 1000×800 form the tab control becomes 967×343, and the three panes below
                // become 826×276.
                tabControl2.Size = new Size(Width - 3 - 30, Height - 387 - 70);
            }
            // All three panes get the same size, leaving 141 px of width and 67 px of height
            // inside the tab control for the side buttons and tab headers.
            dgvWiadomosci.Size = new Size((tabControl2.Width - 126) - 15, (tabControl2.Height - 32) - 35);
            dgvWiadomosciSMS.Size = new Size((tabControl2.Width - 126) - 15, (tabControl2.Height - 32) - 35);
            rBlad.Size = new Size((tabControl2.Width - 126) - 15, (tabControl2.Height - 32) - 35);
        }

        /// <summary>
        /// Saves position and size on close so the next start can restore the window.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.locaton = Location;
            Properties.Settings.Default.h = this.Height;
            Properties.Settings.Default.w = this.Width;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Disposes the designer's components container when called from Dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
