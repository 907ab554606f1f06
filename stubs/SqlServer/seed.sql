-- Demo data for the Watcher against the SQL Server stand-in (SQLite syntax, run as it is).
-- $(USER) is the login name of the one who runs the Watcher (given with -v USER=...): the admin.
-- Dates are kept as UTC text, as the stand-in writes them: 'yyyy-MM-dd HH:mm:ss.fffffff +00:00'.
INSERT INTO users VALUES ('$(USER)', 'Watch Dog Admin', 'admin@example.com', '+44 20 7946 0000', 'admin', 1,
    strftime('%Y-%m-%d %H:%M:%f', 'now', '-30 days') || '0000 +00:00');
INSERT INTO users VALUES ('operator', 'Shop Operator', 'operator@example.com', '+44 20 7946 0001', 'user', 1,
    strftime('%Y-%m-%d %H:%M:%f', 'now', '-20 days') || '0000 +00:00');

INSERT INTO settings VALUES ('RK3288', 2048, 16384);
INSERT INTO settings VALUES ('S905X', 1024, 8192);

INSERT INTO devices VALUES ('DEV-1001', 'RK3288', '127.0.0.2', 'Lobby', 'r12', '3.3.24', 120, 'Ground floor',
    strftime('%Y-%m-%d %H:%M:%f', 'now', '-2 minutes') || '0000 +00:00');
INSERT INTO devices VALUES ('DEV-1002', 'S905X', '127.0.0.3', 'Cafeteria', 'r12', '3.3.24', 120, NULL,
    strftime('%Y-%m-%d %H:%M:%f', 'now', '-3 minutes') || '0000 +00:00');
INSERT INTO devices VALUES ('DEV-1003', 'RK3288', '127.0.0.4', 'Window', 'r11', '3.2.10', 120, 'Shop front',
    strftime('%Y-%m-%d %H:%M:%f', 'now', '-4 minutes') || '0000 +00:00');

INSERT INTO dev_user_assoc VALUES ('DEV-1001', '$(USER)');
INSERT INTO dev_user_assoc VALUES ('DEV-1002', '$(USER)');

-- one status row a minute over the last two hours for each device
WITH RECURSIVE m(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM m WHERE i < 119)
INSERT INTO status SELECT serial, strftime('%Y-%m-%d %H:%M:%f', 'now', '-' || i || ' minutes') || '0000 +00:00',
    10 + (i % 7), 15 + (i % 11), 5 + (i % 5), 300 + (i % 13) * 4, 200 + (i % 9) * 3, 400 - (i % 17) * 5,
    6000 - i * 2, CASE WHEN i % 20 = 0 THEN 'player restarted' ELSE '' END
    FROM m, devices;

INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-50 minutes') || '0000 +00:00', 'DEV-1001', 'Lobby', 'LINEON', 1, 'Device online OK');
INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-40 minutes') || '0000 +00:00', 'DEV-1001', 'Lobby', 'CPU_Warning', 85, 'CPU load above 80%');
INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-30 minutes') || '0000 +00:00', 'DEV-1001', 'Lobby', 'MEM_Alert', 97, 'Free memory below 3%');
INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-45 minutes') || '0000 +00:00', 'DEV-1002', 'Cafeteria', 'LINEON', 1, 'Device online OK');
INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-20 minutes') || '0000 +00:00', 'DEV-1002', 'Cafeteria', 'HDD_Warning', 90, 'Storage above 90%');
INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-10 minutes') || '0000 +00:00', 'DEV-1002', 'Cafeteria', 'ERR_Error', 1, 'player restarted');
INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-5 minutes') || '0000 +00:00', 'DEV-1003', 'Window', 'LINEOFF', 0, 'Device offline');

INSERT INTO user_alerts VALUES ('Lobby CPU', 'CPU, Memory', 'Email', 'DEV-1001', '$(USER)', 1);
