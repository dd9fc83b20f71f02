// Stand-in for the external template editor edit.exe, for this project's tests/runs.
// Args: connection string, "NowaWiadomosc", template id (sz_id), "email". EDIT_STUB_TEXT set: save that text and exit.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

static class Edit
{
    static object Sql(string cs, string sql, string id, string w)
    {
        using (var c = new SqlConnection(cs))
        {
            c.Open();
            var cmd = new SqlCommand(sql, c);
            cmd.Parameters.AddWithValue("@id", id);
            if (w != null) cmd.Parameters.AddWithValue("@w", w);
            return cmd.ExecuteScalar();
        }
    }

    [STAThread]
    static void Main(string[] a)
    {
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        string cs = a[0], id = a[2];
        var f = new Form { Text = "Edycja szablonu", Width = 700, Height = 500 };
        var t = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        var b = new Button { Text = "Zapisz", Dock = DockStyle.Bottom };
        f.Controls.Add(t);
        f.Controls.Add(b);
        t.Text = Convert.ToString(Sql(cs, "select sz_wiadomosc from nex_email_szablony where sz_id=@id", id, null));
        b.Click += (s, e) =>
        {
            Sql(cs, "update nex_email_szablony set sz_wiadomosc=@w where sz_id=@id", id, t.Text);
            f.Close();
        };
        string auto = Environment.GetEnvironmentVariable("EDIT_STUB_TEXT");
        if (auto != null) f.Shown += (s, e) => { t.Text = auto; b.PerformClick(); };
        Application.Run(f);
    }
}
