/*
 * NUnit tests of Form1's e-mail message view on the "gt" sample. SetUp calls T.Baza, T.Ustaw and
 * T.Otworz before each test, and TearDown disposes the form. The tests pass handler and control
 * names to T.Wywolaj and T.Pole, then check the dgvWiadomosci grid, nex_email_wiadomosci rows read
 * through T.Sql, and T.Poczta and T.Komunikaty.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace program.Tests
{
    [TestFixture]
    public class EmailTests
    {
        Form1 f;
        string baza;

        [SetUp]
        public void Otworz()
        {
            baza = T.Baza("gt");
            T.Ustaw(baza);
            f = T.Otworz();
        }

        [TearDown]
        public void Zamknij()
        {
            f.Dispose();
        }

        DataGridView Lista { get { return T.Pole<DataGridView>(f, "dgvWiadomosci"); } }

        [Test]
        public void J7_FiltersSearchOnlyMineAndDelete()
        {
            Assert.AreEqual(2, Lista.Rows.Count);
            T.Wywolaj(f, "button5_Click");
            CollectionAssert.AreEqual(new[] { "W" }, T.Kolumna(Lista, "Status"));
            T.Wywolaj(f, "button6_Click");
            Assert.AreEqual(3, Lista.Rows.Count);

            T.Pole<TextBox>(f, "textSzukajEmail").Text = "Kraków";
            T.Wywolaj(f, "btSzukajEmail_Click");
            CollectionAssert.AreEqual(new[] { "Odbiorca 2" }, T.Kolumna(Lista, "Nazwa"));
            T.Pole<TextBox>(f, "textSzukajEmail").Text = "";

            // With idWiadomosci set to "1", the chMojeEmail filter must keep recipients 1 and 3,
            // in any order.
            Properties.Settings.Default.idWiadomosci = "1";
            T.Pole<CheckBox>(f, "chMojeEmail").Checked = true;
            T.Wywolaj(f, "chMojeEmail_MouseClick");
            CollectionAssert.AreEquivalent(new[] { "Odbiorca 1", "Odbiorca 3" }, T.Kolumna(Lista, "Nazwa"));

            // Row 0 must be message wia_id 3: deleting it leaves recipient 1 in the grid and
            // removes that row from the table.
            Lista.Rows[0].Cells["Wybrane"].Value = true;
            T.Wywolaj(f, "bt_usun_Click");
            CollectionAssert.AreEqual(new[] { "Odbiorca 1" }, T.Kolumna(Lista, "Nazwa"));
            Assert.AreEqual(0, T.Sql(baza, "select * from nex_email_wiadomosci where wia_id=3").Rows.Count);
        }

        [Test]
        public void J8_SendAllDeliversFilledMessageAndSkipsNoEmail()
        {
            // Only T.Poczta entries past the earlier count are checked, so entries already there
            // are ignored.
            int przed = T.Poczta().Count;
            T.Wywolaj(f, "btWyslij_Click");
            var nowe = T.Poczta().Skip(przed).ToList();
            Assert.AreEqual(1, nowe.Count);
            StringAssert.Contains("To: odbiorca1@example.com", nowe[0]);
            StringAssert.Contains("<p>Odbiorca 1</p><table><tr><td>FS 1</td></tr></table><p>100.00 zł</p>", nowe[0]);
            // Recipient 1's row becomes W after one attempt; row 2, which got no message, stays N
            // and is the only row left in the list.
            var wiersz = T.Sql(baza, "select wia_status, wia_IloscProb from nex_email_wiadomosci where wia_id=1").Rows[0];
            Assert.AreEqual("W", wiersz[0]);
            Assert.AreEqual(1, wiersz[1]);
            Assert.AreEqual("N", T.Sql(baza, "select wia_status from nex_email_wiadomosci where wia_id=2").Rows[0][0]);
            CollectionAssert.AreEqual(new[] { "Odbiorca 2" }, T.Kolumna(Lista, "Nazwa"));
        }

        [Test]
        public void J8_TestModeSendsOnlyToSender()
        {
            int przed = T.Poczta().Count;
            // Test mode must send the single message to the sender address and leave recipient 1's
            // address out of it.
            T.Pole<CheckBox>(f, "checktest").Checked = true;
            Lista.Rows[1].Cells["Wybrane"].Value = true;
            T.Wywolaj(f, "btWyslijWybrane_Click");
            var nowe = T.Poczta().Skip(przed).ToList();
            Assert.AreEqual(1, nowe.Count);
            StringAssert.Contains("To: windykacja@firma.example", nowe[0]);
            StringAssert.DoesNotContain("odbiorca1", nowe[0]);
        }

        [Test]
        public void J8_DeadServerLeavesRowNewWithOneMoreAttempt()
        {
            // With port 1 the row stays N, yet its attempt count still reaches 1; rBlad names the
            // recipient, and the last message reports one unsent.
            T.Pole<TextBox>(f, "txtport").Text = "1";
            T.Wywolaj(f, "btWyslij_Click");
            var wiersz = T.Sql(baza, "select wia_status, wia_IloscProb from nex_email_wiadomosci where wia_id=1").Rows[0];
            Assert.AreEqual("N", wiersz[0]);
            Assert.AreEqual(1, wiersz[1]);
            StringAssert.Contains("Błąd wysyłki e-mail: odbiorca1@example.com", T.Pole<RichTextBox>(f, "rBlad").Text);
            StringAssert.StartsWith("Nie wysłano wiadomości: 1", T.Komunikaty.Last());
        }

        [Test]
        public void J8_SendTickedOnlyFromNewView()
        {
            // From the three-row view, sending ticked messages is refused with a message that
            // points to another folder.
            T.Wywolaj(f, "button6_Click");
            T.Wywolaj(f, "btWyslijWybrane_Click");
            StringAssert.StartsWith("Przejdź do folderu", T.Komunikaty.Last());
        }

        [Test]
        public void J7_PreviewFillsPlaceholders()
        {
            // DataGridViewCellEventArgs(0, 1) means column 0, row 1, the same row as the current
            // cell; the preview must already have recipient 1's values filled in.
            Lista.CurrentCell = Lista.Rows[1].Cells["Nazwa"];
            T.Wywolaj(f, "dgvWiadomosci_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1));
            StringAssert.Contains("<p>Odbiorca 1</p><table>", T.Komunikaty.Last());
        }

        [Test]
        public void J9_TestMessageAndPortHint()
        {
            // The test message must carry a UTF-8 encoded-word subject; with port 1 the reply
            // instead starts with a hint about the port number.
            int przed = T.Poczta().Count;
            T.Wywolaj(f, "button4_Click");
            Assert.AreEqual("Wysłano", T.Komunikaty.Last());
            StringAssert.Contains("Subject: =?utf-8?", T.Poczta().Skip(przed).Single());
            T.Pole<TextBox>(f, "txtport").Text = "1";
            T.Wywolaj(f, "button4_Click");
            StringAssert.StartsWith("Najczęstrzym błędem jest nr portu", T.Komunikaty.Last());
        }
    }
}
