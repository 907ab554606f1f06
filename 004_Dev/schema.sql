-- The Watcher's database (SQL Server): the seven tables its code reads and writes, in their plainest form.
CREATE TABLE users (login_name nvarchar(50) NOT NULL PRIMARY KEY, full_name nvarchar(100) NOT NULL,
    email nvarchar(100) NOT NULL, phone nvarchar(30) NOT NULL, role nvarchar(20) NOT NULL,
    enabled bit NOT NULL, date datetimeoffset NOT NULL);
CREATE TABLE settings (hw_type nvarchar(50) NOT NULL PRIMARY KEY, mem int NOT NULL, storage int NOT NULL);
CREATE TABLE devices (serial nvarchar(50) NOT NULL PRIMARY KEY, hw_type nvarchar(50) NOT NULL,
    ipaddress nvarchar(50) NOT NULL, screen_name nvarchar(100) NULL, revision nvarchar(50) NOT NULL,
    apk_version nvarchar(50) NOT NULL, report_cycle int NOT NULL, location nvarchar(100) NULL,
    updated datetimeoffset NOT NULL);
CREATE TABLE dev_user_assoc (serial nvarchar(50) NOT NULL PRIMARY KEY, user_name nvarchar(50) NOT NULL);
CREATE TABLE status (serial nvarchar(50) NOT NULL, log_time datetimeoffset NOT NULL, cpu_oned float NOT NULL,
    cpu_user float NOT NULL, cpu_sys float NOT NULL, mem_media float NOT NULL, mem_oned float NOT NULL,
    mem_free float NOT NULL, hd_free float NOT NULL, last_error nvarchar(4000) NOT NULL);
CREATE TABLE alerts (date datetimeoffset NOT NULL, serial nvarchar(50) NOT NULL, screen_name nvarchar(100) NOT NULL,
    alert_type nvarchar(20) NOT NULL, value int NOT NULL, description nvarchar(400) NOT NULL);
CREATE TABLE user_alerts (alert_name nvarchar(50) NOT NULL PRIMARY KEY, event_types nvarchar(200) NOT NULL,
    alert_com nvarchar(20) NOT NULL, serials nvarchar(4000) NOT NULL, user_name nvarchar(50) NOT NULL,
    enabled bit NOT NULL);
