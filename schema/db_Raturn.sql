-- The address book's logins (SQLite), which the db_Raturn connection string of web.config names.
CREATE TABLE tbllogin (id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT, userpassword TEXT, Utype TEXT);
