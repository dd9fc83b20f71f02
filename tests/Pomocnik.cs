/*
 * Shared helpers. T resets the saved settings to a per-test database and opens the main form. It
 * also runs one UI timer that records and closes each modal dialog, so handlers waiting in a
 * dialog can return. Tests reach private controls and handlers through reflection with Pole and
 * Wywolaj, query the database directly with Sql, and read outside effects: mail from an SMTP
 * sink's log and open connections from the kernel's TCP tables. Ustaw runs before Otworz in every
 * test; it also clears Komunikaty and Odpowiedz, which the timer shares with the tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: Apartment(System.Threading.ApartmentState.STA)]

namespace program.Tests
{
    /// <summary>
    /// Drives the real forms: settings pointing at a fresh copy of a sample database on the SQL Server
    /// stand-in, handlers called as the controls call them, and modal dialogs closed and recorded.
    /// </summary>
    static class T
    {
        /// <summary>
        /// Texts of the modal dialogs the timer has handled, in order; tests often check the last
        /// entry.
        /// </summary>
        public static List<string> Komunikaty = new List<string>();
        /// <summary>Answers a dialog before it is closed (return true to leave the closing to the answer).</summary>
        public static Func<Form, bool> Odpowiedz;
        /// <summary>
        /// Created by the first Otworz and never stopped, so later tests in the run reuse the same
        /// timer and handler.
        /// </summary>
        static Timer zegar;

        public static string Baza(string probka)
        {
            // Ten hex digits of a new GUID make each name distinct, e.g. gt, a dash, then ten hex
            // characters.
            return probka + "-" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static void Ustaw(string baza, string tryb = "Subiekt GT lub Rewizor GT")
        {
            var s = Properties.Settings.Default;
            // Reset first returns every setting to its default, so values a previous test left do
            // not carry over. Save then stores the chosen ones for the form to read.
            s.Reset();
            s.server1 = "127.0.0.1";
            s.User = "sa";
            s.Password = "haslo";
            s.baza = baza;
            s.wspolpraca = tryb;
            s.liczbadni_sDo = 9999;
            s.user2 = "127.0.0.1";
            s.server3 = "2525";
            s.server2 = "windykacja@firma.example";
            s.nazwaWyswietlana = "Firma";
            s.Save();
            // Both are static and shared with the timer, so they are cleared once per test here.
            Komunikaty.Clear();
            Odpowiedz = null;
        }

        public static Form1 Otworz()
        {
            // Only the first call starts the timer. Its 150 ms ticks keep firing while a handler
            // waits in ShowDialog, because that modal loop still pumps messages.
            if (zegar == null)
            {
                zegar = new Timer { Interval = 150 };
                zegar.Tick += Zamknij;
                zegar.Start();
            }
            var f = new Form1();
            f.Show();
            // Lets queued messages from showing the form run before the test touches its controls.
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Dialogs already recorded; Add returns false for them, so a dialog still open on the next
        /// tick is not recorded or answered twice. Entries are never removed.
        /// </summary>
        static HashSet<Form> obsluzone = new HashSet<Form>();

        static void Zamknij(object sender, EventArgs e)
        {
            // Works on a snapshot list, since forms open and close while answers run.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Skips non-modal forms, the postep form, and any form already handled.
                if (!f.Modal || f is postep || !obsluzone.Add(f))
                    continue;
                var pole = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Records the private msgbox_text field when the dialog class has one, the
                // dokument of a Podgląd, and otherwise the window title.
                Komunikaty.Add(pole != null ? (string)pole.GetValue(f) : f is Podgląd ? ((Podgląd)f).dokument : f.Text);
                // Answered after the tick, so that a dialog the answer opens gets its own ticks.
                f.BeginInvoke(new Action(() =>
                {
                    if (Odpowiedz == null || !Odpowiedz(f))
                        f.Close();
                }));
            }
        }

        public static X Pole<X>(object o, string nazwa)
        {
            // Finds public and non-public instance fields. A wrong name makes GetField return
            // null, and the cast call then throws NullReferenceException.
            return (X)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Wywolaj(object o, string metoda, params object[] args)
        {
            var m = o.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try
            {
                // With no arguments, two nulls are passed to fit the sender and event-args
                // parameters of an event handler.
                return m.Invoke(o, args.Length > 0 ? args : new object[] { null, null });
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception, so failures show it instead of the
                // reflection wrapper.
                throw ex.InnerException;
            }
        }

        public static DataTable Sql(string baza, string zapytanie)
        {
            var dt = new DataTable();
            // A separate connection from the forms' own. Fill opens and closes it, so tests can
            // seed rows before a handler runs and inspect rows after.
            using (var con = new SqlConnection("User ID=sa;Password=haslo;Data Source=127.0.0.1;Initial Catalog=" + baza))
                new SqlDataAdapter(zapytanie, con).Fill(dt);
            return dt;
        }

        /// <summary>The messages the SMTP sink (Python's DebuggingServer) printed: headers, then the decoded body.</summary>
        public static List<string> Poczta()
        {
            var wynik = new List<string>();
            // The path comes from SMTP_SINK_LOG or falls back to a fixed file. Each message
            // follows the separator, so Skip(1) drops the text before the first one.
            string log = System.IO.File.ReadAllText(Environment.GetEnvironmentVariable("SMTP_SINK_LOG") ?? "/tmp/smtp-sink.log");
            foreach (string blok in log.Split(new[] { "---------- MESSAGE FOLLOWS ----------" }, StringSplitOptions.None).Skip(1))
            {
                // Keeps only lines printed as byte literals and strips b' and the closing quote,
                // e.g. b'Subject: x' becomes Subject: x.
                var linie = blok.Split('\n').Where(l => l.StartsWith("b'")).Select(l => l.Substring(2, l.Length - 3)).ToList();
                // The first empty line separates headers from body. Without one, pusta is -1: the
                // headers come out empty and every line counts as body. Body lines are joined with
                // no separator, so base64 decodes as one string.
                int pusta = linie.IndexOf("");
                string naglowki = string.Join("\n", linie.Take(pusta));
                string tresc = string.Join("", linie.Skip(pusta + 1));
                if (naglowki.Contains("base64"))
                    tresc = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(tresc));
                wynik.Add(naglowki + "\n\n" + tresc);
            }
            return wynik;
        }

        /// <summary>Open client connections to the SQL Server stand-in (port 1433, 0599 in hex) on this machine.</summary>
        public static int Polaczenia()
        {
            // Concatenates both tables, skips only the first line, splits each row on spaces, and
            // counts rows whose remote address ends in that port and whose state field is 01, the
            // established state.
            return new[] { "/proc/net/tcp", "/proc/net/tcp6" }.SelectMany(System.IO.File.ReadAllLines).Skip(1)
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Count(p => p[2].EndsWith(":0599") && p[3] == "01");
        }

        public static List<string> Kolumna(DataGridView dgv, string kolumna)
        {
            // Values go through ToString, so boolean cells come back as True or False, and a null
            // cell value throws.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[kolumna].Value.ToString()).ToList();
        }
    }
}
