-- NORDATRO_Skilte: the tables the model reads. Column order matters: the model reads by position.
CREATE TABLE Area (
    Id uniqueidentifier NOT NULL PRIMARY KEY,
    Halnavn nvarchar(100) NOT NULL
);

CREATE TABLE Spot (
    Id uniqueidentifier NOT NULL PRIMARY KEY,
    Placering int NOT NULL,
    Beskrivelse nvarchar(255) NOT NULL,
    Kunde uniqueidentifier NULL,
    Hal uniqueidentifier NOT NULL
);

CREATE TABLE Contract (
    Id uniqueidentifier NOT NULL PRIMARY KEY,
    Created nvarchar(50) NOT NULL,
    Navn nvarchar(255) NOT NULL,
    PeriodFrom nvarchar(50) NULL,
    PeriodTo nvarchar(50) NULL,
    Venteposition bit NOT NULL,
    Hal nvarchar(255) NULL,
    Placering nvarchar(255) NULL,
    Kontrakt varbinary(max) NULL,
    KontraktFilnavn nvarchar(255) NULL,
    Faktura varbinary(max) NULL,
    FakturaFilnavn nvarchar(255) NULL,
    Bank_faktura_relation nvarchar(255) NULL,
    Betalt bit NOT NULL,
    SignDown bit NOT NULL,
    Note nvarchar(4000) NULL
);

CREATE TABLE [User] (
    Id uniqueidentifier NOT NULL PRIMARY KEY,
    UserName nvarchar(100) NOT NULL,
    Password nvarchar(100) NOT NULL,
    LastLogin datetime NOT NULL
);
