// Stand-in for the SMSApi client library (only the members the program calls), for this project's tests/runs.
// No gateway: accounts (accounts.txt "login;password;points") and outbox/ live in %SMSAPI_STUB_DIR% (default <temp>/smsapi-stub).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SMSApi.Api
{
    public class ActionException : Exception { public ActionException(string m) : base(m) { } }
    public class ClientException : Exception { public ClientException(string m) : base(m) { } }
    public class HostException : Exception { public HostException(string m) : base(m) { } }
    public class ProxyException : Exception { public ProxyException(string m) : base(m) { } }

    public class Client
    {
        internal string Login, Password;
        public Client(string login) { Login = login; }
        public void SetPasswordRAW(string password) { Password = password; }

        internal static string Dir
        {
            get { return Environment.GetEnvironmentVariable("SMSAPI_STUB_DIR") ?? Path.Combine(Path.GetTempPath(), "smsapi-stub"); }
        }
        static string AccountsFile { get { return Path.Combine(Dir, "accounts.txt"); } }

        // Returns the account's points; throws ClientException for an unknown login or a wrong password.
        internal double Points()
        {
            foreach (var l in File.Exists(AccountsFile) ? File.ReadAllLines(AccountsFile) : new string[0])
            {
                var f = l.Split(';');
                if (f.Length >= 3 && f[0] == Login && f[1] == Password)
                    return double.Parse(f[2], CultureInfo.InvariantCulture);
            }
            throw new ClientException("Authorization failed");
        }

        internal void SetPoints(double points)
        {
            var lines = File.ReadAllLines(AccountsFile).Select(l =>
            {
                var f = l.Split(';');
                return f.Length >= 3 && f[0] == Login ? Login + ";" + f[1] + ";" + Math.Round(points, 4).ToString(CultureInfo.InvariantCulture) : l;
            });
            File.WriteAllLines(AccountsFile, lines.ToArray());
        }
    }

    public class SMSFactory
    {
        Client client;
        public SMSFactory(Client client) { this.client = client; }
        public SMSSend ActionSend() { return new SMSSend(client); }
    }

    public class SMSSend
    {
        Client client;
        string text = "", to = "", sender = "";
        internal SMSSend(Client client) { this.client = client; }
        public SMSSend SetText(string t) { text = t ?? ""; return this; }
        public SMSSend SetTo(string t) { to = t ?? ""; return this; }
        public SMSSend SetSender(string s) { sender = s ?? ""; return this; }

        public static int Parts(string t)
        {
            bool pl = Regex.IsMatch(t, "[ąćęłńóśźżĄĆĘŁŃÓŚŹŻ]");
            int one = pl ? 70 : 160, many = pl ? 67 : 153;
            return t.Length <= one ? 1 : (t.Length + many - 1) / many;
        }

        /// <summary>
        /// Unlike the SMSAPI library, which sends the message through the service's HTTP API,
        /// Execute here only deducts a fixed 0.065 points per part, as counted by Parts, from
        /// accounts.txt and writes the number, sender and text to a file in outbox.
        /// </summary>
        public void Execute()
        {
            double points = client.Points();
            string nr = to.StartsWith("+48") ? to.Substring(3) : to.StartsWith("48") && to.Length == 11 ? to.Substring(2) : to;
            if (!Regex.IsMatch(nr, "^[0-9]{9}$"))
                throw new ActionException("Invalid phone number: " + to);
            double cost = 0.065 * Parts(text);
            if (points + 1e-9 < cost)
                throw new ActionException("Not enough points to send the message");
            client.SetPoints(points - cost);
            string outbox = Path.Combine(Client.Dir, "outbox");
            Directory.CreateDirectory(outbox);
            string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt";
            File.WriteAllText(Path.Combine(outbox, name), nr + "\n" + sender + "\n" + text, new UTF8Encoding(false));
        }
    }

    public class UserFactory
    {
        Client client;
        public UserFactory(Client client) { this.client = client; }
        public GetCredits ActionGetCredits() { return new GetCredits(client); }
    }

    public class GetCredits
    {
        Client client;
        internal GetCredits(Client client) { this.client = client; }
        /// <summary>
        /// Unlike the library, which asks the service, this reads the balance from accounts.txt; an
        /// unknown login or a wrong password throws ClientException.
        /// </summary>
        public Response.Credits Execute() { return new Response.Credits { Points = client.Points() }; }
    }
}

namespace SMSApi.Api.Response
{
    public class Credits { public double Points { get; set; } }
}
