-- Sample standalone database: partners and receivables in the program own tables (nex_wyp__*), own rows.
INSERT INTO nex_wyp__kontrahenci VALUES
(1,'ALFA','Alfa','Alfa Sp. z o.o.','5250000001','Prosta','1','','00-001','Warszawa','501234567','alfa@example.com','Hurt','VIP','Firma'),
(2,'BETA','Beta','Beta Handel','6760000002',N'Długa','2','4','30-001',N'Kraków','601234567','','Detal','Standard','Firma'),
(3,'GAMMA','Gamma','Gamma S.A.','7770000003',N'Krótka','3','','60-001',N'Poznań','12345','gamma@example.com','Detal','Windykacja','Firma'),
(4,'DELTA','Delta',N'Delta Usługi','8990000004','Polna','4','','50-001',N'Wrocław','691234567','delta@example.com','Hurt','Standard','Osoba'),
(6,'EPSILON','Epsilon','Epsilon','9490000005',N'Leśna','5','','80-001',N'Gdańsk','721234567','eps@example.com','Inne','Standard','Osoba'),
(5000,'SYS','','','','','','','','','','','Inne','Standard','Osoba')
INSERT INTO nex_wyp__rozrachunki VALUES
(1,1,'N','FS 1/SA',GETDATE()-35,GETDATE()-5,1000,1000),
(2,1,'N','FS 2/SA',GETDATE()-50,GETDATE()-20,500,200),
(4,2,'N','FS 3/SA',GETDATE()-60,GETDATE()-45,2000,2000),
(5,3,'N','FS 4/SA',GETDATE()-430,GETDATE()-400,300,300),
(6,4,'N','FS 5/SA',GETDATE()-4,GETDATE()+10,400,400),
(7,4,'N','FS 6/SA',GETDATE()-100,GETDATE()-90,150,150),
(8,2,'N','FS 7/SA',GETDATE()-40,GETDATE()-30,80,0)
INSERT INTO nex_email_szablony VALUES
(1,'true','E','',1,30,'Przypomnienie',N'Przypomnienie o płatności',N'<p>{Platnik}, {Ulica}, {Miasto}</p>{TabelaDokumentow}<p>Razem: {WartoscRazem} zł. Nr {Nr} z {DataWystawienia}</p>','','','',''),
(2,'true','E','',31,9999,'Wezwanie',N'Wezwanie do zapłaty',N'<p>Wezwanie: {Platnik}, {Ulica}, {Miasto}</p>{TabelaDokumentow}<p>Razem: {WartoscRazem} zł. Nr {Nr} z {DataWystawienia}</p>','','','',''),
(3,'true','S','',1,30,'SMS przypomnienie','',N'{Platnik}: prosimy o zapłatę {WartoscRazem} zł.','','','',''),
(4,'true','S','',31,9999,'SMS wezwanie','',N'{Platnik}: wzywamy do zapłaty {WartoscRazem} zł.','','','',''),
(5,'','E','',0,0,'Nieaktywny','','','','','','')
INSERT INTO nex_email_wiadomosci VALUES
(1,'E','N',GETDATE()-1,NULL,0,'Odbiorca 1','00-001 Warszawa','Prosta 1','odbiorca1@example.com','501234567','Przypomnienie',N'<p>{Platnik}</p>{TabelaDokumentow}<p>{WartoscRazem} zł</p>','<table><tr><td>FS 1</td></tr></table>','100.00','','','','','1','kopia@example.com'),
(2,'E','N',GETDATE()-1,NULL,0,'Odbiorca 2',N'30-001 Kraków',N'Długa 2','Brak e-maila','601234567','Wezwanie','<p>{Platnik}</p>','','50.00','','','','','2',''),
(3,'E','W',GETDATE()-10,GETDATE()-9,1,'Odbiorca 3',N'60-001 Poznań',N'Krótka 3','odbiorca3@example.com','691234567','Przypomnienie','<p>{Platnik}</p>','','20.00','','','','','1',''),
(4,'S','N',GETDATE()-1,NULL,0,'Odbiorca 4','00-001 Warszawa','Prosta 1','','501234567','SMS',N'{Platnik}: do zapłaty {WartoscRazem} zł.','','100.00','','','','','1',''),
(5,'S','W',GETDATE()-5,GETDATE()-4,1,'Odbiorca 5',N'30-001 Kraków',N'Długa 2','','601234567','SMS',N'Dziękujemy.','','0.00','','','','','2','')
INSERT INTO nex_wyp_harmonogramSMS VALUES
(1,'N',GETDATE()-2,'202001011200',NULL,0,'Jan Kowalski','WA 12345','501234567',N'Przegląd pojazdu jutro.'),
(2,'N',GETDATE(),'209912312359',NULL,0,'Anna Nowak','KR 55555','601234567','Wymiana opon.'),
(3,'W',GETDATE()-30,'202001011000',GETDATE()-29,1,N'Piotr Zięba','PO 1111','691234567','Pojazd do odbioru.')
