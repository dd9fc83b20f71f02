-- Sample WF-MAG database: firms, partners, contacts, groups, classifications, receivables (TYP 'n' debt, 'z' KFS), own rows.
CREATE TABLE FIRMA (ID_FIRMY int, NAZWA nvarchar(200))
CREATE TABLE KONTRAHENT (ID_KONTRAHENTA int, ID_FIRMY int, NAZWA nvarchar(50), NAZWA_PELNA nvarchar(300), NIP nvarchar(20), ULICA_LOKAL nvarchar(200), KOD_POCZTOWY nvarchar(10), MIEJSCOWOSC nvarchar(100), ID_GRUPY int, ID_KLASYFIKACJI int, POLE1 nvarchar(100), ADRES_EMAIL nvarchar(200))
CREATE TABLE KONTAKT (ID_KONTRAHENTA int, TEL_KOM nvarchar(50), E_MAIL nvarchar(200), DOMYSLNY int)
CREATE TABLE GRUPA_KONTRAHENTA (ID_GRUPY int, ID_FIRMY int, NAZWA nvarchar(50))
CREATE TABLE KLASYFIKACJA_KONTRAHENTA (ID_KLASYFIKACJI int, ID_FIRMY int, NAZWA nvarchar(50))
CREATE TABLE ROZRACHUNEK (ID_ROZRACHUNKU int, ID_FIRMY int, ID_KONTRAHENTA int, TYP char(1), NUMER nvarchar(50), DATA_DOKUMENTU datetime, TERMIN_PLATNOSCI datetime, KWOTA decimal(18,2), POZOSTALO decimal(18,2))
INSERT INTO FIRMA VALUES (1,N'Firma Główna'),(2,'Firma Druga')
INSERT INTO GRUPA_KONTRAHENTA VALUES (1,1,'Hurt'),(2,1,'Detal')
INSERT INTO KLASYFIKACJA_KONTRAHENTA VALUES (1,1,'VIP'),(2,1,'Windykacja')
INSERT INTO KONTRAHENT VALUES
(2,1,'ALFA','Alfa Sp. z o.o.','5250000001','Prosta 1','00-001','Warszawa',1,1,N'Północ','faktury@alfa.example.com'),
(3,1,'BETA','Beta Handel','6760000002',N'Długa 2/4','30-001',N'Kraków',2,NULL,N'Południe','handel@beta.example.com'),
(4,1,'GAMMA','Gamma S.A.','7770000003',N'Krótka 3','60-001',N'Poznań',2,2,'',''),
(5,1,'DELTA',N'Delta Usługi','8990000004','Polna 4','50-001',N'Wrocław',1,NULL,N'Północ',''),
(6,1,'EPSILON','Epsilon','9490000005',N'Leśna 5','80-001',N'Gdańsk',NULL,NULL,'',''),
(7,2,'ZETA','Zeta Trans','5840000007','Morska 7','81-001','Gdynia',NULL,NULL,'','')
INSERT INTO KONTAKT VALUES (2,'501234567','alfa@example.com',1),(2,'511111111','stary@alfa.example.com',0),(3,'601234567','',1),(4,'12345','gamma@example.com',1),(5,'691234567','delta@example.com',1),(7,'731234567','zeta@example.com',1)
INSERT INTO ROZRACHUNEK VALUES
(1,1,2,'n','FS 1/WF',GETDATE()-35,GETDATE()-5,1000,1000),
(2,1,2,'n','FS 2/WF',GETDATE()-50,GETDATE()-20,500,200),
(3,1,2,'z','KFS 1/WF',GETDATE()-10,GETDATE()-3,100,100),
(4,1,3,'n','FS 3/WF',GETDATE()-60,GETDATE()-45,2000,2000),
(5,1,4,'n','FS 4/WF',GETDATE()-430,GETDATE()-400,300,300),
(6,1,5,'n','FS 5/WF',GETDATE()-4,GETDATE()+10,400,400),
(7,1,5,'n','FS 6/WF',GETDATE()-100,GETDATE()-90,150,150),
(8,1,3,'n','FS 7/WF',GETDATE()-40,GETDATE()-30,80,0),
(9,2,7,'n','FS 1/F2',GETDATE()-25,GETDATE()-15,700,700)
