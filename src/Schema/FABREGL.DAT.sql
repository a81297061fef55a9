CREATE TABLE preferences (prefid INTEGER PRIMARY KEY, prefstr TEXT COLLATE NOCASE);
CREATE TABLE licences (paramid INTEGER PRIMARY KEY AUTOINCREMENT, paramentrnum TEXT COLLATE NOCASE, paramentrlicence TEXT COLLATE NOCASE);
INSERT INTO preferences (prefid, prefstr) VALUES (1, 'FR');
