INSERT INTO login (userid, password, userkind) VALUES ('alice', 'secret', 'admin');
INSERT INTO login (userid, password, userkind) VALUES ('bob', 'b0b', 'user');
