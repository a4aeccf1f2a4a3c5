-- CJCommun.dat: 用户表; 口令为 MD5 的大写十六进制 (Cdata.CheckUserPass)
CREATE TABLE userdb (id INTEGER PRIMARY KEY AUTOINCREMENT, Uname TEXT, Upass TEXT);
INSERT INTO userdb (Uname, Upass) VALUES ('admin', '21232F297A57A5A743894A0E4A801FC3');
