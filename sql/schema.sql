-- Schemat bazy danych: tabele i kolumny używane przez menedżer wtyczek (toolSysplugins),
-- FormSettingStore (toolSysVars, toolSysUsersVars) i wtyczkę SMSPlugIn (czt*).
CREATE TABLE toolSysplugins (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NazwaMod nvarchar(50) NOT NULL,
    PlugInName nvarchar(100) NOT NULL,
    PlugInDescr nvarchar(250) NULL,
    PlugInReg varchar(100) NULL,
    Aktualizacja datetime NULL,
    Uzytkownik nvarchar(50) NULL,
    LicID nvarchar(50) NULL
);
CREATE TABLE toolSysVars (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NazwaMod nvarchar(50) NOT NULL,
    VAR_Group nvarchar(50) NOT NULL,
    VAR_Name nvarchar(50) NOT NULL,
    VAR_ValueI int NULL,
    VAR_ValueT nvarchar(500) NULL,
    VAR_Description nvarchar(250) NULL,
    Updated datetime NULL
);
CREATE TABLE toolSysUsersVars (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NazwaMod nvarchar(50) NOT NULL,
    LoginUzytk nvarchar(50) NOT NULL,
    VAR_Group nvarchar(16) NOT NULL,
    VAR_Name nvarchar(50) NOT NULL,
    VAR_Value nvarchar(500) NULL,
    Aktualizacja datetime NULL
);
CREATE TABLE cztLokale (
    UID int NOT NULL PRIMARY KEY,
    Ulica nvarchar(100) NULL,
    NrDomu nvarchar(10) NULL,
    NrLokalu nvarchar(10) NULL
);
CREATE TABLE cztDecyzje (
    UID int NOT NULL PRIMARY KEY,
    NrEwid nvarchar(20) NULL,
    Najemca nvarchar(250) NULL,
    Telefon nvarchar(30) NULL,
    UID_Lokalu int NULL
);
CREATE TABLE cztDecyzjeWezwania (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UID_Decyzji int NOT NULL,
    Typ char(1) NOT NULL,
    Data datetime NOT NULL,
    Kwota decimal(18,2) NOT NULL
);
GO
