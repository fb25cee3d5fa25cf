-- Schema and seed rows of the helpdesk database; the site runs it when App_Data/helpdesk.db is missing.
CREATE TABLE statuses (id INTEGER PRIMARY KEY, name TEXT NOT NULL, short TEXT NOT NULL);
CREATE TABLE user_groups (id INTEGER PRIMARY KEY, name TEXT NOT NULL);
CREATE TABLE users (
    id INTEGER PRIMARY KEY,
    user_name TEXT NOT NULL UNIQUE,
    password TEXT NOT NULL,
    group_id INTEGER NOT NULL REFERENCES user_groups (id),
    is_head INTEGER NOT NULL DEFAULT 0,
    pagination INTEGER NOT NULL DEFAULT 10
);
CREATE TABLE tickets (
    id INTEGER PRIMARY KEY,
    subject TEXT NOT NULL,
    requester_id INTEGER NOT NULL REFERENCES users (id),
    assignee_id INTEGER NOT NULL REFERENCES users (id),
    group_id INTEGER NOT NULL REFERENCES user_groups (id),
    status_id INTEGER NOT NULL REFERENCES statuses (id),
    requested TEXT NOT NULL
);

INSERT INTO statuses VALUES (1, 'Open', 'O'), (2, 'Pending', 'P'), (3, 'Resolved', 'R'), (4, 'Closed', 'C');
INSERT INTO user_groups VALUES (1, 'IT Support'), (2, 'Billing');
INSERT INTO users VALUES
    (1, 'John', 'john123', 1, 1, 10),
    (2, 'Mary', 'mary123', 1, 0, 25),
    (3, 'Anita', 'anita123', 1, 0, 10),
    (4, 'Ravi', 'ravi123', 2, 0, 50);
INSERT INTO tickets VALUES
    (1, 'Printer not working', 2, 1, 1, 1, date('now', '-12 days')),
    (2, 'VPN access request', 1, 2, 1, 1, date('now', '-11 days')),
    (3, 'Email quota full', 2, 1, 1, 2, date('now', '-10 days')),
    (4, 'Laptop battery drains fast', 3, 3, 1, 2, date('now', '-9 days')),
    (5, 'Invoice mismatch', 1, 4, 2, 1, date('now', '-8 days')),
    (6, 'Password reset', 2, 2, 1, 3, date('now', '-7 days')),
    (7, 'Refund for order', 2, 4, 2, 2, date('now', '-6 days')),
    (8, 'Monitor flickers', 4, 1, 1, 3, date('now', '-5 days')),
    (9, 'Software install', 2, 1, 1, 1, date('now', '-4 days')),
    (10, 'Network slow', 4, 1, 1, 1, date('now', '-3 days')),
    (11, 'Billing address update', 4, 4, 2, 4, date('now', '-2 days')),
    (12, 'New joiner account', 1, 2, 1, 4, date('now', '-1 days'));
