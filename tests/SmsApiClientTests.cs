/*
 * Checks SmsApiClient against a local SMS service whose accounts file is rewritten before each
 * test, giving one account five credits. One test runs a whole sequence: credits, length, sending,
 * status queries, and removal of sent items from SMSCollection. The other two check a rejected
 * item and a wrong password.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace program.Tests
{
    [TestFixture]
    public class SmsApiClientTests
    {
        SmsApiClient klient;

        [SetUp]
        public void Konto()
        {
            // Resetting the account to five credits before every test makes the counts below
            // absolute: two sends leave 3, and a rejected send leaves 5.
            File.WriteAllText("/tmp/smsserwis/accounts.txt", "ewa;haslo1;5\n");
            klient = new SmsApiClient { RegistrationData = new RegistrationData { UserName = "ewa", Password = "haslo1" } };
        }

        [Test]
        public void J15_SendKeepsReplyQueriesAndRemoves()
        {
            // Empties the dispositions file under the application data folder, so the test starts
            // without saved dispositions.
            string dyspozycje = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "program", "dispositions.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(dyspozycje));
            File.WriteAllText(dyspozycje, "");
            SMSCollection.Instance.Remove(1);
            Assert.AreEqual(5, klient.GetCredits());
            // 161 characters must count as 2 messages, one over the 160-character limit of a
            // single SMS.
            Assert.AreEqual("2", klient.RetrieveLength(new string('a', 161)));
            var wynik = klient.SendSms(new List<SMSItem> { new SMSItem { Phone = "501234567", Message = "Zapłać" }, new SMSItem { Phone = "601234567", Message = "Zapłać" } });
            Assert.IsTrue(wynik.All(i => i.IsSent));
            // Two sent messages at one credit each take 5 down to 3.
            Assert.AreEqual(3, klient.GetCredits());
            // The newest disposition id is taken as the one this send created.
            int dyspozycja = SMSCollection.Instance.GetDispositionIds().Last();
            Assert.IsTrue(klient.Query(dyspozycja).All(i => i.Status == MessageStateEnum.Sent));
            // Calls the private status mapping directly: queued must map to Queried.
            Assert.AreEqual(MessageStateEnum.Queried, T.Wywolaj(klient, "GetStatusValue", "queued"));

            // The disposition must stay while any of its messages remains, and disappear once the
            // last one is removed.
            SMSCollection.Instance.Remove(int.Parse(wynik[0].Id));
            CollectionAssert.Contains(SMSCollection.Instance.GetDispositionIds(), dyspozycja);
            SMSCollection.Instance.Remove(int.Parse(wynik[1].Id));
            CollectionAssert.DoesNotContain(SMSCollection.Instance.GetDispositionIds(), dyspozycja);
        }

        [Test]
        public void J15_ErrorReplyReturnsOnlyFailedItems()
        {
            // The two-digit phone is the invalid item. SendSms must return only that item, unsent,
            // and the credits must stay at 5.
            var zla = new SMSItem { Phone = "12", Message = "x" };
            var wynik = klient.SendSms(new List<SMSItem> { new SMSItem { Phone = "501234567", Message = "x" }, zla });
            CollectionAssert.AreEqual(new[] { zla }, wynik);
            Assert.IsFalse(zla.IsSent);
            Assert.AreEqual(5, klient.GetCredits());
        }

        [Test]
        public void J15_WrongPasswordGivesMinusOneAndRegistration()
        {
            // A wrong password must make GetCredits return -1, and RegisterCompany's reply must
            // contain the email passed in.
            klient.RegistrationData.Password = "zle";
            Assert.AreEqual(-1, klient.GetCredits());
            StringAssert.Contains("nowa@firma.example", klient.RegisterCompany("nowa@firma.example", "Nowa", "123", "Polna 1", "00-001", "Warszawa"));
        }
    }
}
