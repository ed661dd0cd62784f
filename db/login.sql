-- The table login of the database mydb: the users of the login page (WebForm1).
CREATE TABLE login (
    userid varchar(8) NOT NULL PRIMARY KEY,
    password varchar(20),
    userkind varchar(10)
);
