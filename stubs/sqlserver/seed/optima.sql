-- Sample CDN Optima database: CDN.Kontrahenci, CDN.Kategorie, CDN.Rozrachunki (Roz_Typ 1 debt, 40 KFS), own rows.
CREATE TABLE CDN.Kontrahenci (Knt_KntId int, Knt_Kod nvarchar(50), Knt_Nazwa1 nvarchar(100), Knt_Nazwa2 nvarchar(100), Knt_Nazwa3 nvarchar(100), Knt_Nip nvarchar(20), Knt_Ulica nvarchar(100), Knt_NrDomu nvarchar(10), Knt_NrLokalu nvarchar(10), Knt_KodPocztowy nvarchar(10), Knt_Miasto nvarchar(100), Knt_Telefon1 nvarchar(50), Knt_Email nvarchar(200), Knt_Grupa nvarchar(50), Knt_KatID int)
CREATE TABLE CDN.Kategorie (Kat_KatID int, Kat_KodSzczegol nvarchar(50), Kat_Typ int)
CREATE TABLE CDN.Rozrachunki (Roz_RozId int, Roz_KntId int, Roz_Typ int, Roz_Numer nvarchar(50), Roz_DataDok datetime, Roz_Termin datetime, Roz_Kwota decimal(18,2), Roz_Pozostalo decimal(18,2))
INSERT INTO CDN.Kategorie VALUES (1,'HURT',2),(2,'DETAL',2),(3,'ZAKUP',1)
INSERT INTO CDN.Kontrahenci VALUES
(1,N'!nieokreślony!','','','','','','','','','','','','',NULL),
(2,'ALFA','Alfa','Sp. z o.o.','','5250000001','Prosta','1','','00-001','Warszawa','501234567','alfa@example.com','Hurt',1),
(3,'BETA','Beta Handel','','','6760000002',N'Długa','2','4','30-001',N'Kraków','601234567','','Detal',2),
(4,'GAMMA','Gamma S.A.','','','7770000003',N'Krótka','3','','60-001',N'Poznań','12345','gamma@example.com','Detal',NULL),
(5,'DELTA',N'Delta Usługi','','','8990000004','Polna','4','','50-001',N'Wrocław','691234567','delta@example.com','Hurt',1),
(6,'EPSILON','Epsilon','','','9490000005',N'Leśna','5','','80-001',N'Gdańsk','721234567','eps@example.com','',NULL)
INSERT INTO CDN.Rozrachunki VALUES
(1,2,1,'FS 1/OPT',GETDATE()-35,GETDATE()-5,1000,1000),
(2,2,1,'FS 2/OPT',GETDATE()-50,GETDATE()-20,500,200),
(3,2,40,'KFS 1/OPT',GETDATE()-10,GETDATE()-3,100,100),
(4,3,1,'FS 3/OPT',GETDATE()-60,GETDATE()-45,2000,2000),
(5,4,1,'FS 4/OPT',GETDATE()-430,GETDATE()-400,300,300),
(6,5,1,'FS 5/OPT',GETDATE()-4,GETDATE()+10,400,400),
(7,5,1,'FS 6/OPT',GETDATE()-100,GETDATE()-90,150,150),
(8,3,1,'FS 7/OPT',GETDATE()-40,GETDATE()-30,80,0)
