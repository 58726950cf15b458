-- Dane testowe wtyczki SMSPlugIn: upomnienia (U) i wezwania (W), jedno poza zakresem dat, jedno bez telefonu.
INSERT INTO cztLokale (UID, Ulica, NrDomu, NrLokalu) VALUES (1, N'Lipowa', N'3', N'12');
INSERT INTO cztLokale (UID, Ulica, NrDomu, NrLokalu) VALUES (2, N'', N'7', N'');
INSERT INTO cztDecyzje (UID, NrEwid, Najemca, Telefon, UID_Lokalu) VALUES (10, N'E1', N'Kowalski Jan', N'600-123 456', 1);
INSERT INTO cztDecyzje (UID, NrEwid, Najemca, Telefon, UID_Lokalu) VALUES (11, N'E2', N'Nowak Anna', N'601 222 333', 2);
INSERT INTO cztDecyzje (UID, NrEwid, Najemca, Telefon, UID_Lokalu) VALUES (12, N'E3', N'Bez Telefonu', N'', 1);
INSERT INTO cztDecyzjeWezwania (UID_Decyzji, Typ, Data, Kwota) VALUES (10, 'U', '2026-01-10 00:00:00.000', 120.50);
INSERT INTO cztDecyzjeWezwania (UID_Decyzji, Typ, Data, Kwota) VALUES (11, 'U', '2026-01-20 00:00:00.000', 80);
INSERT INTO cztDecyzjeWezwania (UID_Decyzji, Typ, Data, Kwota) VALUES (11, 'W', '2026-01-15 00:00:00.000', 300);
INSERT INTO cztDecyzjeWezwania (UID_Decyzji, Typ, Data, Kwota) VALUES (10, 'U', '2025-12-20 00:00:00.000', 50);
INSERT INTO cztDecyzjeWezwania (UID_Decyzji, Typ, Data, Kwota) VALUES (12, 'U', '2026-01-12 00:00:00.000', 10);
GO
