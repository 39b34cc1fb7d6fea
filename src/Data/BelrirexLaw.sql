-- The program's database (Data/BelrirexLaw) in SQLite's dialect. On Mono the OleDb stand-in
-- (stubs/OleDb/OleDb.cs) makes the database from this file when it is missing.
CREATE TABLE Drvo (
    Mbr_Drvo INTEGER PRIMARY KEY AUTOINCREMENT,
    Mbr_DrvoParent INT,
    Naslov TEXT,
    Order_Id INT,
    FileName TEXT UNIQUE COLLATE NOCASE,
    Reference TEXT,
    Drvo_SubRoot INT
);

CREATE TABLE Rijec (
    Mbr_Rijec INTEGER PRIMARY KEY AUTOINCREMENT,
    Rijec TEXT COLLATE NOCASE
);

CREATE TABLE Drvo_Rijec (
    Mbr_Drvo INT,
    Mbr_Rijec INT
);

-- Text compares without case, as in Jet. The root entry of the tree:
INSERT INTO Drvo (Mbr_Drvo, Mbr_DrvoParent, Naslov, Order_Id, FileName, Reference, Drvo_SubRoot)
VALUES (3, NULL, 'Propisi', 1, NULL, '', NULL);
