-- The address book's logins (SQLite), which uLogin.2.aspx.cs's connection string names.
CREATE TABLE tbllogin (id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT, userpassword TEXT, Utype TEXT);
