-- IxneTor yerel veritabani (SQL Server): tanimlamalar ve tanker satislari.
CREATE TABLE TankerTanim (
	TankerId int NOT NULL,
	TankerPlaka nvarchar(20) NOT NULL,
	Port nvarchar(20) NULL
);

CREATE TABLE BayiTanim (
	BayiID int NOT NULL,
	BayiAdi nvarchar(100) NULL,
	BayiLisansNo nvarchar(50) NOT NULL
);

CREATE TABLE Yakitlar (
	YakitKodu int NOT NULL PRIMARY KEY,
	YakitAdi nvarchar(50) NULL,
	BirimFiyat decimal(18, 2) NOT NULL
);

CREATE TABLE TankerSatislari (
	HareketID uniqueidentifier NOT NULL PRIMARY KEY,
	BayiLisansNo nvarchar(50) NULL,
	TankerPlaka nvarchar(20) NULL,
	SatisTarihi datetime NOT NULL,
	YakitKodu int NOT NULL,
	YakitMiktari decimal(18, 2) NOT NULL,
	YakitBirimFiyati decimal(18, 2) NOT NULL,
	YakitTutar decimal(18, 2) NOT NULL,
	Plaka nvarchar(20) NULL,
	MusteriKartNo nvarchar(50) NULL,
	PompaciKartNo nvarchar(50) NULL,
	OdemeTipi int NOT NULL,
	Kontrol int NOT NULL
);
