INSERT INTO login (userid, password, userkind) VALUES ('alice', 'secret', 'admin');
-- bob's password and kind as SqlInsertCommand1 writes them: char parameters, padded with spaces to their width.
INSERT INTO login (userid, password, userkind) VALUES ('bob', 'b0b                 ', 'user      ');
