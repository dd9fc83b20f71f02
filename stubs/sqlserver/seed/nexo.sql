-- Sample Subiekt NEXO database: [ModelDanychContainer] partner tables, a receivables table (Rodzaj 1 debt, 2 KFS), own rows.
CREATE TABLE [ModelDanychContainer].[Podmioty] (Id int, Sygnatura_PelnaSygnatura nvarchar(50), NIPSformatowany nvarchar(20), Telefon nvarchar(50))
CREATE TABLE [ModelDanychContainer].[Firmy] (Firma_Podmiot_Id int, Nazwa nvarchar(300))
CREATE TABLE [ModelDanychContainer].[Adresy_AdresPodmiotu] (Id int, Podmiot_Id int)
CREATE TABLE [ModelDanychContainer].[Adresy] (Id int, TypAdresu_Id int, PodmiotAdresuPodstawowego_Id int)
CREATE TABLE [ModelDanychContainer].[AdresySzczegoly] (Adres_Id int, Ulica nvarchar(100), NrDomu nvarchar(10), NrLokalu nvarchar(10), KodPocztowy nvarchar(10), Miejscowosc nvarchar(100))
CREATE TABLE [ModelDanychContainer].[TypyAdresow] (Id int)
CREATE TABLE [ModelDanychContainer].[Kontakty] (Podmiot_Id int, Rodzaj_Id int, Podstawowy bit, Wartosc nvarchar(200))
CREATE TABLE [ModelDanychContainer].[Grupy] (Id int, Nazwa nvarchar(50))
CREATE TABLE [ModelDanychContainer].[PodmiotGrupa] (Podmioty_Id int, Grupy_Id int)
CREATE TABLE [ModelDanychContainer].[Cechy] (Id int, Nazwa nvarchar(50))
CREATE TABLE [ModelDanychContainer].[CechaPodmiot] (Podmioty_Id int, Cechy_Id int)
CREATE TABLE [ModelDanychContainer].[Rozrachunki] (Id int, Podmiot_Id int, Rodzaj int, NumerDokumentu nvarchar(50), DataWystawienia datetime, TerminPlatnosci datetime, KwotaPierwotna decimal(18,2), KwotaPozostala decimal(18,2))
INSERT INTO [ModelDanychContainer].[Podmioty] VALUES (1,'ALFA','525-000-00-01','501234567'),(2,'BETA','676-000-00-02','601234567'),(3,'GAMMA','777-000-00-03','12345'),(4,'DELTA','899-000-00-04','691234567'),(5,'EPSILON','949-000-00-05','721234567')
INSERT INTO [ModelDanychContainer].[Firmy] VALUES (1,'Alfa Sp. z o.o.'),(2,'Beta Handel'),(3,'Gamma S.A.'),(4,N'Delta Usługi'),(5,'Epsilon')
INSERT INTO [ModelDanychContainer].[Adresy_AdresPodmiotu] VALUES (21,1),(22,2),(23,3),(24,4),(25,5)
INSERT INTO [ModelDanychContainer].[Adresy] VALUES (21,1,1),(22,1,2),(23,1,3),(24,1,4),(25,1,5)
INSERT INTO [ModelDanychContainer].[AdresySzczegoly] VALUES (21,'Prosta','1','','00-001','Warszawa'),(22,N'Długa','2','4','30-001',N'Kraków'),(23,N'Krótka','3','','60-001',N'Poznań'),(24,'Polna','4','','50-001',N'Wrocław'),(25,N'Leśna','5','','80-001',N'Gdańsk')
INSERT INTO [ModelDanychContainer].[TypyAdresow] VALUES (1)
INSERT INTO [ModelDanychContainer].[Kontakty] VALUES (1,3,1,'alfa@example.com'),(1,3,0,'biuro.alfa@example.com'),(1,6,1,'alfa.skype'),(3,3,1,'gamma@example.com'),(4,3,1,'delta@example.com'),(5,3,1,'eps@example.com')
INSERT INTO [ModelDanychContainer].[Grupy] VALUES (1,'Hurt'),(2,'Detal')
INSERT INTO [ModelDanychContainer].[PodmiotGrupa] VALUES (1,1),(4,1),(2,2),(3,2)
INSERT INTO [ModelDanychContainer].[Cechy] VALUES (1,'VIP'),(2,'Windykacja')
INSERT INTO [ModelDanychContainer].[CechaPodmiot] VALUES (1,1),(3,2)
INSERT INTO [ModelDanychContainer].[Rozrachunki] VALUES
(1,1,1,'FS 1/NX',GETDATE()-35,GETDATE()-5,1000,1000),
(2,1,1,'FS 2/NX',GETDATE()-50,GETDATE()-20,500,200),
(3,1,2,'KFS 1/NX',GETDATE()-10,GETDATE()-3,100,100),
(4,2,1,'FS 3/NX',GETDATE()-60,GETDATE()-45,2000,2000),
(5,3,1,'FS 4/NX',GETDATE()-430,GETDATE()-400,300,300),
(6,4,1,'FS 5/NX',GETDATE()-4,GETDATE()+10,400,400),
(7,4,1,'FS 6/NX',GETDATE()-100,GETDATE()-90,150,150),
(8,2,1,'FS 7/NX',GETDATE()-40,GETDATE()-30,80,0)
