-- The program's own tables (message queue, templates, SMS schedule, standalone partners and receivables).
CREATE TABLE nex_email_wiadomosci (wia_id numeric(18,0) NOT NULL PRIMARY KEY, wia_typ varchar(10), wia_status varchar(10),
 wia_dataUtworzenia datetime, wia_dataWyslania datetime, wia_IloscProb int, wia_nazwa nvarchar(300), wia_miasto nvarchar(200),
 wia_ulica nvarchar(200), wia_email nvarchar(500), wia_tel nvarchar(100), wia_temat nvarchar(500), wia_wiadomosc nvarchar(max),
 wia_dokumenty nvarchar(max), wia_doZaplaty varchar(50), wia_inne1 nvarchar(200), wia_inne2 nvarchar(200), wia_inne3 nvarchar(200),
 wia_inne4 nvarchar(200), wia_idWiadomosci nvarchar(50), wia_udw nvarchar(max))
CREATE TABLE nex_email_szablony (sz_id numeric(20,0) NOT NULL PRIMARY KEY, sz_status varchar(10), sz_typ varchar(10),
 sz_priorytet varchar(10), sz_dni int, sz_dniDO int, sz_nazwa nvarchar(200), sz_temat nvarchar(500), sz_wiadomosc nvarchar(max),
 sz_inne1 nvarchar(200), sz_inne2 nvarchar(200), sz_inne3 nvarchar(200), sz_inne4 nvarchar(200))
CREATE TABLE nex_wyp_harmonogramSMS (hs_id int NOT NULL PRIMARY KEY, hs_status varchar(10), hs_dodano datetime,
 hs_dataWysylki varchar(12), hs_datawyslania datetime, hs_prob int, hs_klientNazwa nvarchar(300), hs_klientpojazd nvarchar(100),
 hs_telefon nvarchar(100), hs_wiadomosc nvarchar(max))
CREATE TABLE nex_wyp__kontrahenci (kh_id int NOT NULL PRIMARY KEY, kh_symbol nvarchar(50), kh_nazwa nvarchar(200),
 kh_nazwapelna nvarchar(300), kh_nip nvarchar(20), kh_ulica nvarchar(200), kh_nrdomu nvarchar(20), kh_nrlokalu nvarchar(20),
 kh_kod nvarchar(10), kh_miasto nvarchar(100), kh_telefon nvarchar(50), kh_email nvarchar(200), kh_grupa nvarchar(100),
 kh_cecha nvarchar(100), kh_rodzaj nvarchar(100))
CREATE TABLE nex_wyp__rozrachunki (roz_id int NOT NULL PRIMARY KEY, roz_khId int, roz_typ varchar(5), roz_numer nvarchar(50),
 roz_dataWystawienia datetime, roz_terminPlatnosci datetime, roz_wartosc decimal(18,2), roz_pozostalo decimal(18,2))
