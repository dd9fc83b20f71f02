/*
 * Tests the settings controls of the main form. The connection test runs against a reachable and a
 * missing database. The save button must write each field to its setting and hide the form. A tab
 * switch after editing the database name must save it. Each test starts from reset settings naming
 * master.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace program.Tests
{
    [TestFixture]
    public class UstawieniaTests
    {
        [Test]
        public void J2_TestConnectionAgainstStandInAndWrongDatabase()
        {
            T.Ustaw("master");
            using (var f = T.Otworz())
            {
                // Clears start-up messages so the two results land at indexes 0 and 1.
                T.Komunikaty.Clear();
                T.Pole<TextBox>(f, "txtbaza").Text = T.Baza("gt");
                T.Wywolaj(f, "txtPolacz_Click");
                Assert.AreEqual("Połączenie do serwera SQL zakończone sukcesem!", T.Komunikaty[0]);
                T.Pole<TextBox>(f, "txtbaza").Text = "brak_takiej_bazy";
                T.Wywolaj(f, "txtPolacz_Click");
                // The second message must begin with the SQL Server error for a database it cannot
                // open.
                StringAssert.StartsWith("Błąd połączenia ...Cannot open database \"brak_takiej_bazy\"", T.Komunikaty[1]);
            }
        }

        [Test]
        public void J2_SaveWritesEachFieldToItsSetting()
        {
            T.Ustaw("master");
            using (var f = T.Otworz())
            {
                T.Pole<TextBox>(f, "txtserwer").Text = "smtp.firma.example";
                T.Pole<TextBox>(f, "txtlogin").Text = "login";
                T.Pole<TextBox>(f, "txthaslo").Text = "tajne";
                T.Pole<TextBox>(f, "txtport").Text = "587";
                T.Pole<ComboBox>(f, "cbCentrumSMS").Text = "1";
                T.Pole<ComboBox>(f, "cbWspolpraca").Text = "CDN Optima";
                // The spaces around 7 must be trimmed before the value is saved to idWiadomosci.
                T.Pole<TextBox>(f, "textIdWiadomosci").Text = " 7 ";
                T.Wywolaj(f, "buttonZapisz_Click_1");
                // Saving hides the form, and Reload below checks the values persisted. Field names
                // differ from setting names: the server goes to user2, login to password2,
                // password to baza2, and port to server3.
                Assert.IsFalse(f.Visible);
            }
            var s = Properties.Settings.Default;
            s.Reload();
            Assert.AreEqual("smtp.firma.example", s.user2);
            Assert.AreEqual("login", s.password2);
            Assert.AreEqual("tajne", s.baza2);
            Assert.AreEqual("587", s.server3);
            Assert.AreEqual("1", s.centrumSms);
            Assert.AreEqual("CDN Optima", s.wspolpraca);
            Assert.AreEqual("7", s.idWiadomosci);
        }

        [Test]
        public void J2_TabChangeWithEditedDatabaseSavesIt()
        {
            T.Ustaw("master");
            using (var f = T.Otworz())
            {
                // Moving to tab 1 without edits keeps the form visible. After txtbaza is edited,
                // going back to tab 0 must hide the form and persist the name.
                T.Pole<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Assert.IsTrue(f.Visible);
                T.Pole<TextBox>(f, "txtbaza").Text = "gt";
                T.Pole<TabControl>(f, "tabControl1").SelectedIndex = 0;
                Assert.IsFalse(f.Visible);
            }
            Properties.Settings.Default.Reload();
            Assert.AreEqual("gt", Properties.Settings.Default.baza);
        }
    }
}
