-- Identyfikator instalacji (dbSID) tej bazy; bez niego menedżer wtyczek się zamyka, a wtyczka pracuje w trybie DEMO.
EXEC sp_addextendedproperty @name = N'dbSID', @value = N'6F1C2A3B-4D5E-4F60-8172-93A4B5C6D7E8';
GO
