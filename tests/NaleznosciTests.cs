/*
 * NUnit tests open Form1 on one of five samples with a matching tryb. They check the debtor grid
 * dgvNaglowki, the document grid dgvPozycje, the saved settings and the rows written to
 * nex_email_wiadomosci. Each test first calls Otworz, which keeps baza and the form in fields so
 * that later T.Sql calls use the same baza and TearDown can dispose the form. Lista turns the
 * debtor grid into a single string for comparison.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace program.Tests
{
    [TestFixture]
    public class NaleznosciTests
    {
        Form1 f;
        string baza;

        Form1 Otworz(string probka, string tryb)
        {
            baza = T.Baza(probka);
            T.Ustaw(baza, tryb);
            f = T.Otworz();
            return f;
        }

        [TearDown]
        public void Zamknij()
        {
            f.Dispose();
        }

        DataGridView Naglowki { get { return T.Pole<DataGridView>(f, "dgvNaglowki"); } }
        DataGridView Pozycje { get { return T.Pole<DataGridView>(f, "dgvPozycje"); } }

        string Lista()
        {
            // Sorting by Nazwa keeps the string independent of grid order. Each debtor becomes its
            // name, the remaining amount with two decimals and a dot, and MAX dni, as in "1200.00
            // 20", with debtors joined by "; ".
            return string.Join("; ", Naglowki.Rows.Cast<DataGridViewRow>().OrderBy(r => r.Cells["Nazwa"].Value.ToString())
                .Select(r => r.Cells["Nazwa"].Value + " " + Convert.ToDecimal(r.Cells["Pozostało do zapłaty"].Value).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + r.Cells["MAX dni"].Value));
        }

        [TestCase("gt", "Subiekt GT lub Rewizor GT")]
        [TestCase("nexo", "Subiekt NEXO lub Rewizor NEXO")]
        [TestCase("wfmag", "WF-MAG")]
        [TestCase("optima", "CDN Optima")]
        [TestCase("samodzielny", "Tryb samodzielny VeldaniaNEX")]
        public void J4_EachModeListsItsDebtorsAndFilters(string probka, string tryb)
        {
            // Every mode must produce no T.Komunikaty entries and the same four debtors: 1200.00
            // at 20 days, 2000.00 at 45, 150.00 at 90, and 300.00 at 400.
            Otworz(probka, tryb);
            CollectionAssert.IsEmpty(T.Komunikaty);
            Assert.AreEqual("Alfa Sp. z o.o. 1200.00 20; Beta Handel 2000.00 45; Delta Usługi 150.00 90; Gamma S.A. 300.00 400", Lista());
            var beta = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Beta Handel");
            var gamma = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Gamma S.A.");
            // The 45-day debtor's E-mail cell must be Tomato in every mode except WF-MAG, and the
            // 400-day debtor's Telefon cell must be GreenYellow in all five.
            if (tryb != "WF-MAG")
                Assert.AreEqual(Color.Tomato, beta.Cells["E-mail"].Style.BackColor);
            Assert.AreEqual(Color.GreenYellow, gamma.Cells["Telefon"].Style.BackColor);

            // A 10–50 day range drops the 90- and 400-day debtors and cuts the first debtor to
            // 200.00, so 1000.00 of its 1200.00 lies outside the range; the upper bound must also
            // be saved in liczbadni_sDo.
            T.Pole<NumericUpDown>(f, "liczbadni").Value = 10;
            T.Pole<NumericUpDown>(f, "liczbadniDo").Value = 50;
            Assert.AreEqual("Alfa Sp. z o.o. 200.00 20; Beta Handel 2000.00 45", Lista());
            Assert.AreEqual(50, Properties.Settings.Default.liczbadni_sDo);
            T.Pole<NumericUpDown>(f, "liczbadni").Value = 0;
            T.Pole<NumericUpDown>(f, "liczbadniDo").Value = 9999;

            // After the range is widened back to 0–9999, searching for Kraków must leave only the
            // 45-day debtor.
            T.Pole<TextBox>(f, "textSzukajNAL").Text = "Kraków";
            T.Wywolaj(f, "btSzukajNAL_Click");
            Assert.AreEqual("Beta Handel 2000.00 45", Lista());
            T.Pole<TextBox>(f, "textSzukajNAL").Text = "";

            // With chKFS ticked, the first debtor drops from 1200.00 to 1100.00, a difference of
            // 100.00, in four modes but stays at 1200.00 in the samodzielny mode; odejmujKFS must
            // become true.
            T.Pole<CheckBox>(f, "chKFS").Checked = true;
            T.Wywolaj(f, "chKFS_MouseClick");
            StringAssert.StartsWith(tryb == "Tryb samodzielny VeldaniaNEX" ? "Alfa Sp. z o.o. 1200.00 20" : "Alfa Sp. z o.o. 1100.00 20", Lista());
            Assert.IsTrue(Properties.Settings.Default.odejmujKFS);
        }

        [Test]
        public void J4_WfMagFirmAndSalesEmail()
        {
            // In the wfmag sample the 45-day debtor shows Brak e-maila until chEmailHandlowy is
            // ticked, and then shows a sales address.
            Otworz("wfmag", "WF-MAG");
            var beta = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Beta Handel");
            Assert.AreEqual("Brak e-maila", beta.Cells["E-mail"].Value);
            T.Pole<CheckBox>(f, "chEmailHandlowy").Checked = true;
            T.Wywolaj(f, "chEmailHandlowy_MouseClick");
            beta = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Beta Handel");
            Assert.AreEqual("handel@beta.example.com", beta.Cells["E-mail"].Value);

            // cbFirmaWfmag must list two firms; after WfMagFirma is set to 2, btLista_Click must
            // show a single other debtor, 700.00 at 15 days.
            Assert.AreEqual(2, T.Pole<ComboBox>(f, "cbFirmaWfmag").Items.Count);
            Properties.Settings.Default.WfMagFirma = 2;
            T.Wywolaj(f, "btLista_Click");
            Assert.AreEqual("Zeta Trans 700.00 15", Lista());
        }

        [Test]
        public void J4_GtSkypeColumnAndColumnWidthsKept()
        {
            Otworz("gt", "Subiekt GT lub Rewizor GT");
            // With chSkype ticked and the list reloaded, the 90-day debtor's E-mail column must
            // hold delta.skype.
            T.Pole<CheckBox>(f, "chSkype").Checked = true;
            T.Wywolaj(f, "btLista_Click");
            var delta = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Delta Usługi");
            Assert.AreEqual("delta.skype", delta.Cells["E-mail"].Value);

            // A width set by hand must survive another btLista_Click and be saved in
            // TabelaNaglowki, with 233 followed by a semicolon.
            Naglowki.Columns["Nazwa"].Width = 233;
            T.Wywolaj(f, "btLista_Click");
            Assert.AreEqual(233, Naglowki.Columns["Nazwa"].Width);
            StringAssert.Contains("233;", Properties.Settings.Default.TabelaNaglowki);
        }

        [Test]
        public void J5_ClickedDebtorShowsOpenDocuments()
        {
            Otworz("gt", "Subiekt GT lub Rewizor GT");
            // Rows are found by name so that the test does not depend on row order; the event
            // arguments give column 1 and that row.
            int alfa = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Alfa Sp. z o.o.").Index;
            int delta = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Delta Usługi").Index;
            T.Wywolaj(f, "dgvNaglowki_CellClick", Naglowki, new DataGridViewCellEventArgs(1, delta));
            // The 90-day debtor has one open document, 90 days overdue, and the document grid must
            // put the Wybrane column first.
            CollectionAssert.AreEqual(new[] { "FS 7/GT" }, T.Kolumna(Pozycje, "Numer"));
            Assert.AreEqual("Wybrane", Pozycje.Columns[0].Name);
            Assert.AreEqual(90, Pozycje.Rows[0].Cells["Dni po terminie"].Value);

            // With chKFS ticked, the 20-day debtor lists FS 1, FS 2 and KFS 1; the two links tick
            // and untick all three, which read back as the strings True and False.
            T.Pole<CheckBox>(f, "chKFS").Checked = true;
            T.Wywolaj(f, "dgvNaglowki_CellClick", Naglowki, new DataGridViewCellEventArgs(1, alfa));
            CollectionAssert.AreEquivalent(new[] { "FS 1/GT", "FS 2/GT", "KFS 1/GT" }, T.Kolumna(Pozycje, "Numer"));
            T.Wywolaj(f, "liZaznaczPozycje_LinkClicked");
            CollectionAssert.AreEqual(new[] { "True", "True", "True" }, T.Kolumna(Pozycje, "Wybrane"));
            T.Wywolaj(f, "liOdznaczPozycje_LinkClicked");
            CollectionAssert.AreEqual(new[] { "False", "False", "False" }, T.Kolumna(Pozycje, "Wybrane"));
        }

        [Test]
        public void J6_EmailForOneSmsForTickedAndFromTickedDocuments()
        {
            Otworz("gt", "Subiekt GT lub Rewizor GT");
            var alfa = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Alfa Sp. z o.o.");
            Naglowki.CurrentCell = alfa.Cells["Nazwa"];
            // button3_Click on the current debtor must add one email row with the subject
            // Przypomnienie o płatności, both FS documents as table cells, and 1200 to pay, that
            // is 1000 plus 200 with chKFS unticked.
            T.Wywolaj(f, "button3_Click");
            var w = T.Sql(baza, "select wia_typ, wia_temat, wia_dokumenty, wia_doZaplaty, wia_email from nex_email_wiadomosci where wia_nazwa='Alfa Sp. z o.o.'").Rows[0];
            Assert.AreEqual("email", w[0]);
            Assert.AreEqual("Przypomnienie o płatności", w[1]);
            StringAssert.Contains("<td>FS 1/GT</td>", w[2].ToString());
            StringAssert.Contains("<td>FS 2/GT</td>", w[2].ToString());
            Assert.AreEqual(1200m, Convert.ToDecimal(w[3], System.Globalization.CultureInfo.InvariantCulture));
            CollectionAssert.Contains(T.Kolumna(T.Pole<DataGridView>(f, "dgvWiadomosci"), "Nazwa"), "Alfa Sp. z o.o.");

            // After all debtors are unticked and the 45- and 400-day ones ticked, two sms rows
            // must appear, and the first by name keeps {Platnik} and {WartoscRazem} unfilled.
            T.Wywolaj(f, "liOdznacz_LinkClicked");
            foreach (DataGridViewRow r in Naglowki.Rows)
                if (r.Cells["Nazwa"].Value.ToString() == "Beta Handel" || r.Cells["Nazwa"].Value.ToString() == "Gamma S.A.")
                    r.Cells["Wybrane"].Value = true;
            T.Wywolaj(f, "btUtworzSMSzaznaczone_Click");
            var sms = T.Sql(baza, "select wia_nazwa, wia_wiadomosc from nex_email_wiadomosci where wia_typ='sms' order by wia_nazwa");
            Assert.AreEqual(2, sms.Rows.Count);
            Assert.AreEqual("Beta Handel", sms.Rows[0][0]);
            Assert.AreEqual("{Platnik}: wzywamy do zapłaty {WartoscRazem} zł.", sms.Rows[0][1]);

            // Only FS 2 is ticked, so the newest email row for the 20-day debtor must hold that
            // document alone and 200 to pay.
            T.Wywolaj(f, "dgvNaglowki_CellClick", Naglowki, new DataGridViewCellEventArgs(1, alfa.Index));
            Naglowki.CurrentCell = alfa.Cells["Nazwa"];
            Pozycje.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Numer"].Value.ToString() == "FS 2/GT").Cells["Wybrane"].Value = true;
            // The lambda sets rodzaj to email when it gets an emailczySMS and returns false in
            // every case.
            T.Odpowiedz = o => { var e = o as emailczySMS; if (e != null) e.rodzaj = "email"; return false; };
            T.Wywolaj(f, "liWypiszZaznaczonym_LinkClicked");
            var r2 = T.Sql(baza, "select wia_dokumenty, wia_doZaplaty from nex_email_wiadomosci where wia_nazwa='Alfa Sp. z o.o.' order by wia_id desc").Rows[0];
            StringAssert.Contains("<td>FS 2/GT</td>", r2[0].ToString());
            StringAssert.DoesNotContain("FS 1/GT", r2[0].ToString());
            Assert.AreEqual(200m, Convert.ToDecimal(r2[1], System.Globalization.CultureInfo.InvariantCulture));
        }

        [Test]
        public void J6_ChosenTemplateAndNoFittingTemplate()
        {
            Otworz("gt", "Subiekt GT lub Rewizor GT");
            var alfa = Naglowki.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Nazwa"].Value.ToString() == "Alfa Sp. z o.o.");
            Naglowki.CurrentCell = alfa.Cells["Nazwa"];
            // With value 2 selected in cbSzablony, the new row's subject must be Wezwanie do
            // zapłaty.
            T.Pole<ComboBox>(f, "cbSzablony").SelectedValue = 2;
            T.Wywolaj(f, "button3_Click");
            Assert.AreEqual("Wezwanie do zapłaty", T.Sql(baza, "select wia_temat from nex_email_wiadomosci where wia_nazwa='Alfa Sp. z o.o.'").Rows[0][0]);

            // Once template sz_id 1 is deleted and index 0 selected, no template fits the 20-day
            // debtor, yet a row is still written with the no-template notice as its subject.
            T.Sql(baza, "delete from nex_email_szablony where sz_id=1");
            T.Pole<ComboBox>(f, "cbSzablony").SelectedIndex = 0;
            T.Wywolaj(f, "button3_Click");
            Assert.AreEqual("Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana",
                T.Sql(baza, "select wia_temat from nex_email_wiadomosci where wia_nazwa='Alfa Sp. z o.o.' order by wia_id desc").Rows[0][0]);
        }
    }
}
