-- Schema of bdRfid.sdf, the program's database beside Rfid.exe.
CREATE TABLE Nomenklature (Id INTEGER PRIMARY KEY AUTOINCREMENT, Id_1C nvarchar(50), Name nvarchar(255), FullName nvarchar(1000), Articul nvarchar(100), CountPlan int);
CREATE TABLE Barcode (Id INTEGER PRIMARY KEY AUTOINCREMENT, NomId int, Code nvarchar(100), Id_1C nvarchar(50));
CREATE TABLE RfidCode (Id INTEGER PRIMARY KEY AUTOINCREMENT, NomId int, Code nvarchar(100), Id_1C nvarchar(50), NewCode int);
CREATE TABLE DocInventory (Id INTEGER PRIMARY KEY AUTOINCREMENT, DateDoc datetime, Manager nvarchar(100));
CREATE TABLE DataInventory (Id INTEGER PRIMARY KEY AUTOINCREMENT, NomId int, NomName nvarchar(255), CountPlan int, CountFact int, DocId int);
