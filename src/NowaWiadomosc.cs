/*
 * Collects recipients and a message body, then inserts rows into the nex_email_wiadomosci table:
 * one per grid recipient, or one per blind-copy batch. Callers set polacz, id and typ before the
 * form loads, and typ ("email" or "sms") decides which body box is shown and which INSERT text is
 * used. Recipients come either from the kh grid, filled through the kontrahenci picker, or from
 * the Do and UDW text boxes, whose addresses are grouped by the Max UDW spinner. The email body is
 * the WebBrowser's HTML, reloaded from the template row after edit.exe exits, and the spinner
 * value is kept in user settings between openings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
	public class NowaWiadomosc : Form
	{
		private IContainer components;

		private GroupBox groupBox1;

		private GroupBox gbEmail;

		private Button btEdytuj;

		private LinkLabel lbKontrahentDodaj;

		private DataGridView dgvNaglowki;

		private WebBrowser webBrowser1;

		private Label label4;

		private TextBox textBox4;

		private Label label3;

		private TextBox textBox3;

		private Label label2;

		private TextBox textBox2;

		private Label label1;

		private TextBox textBox1;

		private GroupBox gbSMS;

		private TextBox textBox5;

		private Button btDodajWiadomosci;

		private Panel panelUdw;

		private LinkLabel liUDW;

		private Label label5;

		private NumericUpDown numericUpDown1;

		/// <summary>
		/// Connection string for every SqlConnection the form opens; it is also handed to edit.exe
		/// and to the kontrahenci dialog.
		/// </summary>
		public string polacz = "";

		public string id = "";

		/// <summary>
		/// Compared against "email" and "sms" in Load and in both insert methods.
		/// </summary>
		public string typ = "";

		/// <summary>
		/// Backing table for dgvNaglowki; its five columns are only created in Load, so rows can be
		/// added only after Load has run.
		/// </summary>
		private DataTable kh = new DataTable();

		private string Do = "";

		/// <summary>
		/// Collects semicolon-terminated blind-copy addresses for the current batch; cleared after
		/// each batch is written and at the end of a send.
		/// </summary>
		private string udw = "";

		public NowaWiadomosc()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Starts edit.exe with the connection string, the form name, the template id and "email"
		/// as quoted arguments. It blocks the UI thread until edit.exe exits, then shows the
		/// template's sz_wiadomosc in the browser.
		/// </summary>
		private void btEdytuj_Click(object sender, EventArgs e)
		{
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.FileName = Application.StartupPath + "\\edit.exe";
			processStartInfo.Arguments = "\"" + this.polacz + "\" \"NowaWiadomosc\" \"" + this.id + "\" \"email\"";
			Process process = Process.Start(processStartInfo);
			process.WaitForExit();
			try
			{
				string selectCommandText = " SELECT  [sz_id] ,[sz_status] ,[sz_priorytet] ,[sz_dni],sz_dnido ,[sz_nazwa] ,[sz_wiadomosc],sz_temat ,[sz_inne1] ,[sz_inne2] ,[sz_inne3] ,[sz_inne4]  FROM nex_email_szablony where sz_id=@sz_id";
				SqlConnection sqlConnection = new SqlConnection(this.polacz);
				sqlConnection.Open();
				using (sqlConnection)
				using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(selectCommandText, sqlConnection))
				{
					DataTable dataTable = new DataTable();
					// A timeout of 0 lets the query wait without limit.
					sqlDataAdapter.SelectCommand.CommandTimeout = 0;
					// If no row matches, Rows[0] throws and the empty catch leaves the previous
					// body in place.
					sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@sz_id", (object)this.id ?? DBNull.Value);
					sqlDataAdapter.Fill(dataTable);
					this.webBrowser1.DocumentText = dataTable.Rows[0]["sz_wiadomosc"].ToString();
				}
			}
			catch (Exception)
			{
			}
		}

		private void NowaWiadomosc_Load(object sender, EventArgs e)
		{
			// NumericUpDown keeps its default 0–100 range here, so a saved maxUdw outside that
			// range makes this assignment throw.
			this.numericUpDown1.Value = Properties.Settings.Default.maxUdw;
			// In sms mode the UDW link is hidden, so the panel never opens and a send always takes
			// the grid path.
			if (this.typ == "sms")
			{
				this.gbEmail.Visible = false;
				this.btEdytuj.Enabled = false;
				this.liUDW.Visible = false;
			}
			if (this.typ == "email")
			{
				this.gbSMS.Visible = false;
			}
			this.kh.Columns.Add("Nazwa");
			this.kh.Columns.Add("Miasto");
			this.kh.Columns.Add("Ulica");
			this.kh.Columns.Add("E-mail");
			this.kh.Columns.Add("Telefon");
			this.dgvNaglowki.DataSource = this.kh;
		}

		private void lbKontrahentDodaj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Clearing Do and UDW and showing the grid makes the next send use the grid rows.
			// Picked rows are appended, so picking twice can list a contractor twice.
			this.textBox2.Text = "";
			this.textBox4.Text = "";
			this.panelUdw.Visible = false;
			this.dgvNaglowki.Visible = true;
			kontrahenci kontrahenci = new kontrahenci();
			kontrahenci.polacz = this.polacz;
			kontrahenci.ShowDialog();
			if (kontrahenci.wykonano)
			{
				foreach (DataGridViewRow dataGridViewRow in kontrahenci.dgvKontrahenci.Rows)
				{
					// Only rows whose Wybrane cell reads "True" are copied, in the column order
					// created in Load.
					if (dataGridViewRow.Cells["Wybrane"].Value.ToString() == "True")
					{
						this.kh.Rows.Add(new object[]
						{
							dataGridViewRow.Cells["nazwa"].Value.ToString(),
							dataGridViewRow.Cells["miasto"].Value.ToString(),
							dataGridViewRow.Cells["ulica"].Value.ToString(),
							dataGridViewRow.Cells["e-mail"].Value.ToString(),
							dataGridViewRow.Cells["telefon"].Value.ToString()
						});
						this.dgvNaglowki.Refresh();
					}
				}
			}
			this.kolorwanie();
		}

		/// <summary>
		/// Colours missing contact data: an e-mail cell that is empty or reads "Brak e-maila" turns
		/// tomato, and a phone cell that is empty or reads "Brak lub zły tel." turns green-yellow.
		/// Each check has its own try, so a failing e-mail lookup does not skip the phone check.
		/// </summary>
		private void kolorwanie()
		{
			foreach (DataGridViewRow dataGridViewRow in this.dgvNaglowki.Rows)
			{
				try
				{
					if (dataGridViewRow.Cells["e-mail"].Value.ToString() == "Brak e-maila" || dataGridViewRow.Cells["E-mail"].Value.ToString() == "")
					{
						dataGridViewRow.Cells["e-mail"].Style.BackColor = Color.Tomato;
					}
				}
				catch
				{
				}
				try
				{
					if (dataGridViewRow.Cells["telefon"].Value.ToString() == "Brak lub zły tel." || dataGridViewRow.Cells["telefon"].Value.ToString() == "")
					{
						dataGridViewRow.Cells["telefon"].Style.BackColor = Color.GreenYellow;
					}
				}
				catch
				{
				}
			}
		}

		private void btDodajWiadomosci_Click(object sender, EventArgs e)
		{
			// With both Do and UDW blank, one message is written per grid row and nothing else
			// happens.
			if (this.textBox2.Text.Trim() == "" && this.textBox4.Text.Trim() == "")
			{
				foreach (DataGridViewRow r in this.dgvNaglowki.Rows)
				{
					this.dodajWiadomoscKlient(r, "email");
				}
				return;
			}
			if (!this.textBox2.Text.Contains("@"))
			{
				MessageBox.Show("Podaj adres odbiorcy.");
				return;
			}
			// licznik starts at 1 and is incremented before the test. With a maximum of 3, the first
			// batch holds two addresses (licznik reaches 3) and later batches hold three (thresholds
			// 6, 9 and so on). With a maximum of 0, every address is its own batch.
			int paczka = 1;
			int licznik = 1;
			// Empty entries from doubled or trailing semicolons still advance licznik, so they
			// count toward a batch's size.
			foreach (string adres in this.textBox4.Text.Trim().Split(';'))
			{
				this.udw = this.udw + adres + ";";
				licznik++;
				if (licznik >= this.numericUpDown1.Value * paczka)
				{
					// Do is normalised before use, for example "a@x; b@x;" becomes "a@x;b@x": "; "
					// is collapsed and trailing semicolons are trimmed.
					this.dodajWiadomoscUDW(this.textBox2.Text.Trim().Replace(";;", ";").Replace("; ", ";").TrimEnd(';'), "email", this.udw.Replace(";;", ";"));
					this.udw = "";
					paczka++;
				}
			}
			// The leftover batch is written only if it holds an address, so a list that ends
			// exactly on a batch boundary adds no empty row.
			if (this.udw.Replace(";;", ";").Contains("@"))
			{
				this.dodajWiadomoscUDW(this.textBox2.Text.Trim().Replace(";;", ";").Replace("; ", ";").TrimEnd(';'), "email", this.udw.Replace(";;", ";"));
			}
			this.udw = "";
		}

		/// <summary>
		/// Writes one row addressed to odbiorca, with the whole batch in wia_udw and the fixed name
		/// "udw"; typ selects the statement.
		/// </summary>
		private void dodajWiadomoscUDW(string odbiorca, string rodzaj, string udwMax)
		{
			SqlConnection sqlConnection = new SqlConnection(this.polacz);
			sqlConnection.Open();
			string tresc = "";
			string cmdText = "";
			if (this.typ == "email")
			{
				// The new wia_id is MAX(wia_id)+1, or 1 when the table is empty, and it is
				// computed in the same batch as the INSERT. Status starts as 'N' and the attempt
				// count starts at 0.
				cmdText = "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci])   INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci,wia_udw)  VALUES (@id,@typ,'N',@data,null,0,@nazwa,@miasto,@ulica,@email,@tel,@temat ,@wiadomosc,'','','','','','',@idWiadomosci,@udw) ";
				tresc = this.webBrowser1.DocumentText;
			}
			if (this.typ == "sms")
			{
				// The sms text has no wia_udw column, so @udw is supplied below but never
				// referenced.
				cmdText = "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci])   INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci)  VALUES (@id,@typ,'N',@data,null,0,@nazwa,@miasto,@ulica,@email,@tel,@temat ,@wiadomosc,'','','','','','',@idWiadomosci) ";
				tresc = this.textBox5.Text;
			}
			SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
			sqlCommand.Parameters.AddWithValue("@typ", "" + this.typ);
			// The creation date is stored as an eight-digit year-month-day string.
			sqlCommand.Parameters.AddWithValue("@data", DateTime.Now.ToString("yyyyMMdd"));
			sqlCommand.Parameters.AddWithValue("@nazwa", "udw");
			sqlCommand.Parameters.AddWithValue("@miasto", "");
			sqlCommand.Parameters.AddWithValue("@ulica", "");
			sqlCommand.Parameters.AddWithValue("@email", "" + odbiorca);
			sqlCommand.Parameters.AddWithValue("@tel", "");
			sqlCommand.Parameters.AddWithValue("@temat", this.textBox1.Text.Trim());
			sqlCommand.Parameters.AddWithValue("@wiadomosc", "" + tresc);
			// The idWiadomosci setting is copied into every row this form writes.
			sqlCommand.Parameters.AddWithValue("@idWiadomosci", "" + Properties.Settings.Default.idWiadomosci);
			sqlCommand.Parameters.AddWithValue("@udw", "" + udwMax);
			sqlCommand.ExecuteNonQuery();
			sqlConnection.Close();
			// Closing the form also runs FormClosing, which saves the spinner value.
			this.Close();
		}

		/// <summary>
		/// Writes one row for a grid row, taking name, city, street, e-mail and phone from its
		/// cells; the id and status rules match dodajWiadomoscUDW.
		/// </summary>
		private void dodajWiadomoscKlient(DataGridViewRow r, string rodzaj)
		{
			SqlConnection sqlConnection = new SqlConnection(this.polacz);
			sqlConnection.Open();
			string tresc = "";
			string cmdText = "";
			if (this.typ == "email")
			{
				cmdText = "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci])   INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci)  VALUES (@id,@typ,'N',@data,null,0,@nazwa,@miasto,@ulica,@email,@tel,@temat ,@wiadomosc,'','','','','','',@idWiadomosci) ";
				tresc = this.webBrowser1.DocumentText;
			}
			if (this.typ == "sms")
			{
				cmdText = "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci])   INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci)  VALUES (@id,@typ,'N',@data,null,0,@nazwa,@miasto,@ulica,@email,@tel,@temat ,@wiadomosc,'','','','','','',@idWiadomosci) ";
				tresc = this.textBox5.Text;
			}
			SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
			sqlCommand.Parameters.AddWithValue("@typ", "" + this.typ);
			sqlCommand.Parameters.AddWithValue("@data", DateTime.Now.ToString("yyyyMMdd"));
			sqlCommand.Parameters.AddWithValue("@nazwa", r.Cells["Nazwa"].Value.ToString());
			sqlCommand.Parameters.AddWithValue("@miasto", r.Cells["miasto"].Value.ToString());
			sqlCommand.Parameters.AddWithValue("@ulica", r.Cells["ulica"].Value.ToString());
			sqlCommand.Parameters.AddWithValue("@email", r.Cells["e-mail"].Value.ToString());
			sqlCommand.Parameters.AddWithValue("@tel", r.Cells["telefon"].Value.ToString());
			sqlCommand.Parameters.AddWithValue("@temat", this.textBox1.Text.Trim());
			sqlCommand.Parameters.AddWithValue("@wiadomosc", "" + tresc);
			sqlCommand.Parameters.AddWithValue("@idWiadomosci", "" + Properties.Settings.Default.idWiadomosci);
			sqlCommand.ExecuteNonQuery();
			sqlConnection.Close();
			this.Close();
		}

		private void dgvNaglowki_Sorted(object sender, EventArgs e)
		{
			// Sorting reorders the rows, so the colours are applied again.
			this.kolorwanie();
		}

		/// <summary>
		/// Switches between the grid and the Do/UDW panel and clears both boxes either way;
		/// returning to the grid therefore sends to the grid rows.
		/// </summary>
		private void liUDW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (this.panelUdw.Visible == true)
			{
				this.textBox2.Text = "";
				this.textBox4.Text = "";
				this.panelUdw.Visible = false;
				this.dgvNaglowki.Visible = true;
				return;
			}
			this.textBox2.Text = "";
			this.textBox4.Text = "";
			this.panelUdw.Visible = true;
			this.dgvNaglowki.Visible = false;
		}

		private void NowaWiadomosc_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the spinner value, which Load reads back on the next opening.
			Properties.Settings.Default.maxUdw = (int)this.numericUpDown1.Value;
			Properties.Settings.Default.Save();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: panelUdw lies over the grid inside groupBox1 and starts hidden. gbEmail
		/// and gbSMS cover nearly the same area, and Load hides one of them. The DW box and its
		/// label in gbSMS stay hidden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NowaWiadomosc));
			this.groupBox1 = new GroupBox();
			this.panelUdw = new Panel();
			this.label5 = new Label();
			this.numericUpDown1 = new NumericUpDown();
			this.textBox2 = new TextBox();
			this.label4 = new Label();
			this.label2 = new Label();
			this.textBox4 = new TextBox();
			this.liUDW = new LinkLabel();
			this.label1 = new Label();
			this.textBox1 = new TextBox();
			this.btEdytuj = new Button();
			this.lbKontrahentDodaj = new LinkLabel();
			this.dgvNaglowki = new DataGridView();
			this.label3 = new Label();
			this.textBox3 = new TextBox();
			this.gbEmail = new GroupBox();
			this.webBrowser1 = new WebBrowser();
			this.gbSMS = new GroupBox();
			this.textBox5 = new TextBox();
			this.btDodajWiadomosci = new Button();
			this.groupBox1.SuspendLayout();
			this.panelUdw.SuspendLayout();
			((ISupportInitialize)this.numericUpDown1).BeginInit();
			((ISupportInitialize)this.dgvNaglowki).BeginInit();
			this.gbEmail.SuspendLayout();
			this.gbSMS.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.panelUdw);
			this.groupBox1.Controls.Add(this.liUDW);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.btEdytuj);
			this.groupBox1.Controls.Add(this.lbKontrahentDodaj);
			this.groupBox1.Controls.Add(this.dgvNaglowki);
			this.groupBox1.Location = new Point(12, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(960, 214);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Nagłówek";
			this.panelUdw.Controls.Add(this.label5);
			this.panelUdw.Controls.Add(this.numericUpDown1);
			this.panelUdw.Controls.Add(this.textBox2);
			this.panelUdw.Controls.Add(this.label4);
			this.panelUdw.Controls.Add(this.label2);
			this.panelUdw.Controls.Add(this.textBox4);
			this.panelUdw.Location = new Point(26, 34);
			this.panelUdw.Name = "panelUdw";
			this.panelUdw.Size = new Size(928, 145);
			this.panelUdw.TabIndex = 65;
			this.panelUdw.Visible = false;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(802, 6);
			this.label5.Name = "label5";
			this.label5.Size = new Size(60, 13);
			this.label5.TabIndex = 65;
			this.label5.Text = "Max UDW:";
			this.numericUpDown1.Location = new Point(868, 4);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new Size(57, 20);
			this.numericUpDown1.TabIndex = 64;
			this.textBox2.Location = new Point(49, 3);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(717, 23);
			this.textBox2.TabIndex = 58;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(3, 35);
			this.label4.Name = "label4";
			this.label4.Size = new Size(37, 13);
			this.label4.TabIndex = 63;
			this.label4.Text = "UDW:";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(3, 6);
			this.label2.Name = "label2";
			this.label2.Size = new Size(24, 13);
			this.label2.TabIndex = 59;
			this.label2.Text = "Do:";
			this.textBox4.Location = new Point(49, 32);
			this.textBox4.MaxLength = 1000000;
			this.textBox4.Multiline = true;
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new Size(896, 110);
			this.textBox4.TabIndex = 62;
			this.liUDW.AutoSize = true;
			this.liUDW.Location = new Point(158, 16);
			this.liUDW.Name = "liUDW";
			this.liUDW.Size = new Size(65, 13);
			this.liUDW.TabIndex = 64;
			this.liUDW.TabStop = true;
			this.liUDW.Text = "Dodaj UDW";
			this.liUDW.LinkClicked += new LinkLabelLinkClickedEventHandler(this.liUDW_LinkClicked);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(115, 190);
			this.label1.Name = "label1";
			this.label1.Size = new Size(40, 13);
			this.label1.TabIndex = 57;
			this.label1.Text = "Temat:";
			this.textBox1.Location = new Point(161, 187);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(793, 20);
			this.textBox1.TabIndex = 56;
			this.btEdytuj.Location = new Point(6, 185);
			this.btEdytuj.Name = "btEdytuj";
			this.btEdytuj.Size = new Size(103, 23);
			this.btEdytuj.TabIndex = 0;
			this.btEdytuj.Text = "Edytuj wiadomość";
			this.btEdytuj.UseVisualStyleBackColor = true;
			this.btEdytuj.Click += new EventHandler(this.btEdytuj_Click);
			this.lbKontrahentDodaj.AutoSize = true;
			this.lbKontrahentDodaj.Location = new Point(6, 16);
			this.lbKontrahentDodaj.Name = "lbKontrahentDodaj";
			this.lbKontrahentDodaj.Size = new Size(145, 13);
			this.lbKontrahentDodaj.TabIndex = 0;
			this.lbKontrahentDodaj.TabStop = true;
			this.lbKontrahentDodaj.Text = "Dodaj kontrahentów zbiorczo";
			this.lbKontrahentDodaj.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbKontrahentDodaj_LinkClicked);
			this.dgvNaglowki.AllowUserToAddRows = false;
			this.dgvNaglowki.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvNaglowki.BackgroundColor = Color.White;
			this.dgvNaglowki.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNaglowki.Location = new Point(3, 34);
			this.dgvNaglowki.Name = "dgvNaglowki";
			this.dgvNaglowki.RowHeadersVisible = false;
			this.dgvNaglowki.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvNaglowki.Size = new Size(951, 147);
			this.dgvNaglowki.TabIndex = 53;
			this.dgvNaglowki.Sorted += new EventHandler(this.dgvNaglowki_Sorted);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(195, 268);
			this.label3.Name = "label3";
			this.label3.Size = new Size(29, 13);
			this.label3.TabIndex = 61;
			this.label3.Text = "DW:";
			this.label3.Visible = false;
			this.textBox3.Location = new Point(230, 265);
			this.textBox3.Multiline = true;
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new Size(336, 45);
			this.textBox3.TabIndex = 60;
			this.textBox3.Visible = false;
			this.gbEmail.Controls.Add(this.webBrowser1);
			this.gbEmail.Location = new Point(12, 223);
			this.gbEmail.Name = "gbEmail";
			this.gbEmail.Size = new Size(960, 399);
			this.gbEmail.TabIndex = 1;
			this.gbEmail.TabStop = false;
			this.gbEmail.Text = "Treść e-mail";
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.Location = new Point(3, 16);
			this.webBrowser1.MinimumSize = new Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new Size(954, 380);
			this.webBrowser1.TabIndex = 0;
			this.gbSMS.Controls.Add(this.textBox5);
			this.gbSMS.Controls.Add(this.textBox3);
			this.gbSMS.Controls.Add(this.label3);
			this.gbSMS.Location = new Point(12, 217);
			this.gbSMS.Name = "gbSMS";
			this.gbSMS.Size = new Size(960, 399);
			this.gbSMS.TabIndex = 2;
			this.gbSMS.TabStop = false;
			this.gbSMS.Text = "Treść SMS";
			this.textBox5.Location = new Point(9, 16);
			this.textBox5.Multiline = true;
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new Size(557, 170);
			this.textBox5.TabIndex = 0;
			this.btDodajWiadomosci.Location = new Point(835, 628);
			this.btDodajWiadomosci.Name = "btDodajWiadomosci";
			this.btDodajWiadomosci.Size = new Size(137, 23);
			this.btDodajWiadomosci.TabIndex = 3;
			this.btDodajWiadomosci.Text = "Utwórz wiadomości";
			this.btDodajWiadomosci.UseVisualStyleBackColor = true;
			this.btDodajWiadomosci.Click += new EventHandler(this.btDodajWiadomosci_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(984, 654);
			base.Controls.Add(this.btDodajWiadomosci);
			base.Controls.Add(this.gbSMS);
			base.Controls.Add(this.gbEmail);
			base.Controls.Add(this.groupBox1);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "NowaWiadomosc";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "NowaWiadomosc";
			base.FormClosing += new FormClosingEventHandler(this.NowaWiadomosc_FormClosing);
			base.Load += new EventHandler(this.NowaWiadomosc_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panelUdw.ResumeLayout(false);
			this.panelUdw.PerformLayout();
			((ISupportInitialize)this.numericUpDown1).EndInit();
			((ISupportInitialize)this.dgvNaglowki).EndInit();
			this.gbEmail.ResumeLayout(false);
			this.gbSMS.ResumeLayout(false);
			this.gbSMS.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
