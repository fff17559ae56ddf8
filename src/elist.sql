-- The database elist.mdb: its tables and the one settings row that Form1_Load reads.
-- INT columns come back as Int32 and BOOLEAN columns as Boolean.
CREATE TABLE tblIS (
    ID INT PRIMARY KEY,
    mem TEXT,
    imptnt BOOLEAN,
    complt BOOLEAN,
    cstmsrt INT,
    pID INT
);
CREATE TABLE tblPass (
    ID INT PRIMARY KEY,
    fw INT,
    fh INT,
    crrntid INT,
    fontname TEXT,
    fontsize REAL,
    fontstyle INT,
    smtp TEXT,
    portno INT,
    mail1 TEXT,
    mail2 TEXT,
    mail3 TEXT
);
CREATE TABLE tblPrnt (
    ID INT PRIMARY KEY,
    name TEXT
);
INSERT INTO tblPass VALUES (0, 527, 600, 0, '', 9, 0, '', 25, '', '', '');
