/*
 * Sends dunning messages and manages their queue: e-mail goes through SmtpClient using the SMTP
 * fields on the form, and SMS goes through one of three channels chosen by cbCentrumSMS. The
 * channels are an FTP file drop with a balance file, the SMSApi client and the _client service.
 * Message bodies come from the row's wia_wiadomosc template, with placeholders such as {Nr} or
 * {Ulica} filled from the grid row's cells. After each send attempt the database row in
 * nex_email_wiadomosci gets its attempt counter raised; on success it is also stamped with status
 * 'W' and a yyyyMMdd date, and for SMS the linked nex_wyp_harmonogramSMS row is updated too.
 * Filter buttons store a key in WiadomosciFiltr or WiadomosciFiltrSMS and reload the matching
 * grid, and the send and delete handlers reuse that stored key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using System.Windows;
using System.Text.RegularExpressions;

namespace program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends one test e-mail from the SMTP settings on the form to the sender's own address, so
        /// the settings can be checked before real sending; wyslijWezwaniaEmail reads the same
        /// fields again. Every failure lands in the catch and is shown with the exception text,
        /// including a non-numeric txtport that makes Convert.ToInt32 throw.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                System.Net.Mail.MailAddress addressFrom;
                System.Net.Mail.MailMessage message;
                System.Net.Mail.SmtpClient client;
                // Specify the message content.

                string email = txtemail.Text;
                string nazwa = txtNazwa.Text.Trim();
                string serwer = txtserwer.Text;
                string login = txtlogin.Text;
                string haslo = txthaslo.Text;
                int port = Convert.ToInt32(txtport.Text);
                bool wymaga = checkedwymaga.Checked;



                addressFrom = new System.Net.Mail.MailAddress(email, nazwa);

                message = new System.Net.Mail.MailMessage();
                message.From = addressFrom;
                message.To.Add(txtemail.Text);
                // checktest has the opposite role here from wyslijWezwaniaEmail: unticked, the
                // test message also gets the fixed Bcc copy; in the real sender, ticked means
                // "send only to the sender".
                if (!checktest.Checked)
                    message.Bcc.Add("kopia@vendor.example");
                message.Subject = "Wiadomość testowa wezwań do zapłaty";
                message.IsBodyHtml = true;
                message.Body = "Wiadomość testowa wezwań do zapłaty";
                client = new System.Net.Mail.SmtpClient(serwer, port);

                // Credentials are set only when checkedwymaga is ticked, and EnableSsl is set only
                // inside this branch, so checkssl has no effect without authentication.
                if (wymaga)
                {
                    NetworkCredential cred = new NetworkCredential(login, haslo);
                    client.UseDefaultCredentials = false;
                    client.Credentials = cred;
                    if (checkssl.Checked)
                        client.EnableSsl = true;
                }
                // SmtpClient.Timeout is in milliseconds; 999999999 ms is about 11.6 days, so Send
                // effectively waits for the server with no practical client-side limit.
                client.Timeout = 999999999;
                client.Send(message);
                message.Dispose();
                client.Dispose();
                MessageBox.Show("Wysłano");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Najczęstrzym błędem jest nr portu, zmień lub ustaw pole port na 25 lub 587 \r\nMasz problemy z naszym programem dzwoń: 500 000 000 \r\n\r\n bląd " + ex.Message);
            }
        }
        
        /// <summary>
        /// Each of these three buttons stores a filter key ("nowe", "all", "wyslane") in
        /// WiadomosciFiltr and reloads the e-mail grid with it. bt_usun_Click later reuses the
        /// stored key, and btWyslijWybrane_Click refuses to run unless it is "nowe".
        /// </summary>
        private void btNowe_Click(object sender, EventArgs e)
        {
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            WiadomosciFiltr = "all";
            wiadomosci(WiadomosciFiltr);
        }
        private void button5_Click(object sender, EventArgs e)
        {
            WiadomosciFiltr = "wyslane";
            wiadomosci(WiadomosciFiltr);
        }
        private void liczbadni_ValueChanged(object sender, EventArgs e)
        {
            // While uruchamiam is true, value changes neither reload the list nor overwrite the
            // saved setting, so values can be set programmatically without side effects.
            if (uruchamiam == false)
            {
                // Keeps the day range ordered by pulling the upper bound up. Example: with 10–20,
                // setting liczbadni to 30 makes liczbadniDo 30. That assignment can raise
                // liczbadniDo_ValueChanged, which reloads and saves liczbadni_sDo before this
                // handler reloads again.
                if (liczbadniDo.Value <= liczbadni.Value)
                    liczbadniDo.Value = liczbadni.Value;
                btLista_Click(null, null);
                // Settings.Default.Save persists the user setting, so the chosen lower bound is
                // available on the next start.
                program.Properties.Settings.Default.liczbadni_s = (int)liczbadni.Value;
                program.Properties.Settings.Default.Save();
            }
        }
        private void liczbadniDo_ValueChanged(object sender, EventArgs e)
        {
            if (uruchamiam == false)
            {
                // Mirror rule for the upper bound: with 10–20, setting liczbadniDo to 5 pulls
                // liczbadni down to 5, giving 5–5.
                if (liczbadniDo.Value <= liczbadni.Value)
                    liczbadni.Value = liczbadniDo.Value;
                btLista_Click(null, null);
                program.Properties.Settings.Default.liczbadni_sDo = (int)liczbadniDo.Value;
                program.Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Writes text into the user's temp folder under the given name, with CR LF pairs removed
        /// from the name, and overwrites any existing file. GetEncoding("unicode") is UTF-16
        /// little-endian, and WriteAllText puts its byte-order mark first. The FTP sender uploads
        /// the file back from GetTempPath by the same name, so both sides must build the name
        /// identically.
        /// </summary>
        void zapis(string trescSMS, string plik)
        {
            string filename = System.IO.Path.GetTempPath() + plik.Replace("\r\n", "");
            System.IO.File.WriteAllText(filename, trescSMS, Encoding.GetEncoding("unicode"));
        }
        /// <summary>
        /// Sends one SMS by dropping a text file on an FTP server. It reads the account's remaining
        /// credit from a text file over HTTP, validates the phone number and writes the message to
        /// a temp file, then uploads it. Afterwards it lowers the credit by an estimated number of
        /// parts and uploads the new balance. wyslano is passed by value, so its increment only
        /// feeds this call's progress display.
        /// </summary>
        void wyslijWezwaniaVeldaniaNexFtp(DataGridViewRow r, int wyslano)
        {
            // -999 marks "credit not read yet"; the HTTP block below either replaces it with the
            // parsed value or returns.
            int stanKonta = -999;
            string tytul = r.Cells["temat"].Value.ToString();
            // Fills the template from the row's cells. The same replace chain is repeated in
            // wyslijWezwaniaSMSApi and wyslijWezwaniaSMS, so a new placeholder has to be added to
            // all three.
            string tresc = r.Cells["wia_wiadomosc"].Value.ToString()
                                       .Replace("{WartoscRazem}", r.Cells["Do zapłaty"].Value.ToString())
                                       .Replace("{Nr}", r.Cells["wia_id"].Value.ToString())
                                       .Replace("{DataWystawienia}", r.Cells["dodano"].FormattedValue.ToString())
                                       .Replace("{Platnik}", r.Cells["Nazwa"].Value.ToString())
                                       .Replace("{Miasto}", r.Cells["miasto"].Value.ToString())
                                       .Replace("{Ulica}", r.Cells["ulica"].Value.ToString());


            //sprawdz stan konta sms
            try
            {
                // The balance file name is textLoginSMS with every "nex" removed, then the haslo
                // field, then ".txt"; for example login "nex123" gives "123" followed by haslo.
                // Only the first line of the response is read, and it must parse as an integer.
                System.Net.WebRequest request = System.Net.WebRequest.Create("http://pliki.vendor.example/smsCentrum/klienci/" + textLoginSMS.Text.Replace("nex", "") + haslo + ".txt");
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                request.Proxy = null;
                // Five-second limit. A timeout, an HTTP error status (GetResponse throws for
                // those) or a non-numeric first line all end in the catch, which reports a missing
                // account and sends nothing.
                request.Timeout = 5000;
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
                Console.WriteLine(response.StatusDescription);
                System.IO.Stream dataStream = response.GetResponseStream();
                System.IO.StreamReader reader = new System.IO.StreamReader(dataStream);
                string responseFromServer = reader.ReadLine();
                stanKonta = Convert.ToInt32(responseFromServer);

                reader.Close();
                dataStream.Close();
                response.Close();


                // Two thresholds: below 100 only warns and continues, below 1 also stops. With 50
                // left the message is still sent; with 0 both boxes appear and nothing is sent.
                if (stanKonta < 100)
                {
                    MessageBox.Show("Niski stan konta SMS. Pozostało: " + stanKonta);
                }
                if (stanKonta < 1)
                {
                    MessageBox.Show("Brak SMS, doładuj konto");
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Brak konta SMS, załóż konto SMS");
                return;
            }
            // Each call waits two seconds before taking the to-the-second timestamp. As a result,
            // consecutive sends to the same number in one run cannot produce the same file name.
            System.Threading.Thread.Sleep(2000);


            string data;
            data = System.DateTime.Now.ToString("yyyyMMddHHmmss");

            string nrTel;
            // Strips dashes, spaces and parentheses from the stored phone, e.g. "(501) 234-567"
            // becomes "501234567".
            nrTel = r.Cells["telefon"].Value.ToString().Replace("-", "").Replace(" ", "").Replace(" ", "").Replace("(", "").Replace(")", "");
            // In SMS test mode every message goes to the number typed in textTelSMS instead of the
            // row's phone.
            if (chTestSMS.Checked)
                nrTel = textTelSMS.Text.Trim().Replace("-", "").Replace(" ", "").Replace(" ", "").Replace("(", "").Replace(")", "");
            // The number must begin with one of the listed two-digit prefixes, or the user is told
            // it is not a mobile number. The rejection is logged in rBlad and the method returns
            // before any database update, so the row's status and attempt count stay unchanged.
            if (System.Text.RegularExpressions.Regex.IsMatch(nrTel, "^(50|51|53|57|60|66|69|72|73|78|79|88)") == false)
            {
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Zły numer telefonu, to nie jest telefon komórkowy: " + nrTel, label40, label40.Width, 0, 3000);
                rBlad.Text += "Zły numer telefonu , to nie jest telefon komórkowy: " + nrTel + "\r\n";
                return;
            }


            if (stanKonta < -998)
            {
                MessageBox.Show("Nie odczytano stanu konta SMS, ponów próbę.");
                return;
            }


            // The file name is phone, login without "nex", the 14-digit timestamp and the suffix
            // "N", joined by dots. The same name is used for the temp file and the FTP target.
            string nazwaPliku = nrTel + "." + textLoginSMS.Text.Replace("nex", "") + "." + data + ".N";
            nazwaPliku = nazwaPliku.Replace("\r\n", "");
            zapis(tresc, nazwaPliku);

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new System.Net.NetworkCredential(Properties.Settings.Default.loginFtp, Properties.Settings.Default.hasloFtp);
                    // Uploads the temp file with the FTP STOR command into the dowyslania folder,
                    // using the FTP login and password from the application settings.
                    client.UploadFile("ftp://pliki.vendor.example/dowyslania/" + nazwaPliku, "STOR", System.IO.Path.GetTempPath() + nazwaPliku);
                    //zapisz stan konta
                    if (System.Text.RegularExpressions.Regex.IsMatch(tresc, "ą|ć|ę|ł|ń|ó|ś|ź|ż|Ą|Ć|Ę|Ł|Ń|Ó|Ś|Ź|Ż"))
                    {
                        //polskie znaki
                        if (tresc.Length < 70)
                            stanKonta--;
                        else
                            if (tresc.Length < 134)
                                stanKonta -= 2;
                            else
                                if (tresc.Length < 201)
                                    stanKonta -= 3;
                                else
                                    if (tresc.Length < 266)
                                        stanKonta -= 4;
                                    else
                                        if (tresc.Length < 331)
                                            stanKonta -= 5;
                                        else
                                            if (tresc.Length < 396)
                                                stanKonta -= 6;
                                            else
                                                if (tresc.Length < 461)
                                                    stanKonta -= 7;
                                                else
                                                    if (tresc.Length < 526)
                                                        stanKonta -= 8;
                                                    else
                                                        if (tresc.Length < 591)
                                                            stanKonta -= 9;
                                                        else
                                                            if (tresc.Length < 656)
                                                                stanKonta -= 10;
                                                            else
                                                                if (tresc.Length < 721)
                                                                    stanKonta -= 11;
                                                                else
                                                                    if (tresc.Length < 786)
                                                                        stanKonta -= 12;
                                                                    else
                                                                        if (tresc.Length < 851)
                                                                            stanKonta -= 13;
                                                                        else
                                                                            if (tresc.Length < 916)
                                                                                stanKonta -= 14;
                                                                            else
                                                                                if (tresc.Length < 981)
                                                                                    stanKonta -= 15;
                                                                                else
                                                                                    if (tresc.Length < 1046)
                                                                                        stanKonta -= 16;
                                                                                    else
                                                                                        stanKonta -= 17;
                    }
                    else
                    {
                        //bez polskch znaków
                        if (tresc.Length < 161)
                            stanKonta--;
                        else
                            if (tresc.Length < 306)
                                stanKonta -= 2;
                            else
                                if (tresc.Length < 459)
                                    stanKonta -= 3;
                                else
                                    if (tresc.Length < 612)
                                        stanKonta -= 4;
                                    else
                                        if (tresc.Length < 765)
                                            stanKonta -= 5;
                                        else
                                            if (tresc.Length < 918)
                                                stanKonta -= 6;
                                            else
                                                if (tresc.Length < 1071)
                                                    stanKonta -= 7;
                                                else
                                                    stanKonta -= 8;
                    }
                    // stanKonta has been lowered by the parts estimate above. Text containing any
                    // listed Polish letter uses bands of about 65 characters after the first 70;
                    // plain text uses about 153 after the first 160. Example: 150 characters with
                    // "ł" cost 3, the same length without such letters cost 1, and 300 plain
                    // characters cost 2. The new balance is written to a temp file named like the
                    // account file and uploaded over it.
                    zapis(stanKonta.ToString(), textLoginSMS.Text.Replace("nex", "") + haslo + ".txt");
                    client.UploadFile("ftp://pliki.vendor.example/klienci/" + textLoginSMS.Text.Replace("nex", "") + haslo + ".txt", "STOR", System.IO.Path.GetTempPath() + textLoginSMS.Text.Replace("nex", "") + haslo + ".txt");

                    // Progress: the postep dialog is shown modally only when trybAuto is empty. In
                    // automatic mode it is created and disposed unseen, and only btWyslijSMS's
                    // caption changes. The total is the grid's full row count, including rows the
                    // caller skips.
                    wyslano++;
                    var w = new postep();
                    w.Text = "Wysłano: " + wyslano + " z " + dgvWiadomosciSMS.Rows.Count;
                    btWyslijSMS.Text = wyslano + "/" + dgvWiadomosciSMS.Rows.Count;
                    this.Refresh();
                    w.lb1.Text = wyslano.ToString();
                    w.lb2.Text = dgvWiadomosciSMS.Rows.Count.ToString();
                    if (trybAuto == "")
                        w.ShowDialog();
                    w.Dispose();

                    // Marks success in one batch: the message row gets status 'W', today's
                    // yyyyMMdd date and one more attempt. The schedule row whose hs_id plus
                    // 1000000 equals wia_id gets the same; e.g. wia_id 1000042 matches hs_id 42. A
                    // message with no such schedule row leaves the second statement with nothing
                    // to update.
                    SqlConnection con = new SqlConnection(ZrobTestConnString());
                    con.Open();
                    DateTime datasms = DateTime.Now;
                    string datasms1 = datasms.ToString("yyyyMMdd");
                    string U = "W";
                    string zapisz = "  update  [nex_email_wiadomosci] set   [wia_status] ='" + U + "',[wia_dataWyslania]='" + datasms1 + "',[wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id"
                     + " update  nex_wyp_harmonogramSMS set   [hs_status] ='" + U + "',[hs_datawyslania]='" + datasms1 + "',[hs_prob] = [hs_prob]+1 where hs_id+1000000=@wia_id";
                    SqlCommand cmd3 = new SqlCommand(zapisz, con);
                    cmd3.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                    cmd3.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                // Upload or database failures are logged in rBlad and shown briefly in a tooltip.
                // Both linked rows get one more attempt, while their status and date are left as
                // they were.
                rBlad.Text += "\r\n--Błąd wysyłki SMS -plik: " + nazwaPliku + "\r\n" + ex.Message;

                toolTip1.ToolTipTitle = "Błąd SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Błąd wysyłki SMS -plik: " + nazwaPliku + "\r\n" + ex.Message, label40, label40.Width, 0, 1000);


                SqlConnection cons = new SqlConnection(ZrobTestConnString());
                cons.Open();
                string zap = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id"
                    + " update  [nex_wyp_harmonogramSMS] set  [hs_prob] = [hs_prob]+1 where hs_id+1000000=@wia_id";
                SqlCommand cmd = new SqlCommand(zap, cons);
                cmd.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                cmd.ExecuteNonQuery();
                cons.Close();
                return;
            }
        }
        /// <summary>
        /// Sends one SMS through the SMSApi client with account name "nex" plus textLoginSMS; the
        /// FTP path removes "nex" from the same field instead. The raw password comes from
        /// textHasloSMS and the sender name from textECOsms. On success the rows are marked exactly
        /// as in the FTP path.
        /// </summary>
        void wyslijWezwaniaSMSApi(DataGridViewRow r, int wyslano)
        {
            try
            {

                string tytul = r.Cells["temat"].Value.ToString();
                string tresc = r.Cells["wia_wiadomosc"].Value.ToString()
                                       .Replace("{WartoscRazem}", r.Cells["Do zapłaty"].Value.ToString())
                                       .Replace("{Nr}", r.Cells["wia_id"].Value.ToString())
                                       .Replace("{DataWystawienia}", r.Cells["dodano"].FormattedValue.ToString())
                                       .Replace("{Platnik}", r.Cells["Nazwa"].Value.ToString())
                                       .Replace("{Miasto}", r.Cells["miasto"].Value.ToString())
                                       .Replace("{Ulica}", r.Cells["ulica"].Value.ToString());

                string nrTel;
                nrTel = r.Cells["telefon"].Value.ToString().Replace("-", "").Replace(" ", "").Replace(" ", "").Replace("(", "").Replace(")", "");
                if (chTestSMS.Checked)
                    nrTel = textTelSMS.Text.Trim().Replace("-", "").Replace(" ", "").Replace(" ", "").Replace("(", "").Replace(")", "");


                // SetPasswordRAW hands the password text to the client as typed in textHasloSMS.
                var client = new SMSApi.Api.Client("nex" + textLoginSMS.Text);
                client.SetPasswordRAW(textHasloSMS.Text);
                var service = new SMSApi.Api.SMSFactory(client);
                service.ActionSend().
                        SetText(tresc).
                   SetTo(nrTel.Replace("-", "").Replace(" ", "")).
                        SetSender(textECOsms.Text).
                        Execute();
                // Same progress handling as the FTP path; the dialog appears only when trybAuto is
                // empty.
                wyslano++;
                var w = new postep();
                w.Text = "Wysłano: " + wyslano + " z " + dgvWiadomosciSMS.Rows.Count;
                btWyslijSMS.Text = wyslano + "/" + dgvWiadomosciSMS.Rows.Count;
                this.Refresh();
                w.lb1.Text = wyslano.ToString();
                w.lb2.Text = dgvWiadomosciSMS.Rows.Count.ToString();
                if (trybAuto == "")
                    w.ShowDialog();
                w.Dispose();

                // Same success batch as the FTP path: status 'W', date and attempt count on the
                // message row and on the schedule row linked by hs_id + 1000000.
                SqlConnection con = new SqlConnection(ZrobTestConnString());
                con.Open();
                DateTime datasms = DateTime.Now;
                string datasms1 = datasms.ToString("yyyyMMdd");
                string U = "W";
                string zapisz = "  update  [nex_email_wiadomosci] set   [wia_status] ='" + U + "',[wia_dataWyslania]='" + datasms1 + "',[wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id"
                + " update  nex_wyp_harmonogramSMS set   [hs_status] ='" + U + "',[hs_datawyslania]='" + datasms1 + "',[hs_prob] = [hs_prob]+1 where hs_id+1000000=@wia_id";
                SqlCommand cmd3 = new SqlCommand(zapisz, con);
                cmd3.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                cmd3.ExecuteNonQuery();
                con.Close();
            }
            catch (SMSApi.Api.ActionException exception)
            {
                if (trybAuto == "")
                    MessageBox.Show(exception.Message);
            }
            catch (SMSApi.Api.ClientException exception)
            {
                if (trybAuto == "")
                {
                    if (exception.Message.Contains("Authorization failed"))
                        MessageBox.Show("błąd autoryzacji");
                    else
                        MessageBox.Show(exception.Message);
                }
            }
            catch (SMSApi.Api.HostException exception)
            {
                if (trybAuto == "")
                    MessageBox.Show(exception.Message);
            }
            catch (SMSApi.Api.ProxyException exception)
            {
                if (trybAuto == "")
                    MessageBox.Show(exception.Message);
            }
            catch (Exception ex)
            {
                // Any other exception raises the attempt count on both linked rows. When running
                // interactively it is also logged in rBlad, and the tooltip points there.
                SqlConnection cons = new SqlConnection(ZrobTestConnString());
                cons.Open();
                string zap = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id"
                    + " update  [nex_wyp_harmonogramSMS] set  [hs_prob] = [hs_prob]+1 where hs_id+1000000=@wia_id";
                SqlCommand cmd = new SqlCommand(zap, cons);
                cmd.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                cmd.ExecuteNonQuery();
                cons.Close();
                if (trybAuto == "")
                {
                    rBlad.Text += "\r\n--Błąd wysyłki SMS - API\r\n" + ex.Message;

                    toolTip1.ToolTipTitle = "Błąd SMS";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("Błąd wysyłki SMS - API zapisany w zakładce błąd ", label40, label40.Width, 0, 1000);
                }

            }
        }
        /// <summary>
        /// Sends one SMS through _client. It registers with the SMS login from settings and reads
        /// the credit, warning when it is low or when -1 signals a missing account. It then asks
        /// how many parts the text needs and stops when the credit is smaller. After sending it
        /// checks IsSent on every returned item before marking the rows.
        /// </summary>
        void wyslijWezwaniaSMS(DataGridViewRow r, int wyslano)
        {
            string tytul = r.Cells["temat"].Value.ToString();
            string tresc = r.Cells["wia_wiadomosc"].Value.ToString()
                                       .Replace("{WartoscRazem}", r.Cells["Do zapłaty"].Value.ToString())
                                       .Replace("{Nr}", r.Cells["wia_id"].Value.ToString())
                                       .Replace("{DataWystawienia}", r.Cells["dodano"].FormattedValue.ToString())
                                       .Replace("{Platnik}", r.Cells["Nazwa"].Value.ToString())
                                       .Replace("{Miasto}", r.Cells["miasto"].Value.ToString())
                                       .Replace("{Ulica}", r.Cells["ulica"].Value.ToString());

            _client.RegistrationData = new RegistrationData
            {
                UserName = Properties.Settings.Default.loginSMS,
                Password = Properties.Settings.Default.hasloSMS
            };
            int stanKonta = _client.GetCredits();
            // 0 to 100 credits only warns; -1 gets its own account-error box. Neither stops the
            // method here; the credit check below decides that.
            if (stanKonta <= 100 && stanKonta > -1)
            {
                MessageBox.Show("Uwaga niski stan SMS!!!\r\nPozostało : " + stanKonta + " Pojedynczych SMS\r\nZapraszamy na www.sklep.vendor.example menu Pakiety SMS\r\nlub tel.: 500 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (stanKonta == -1)
            {
                MessageBox.Show("Błąd ustawień SMS brak konta\r\nZapraszamy na www.sklep.vendor.example menu Pakiety SMS\r\nlub tel.: 500 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            string nrTel;
            nrTel = r.Cells["telefon"].Value.ToString().Replace("-", "").Replace(" ", "").Replace(" ", "").Replace("(", "").Replace(")", "");
            if (chTestSMS.Checked)
                nrTel = textTelSMS.Text.Trim().Replace("-", "").Replace(" ", "").Replace(" ", "").Replace("(", "").Replace(")", "");
            var item = new SMSItem
            {
                Message = tresc,
                Phone = nrTel
            };
            // More than three parts only warns and does not stop the send. RetrieveLength is
            // called again for the message text and for the credit comparison.
            if (Convert.ToInt16(_client.RetrieveLength(item.Message)) > 3)
            {
                MessageBox.Show("Uwaga długość wiadomości wygenerowałaby " + _client.RetrieveLength(item.Message)
                    + " SMS,\r\n\r\n max długość może generować 3 sms proszę skrócić długość wiadomości i/lub pozbawiśc go polskich znaków\r\npolskie znaki generują dłuższe wiadomości\r\nwięcej info w zakładce Aktualności/Pakiety SMS lub na www.sklep.vendor.example zakładka Pakiety SMS" + "\r\n\r\n");
            }
            // Example: 2 credits and a text needing 3 parts returns here with no database change,
            // so the message stays queued with its attempt count unchanged.
            if (stanKonta < Convert.ToInt16(_client.RetrieveLength(item.Message)))
            {
                MessageBox.Show("Stan konta za mały do wysłania SMS\r\nZapraszamy na www.sklep.vendor.example menu Pakiety SMS\r\nlub tel.: 500 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var itemsSMS = new List<SMSItem> { item };

            try
            {
                // Registration is set again just before SendSms, from the same settings as above.
                _client.RegistrationData = new RegistrationData
                {
                    UserName = Properties.Settings.Default.loginSMS,
                    Password = Properties.Settings.Default.hasloSMS
                };
                List<SMSItem> result = _client.SendSms(itemsSMS);
                foreach (var smsItem in result)
                {
                    // One unsent item is enough to abort. Only the message row's attempt count is
                    // raised here; the schedule row is not touched on this failure path, unlike
                    // the other two channels.
                    if (!smsItem.IsSent)
                    {
                        SqlConnection cons = new SqlConnection(ZrobTestConnString());
                        cons.Open();
                        string zap = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id";
                        SqlCommand cmd = new SqlCommand(zap, cons);
                        cmd.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                        cmd.ExecuteNonQuery();
                        cons.Close();
                        MessageBox.Show("Nie udało się wysłać wiadomości", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Reached only when every returned item reports IsSent; progress and marking then
                // follow the other channels.
                wyslano++;

                var w = new postep();
                w.Text = "Wysłano: " + wyslano + " z " + dgvWiadomosciSMS.Rows.Count;
                btWyslijSMS.Text = wyslano + "/" + dgvWiadomosciSMS.Rows.Count;
                this.Refresh();
                w.lb1.Text = wyslano.ToString();
                w.lb2.Text = dgvWiadomosciSMS.Rows.Count.ToString();
                if (trybAuto == "")
                    w.ShowDialog();
                w.Dispose();
                SqlConnection con = new SqlConnection(ZrobTestConnString());
                con.Open();
                DateTime datasms = DateTime.Now;
                string datasms1 = datasms.ToString("yyyyMMdd");
                string U = "W";
                string zapisz = "  update  [nex_email_wiadomosci] set   [wia_status] ='" + U + "',[wia_dataWyslania]='" + datasms1 + "',[wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id"
                + " update  nex_wyp_harmonogramSMS set   [hs_status] ='" + U + "',[hs_datawyslania]='" + datasms1 + "',[hs_prob] = [hs_prob]+1 where hs_id+1000000=@wia_id";
                SqlCommand cmd3 = new SqlCommand(zapisz, con);
                cmd3.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                cmd3.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Exceptions raise only the message row's attempt count and are shown in a warning
                // box even in automatic mode.
                SqlConnection cons = new SqlConnection(ZrobTestConnString());
                cons.Open();
                string zap = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id";
                SqlCommand cmd = new SqlCommand(zap, cons);
                cmd.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                cmd.ExecuteNonQuery();
                cons.Close();
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Sends the whole SMS queue. It first reloads with "nowe" so the grid holds the current
        /// queue, then skips rows with the no-template subject, the "Brak lub zły tel." marker or
        /// an empty phone. The remaining rows go to the channel chosen by cbCentrumSMS.
        /// </summary>
        private void btWyslijSMS_Click(object sender, EventArgs e)
        {
            int i = 0;

            wiadomosciSMS("nowe");

            foreach (DataGridViewRow r in dgvWiadomosciSMS.Rows)
            {
                if (r.Cells["temat"].Value.ToString() != "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana" && r.Cells["telefon"].Value.ToString() != "Brak lub zły tel." && r.Cells["telefon"].Value.ToString() != "")
                {
                    // cbCentrumSMS text "0", "1" or "2" picks the channel. Any other text sends
                    // nothing, yet i still advances, because it counts eligible rows, not
                    // successes; the senders return no result.
                    if (cbCentrumSMS.Text == "0")
                    {
                        //api.smsapi
                        wyslijWezwaniaSMSApi(r, i);
                    }
                    if (cbCentrumSMS.Text == "1")
                    {
                        //przez Veldania i serwer ftp centrum smsow
                        wyslijWezwaniaVeldaniaNexFtp(r, i);
                    }
                    if (cbCentrumSMS.Text == "2")
                    {
                        wyslijWezwaniaSMS(r, i);
                    }
                    i++;
                }
            }
            // Reloads the queue afterwards, so rows marked 'W' by the senders drop out of the
            // "nowe" view.
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        /// <summary>
        /// Builds the e-mail body for sending and for preview. {TabelaDokumentow} is replaced
        /// first, so placeholders such as {Nr} inside the document table text are filled by the
        /// later replaces too.
        /// </summary>
        string trescEmail(DataGridViewRow r)
        {
            return r.Cells["wia_wiadomosc"].Value.ToString()
                                       .Replace("{TabelaDokumentow}", r.Cells["wia_dokumenty"].Value.ToString())
                                       .Replace("{WartoscRazem}", r.Cells["Do zapłaty"].Value.ToString())
                                       .Replace("{Nr}", r.Cells["wia_id"].Value.ToString())
                                       .Replace("{DataWystawienia}", r.Cells["dodano"].FormattedValue.ToString())
                                       .Replace("{Platnik}", r.Cells["Nazwa"].Value.ToString())
                                       .Replace("{Miasto}", r.Cells["miasto"].Value.ToString())
                                       .Replace("{Ulica}", r.Cells["ulica"].Value.ToString());
        }
        /// <summary>
        /// Sends one queued e-mail as button4_Click sends its test: in test mode only to the sender,
        /// otherwise to the row's addresses with Bcc from wia_udw and, when chKopiaWiadomosci, the sender.
        /// </summary>
        bool wyslijWezwaniaEmail(DataGridViewRow r, int wyslano)
        {
            try
            {
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                message.From = new System.Net.Mail.MailAddress(txtemail.Text, txtNazwa.Text.Trim());
                if (checktest.Checked)
                {
                    message.To.Add(txtemail.Text);
                }
                else
                {
                    foreach (string adres in r.Cells["E-mail"].Value.ToString().Split(';'))
                        if (adres.Trim() != "")
                            message.To.Add(adres.Trim());
                    // Blind copies come from the row's UDW cell, split the same way.
                    foreach (string adres in r.Cells["UDW"].Value.ToString().Split(';'))
                        if (adres.Trim() != "")
                            message.Bcc.Add(adres.Trim());
                    if (chKopiaWiadomosci.Checked)
                        message.Bcc.Add(txtemail.Text);
                }
                message.Subject = r.Cells["temat"].Value.ToString();
                message.IsBodyHtml = true;
                message.Body = trescEmail(r);
                // Uses the same server, port, credential and SSL rules as button4_Click but sets
                // no Timeout, so SmtpClient's default of 100 seconds applies.
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(txtserwer.Text, Convert.ToInt32(txtport.Text));
                if (checkedwymaga.Checked)
                {
                    client.UseDefaultCredentials = false;
                    client.Credentials = new NetworkCredential(txtlogin.Text, txthaslo.Text);
                    if (checkssl.Checked)
                        client.EnableSsl = true;
                }
                client.Send(message);
                message.Dispose();
                client.Dispose();

                // Increments the local copy only for this call's progress display; wyslijEmaile
                // passes its success count, so the dialog shows that count plus one.
                wyslano++;
                var w = new postep();
                w.Text = "Wysłano: " + wyslano + " z " + dgvWiadomosci.Rows.Count;
                btWyslij.Text = wyslano + "/" + dgvWiadomosci.Rows.Count;
                this.Refresh();
                w.lb1.Text = wyslano.ToString();
                w.lb2.Text = dgvWiadomosci.Rows.Count.ToString();
                if (trybAuto == "")
                    w.ShowDialog();
                w.Dispose();
                SqlConnection con = new SqlConnection(ZrobTestConnString());
                con.Open();
                // Unlike the SMS paths, the date goes in as a parameter, and only the e-mail table
                // is updated, with status 'W' and one more attempt.
                string zapisz = "  update  [nex_email_wiadomosci] set   [wia_status] ='W',[wia_dataWyslania]=@data,[wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id";
                SqlCommand cmd3 = new SqlCommand(zapisz, con);
                cmd3.Parameters.AddWithValue("@data", DateTime.Now.ToString("yyyyMMdd"));
                cmd3.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                cmd3.ExecuteNonQuery();
                con.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including one in the status update after Send, raises the attempt
                // count and logs the row's addresses and the error in rBlad. Returning false makes
                // wyslijEmaile count it as an error.
                SqlConnection cons = new SqlConnection(ZrobTestConnString());
                cons.Open();
                string zap = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wia_id";
                SqlCommand cmd = new SqlCommand(zap, cons);
                cmd.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                cmd.ExecuteNonQuery();
                cons.Close();
                rBlad.Text += "\r\n--Błąd wysyłki e-mail: " + r.Cells["E-mail"].Value.ToString() + "\r\n" + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Reloads the "nowe" view first, so the loop in wyslijEmaile runs over the current queue.
        /// </summary>
        private void btWyslij_Click(object sender, EventArgs e)
        {
            wiadomosci("nowe");
            wyslijEmaile(false);
        }
        private void btWyslijWybrane_Click(object sender, EventArgs e)
        {
            // Sending ticked rows needs the "nowe" view, because wyslijEmaile sends whatever rows
            // the grid holds without reloading first; rows from the "wyslane" or "all" views would
            // otherwise be sent again.
            if (WiadomosciFiltr != "nowe")
            {
                MessageBox.Show("Przejdź do folderu \"Do wysłania\" i tam zaznacz wiadomości");
                return;
            }
            wyslijEmaile(true);
        }
        /// <summary>
        /// Sends the listed e-mails (only the ticked ones when zaznaczone), skipping those without a
        /// template or an address, and tells how many failed.
        /// </summary>
        void wyslijEmaile(bool zaznaczone)
        {
            // lp counts successes and is passed as the progress number; bledy counts failures and
            // is reported once at the end.
            int lp = 0;
            int bledy = 0;
            foreach (DataGridViewRow row in dgvWiadomosci.Rows)
            {
                // A row is sent when it is ticked (or ticking is not required), has a template and
                // has an address other than the "Brak e-maila" marker or an empty string. The
                // Wybrane cell is compared with the text "True".
                if ((!zaznaczone || row.Cells["Wybrane"].Value.ToString() == "True") && row.Cells["temat"].Value.ToString() != "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana"
                    && row.Cells["E-mail"].Value.ToString() != "Brak e-maila" && row.Cells["E-mail"].Value.ToString() != "")
                {
                    if (wyslijWezwaniaEmail(row, lp))
                        lp++;
                    else
                        bledy++;
                }
            }
            if (bledy > 0)
                MessageBox.Show("Nie wysłano wiadomości: " + bledy + ", opis w zakładce Błędy");
            // Always finishes on the "nowe" view, so sent rows disappear from the grid.
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }
        /// <summary>
        /// Deletes each ticked message from nex_email_wiadomosci with one connection per row, then
        /// reloads with the current filter. Unlike button12_Click it does not delete any schedule
        /// row.
        /// </summary>
        private void bt_usun_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dgvWiadomosci.Rows)
            {
                if (r.Cells["Wybrane"].Value.ToString() == "True")
                {
                    SqlConnection con = new SqlConnection(ZrobTestConnString());
                    con.Open();
                    SqlCommand cmd3 = new SqlCommand("delete from [nex_email_wiadomosci] where wia_id=@wia_id  ", con);
                    cmd3.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                    cmd3.ExecuteNonQuery();
                    con.Close();
                }
            }
            wiadomosci(WiadomosciFiltr);
        }
        private void dgvWiadomosci_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the filled e-mail body of the current row in a Podgląd window, with the
            // address and subject in its title.
            Podgląd okno = new Podgląd();
            okno.dokument = trescEmail(dgvWiadomosci.CurrentRow);
            okno.Text = "E-mail: " + dgvWiadomosci.CurrentRow.Cells["E-mail"].Value.ToString() + " / Temat: " + dgvWiadomosci.CurrentRow.Cells["temat"].Value.ToString();
            okno.ShowDialog();
        }
        private void dgvNaglowki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row or column index -1 means a header was clicked, which is ignored. The emailczySMS
            // dialog sets rodzaj; any other value, such as after simply closing it, creates
            // nothing.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                emailczySMS okno = new emailczySMS();
                okno.ShowDialog();
                if (okno.rodzaj == "email")
                {
                    button3_Click(null, null);
                }
                if (okno.rodzaj == "sms")
                {
                    btUtworzSMSjeden_Click(null, null);
                }
            }
        }
        private void liWypiszZaznaczonym_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // tabelaDokumentowRecznie is true only while the dialog and the chosen creation
            // handler run, and is reset right after.
            tabelaDokumentowRecznie = true;
            emailczySMS okno = new emailczySMS();
            okno.ShowDialog();
            if (okno.rodzaj == "email")
            {
                button3_Click(null, null);
            }
            if (okno.rodzaj == "sms")
            {
                btUtworzSMSjeden_Click(null, null);
            }
            tabelaDokumentowRecznie = false;
        }
        private void btUtworzSMSzaznaczone_Click(object sender, EventArgs e)
        {
            int i = 0;
            // Creates an SMS summons through dodajWezwanie for each ticked row and counts them, so
            // a run with nothing ticked can warn the user.
            foreach (DataGridViewRow r in dgvNaglowki.Rows)
            {
                if (r.Cells["Wybrane"].Value.ToString() == "True")
                {
                    dodajWezwanie(r, "sms");
                    i++;
                }
            }
            if (i == 0)
                MessageBox.Show("Zaznacz firmy którym wygenerować wezwania");
            // Reloads both the e-mail and the SMS grid on the "nowe" view after creating.
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        private void dgvWiadomosciSMS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Podgląd okno = new Podgląd();
            // The SMS preview fills the same placeholders as trescEmail, in the same order, from
            // dgvWiadomosciSMS's current row.
            string dokument = dgvWiadomosciSMS.CurrentRow.Cells["wia_wiadomosc"].Value.ToString()
               .Replace("{TabelaDokumentow}", dgvWiadomosciSMS.CurrentRow.Cells["wia_dokumenty"].Value.ToString())
               .Replace("{WartoscRazem}", dgvWiadomosciSMS.CurrentRow.Cells["Do zapłaty"].Value.ToString())
               .Replace("{Nr}", dgvWiadomosciSMS.CurrentRow.Cells["wia_id"].Value.ToString())
               .Replace("{DataWystawienia}", dgvWiadomosciSMS.CurrentRow.Cells["dodano"].FormattedValue.ToString())
               .Replace("{Platnik}", dgvWiadomosciSMS.CurrentRow.Cells["Nazwa"].Value.ToString())
               .Replace("{Miasto}", dgvWiadomosciSMS.CurrentRow.Cells["miasto"].Value.ToString())
               .Replace("{Ulica}", dgvWiadomosciSMS.CurrentRow.Cells["ulica"].Value.ToString());
            okno.dokument = dokument;
            okno.Text = "Tel: " + dgvWiadomosciSMS.CurrentRow.Cells["telefon"].Value.ToString() + " / Temat: " + dgvWiadomosciSMS.CurrentRow.Cells["temat"].Value.ToString();
            okno.ShowDialog();
        }

        /// <summary>
        /// SMS filter buttons store "nowe", "wyslane", "all" or "przyszle" in WiadomosciFiltrSMS.
        /// button12_Click reloads with the stored key, while btWyslijSMS_Click sets "nowe" itself.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            WiadomosciFiltrSMS = "wyslane";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            WiadomosciFiltrSMS = "all";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            WiadomosciFiltrSMS = "przyszle";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        /// <summary>
        /// Deletes each ticked SMS from both tables in one batch per row, using the same hs_id +
        /// 1000000 = wia_id link as the senders, then reloads with the current SMS filter.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dgvWiadomosciSMS.Rows)
            {
                if (r.Cells["Wybrane"].Value.ToString() == "True")
                {
                    SqlConnection con = new SqlConnection(ZrobTestConnString());
                    con.Open();
                    string zap = "delete from [nex_email_wiadomosci] where wia_id=@wia_id  ";
                    zap += "delete from [nex_wyp_harmonogramSMS] where hs_id+1000000=@wia_id  ";
                    SqlCommand cmd3 = new SqlCommand(zap, con);
                    cmd3.Parameters.AddWithValue("@wia_id", r.Cells["wia_id"].Value);
                    cmd3.ExecuteNonQuery();
                    con.Close();
                }
            }
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        /// <summary>
        /// Passes the SMS grid to zaznacz; linkLabel2 does the same with odznacz.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvWiadomosciSMS);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvWiadomosciSMS);
        }

    }
}
