/*
 * Checks start-up and closing of the main form: controls filled from saved settings, lists loaded
 * from a new sample copy, start-up with an unreachable server, connection use when lists are
 * refreshed repeatedly, licence validation, and saving and restoring window geometry and SMS grid
 * column widths.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace program.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void J1_StartFillsControlsAndLists()
        {
            string baza = T.Baza("gt");
            T.Ustaw(baza);
            // Set after Ustaw's reset and before Otworz, so they show up in textLoginSMS and
            // cbCentrumSMS.
            Properties.Settings.Default.loginSMS = "jan";
            Properties.Settings.Default.centrumSms = "2";
            using (var f = T.Otworz())
            {
                Assert.AreEqual("127.0.0.1", T.Pole<TextBox>(f, "txtserver1").Text);
                Assert.AreEqual(baza, T.Pole<TextBox>(f, "txtbaza").Text);
                Assert.AreEqual("127.0.0.1", T.Pole<TextBox>(f, "txtserwer").Text);
                Assert.AreEqual("windykacja@firma.example", T.Pole<TextBox>(f, "txtemail").Text);
                Assert.AreEqual("jan", T.Pole<TextBox>(f, "textLoginSMS").Text);
                Assert.AreEqual("2", T.Pole<ComboBox>(f, "cbCentrumSMS").Text);
                Assert.AreEqual("Subiekt GT lub Rewizor GT", T.Pole<ComboBox>(f, "cbWspolpraca").Text);
                Assert.Greater(T.Pole<DataGridView>(f, "dgvNaglowki").Rows.Count, 0);
                Assert.Greater(T.Pole<DataGridView>(f, "dgvWiadomosci").Rows.Count, 0);
                Assert.Greater(T.Pole<ComboBox>(f, "cbSzablony").Items.Count, 1);
                // A normal start must open no modal dialog.
                CollectionAssert.IsEmpty(T.Komunikaty);
            }
        }

        [Test]
        public void J1_NoDatabaseStillOpensAndShowsError()
        {
            T.Ustaw("gt");
            // Appends port 1 in SqlClient's host,port form. The form must still open, show exactly
            // one dialog, and keep the entered address.
            Properties.Settings.Default.server1 = "127.0.0.1,1";
            using (var f = T.Otworz())
            {
                Assert.IsTrue(f.Visible);
                Assert.AreEqual(1, T.Komunikaty.Count);
                Assert.AreEqual("127.0.0.1,1", T.Pole<TextBox>(f, "txtserver1").Text);
            }
        }

        [Test]
        public void J1_RefreshedListsGiveTheirConnectionsBack()
        {
            T.Ustaw(T.Baza("gt"));
            using (var f = T.Otworz())
            {
                // wiadomosci and wiadomosciSMS take one string, while btLista_Click is called as a
                // handler with two nulls. Ten refreshes of each must not raise the open connection
                // count.
                foreach (string lista in new[] { "wiadomosci", "wiadomosciSMS", "btLista_Click" })
                {
                    int przed = T.Polaczenia();
                    for (int i = 0; i < 10; i++)
                        T.Wywolaj(f, lista, lista == "btLista_Click" ? new object[] { null, null } : new object[] { "nowe" });
                    Assert.LessOrEqual(T.Polaczenia(), przed, lista);
                }
            }
        }

        [Test]
        public void J3_LicenceTakesDigitsOnly()
        {
            T.Ustaw("master");
            using (var f = T.Otworz())
            {
                // Drops start-up messages so only the licence dialog is compared.
                T.Komunikaty.Clear();
                var licencja = T.Pole<TextBox>(f, "licencja");
                licencja.Text = "12ab";
                T.Wywolaj(f, "btZapiszLic_Click");
                CollectionAssert.AreEqual(new[] { "Tylko Cyfry" }, T.Komunikaty);
                // Non-digit input must show one message, empty the box, and leave licencja_s
                // unset.
                Assert.AreEqual("", licencja.Text);
                Assert.AreEqual("", Properties.Settings.Default.licencja_s);

                licencja.Text = "5761184016";
                T.Wywolaj(f, "btZapiszLic_Click");
                // Reload drops in-memory values, so this proves the handler saved the licence.
                Properties.Settings.Default.Reload();
                Assert.AreEqual("5761184016", Properties.Settings.Default.licencja_s);
            }
        }

        [Test]
        public void J16_WindowPlaceSavedOnCloseAndRestored()
        {
            T.Ustaw(T.Baza("gt"));
            // Nineteen widths, 50 through 68, joined with semicolons. The grid must apply them in
            // column order while showing only nine columns.
            Properties.Settings.Default.TabelaWiadomosciSMS = string.Join(";", Enumerable.Range(50, 19)) + ";";
            using (var f = T.Otworz())
            {
                T.Pole<TabControl>(f, "tabControl2").SelectedTab = T.Pole<TabPage>(f, "tabPage6");
                Application.DoEvents();
                var sms = T.Pole<DataGridView>(f, "dgvWiadomosciSMS").Columns.Cast<DataGridViewColumn>();
                CollectionAssert.AreEqual(new[] { "Wybrane", "Status", "Dodano", "Termin", "Wysłano", "Prób", "Nazwa", "Telefon", "Temat" },
                    sms.Where(c => c.Visible).Select(c => c.Name));
                CollectionAssert.AreEqual(Enumerable.Range(50, 19), sms.Select(c => c.Width));
                f.Location = new Point(40, 30);
                f.Size = new Size(1100, 820);
                // Closing must save location and size. Reload proves w was written, and a new form
                // must reopen at the same place and size.
                f.Close();
            }
            Properties.Settings.Default.Reload();
            Assert.AreEqual(1100, Properties.Settings.Default.w);
            using (var f = T.Otworz())
            {
                Assert.AreEqual(new Point(40, 30), f.Location);
                Assert.AreEqual(new Size(1100, 820), f.Size);
            }
        }
    }
}
