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
