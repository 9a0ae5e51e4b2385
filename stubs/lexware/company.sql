-- Stand-in for the database of one Lexware company (SQL Anywhere on Windows, here
-- PostgreSQL 15): the tables and columns DortaNex reads and writes, and a small seed. Decimal
-- columns are double precision: Mono's ODBC reader drops the scale of NUMERIC values.
CREATE TABLE FK_Firma (
    bBrutto                 smallint,
    lNK_Preis               integer,
    bNegativerBestandZul    smallint,
    bRohgewinnermittlung    smallint
);
CREATE TABLE LX_Firma (
    lWaehrung               varchar(3)
);
CREATE TABLE FK_Konfiguration (
    szSchluessel            varchar(50),
    szWert                  varchar(50)
);
CREATE TABLE FK_Nummerkreis (
    Kennung                 integer PRIMARY KEY,
    Bezeichnung_Kurz        varchar(10),
    AktNr                   integer,
    bNrHochzaehl            smallint
);
CREATE TABLE FK_Warengruppe (
    WarengrpNr              varchar(6) PRIMARY KEY,
    Parent                  varchar(6),
    Bezeichnung             varchar(50),
    Bezeichnung_kurz        varchar(20),
    Kontierung_inland       integer,
    Kontierung_ausland      integer
);
CREATE TABLE FK_Kunde (
    SheetNr                 integer PRIMARY KEY,
    KundenNr                varchar(20),
    Matchcode               varchar(35),
    Kontierung_DebitorenNr  integer,
    Konditionen_Waehrung    varchar(3)
);
CREATE TABLE FK_Artikel (
    SheetNr                 serial PRIMARY KEY,
    ArtikelNr               varchar(20) UNIQUE,
    WarengrpNr              varchar(6),
    Matchcode               varchar(35),
    Einheit                 varchar(10),
    Gewicht                 double precision,
    Bezeichnung             varchar(100),
    Beschreibung            varchar(5000),
    Vk_Preisfaktor          double precision,
    bPreise_Brutto          smallint,
    bStatus_lager           smallint DEFAULT 0,
    dftMittlererEK          double precision,
    bKeinRohgewinn          smallint DEFAULT 0,
    lMittlererEKBerechnung  integer,
    fSerienChargenNr        smallint DEFAULT 0,
    szHauptbarcode          varchar(30),
    szKurzbezeichnung       varchar(20),
    lDefaultLagerId_EK      integer,
    lDefaultLagerId_VK      integer,
    szUserdefined1          varchar(50),
    szUserdefined2          varchar(50),
    szUserdefined3          varchar(50),
    szUserdefined4          varchar(50),
    szUserdefined5          varchar(50),
    szUserdefined6          varchar(50)
);
CREATE TABLE FK_ArtikelMenge (
    lID                     serial PRIMARY KEY,
    ArtikelNr               varchar(20),
    Menge                   double precision
);
CREATE TABLE FK_ArtikelPreis (
    lID                     serial PRIMARY KEY,
    ArtikelNr               varchar(20),
    Menge                   double precision,
    Preisgruppe             integer,
    Vk_preis_eur            double precision
);
CREATE TABLE FK_Barcode (
    lID                     integer PRIMARY KEY,
    lArtikelID              integer,
    szBarcode               varchar(30),
    fHauptbarcode           smallint,
    fGesperrt               smallint
);
CREATE TABLE FK_Lieferant (
    SheetNr                 serial PRIMARY KEY,
    LieferantenNr           varchar(20),
    Matchcode               varchar(35),
    Anschrift_Firma         varchar(100),
    Anschrift_Strasse       varchar(100),
    Anschrift_PLZ           varchar(10),
    Anschrift_Ort           varchar(50),
    bKonditionen_EK_brutto  smallint DEFAULT 0
);
CREATE TABLE FK_ArtikelLieferant (
    lID                     serial PRIMARY KEY,
    ArtikelNr               varchar(20),
    LieferantenNr           varchar(20),
    Bestellnummer           varchar(50),
    Bezeichnung             varchar(100),
    Bestellmenge            double precision,
    Ek_preis                double precision,
    Lieferzeit              integer,
    bHauptlieferant         smallint,
    lPosition               integer
);
CREATE TABLE FK_Dokument (
    lID                     integer PRIMARY KEY,
    szBezeichnung           varchar(100),
    szPfad                  varchar(500)
);
CREATE TABLE FK_ArtikelDokument (
    lArtikelID              integer,
    lDokumentID             integer,
    bEmail                  smallint
);
CREATE TABLE FK_ArtikelBild (
    lID                     integer PRIMARY KEY,
    ArtikelNr               varchar(20),
    szAlroTraPID            varchar(20),
    szDateiname             varchar(255)
);
CREATE TABLE FK_Lagerjournal (
    lNr                     integer PRIMARY KEY,
    lArtikelID              integer,
    lType                   integer,
    dftMenge                double precision,
    fSerienChargenNr        smallint,
    dtDatum                 timestamp
);
CREATE TABLE FK_LagerjournalSerie (
    lID                     integer PRIMARY KEY,
    lJournalNr              integer
);
CREATE TABLE FK_Auftrag (
    SheetNr                 serial PRIMARY KEY,
    AuftragsNr              varchar(20) UNIQUE,
    KundenNr                varchar(20),
    Matchcode               varchar(35),
    DebitorenNr             integer,
    Waehrung                varchar(3),
    Anschrift_Name          varchar(100),
    Anschrift_Strasse       varchar(100),
    Anschrift_PLZ           varchar(10),
    Anschrift_Ort           varchar(50),
    Anschrift_Land          varchar(50),
    Summe_netto             double precision,
    Summe_brutto            double precision,
    Summe_MwSt              double precision,
    Rohgewinn               double precision,
    dtDatum                 timestamp
);
CREATE TABLE FK_AuftragPos (
    lID                     serial PRIMARY KEY,
    AuftragsNr              varchar(20),
    lPosition               integer,
    ArtikelNr               varchar(20),
    Bezeichnung             varchar(100),
    Beschreibung            varchar(5000),
    WarengrpNr              varchar(6),
    Gewicht                 double precision,
    Preisfaktor             double precision,
    Einzelpreis             double precision,
    Menge                   double precision
);

