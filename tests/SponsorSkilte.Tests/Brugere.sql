INSERT INTO [User] (Id, UserName, Password, LastLogin) VALUES ('6b1e2f0a-0d4c-4a51-9c1e-2b7f3e8d9a10', 'tester', 'Hemmelig1', '2026-01-01 00:00:00');
