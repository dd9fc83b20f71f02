-- Sample Subiekt GT database: partner, address and receivable tables the program reads, a few debtors, own rows.
CREATE TABLE kh__Kontrahent (kh_Id int, kh_Symbol nvarchar(20), kh_EMail nvarchar(200), kh_Skype nvarchar(100), kh_IdGrupa int, kh_Rodzaj int, kh_Zablokowany bit, kh_Jednorazowy bit, kh_Uwagi nvarchar(500))
CREATE TABLE adr__Ewid (adr_Id int, adr_IdObiektu int, adr_TypAdresu int, adr_Symbol nvarchar(20), adr_NazwaPelna nvarchar(300), adr_NIP nvarchar(20), adr_Adres nvarchar(200), adr_Kod nvarchar(10), adr_Miejscowosc nvarchar(100), adr_Ulica nvarchar(100), adr_NrDomu nvarchar(10), adr_NrLokalu nvarchar(10), adr_Telefon nvarchar(50), adr_IdWojewodztwo int)
CREATE TABLE adr_Email (am_IdAdres int, am_Email nvarchar(200), am_Podstawowy bit)
CREATE TABLE nz__Finanse (nzf_Id int, nzf_Typ int, nzf_IdAdresu int, nzf_IdDokumentAuto int, nzf_NumerPelny nvarchar(50), nzf_Data datetime, nzf_TerminPlatnosci datetime, nzf_WartoscPierwotna money, nzf_Wartosc money)
CREATE TABLE dok__Dokument (dok_Id int, dok_PlatId int)
CREATE TABLE sl_FormaPlatnosci (fp_Id int, fp_Nazwa nvarchar(50))
CREATE TABLE sl_GrupaKh (grk_Id int, grk_Nazwa nvarchar(50))
CREATE TABLE sl_CechaKh (ckh_Id int, ckh_Nazwa nvarchar(50))
CREATE TABLE kh_CechaKh (ck_IdKhnt int, ck_IdCecha int)
CREATE TABLE sl_Wojewodztwo (woj_Id int)
CREATE TABLE bib_Dokument (bib_IdObiektu int, bib_TypObiektu int)
CREATE TABLE zd_Uczestnik (zdk_IdKlienta int, zdk_IdZadania int)
CREATE TABLE zd__Zadanie (zd_Id int, zd_Rodzaj int)
CREATE TABLE fl_Wartosc (flw_IdObiektu int, flw_IdGrupyFlag int, flw_IdUzytkownika int, flw_IdFlagi int)
CREATE TABLE pd_Uzytkownik (uz_Id int)
CREATE TABLE fl__Flagi (flg_Id int)
INSERT INTO sl_GrupaKh VALUES (1,'Hurt'),(2,'Detal')
INSERT INTO sl_CechaKh VALUES (1,'VIP'),(2,'Windykacja')
INSERT INTO kh_CechaKh VALUES (1,1),(3,2)
INSERT INTO sl_FormaPlatnosci VALUES (1,'Przelew'),(2,'Za pobraniem')
INSERT INTO kh__Kontrahent VALUES (1,'ALFA','alfa@example.com','',1,0,0,0,''),(2,'BETA','','',2,0,0,0,''),
(3,'GAMMA','gamma@example.com','',2,0,0,0,''),(4,'DELTA','delta@example.com','delta.skype',1,0,0,0,''),(5,'EPSILON','eps@example.com','',NULL,0,0,0,'')
INSERT INTO adr__Ewid VALUES
(11,1,1,'ALFA','Alfa Sp. z o.o.','5250000001','Prosta 1','00-001','Warszawa','Prosta','1','','501234567',NULL),
(12,2,1,'BETA','Beta Handel','6760000002',N'Długa 2/4','30-001',N'Kraków',N'Długa','2','4','601234567',NULL),
(13,3,1,'GAMMA','Gamma S.A.','7770000003',N'Krótka 3','60-001',N'Poznań',N'Krótka','3','','12345',NULL),
(14,4,1,'DELTA',N'Delta Usługi','8990000004','Polna 4','50-001',N'Wrocław','Polna','4','','691234567',NULL),
(15,5,1,'EPSILON','Epsilon','9490000005',N'Leśna 5','80-001',N'Gdańsk',N'Leśna','5','','721234567',NULL)
INSERT INTO adr_Email VALUES (11,'alfa@example.com',1),(11,'biuro.alfa@example.com',0),(13,'gamma@example.com',1),(14,'delta@example.com',1),(15,'eps@example.com',1)
INSERT INTO dok__Dokument VALUES (101,1),(106,2)
INSERT INTO nz__Finanse VALUES
(1,39,11,101,'FS 1/GT',GETDATE()-35,GETDATE()-5,1000,1000),
(2,39,11,NULL,'FS 2/GT',GETDATE()-50,GETDATE()-20,500,200),
(3,40,11,NULL,'KFS 1/GT',GETDATE()-10,GETDATE()-3,100,100),
(4,39,12,NULL,'FS 3/GT',GETDATE()-60,GETDATE()-45,2000,2000),
(5,39,13,NULL,'FS 4/GT',GETDATE()-430,GETDATE()-400,300,300),
(6,39,14,106,'FS 5/GT',GETDATE()-70,GETDATE()-60,750,750),
(7,39,14,NULL,'FS 6/GT',GETDATE()-4,GETDATE()+10,400,400),
(8,39,14,NULL,'FS 7/GT',GETDATE()-100,GETDATE()-90,150,150),
(9,39,12,NULL,'FS 8/GT',GETDATE()-40,GETDATE()-30,80,0)
