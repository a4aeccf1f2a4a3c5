-- data/record0.mdb ... record7.mdb: 采集数据, 地址 % 8 选库, 通道 % 8 选表
CREATE TABLE cha0 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE cha1 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE cha2 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE cha3 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE cha4 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE cha5 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE cha6 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
CREATE TABLE cha7 (id INTEGER PRIMARY KEY AUTOINCREMENT, pv TEXT, addr INTEGER, channel INTEGER, MeterId INTEGER, pvdate DATETIME DEFAULT (datetime('now','localtime')));