-- net prices, 2 price decimals, no negative stock, gross profit calculation on
INSERT INTO FK_Firma VALUES (0, 2, 0, 1);
INSERT INTO LX_Firma VALUES ('978');
INSERT INTO FK_Konfiguration VALUES ('SerienChargenNr', '1');
INSERT INTO FK_Nummerkreis VALUES (1, 'ART', 1000, 1);
INSERT INTO FK_Nummerkreis VALUES (2, 'LIEF', 70002, 1);
INSERT INTO FK_Nummerkreis VALUES (3, 'AG', 500, 1);
INSERT INTO FK_Warengruppe VALUES ('1', '0', 'Elektronik', 'Elektr.', 8400, 8120);
INSERT INTO FK_Warengruppe VALUES ('2', '0', 'Mechanik', 'Mech.', 8400, 8120);
INSERT INTO FK_Warengruppe VALUES ('11', '1', 'Sensoren', 'Sens.', 8400, 8120);
INSERT INTO FK_Warengruppe VALUES ('12', '1', 'Antriebe', 'Antr.', 8400, 8120);
INSERT INTO FK_Lieferant (LieferantenNr, Matchcode, Anschrift_Firma, Anschrift_Strasse, Anschrift_PLZ, Anschrift_Ort)
    VALUES ('70001', 'BUEROTECH', 'Bürotech Handel GmbH', 'Am Markt 3', '68159', 'Mannheim');
INSERT INTO FK_Lieferant (LieferantenNr, Matchcode, Anschrift_Firma, Anschrift_Strasse, Anschrift_PLZ, Anschrift_Ort)
    VALUES ('70002', 'DRUCKERWELT', 'Druckerwelt', 'Hafenstr. 8', '20457', 'Hamburg');
INSERT INTO FK_Kunde VALUES (1, '10001', 'MUSTERMANN', 10001, '978');
INSERT INTO FK_Kunde VALUES (2, '10002', 'BEISPIEL AG', 10002, '978');
