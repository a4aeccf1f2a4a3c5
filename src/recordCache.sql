-- data/recordCache.mdb: 运行日志
CREATE TABLE log (id INTEGER PRIMARY KEY AUTOINCREMENT, Message TEXT, Mdate DATETIME DEFAULT (datetime('now','localtime')));
