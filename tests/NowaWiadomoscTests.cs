/*
 * Exercises the new-message form and the partner picker against a newly named copy of a sample
 * database. Handlers are driven through T, and results are checked by querying tables and reading
 * grid columns. The SMS test opens the main form and lets T.Odpowiedz answer each modal dialog as
 * it appears: the type chooser, then the picker, then the message form. The email test builds the
 * message form directly. The picker test runs one sequence of filters under five integration
 * modes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace program.Tests
{
    [TestFixture]
    public class NowaWiadomoscTests
    {
        /// <summary>
        /// Builds a connection string for forms created directly instead of through the main form.
        /// The catalog is the per-test name from T.Baza, so these forms query the same copy that
        /// T.Sql inspects.
        /// </summary>
        static string Polacz(string baza)
        {
            return "Persist Security Info=True;User ID=sa;Password=haslo;Data Source=127.0.0.1;Initial Catalog=" + baza + ";Connect Timeout=22";
        }

        [Test]
        public void J14_SmsToTwoPickedPartners()
        {
            // T.Baza appends a random ten-character suffix to the sample name. T.Ustaw saves
            // settings pointing at that name and clears the recorded messages and the dialog
            // answer.
            string baza = T.Baza("gt");
            T.Ustaw(baza);
            using (var f = T.Otworz())
            {
                // Runs for each modal dialog the timer records. Returning true leaves closing to
                // the handlers called inside; false lets T close the form. For the type chooser
                // only rodzaj is set, and the code falls through to return false, so T closes it
                // right after.
                T.Odpowiedz = o =>
                {
                    if (o is emailczySMS)
                        ((emailczySMS)o).rodzaj = "sms";
                    var k = o as kontrahenci;
                    if (k != null)
                    {
                        // Ticks Wybrane only on rows whose Symbol is ALFA or DELTA and unticks
                        // every other row, then confirms the picker with button1_Click.
                        foreach (DataGridViewRow r in k.dgvKontrahenci.Rows)
                            r.Cells["Wybrane"].Value = r.Cells["Symbol"].Value.ToString() == "ALFA" || r.Cells["Symbol"].Value.ToString() == "DELTA";
                        T.Wywolaj(k, "button1_Click");
                        return true;
                    }
                    var n = o as NowaWiadomosc;
                    if (n != null)
                    {
                        // The picker that this link brings up is a nested modal. The kontrahenci
                        // branch answers it on a later tick, and then the text is filled and the
                        // messages added.
                        T.Wywolaj(n, "lbKontrahentDodaj_LinkClicked");
                        T.Pole<TextBox>(n, "textBox5").Text = "Prosimy o kontakt";
                        T.Wywolaj(n, "btDodajWiadomosci_Click");
                        return true;
                    }
                    return false;
                };
                // The call blocks inside modal loops until the answers above have finished, so the
                // queries below see the stored rows.
                T.Wywolaj(f, "btNowaWiadomosc_Click");
                var sms = T.Sql(baza, "select wia_nazwa, wia_tel, wia_wiadomosc from nex_email_wiadomosci where wia_typ='sms' order by wia_nazwa");
                // One row per picked partner, ordered by wia_nazwa: row 0 is the Alfa partner, and
                // row 1 is the Delta partner with its phone and the typed text.
                Assert.AreEqual(2, sms.Rows.Count);
                Assert.AreEqual("Alfa Sp. z o.o.", sms.Rows[0][0]);
                Assert.AreEqual("691234567", sms.Rows[1][1]);
                Assert.AreEqual("Prosimy o kontakt", sms.Rows[1][2]);
                // IsSubsetOf only needs both names somewhere in the Nazwa column of the main
                // form's SMS grid, whatever else it lists.
                CollectionAssert.IsSubsetOf(new[] { "Alfa Sp. z o.o.", "Delta Usługi" }, T.Kolumna(T.Pole<DataGridView>(f, "dgvWiadomosciSMS"), "Nazwa"));
            }
        }

        [Test]
        public void J14_EmailToAddressSplitsBccIntoBatches()
        {
            string baza = T.Baza("gt");
            T.Ustaw(baza);
            // Template 77 starts with other content, so the edit step below can be seen to
            // overwrite sz_wiadomosc.
            T.Sql(baza, "insert into nex_email_szablony (sz_id, sz_status, sz_typ, sz_wiadomosc) values (77, '', 'email', 'stary')");
            // The fields are set before Show, so the form already has the template id, type and
            // connection when its Load runs.
            var n = new NowaWiadomosc { polacz = Polacz(baza), typ = "email", id = "77" };
            n.Show();
            T.Wywolaj(n, "liUDW_LinkClicked");
            T.Pole<TextBox>(n, "textBox2").Text = "biuro@klient.example";
            T.Pole<TextBox>(n, "textBox4").Text = "a1@x.pl;a2@x.pl;a3@x.pl;a4@x.pl;a5@x.pl";
            // Five addresses with a batch size of 2 leave one over. The expected split puts that
            // single address first: a1 alone, then a2 and a3, then a4 and a5, each followed by a
            // semicolon.
            T.Pole<NumericUpDown>(n, "numericUpDown1").Value = 2;
            T.Pole<TextBox>(n, "textBox1").Text = "Oferta";

            // btEdytuj_Click runs edit.exe from the startup folder. The copy comes from the test
            // directory, and the variable holds the text the test then expects in sz_wiadomosc of
            // template 77.
            Environment.SetEnvironmentVariable("EDIT_STUB_TEXT", "<p>Nowa oferta</p>");
            System.IO.File.Copy(TestContext.CurrentContext.TestDirectory + "/edit.exe", Application.StartupPath + "/edit.exe", true);
            T.Wywolaj(n, "btEdytuj_Click");
            Assert.AreEqual("<p>Nowa oferta</p>", T.Sql(baza, "select sz_wiadomosc from nex_email_szablony where sz_id=77").Rows[0][0]);

            T.Wywolaj(n, "btDodajWiadomosci_Click");
            var udw = T.Sql(baza, "select wia_udw from nex_email_wiadomosci where wia_email='biuro@klient.example' order by wia_id").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
            CollectionAssert.AreEqual(new[] { "a1@x.pl;", "a2@x.pl;a3@x.pl;", "a4@x.pl;a5@x.pl;" }, udw);
            // The batch size typed into numericUpDown1 must also end up in the maxUdw setting.
            Assert.AreEqual(2, Properties.Settings.Default.maxUdw);
        }

        [TestCase("gt", "Subiekt GT lub Rewizor GT", "Delta 8990")]
        [TestCase("nexo", "Subiekt NEXO lub Rewizor NEXO", "Delta Wroc")]
        [TestCase("wfmag", "WF-MAG", "Delta 8990")]
        [TestCase("optima", "CDN Optima", "Delta 8990")]
        [TestCase("samodzielny", "Tryb samodzielny VeldaniaNEX", "Delta 8990")]
        public void J14_PickerFiltersNarrowTheList(string probka, string tryb, string szukaj)
        {
            // probka selects the sample copied and tryb the integration mode saved. szukaj is the
            // search text that isolates the Delta partner in that sample.
            string baza = T.Baza(probka);
            T.Ustaw(baza, tryb);
            using (var k = new kontrahenci { polacz = Polacz(baza) })
            {
                k.Show();
                // Joins the trimmed Nazwa cells in sorted order, so each check compares the whole
                // list regardless of row order or padding.
                Func<string> nazwy = () => string.Join(", ", k.dgvKontrahenci.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nazwa"].Value.ToString().Trim()).OrderBy(x => x));
                Assert.AreEqual("Alfa Sp. z o.o., Beta Handel, Delta Usługi, Epsilon, Gamma S.A.", nazwy());
                var grupa = T.Pole<ComboBox>(k, "cbGrupa");
                // The Hurt group alone must leave Alfa and Delta; adding the search text must
                // narrow the list to Delta, so the two filters combine.
                grupa.SelectedIndex = grupa.FindStringExact("Hurt");
                T.Wywolaj(k, "btSzukaj_Click");
                Assert.AreEqual("Alfa Sp. z o.o., Delta Usługi", nazwy());
                T.Pole<TextBox>(k, "textSzukaj").Text = szukaj;
                T.Wywolaj(k, "btSzukaj_Click");
                Assert.AreEqual("Delta Usługi", nazwy());
                // Group and text are reset before the feature and field filters are tried.
                grupa.SelectedIndex = 0;
                T.Pole<TextBox>(k, "textSzukaj").Text = "";
                var cecha = T.Pole<ComboBox>(k, "cbCecha");
                cecha.SelectedIndex = 2;
                T.Wywolaj(k, "btSzukaj_Click");
                // Only a strict narrowing below the five partners is required, not a particular
                // result.
                Assert.Less(k.dgvKontrahenci.Rows.Count, 5);
                cecha.SelectedIndex = 0;
                var pole1 = T.Pole<ComboBox>(k, "cbPole1");
                // cbPole1 is tried only when visible, since the same steps run in all five modes.
                if (pole1.Visible)
                {
                    pole1.SelectedIndex = pole1.Items.Count - 1;
                    T.Wywolaj(k, "btSzukaj_Click");
                    Assert.Less(k.dgvKontrahenci.Rows.Count, 5);
                }
                // Select-all must leave no Wybrane cell reading False; T.Kolumna compares cell
                // values through ToString.
                T.Wywolaj(k, "liZaznacz_LinkClicked");
                CollectionAssert.DoesNotContain(T.Kolumna(k.dgvKontrahenci, "Wybrane"), "False");
            }
        }
    }
}
