/*
 * Tests the SMS tab of the main form against three local SMS endpoints, chosen as 0, 1 and 2 in
 * cbCentrumSMS. Each endpoint is a folder whose files the tests seed before a send and inspect
 * after it. Setup seeds the accounts and a new database copy, sets the SMS login and test phone in
 * settings, opens Form1 and switches to the SMS tab; teardown disposes the form. Results are read
 * from new outbox files, from wia_status and hs_status (W after a send, N when unsent), from
 * rBlad, and from recorded dialog texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace program.Tests
{
    [TestFixture]
    public class SmsTests
    {
        /// <summary>
        /// Folders used by centres 0, 1 and 2 respectively.
        /// </summary>
        const string SmsApi = "/tmp/smsapi-stub/";
        const string Bramka = "/tmp/smsbramka/";
        const string Serwis = "/tmp/smsserwis/";
        Form1 f;
        string baza;

        [SetUp]
        public void Otworz()
        {
            Directory.CreateDirectory(SmsApi + "outbox");
            // Each centre gets an account for the settings login: under a prefixed name with 10
            // credits for centre 0, as a balance file of 500 for centre 1, and with 10 credits for
            // centre 2.
            File.WriteAllText(SmsApi + "accounts.txt", "nexjan;tajne;10\n");
            File.WriteAllText(Bramka + "klienci/jan.txt", "500");
            File.WriteAllText(Serwis + "accounts.txt", "jan;tajne;10\n");
            baza = T.Baza("gt");
            T.Ustaw(baza);
            // Set after Ustaw's reset and before Otworz, so the new form reads them.
            Properties.Settings.Default.loginSMS = "jan";
            Properties.Settings.Default.hasloSMS = "tajne";
            Properties.Settings.Default.telSMS = "601000111";
            f = T.Otworz();
            T.Pole<TabControl>(f, "tabControl2").SelectedTab = T.Pole<TabPage>(f, "tabPage6");
        }

        [TearDown]
        public void Zamknij()
        {
            f.Dispose();
        }

        /// <summary>
        /// Fetched on each use through reflection, so it always gives the form's current grid.
        /// </summary>
        DataGridView Lista { get { return T.Pole<DataGridView>(f, "dgvWiadomosciSMS"); } }

        string[] Nowe(string folder, string[] przed)
        {
            // Full paths present now but not in przed, returned as file contents.
            return Directory.GetFiles(folder).Except(przed).Select(p => File.ReadAllText(p)).ToArray();
        }

        object Status(int id)
        {
            return T.Sql(baza, "select wia_status from nex_email_wiadomosci where wia_id=" + id).Rows[0][0];
        }

        [Test]
        public void J10_FiltersScheduledSearchOnlyMineAndDelete()
        {
            // The default view of the sample holds two messages; the three filter buttons must
            // then show 2, 4 and 1 rows.
            CollectionAssert.AreEquivalent(new[] { "Odbiorca 4", "Jan Kowalski WA 12345" }, T.Kolumna(Lista, "Nazwa"));
            T.Wywolaj(f, "button10_Click");
            Assert.AreEqual(2, Lista.Rows.Count);
            T.Wywolaj(f, "button9_Click");
            Assert.AreEqual(4, Lista.Rows.Count);
            T.Wywolaj(f, "button7_Click");
            CollectionAssert.AreEqual(new[] { "Anna Nowak KR 55555" }, T.Kolumna(Lista, "Nazwa"));

            T.Wywolaj(f, "button11_Click");
            T.Pole<TextBox>(f, "textSzukajSMS").Text = "Kowalski";
            // The text search must leave a single matching row.
            T.Wywolaj(f, "btSzukajSMS_Click");
            CollectionAssert.AreEqual(new[] { "Jan Kowalski WA 12345" }, T.Kolumna(Lista, "Nazwa"));
            T.Pole<TextBox>(f, "textSzukajSMS").Text = "";

            // With idWiadomosci 2, only-mine must keep one message. Checked is set first, because
            // calling the handler directly does not toggle the box.
            Properties.Settings.Default.idWiadomosci = "2";
            T.Pole<CheckBox>(f, "chMojeSMS").Checked = true;
            T.Wywolaj(f, "chMojeSMS_Click");
            CollectionAssert.AreEqual(new[] { "Jan Kowalski WA 12345" }, T.Kolumna(Lista, "Nazwa"));

            // Selecting through the link and deleting must empty the grid and remove schedule row
            // 1 from the table itself.
            T.Wywolaj(f, "linkLabel1_LinkClicked");
            T.Wywolaj(f, "button12_Click");
            Assert.AreEqual(0, Lista.Rows.Count);
            Assert.AreEqual(0, T.Sql(baza, "select * from nex_wyp_harmonogramSMS where hs_id=1").Rows.Count);
        }

        [Test]
        public void J11_Centre0SendsAllThroughSmsApi()
        {
            // Snapshot taken because the shared outbox may hold files from earlier tests.
            var przed = Directory.GetFiles(SmsApi + "outbox");
            T.Pole<ComboBox>(f, "cbCentrumSMS").Text = "0";
            T.Pole<TextBox>(f, "textLoginSMS").Text = "jan";
            T.Wywolaj(f, "btWyslijSMS_Click");
            var nowe = Nowe(SmsApi + "outbox", przed);
            Assert.AreEqual(2, nowe.Length);
            // One of the two new files must carry recipient 4's phone and text. Afterwards message
            // 4 and schedule 1 must read W, and the list must be empty.
            Assert.IsTrue(nowe.Any(t => t.Contains("501234567") && t.Contains("Odbiorca 4: do zapłaty 100.00 zł.")));
            Assert.AreEqual("W", Status(4));
            Assert.AreEqual("W", T.Sql(baza, "select hs_status from nex_wyp_harmonogramSMS where hs_id=1").Rows[0][0]);
            Assert.AreEqual(0, Lista.Rows.Count);
        }

        [Test]
        public void J11_Centre0UnknownLoginAndTestMode()
        {
            T.Pole<ComboBox>(f, "cbCentrumSMS").Text = "0";
            // An unknown login must show the authorisation error and leave message 4 at N.
            T.Pole<TextBox>(f, "textLoginSMS").Text = "nikt";
            T.Wywolaj(f, "btWyslijSMS_Click");
            Assert.AreEqual("błąd autoryzacji", T.Komunikaty.Last());
            Assert.AreEqual("N", Status(4));

            var przed = Directory.GetFiles(SmsApi + "outbox");
            T.Pole<TextBox>(f, "textLoginSMS").Text = "jan";
            // With test mode on, sending the one ticked row must write one file addressed to
            // telSMS instead of the recipient.
            T.Pole<CheckBox>(f, "chTestSMS").Checked = true;
            Lista.Rows[1].Cells["Wybrane"].Value = true;
            T.Wywolaj(f, "btWyslijSMSWybrane_Click");
            var nowe = Nowe(SmsApi + "outbox", przed);
            Assert.AreEqual(1, nowe.Length);
            StringAssert.StartsWith("601000111", nowe[0]);
        }

        [Test]
        public void J11_Centre1UploadsFilesAndRefusesLandline()
        {
            // With a landline on schedule 1, only message 4 may go out. Its file name starts with
            // phone and login, its content is UTF-16, and schedule 1 stays N with the refusal in
            // rBlad.
            T.Sql(baza, "update nex_wyp_harmonogramSMS set hs_telefon='221234567' where hs_id=1");
            T.Wywolaj(f, "button11_Click");
            var przed = Directory.GetFiles(Bramka + "dowyslania");
            T.Pole<ComboBox>(f, "cbCentrumSMS").Text = "1";
            T.Wywolaj(f, "btWyslijSMS_Click");
            var nowe = Directory.GetFiles(Bramka + "dowyslania").Except(przed).ToArray();
            Assert.AreEqual(1, nowe.Length);
            StringAssert.StartsWith("501234567.jan.", Path.GetFileName(nowe[0]));
            Assert.AreEqual("Odbiorca 4: do zapłaty 100.00 zł.", File.ReadAllText(nowe[0], Encoding.Unicode));
            Assert.AreEqual("W", Status(4));
            StringAssert.Contains("Zły numer telefonu , to nie jest telefon komórkowy: 221234567", T.Pole<RichTextBox>(f, "rBlad").Text);
            Assert.AreEqual("N", T.Sql(baza, "select hs_status from nex_wyp_harmonogramSMS where hs_id=1").Rows[0][0]);
            T.Wywolaj(f, "liKupSMS2_LinkClicked");
            // One sent file takes the seeded balance of 500 down to 499.
            Assert.AreEqual("Stan konta SMS. Pozostało: 499", T.Komunikaty.Last());

            // A different hasloFtp value must make the upload fail with a file error, and schedule
            // 1 stays N.
            Properties.Settings.Default["hasloFtp"] = "inne";
            T.Sql(baza, "update nex_wyp_harmonogramSMS set hs_telefon='501234567' where hs_id=1");
            T.Wywolaj(f, "button11_Click");
            T.Wywolaj(f, "btWyslijSMS_Click");
            StringAssert.Contains("Błąd wysyłki SMS -plik", T.Pole<RichTextBox>(f, "rBlad").Text);
            Assert.AreEqual("N", T.Sql(baza, "select hs_status from nex_wyp_harmonogramSMS where hs_id=1").Rows[0][0]);
        }

        [Test]
        public void J11_Centre2SendsThroughSmsApiClient()
        {
            // Counts existing outbox lines, so only lines appended by this send are checked.
            int przed = File.Exists(Serwis + "outbox.txt") ? File.ReadAllLines(Serwis + "outbox.txt").Length : 0;
            T.Pole<ComboBox>(f, "cbCentrumSMS").Text = "2";
            T.Wywolaj(f, "btWyslijSMS_Click");
            var nowe = File.ReadAllLines(Serwis + "outbox.txt").Skip(przed).ToArray();
            Assert.AreEqual(2, nowe.Length);
            Assert.IsTrue(nowe.Any(l => l.EndsWith(";501234567;Odbiorca 4: do zapłaty 100.00 zł.")));
            Assert.AreEqual("W", Status(4));
            Assert.AreEqual("W", T.Sql(baza, "select hs_status from nex_wyp_harmonogramSMS where hs_id=1").Rows[0][0]);
            // Two messages take the ten seeded credits down to 8 on the account line.
            StringAssert.StartsWith("jan;tajne;8", File.ReadAllText(Serwis + "accounts.txt"));
        }

        [Test]
        public void J12_J13_TestSmsAndBalanceOnCentres0And1()
        {
            T.Pole<ComboBox>(f, "cbCentrumSMS").Text = "0";
            T.Pole<TextBox>(f, "textLoginSMS").Text = "jan";
            T.Wywolaj(f, "liKupSMS2_LinkClicked");
            // Centre 0 reports 153 before the test SMS and 152 after it; the SMS must reach the
            // settings phone.
            Assert.AreEqual("Pozostało: 153", T.Komunikaty.Last());
            var przed = Directory.GetFiles(SmsApi + "outbox");
            T.Wywolaj(f, "btTestSMS_Click");
            Assert.AreEqual("Wysłano SMS proszę czekać na wiadomość", T.Komunikaty.Last());
            StringAssert.StartsWith("601000111", Nowe(SmsApi + "outbox", przed).Single());
            T.Wywolaj(f, "liKupSMS2_LinkClicked");
            Assert.AreEqual("Pozostało: 152", T.Komunikaty.Last());

            T.Pole<ComboBox>(f, "cbCentrumSMS").Text = "1";
            T.Wywolaj(f, "btTestSMS_Click");
            // Centre 1 must append phone|text to telefon.txt. The file is emptied and the send
            // repeated, and the balance falls from 500 to 498 after both sends.
            StringAssert.EndsWith("601000111|Wiadomość testowa NewsNEX", File.ReadAllText(Bramka + "telefon.txt").TrimEnd());
            File.WriteAllText(Bramka + "telefon.txt", "");
            T.Wywolaj(f, "btTestSMS_Click");
            StringAssert.EndsWith("601000111|Wiadomość testowa NewsNEX", File.ReadAllText(Bramka + "telefon.txt").TrimEnd());
            T.Wywolaj(f, "liKupSMS2_LinkClicked");
            Assert.AreEqual("Stan konta SMS. Pozostało: 498", T.Komunikaty.Last());
        }
    }
}
