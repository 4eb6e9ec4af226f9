-- Stand-in for the Northwind database on SQL Server that LocReport was written against: only the
-- CUSTOMERS table with the three columns that Form1 reads, and a few rows made up for it.
-- Loaded into the local PostgreSQL by stubs/setup.sh; loading it again resets the rows.
DROP TABLE IF EXISTS CUSTOMERS;
CREATE TABLE CUSTOMERS (
    CUSTOMERID  VARCHAR(5) PRIMARY KEY,
    COMPANYNAME VARCHAR(40) NOT NULL,
    COUNTRY     VARCHAR(15)
);
INSERT INTO CUSTOMERS (CUSTOMERID, COMPANYNAME, COUNTRY) VALUES
    ('BOSFR', 'Bosphorus Ferry Supplies', 'Turkey'),
    ('KAPBL', 'Kapadokya Balloon Works', 'Turkey'),
    ('LISBK', 'Lisbon Book Traders', 'Portugal'),
    ('FJORD', 'Fjord Line Outfitters', 'Norway');
