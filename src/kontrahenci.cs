/*
 * Lets the user pick business partners from the accounting database that the saved wspolpraca
 * setting selects, and shows them in a grid with a tick column. On load the form fills the group,
 * feature and optional third filter lists over the polacz connection, then calls kh(). kh() turns
 * the current filter choices and the search text into one SQL query per mode and binds the result
 * to dgvKontrahenci. Search, the e-mail checkbox and load all rerun kh(), which replaces the
 * grid's table, so any ticks are cleared on every reload. The confirm button only sets wykonano
 * and closes; no selection is read in this form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
namespace program
{
    public partial class kontrahenci : Form
    {
        /// <summary>
        /// Connection string for every query in the form; kontrahenci_Load opens it at once, so it
        /// must be set before the form is shown.
        /// </summary>
        public string polacz = "";
        /// <summary>
        /// Starts false and becomes true only in button1_Click, so after closing it tells
        /// confirming apart from closing the window.
        /// </summary>
        public bool wykonano = false;
        /// <summary>
        /// Only the value "szablony" changes behaviour: kh() then hides the tick column and
        /// relabels the confirm button.
        /// </summary>
        public string tryb = "";

        public kontrahenci()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the filter lists for the configured system, then loads partners. Any failure while
        /// filling is shown and kh() still runs.
        /// </summary>
        private void kontrahenci_Load(object sender, EventArgs e)
        {
            #region cboxprogram
            SqlConnection cnn = new SqlConnection(polacz);
            try
            {
                // The saved choice is restored before any query runs, so the first kh() call
                // already uses the matching e-mail column.
                chEmailHandlowy.Checked = Properties.Settings.Default.emailHandlowy;

                cnn.Open();

                // Every list gets sentinel rows: id -1 "(Brak)" means "has no value" and id 0
                // "(Dowolna)" means "no filter"; kh() checks these two ids before treating the
                // value as a real key. The query given here is the default, used when the setting
                // matches none of the modes below.
                using (var cmd = new SqlDataAdapter("select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all select grk_Id Id,grk_Nazwa Nazwa from sl_GrupaKh order by Nazwa", cnn))
                {
                    // The mode checks are separate ifs on distinct strings, so at most one
                    // replaces the default query text.
                    if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        cmd.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all SELECT [Id] ,[Nazwa]  FROM [ModelDanychContainer].[Grupy] order by nazwa";
                    }
                    if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                    {
                        chEmailHandlowy.Visible = true;
                        // This list has no -1 row, so only "no filter" or a real group id can be
                        // chosen here.
                        cmd.SelectCommand.CommandText = "select 0 id, '  (Dowolna)' nazwa union all select ID_GRUPY id, NAZWA nazwa from [GRUPA_KONTRAHENTA] where ID_FIRMY=1 order by nazwa";
                    }
                    if (program.Properties.Settings.Default.wspolpraca == "CDN Optima")
                    {
                        // ROW_NUMBER ids are only positions in the distinct group names, not
                        // stored keys, which is why kh() filters this mode by the group text
                        // (@grupa) and not by id.
                        cmd.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all select ROW_NUMBER() OVER(ORDER BY Knt_Grupa)  Id, Knt_Grupa Nazwa from cdn.Kontrahenci where Knt_Grupa<>'' group by Knt_Grupa order by Nazwa  ";
                    }
                    if (program.Properties.Settings.Default.wspolpraca == "Tryb samodzielny VeldaniaNEX")
                    {
                        // Every real group gets id 1, so ids cannot tell groups apart; kh()
                        // filters this mode by the displayed name instead.
                        cmd.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all  SELECT  1 id , kh_grupa nazwa FROM nex_wyp__kontrahenci group by kh_grupa order by nazwa";
                    }

                    DataTable ds = new DataTable();
                    // A timeout of 0 lets the fill wait without limit instead of failing after the
                    // default period.
                    cmd.SelectCommand.CommandTimeout = 0;
                    cmd.Fill(ds);
                    cbGrupa.ValueMember = "id";
                    cbGrupa.DisplayMember = "nazwa";
                    // ValueMember and DisplayMember are set before DataSource, so once bound
                    // SelectedValue returns the id column, which kh() compares with "0" and "-1".
                    cbGrupa.DataSource = ds;
                }


                using (var cmd = new SqlDataAdapter("select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all select ckh_Id  Id,ckh_Nazwa Nazwa from sl_CechaKh order by Nazwa ", cnn))
                    {
                    if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        cmd.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all SELECT ID,Nazwa FROM [ModelDanychContainer].Cechy order by nazwa";
                    }
                    if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                    {
                        // The label and the query change together, so the second list shows
                        // classifications with their real ids here.
                        label3.Text = "Klasyfikacja:";
                        cmd.SelectCommand.CommandText = "select 0 id, '  (Dowolna)' nazwa union all select ID_KLASYFIKACJI id, NAZWA nazwa from [KLASYFIKACJA_KONTRAHENTA] where ID_FIRMY=1  order by nazwa";
                    }
                    if (program.Properties.Settings.Default.wspolpraca == "CDN Optima")
                    {
                        label3.Text = "Kategoria sprzedaży:";
                        // Kat_Typ=2 limits the list to one kind of category; ids are real category
                        // keys, matched against knt_katid in kh().
                        cmd.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all select  Kat_KatID, Kat_KodSzczegol FROM [CDN].[Kategorie] where Kat_Typ=2  order by nazwa ";
                    }

                    if (program.Properties.Settings.Default.wspolpraca == "Tryb samodzielny VeldaniaNEX")
                    {
                        label3.Text = "Cecha:";
                        // As with groups, every real value has id 1, so kh() filters this mode by
                        // the displayed text (@cecha).
                        cmd.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all  SELECT  1 id , kh_cecha nazwa FROM nex_wyp__kontrahenci group by kh_cecha order by nazwa ";
                    }

                    DataTable ds = new DataTable();
                    cmd.SelectCommand.CommandTimeout = 0;
                    cmd.Fill(ds);
                    cbCecha.ValueMember = "id";
                    cbCecha.DisplayMember = "nazwa";
                    cbCecha.DataSource = ds;
                }

                // The third list and its label are shown only in two modes; in all others cbPole1
                // stays unbound and kh() never reads it.
                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {
                    cbPole1.Visible = true;
                    label4.Visible = true;
                    // Real values all get id 0 and (Brak) gets -1, so ordering by id then name
                    // puts (Brak) first. kh() tells entries apart by text, because every real
                    // value shares id 0.
                    using (var cmd = new SqlDataAdapter("select -1 id, ' (Brak)' nazwa  union all  select distinct 0, POLE1  from [KONTRAHENT]where POLE1<>'' order by id,nazwa ", cnn))
                    {
                        DataTable ds = new DataTable();
                        cmd.SelectCommand.CommandTimeout = 0;
                        cmd.Fill(ds);
                        cbPole1.ValueMember = "id";
                        cbPole1.DisplayMember = "nazwa";
                        cbPole1.DataSource = ds;
                    }
                }

                if (program.Properties.Settings.Default.wspolpraca == "Tryb samodzielny VeldaniaNEX")
                {
                    cbPole1.Visible = true;
                    label4.Visible = true;
                    label4.Text = "Rodzaj:";
                    // Same id scheme as the other lists of this mode: real values get id 1 and are
                    // matched by text through @pole1.
                    using (var cmd = new SqlDataAdapter("select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all  SELECT  1 id , kh_rodzaj nazwa FROM nex_wyp__kontrahenci group by kh_rodzaj order by nazwa  ", cnn))
                    {
                        DataTable ds = new DataTable();
                        cmd.SelectCommand.CommandTimeout = 0;
                        cmd.Fill(ds);
                        cbPole1.ValueMember = "id";
                        cbPole1.DisplayMember = "nazwa";
                        cbPole1.DataSource = ds;
                    }
                }

            }
            catch (Exception ex)
            {
                // A failed fill is shown but does not stop the form; lists filled before the
                // failure keep their data.
                MessageBox.Show(ex.Message);
            }
            // Placed after the catch so the connection is closed whether or not a fill threw.
            cnn.Close();
            #endregion cboxprogram

            // Runs outside the try, so the partner list is still queried even if a filter list
            // failed to fill.
            kh();
        }

        /// <summary>
        /// Rebuilds the grid. It first turns the filter choices into SQL fragments for the active
        /// mode, then picks that mode's query and adds the fragments to it. It binds all
        /// parameters, fills a new table, hides the key columns and colours rows that lack an
        /// e-mail or phone.
        /// </summary>
        private void kh()
        {
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            try
            {
            
                string parGrupa = "";
                // Default fragments, replaced below by each mode's own block. For example,
                // selected value "0" adds nothing, "-1" keeps partners with no group, and any
                // other id adds a parameterised match on @grupaId.
                if (cbGrupa.SelectedValue.ToString() == "0") parGrupa = " ";
                else if (cbGrupa.SelectedValue.ToString() == "-1") parGrupa = " and kh_IdGrupa is null ";
                else parGrupa = " and kh_IdGrupa = @grupaId ";

                // In this mode groups sit in a link table, so "no group" means the partner id is
                // missing from PodmiotGrupa, and a chosen group means the id is found there with
                // that group id.
                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    if (cbGrupa.SelectedValue.ToString() == "0") parGrupa = " ";
                    else if (cbGrupa.SelectedValue.ToString() == "-1") parGrupa = " and podm.Id not in (select grKH.Podmioty_Id from [ModelDanychContainer].[PodmiotGrupa] grKH ) ";
                    else parGrupa = "and podm.Id in (select grKH.Podmioty_Id from [ModelDanychContainer].[PodmiotGrupa] grKH where grKH.Grupy_Id=@grupaId)  ";
                }

                // Here "-1" adds no group clause. cbPole1's (Brak) row (-1) also adds nothing, and
                // any other entry appends a text match on pole1. For example, choosing group 7 and
                // a Pole1 text gives " and kh.ID_GRUPY=@grupaId " plus " and kh.pole1=@pole1 ".
                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {
                    if (cbGrupa.SelectedValue.ToString() == "0") parGrupa = " ";
                    else if (cbGrupa.SelectedValue.ToString() == "-1") parGrupa = " ";
                    else parGrupa = " and kh.ID_GRUPY=@grupaId  ";

                    if (cbPole1.SelectedValue.ToString() == "-1") parGrupa += " ";
                      else parGrupa = parGrupa + " and kh.pole1=@pole1  ";

                }


                // Groups are stored as text on the partner, so "no group" is an empty Knt_Grupa
                // and a chosen group is compared by name through @grupa.
                if (program.Properties.Settings.Default.wspolpraca == "CDN Optima") 
                {
                    if (cbGrupa.SelectedValue.ToString() == "0") parGrupa = "  ";
                    else if (cbGrupa.SelectedValue.ToString() == "-1") parGrupa = "  and Knt_Grupa = '' ";
                    else parGrupa = " and Knt_Grupa = @grupa ";
                }

                // Same text-based scheme as the block above, on kh_grupa; @grupa carries the
                // displayed group name.
                if (program.Properties.Settings.Default.wspolpraca == "Tryb samodzielny VeldaniaNEX")
                {
                    if (cbGrupa.SelectedValue.ToString() == "0") parGrupa = "  ";
                    else if (cbGrupa.SelectedValue.ToString() == "-1") parGrupa = "  and kh_grupa = '' ";
                    else parGrupa = " and kh_grupa = @grupa ";
                }

                string parCecha = "";
                // Default feature fragments work through the kh_CechaKh link table, with the same
                // 0 / -1 / id meaning as the group filter.
                if (cbCecha.SelectedValue.ToString() == "0") parCecha = " ";
                else if (cbCecha.SelectedValue.ToString() == "-1") parCecha = "  and kh_Id not in ( select ck_IdKhnt from kh_CechaKh ) ";
                else parCecha = " and kh_Id in ( select ck_IdKhnt from kh_CechaKh where ck_IdCecha = @cechaId) ";

                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // Features also use a link table in this mode (CechaPodmiot), checked by
                    // partner id the same way as groups.
                    if (cbCecha.SelectedValue.ToString() == "0") parCecha = " ";
                    else if (cbCecha.SelectedValue.ToString() == "-1") parCecha = "  and podm.Id not in (select chKH.Podmioty_Id from [ModelDanychContainer].CechaPodmiot chKH ) ";
                    else parCecha = " and podm.Id in (select chKH.Podmioty_Id from [ModelDanychContainer].CechaPodmiot chKH where chKH.Cechy_Id=@cechaId) ";
                }

                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {
                    // Like the group list in this mode, "-1" never narrows the result; other
                    // values match the classification id.
                    if (cbCecha.SelectedValue.ToString() == "0") parCecha = " ";
                    else if (cbCecha.SelectedValue.ToString() == "-1") parCecha = " ";
                    else parCecha = " and kh.ID_KLASYFIKACJI = @cechaId ";
                }

                if (program.Properties.Settings.Default.wspolpraca == "CDN Optima")
                {
                    // "No category" is a null knt_katid; any other choice matches the category key
                    // taken from the list.
                    if (cbCecha.SelectedValue.ToString() == "0") parCecha = " ";
                    else if (cbCecha.SelectedValue.ToString() == "-1") parCecha = " and knt_katid is null ";
                    else parCecha = " and knt_katid = @cechaId ";
                }

                // Only the standalone mode fills this; in every other mode it stays empty and only
                // its own query appends it.
                string parPole1 = "";

                if (program.Properties.Settings.Default.wspolpraca == "Tryb samodzielny VeldaniaNEX")
                {
                    if (cbCecha.SelectedValue.ToString() == "0") parCecha = "  ";
                    else if (cbCecha.SelectedValue.ToString() == "-1") parCecha = "  and kh_cecha = '' ";
                    else parCecha = " and kh_cecha = @cecha ";


                    // Empty strings stand for "none" in this table, so -1 matches kh_rodzaj = ''
                    // and a real entry matches the displayed text via @pole1.
                    if (cbPole1.SelectedValue.ToString() == "0") parPole1 = "  ";
                    else if (cbPole1.SelectedValue.ToString() == "-1") parPole1 = "  and kh_rodzaj = '' ";
                    else parPole1 = " and kh_rodzaj = @pole1 ";
                }


                // Default query, kept when no mode block below replaces it. It returns one row per
                // partner with only the main address (adr_TypAdresu = 1) or no address at all, and
                // skips blocked and one-off partners. The search term must occur in the joined
                // symbol, name, NIP, street, postcode and town. Column aliases (Wybrane, id,
                // adr_id, E-mail, Telefon) must match the names used after the fill.
                string zapytanie = 
                    " SELECT CONVERT(bit, 0) AS Wybrane, KhEw.kh_Id id,KhEw.kh_Symbol Symbol,AdrEwid.adr_Id,AdrEwid.adr_NazwaPelna Nazwa,AdrEwid.adr_NIP NIP,AdrEwid.adr_Adres Ulica,AdrEwid.adr_Kod+' '+ AdrEwid.adr_Miejscowosc Miasto,AdrEwid.adr_Telefon Telefon,KhEw.kh_EMail [E-mail],KhEw.kh_Skype Skype,grupa.grk_Nazwa Grupa "+
                    " FROM kh__Kontrahent AS KhEw"+
                    " LEFT JOIN adr__Ewid AS AdrEwid  ON KhEw.kh_Id=AdrEwid.adr_IdObiektu"+
                    " LEFT JOIN sl_Wojewodztwo AS WojEwid ON AdrEwid.adr_IdWojewodztwo=WojEwid.woj_Id" +
                    " LEFT JOIN (SELECT adr_IdObiektu as kdk_IdKontrahenta, COUNT(adr_IdObiektu) AS IleDokBibl FROM bib_Dokument LEFT JOIN adr__Ewid ON adr_Id = bib_IdObiektu WHERE bib_TypObiektu = 1 GROUP BY adr_IdObiektu) AS BiblDok"+
                    " ON KhEw.kh_Id=BiblDok.kdk_IdKontrahenta"+
                    " LEFT JOIN (SELECT zdk_IdKlienta,COUNT(zdk_IdZadania) AS LiczbaNotatek FROM zd_Uczestnik INNER JOIN zd__Zadanie ON zd_Id=zdk_IdZadania AND zd_Rodzaj=4 GROUP BY zdk_IdKlienta) AS KhNotatka"+
                    " ON AdrEwid.adr_Id=KhNotatka.zdk_IdKlienta" +
                    " LEFT JOIN sl_GrupaKh AS Grupa ON KhEw.kh_IdGrupa=Grupa.grk_Id"+
                    " LEFT JOIN fl_Wartosc AS FlagiWartosci ON KhEw.kh_Id=FlagiWartosci.flw_IdObiektu AND flw_IdGrupyFlag = 18 "+
                    " LEFT JOIN pd_Uzytkownik AS FlagaUzytk ON FlagiWartosci.flw_IdUzytkownika=FlagaUzytk.uz_Id"+
                    " LEFT JOIN fl__Flagi AS Flagi ON FlagiWartosci.flw_IdFlagi=Flagi.flg_Id "+
                    " WHERE kh_Rodzaj in (0,1,2,3,4,5,6,7,8,9) and KhEw.kh_Symbol+' '+AdrEwid.adr_NazwaPelna +' '+AdrEwid.adr_NIP +' '+AdrEwid.adr_Adres +' '+AdrEwid.adr_Kod+' '+ AdrEwid.adr_Miejscowosc like '%' + @szukaj + " + 
                    "'%' " + parGrupa + parCecha+" and  kh_Zablokowany=0 and  kh_Jednorazowy=0 " +
                    " AND ((adr_Id is NULL) OR (adr_TypAdresu = 1))" +
                    " ORDER BY KhEw.kh_Symbol ";

                // DISTINCT collapses the duplicate rows produced when one partner joins to more
                // than one matching Kontakty row. The search runs over name, town, street and
                // number, a line break and the phone.
                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO") 
                {
                      zapytanie = "SELECT distinct "+
                    "CONVERT(bit, 0) AS Wybrane,podm.Id,podm.Sygnatura_PelnaSygnatura Symbol, '' adr_id,firmy.Nazwa Nazwa,podm.NIPSformatowany NIP  "+
                    ",szczegoly.Ulica+' '+szczegoly.NrDomu+ CASE WHEN szczegoly.NrLokalu <> '' THEN '/'+szczegoly.NrLokalu else '' end Ulica "+
                    " ,szczegoly.KodPocztowy +' '+szczegoly.Miejscowosc Miasto "+
                    " ,telefon Telefon "+
                    " ,(select Wartosc from [ModelDanychContainer].[Kontakty] k where k.Podstawowy=1 and k.Rodzaj_Id=3 and podm.Id=k.Podmiot_Id)  [E-mail] "+
                    " ,(select Wartosc from [ModelDanychContainer].[Kontakty] k where k.Podstawowy=1 and k.Rodzaj_Id=6 and podm.Id=k.Podmiot_Id)  [Skype] from [ModelDanychContainer].[Podmioty] podm " +
                    " left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id " +
                    " left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id " +
                    " left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id " +
                    " left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id " +
                    " left join .[ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id "+
                    " left join [ModelDanychContainer].[Kontakty] kontakty on kontakty.Podmiot_Id=podm.Id and kontakty.Podstawowy=1 and kontakty.Rodzaj_Id in (3,6) "+
                    " where PodmiotAdresuPodstawowego_Id >0  " +
                    " " + parGrupa + parCecha + " and firmy.Nazwa+' '+szczegoly.Miejscowosc+ ' ' +szczegoly.Ulica+' '+szczegoly.NrDomu+ CASE WHEN szczegoly.NrLokalu <> '' THEN '/'+szczegoly.NrLokalu else '' end + " +
                    "CHAR(13)+CHAR(10) +" +
                    "podm.Telefon like '%' + @szukaj + '%'";
                }

                // Contacts are left-joined, so the domyslny filter keeps each partner's default
                // contact or, when it has none, a single row with null contact fields. Missing
                // phones and e-mails become placeholder texts that the colouring loop checks. For
                // example, a mobile number of 8 characters shows as "Brak lub zły tel.".
                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {
                    zapytanie =    " SELECT CONVERT(bit, 0) AS Wybrane,kh.id_kontrahenta id,kh.nazwa Symbol,'' adr_id, nazwa_pelna Nazwa,kh.NIP NIP,kh.ulica_lokal Ulica,kh.kod_pocztowy+' '+kh.miejscowosc Miasto  "+
                           ",case when len(isnull(prac.tel_kom,''))<9 then 'Brak lub zły tel.' else prac.tel_kom end  Telefon  " +
                           ",case when isnull(prac.e_mail,'')='' then 'Brak e-maila' else prac.e_mail end  [E-mail] "+
                           ",'' Skype,gr.NAZWA Grupa  " +
                           " FROM [KONTRAHENT] kh  " +
                           " left join [KONTAKT] prac on kh.id_kontrahenta = prac.id_kontrahenta  " +
                           " left join [GRUPA_KONTRAHENTA] gr on  kh.id_grupy=gr.id_grupy  " +
                           " left join [KLASYFIKACJA_KONTRAHENTA] kl on kh.id_klasyfikacji=kl.id_klasyfikacji  "+
                           " where kh.id_firmy=" +Properties.Settings.Default.WfMagFirma.ToString() + " and (prac.domyslny=1 or prac.domyslny is null)   "+
                           " and kh.ID_KONTRAHENTA>1  " +
                           " and kh.nazwa +' '+ nazwa_pelna +' '+ kh.NIP +' '+ kh.ulica_lokal +' '+ kh.kod_pocztowy+' '+kh.miejscowosc like '%' + @szukaj + '%'  " +
                           parGrupa + parCecha + "  order by kh.NAZWA ";
                    // The Replace swaps both occurrences of prac.e_mail in the CASE, so the e-mail
                    // column and its "Brak e-maila" placeholder both come from the partner record
                    // instead of the contact.
                    if (chEmailHandlowy.Checked)
                    {
                        zapytanie = zapytanie.Replace("prac.e_mail", "kh.ADRES_EMAIL");
                    }
                }

                // Rows with Knt_Kod '!nieokreślony!' are excluded. The search covers code, the
                // three name parts and NIP.
                if (program.Properties.Settings.Default.wspolpraca == "CDN Optima") 
                {
                        zapytanie = "select CONVERT(bit, 0) AS Wybrane " +
                          " ,Knt_KntId id" +
                          ",Knt_Kod Symbol" +
                          ",'' adr_id" +
                          ",Knt_Nazwa1+' '+Knt_Nazwa2+' '+Knt_Nazwa3 Nazwa " +
                          ",Knt_Nip NIP " +
                          " ,Knt_Ulica+' '+Knt_NrDomu+ case when Knt_NrLokalu <>'' then '/'+Knt_NrLokalu else ''end Ulica " +
                          " ,Knt_KodPocztowy+' '+ Knt_Miasto Miasto" +
                          ",Knt_Telefon1 Telefon" +
                          ",Knt_Email [E-mail]" +
                          ",''Skype" +
                          ",knt_grupa Grupa " +
                          " from cdn.Kontrahenci where Knt_Kod<>'!nieokreślony!'  and Knt_Kod +' '+Knt_Nazwa1+' '+Knt_Nazwa2+' '+Knt_Nazwa3 + ' ' +Knt_Nip like '%' + @szukaj + " +
                          "'%'  " + parGrupa + parCecha +"   order by nazwa ";
                }

                // kh_id appears twice, as id and adr_id, so both columns hidden after the fill
                // exist in this mode too. The search covers name, symbol, NIP, phone and e-mail
                // joined without separators.
                if (program.Properties.Settings.Default.wspolpraca == "Tryb samodzielny VeldaniaNEX") 
                {
                    zapytanie = " SELECT CONVERT(bit, 0) Wybrane, kh_id id,kh_symbol Symbol, kh_id adr_id,kh_nazwapelna Nazwa,kh_nip NIP,kh_ulica + ' '+kh_nrdomu+ case when kh_nrlokalu='' then '' else  '/'+kh_nrlokalu end Ulica ,kh_kod+' '+kh_miasto Miasto, kh_telefon Telefon,kh_email [E-mail],''Skype,''Grupa "+
                        " from nex_wyp__kontrahenci "+
                        " where kh_id not in(0,5000,4900) " +
                        parGrupa + parCecha + parPole1 + " and kh_nazwa +kh_symbol+kh_nip+kh_telefon+kh_email like '%' + @szukaj + '%' " +
                        "order by kh_symbol ";
                }

                

                // All six parameters are bound on every run, whichever of them the chosen query
                // text actually uses.
                using (SqlDataAdapter cmd = new SqlDataAdapter(zapytanie, cnn))
                {
                    // Spaces become SQL wildcards, so "jan kow" becomes "jan%kow" and, wrapped in
                    // the query's '%' on both sides, matches any text holding "jan" followed later
                    // by "kow".
                    cmd.SelectCommand.Parameters.AddWithValue("@szukaj", textSzukaj.Text.Trim().Replace(" ", "%"));
                    cmd.SelectCommand.Parameters.AddWithValue("@grupaId", cbGrupa.SelectedValue.ToString());
                    // Text-based filters use the displayed list entry, since in those modes the
                    // ids do not identify the value.
                    cmd.SelectCommand.Parameters.AddWithValue("@grupa", cbGrupa.Text);
                    cmd.SelectCommand.Parameters.AddWithValue("@cechaId", cbCecha.SelectedValue.ToString());
                    cmd.SelectCommand.Parameters.AddWithValue("@cecha", cbCecha.Text);
                    cmd.SelectCommand.Parameters.AddWithValue("@pole1", cbPole1.Text);

                    DataTable dt = new DataTable();
                    cmd.SelectCommand.CommandTimeout = 0;
                    // The Wybrane column, created as a bit 0 in every query, binds as an unticked
                    // checkbox column, which the Zaznacz and Odznacz links set.
                    cmd.Fill(dt);
                    // Binding a new table each time replaces earlier rows and any ticks made on
                    // them.
                    dgvKontrahenci.DataSource = dt;
                    // The key columns stay in the bound table but are hidden from view; every
                    // mode's query provides both names.
                    dgvKontrahenci.Columns[dt.Columns["id"].ColumnName].Visible = false;
                    dgvKontrahenci.Columns[dt.Columns["adr_id"].ColumnName].Visible = false;
                    dgvKontrahenci.Columns["Wybrane"].Width = 25;

                    // In this mode the tick column is hidden and the button is relabelled, so the
                    // user picks through the grid's row selection instead of ticks.
                    if (tryb == "szablony")
                    {
                        dgvKontrahenci.Columns["Wybrane"].Visible = false;
                        button1.Text = "Wybierz";
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // The connection is opened before the try, so this close is reached whether or not the
            // query failed.
            cnn.Close();

            // Colouring runs after the bind on every row. Each check has its own try, so an
            // exception in the e-mail check does not skip the phone check.
            foreach (DataGridViewRow r in dgvKontrahenci.Rows)
            {
                try
                {

                    // A row is marked when its e-mail is the placeholder from one mode's query or
                    // an empty string; any exception on a row is ignored.
                    if (r.Cells["e-mail"].Value.ToString() == "Brak e-maila" ||
                            r.Cells["E-mail"].Value.ToString() == ""
                            ) r.Cells["e-mail"].Style.BackColor = Color.Tomato;

                }
                catch { };

                try
                {

                    // Same rule for phone: the placeholder text or an empty value gets the cell
                    // coloured.
                    if (r.Cells["telefon"].Value.ToString() == "Brak lub zły tel." ||
                        r.Cells["telefon"].Value.ToString() == ""
                        ) r.Cells["telefon"].Style.BackColor = Color.GreenYellow;

                }
                catch { };

            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Setting the flag before Close is what separates confirming from closing the window
            // another way.
            wykonano = true;
            this.Close();
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            kh();
        }

        private void liZaznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow r in dgvKontrahenci.Rows)
            {
                // Ticks only the rows currently shown; a later kh() call rebuilds the table and
                // clears them again.
                r.Cells["wybrane"].Value = true;
            }
        }

        private void liOdznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow r in dgvKontrahenci.Rows)
            {
                r.Cells["wybrane"].Value = false;
            }
        }

        /// <summary>
        /// The checkbox is visible only in one mode, and its state decides in kh() which e-mail
        /// column that mode's query reads.
        /// </summary>
        private void chEmailHandlowy_MouseClick(object sender, MouseEventArgs e)
        {
            // Saved at once, so the next time the form opens it starts with the same e-mail
            // source.
            program.Properties.Settings.Default.emailHandlowy = chEmailHandlowy.Checked;
            program.Properties.Settings.Default.Save();
            // Reloads right away with the new choice, which also clears any ticks in the grid.
            kh();
        }



    }
}
