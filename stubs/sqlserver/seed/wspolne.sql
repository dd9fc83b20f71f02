-- The program's own sample rows, the same in every sample database: templates, queued e-mails and SMS, SMS schedule.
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
