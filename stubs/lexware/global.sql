-- Stand-in for Lexware's global database (SQL Anywhere on Windows, here PostgreSQL 15):
-- the company list, with the columns DortaNex reads.
CREATE TABLE LXG_FIRMA (
    szPath          varchar(10),
    szName          varchar(100),
    nStatus         smallint,
    szDBVersion     varchar(4),
    szNewDBVersion  varchar(4)
);

INSERT INTO LXG_FIRMA VALUES ('F1', 'Musterfirma GmbH', 0, '2400', '2400');
INSERT INTO LXG_FIRMA VALUES ('F2', 'Altfirma KG', 0, '1500', '1500');
INSERT INTO LXG_FIRMA VALUES ('F3', 'Geschlossene Firma AG', 1, '2400', '2400');
