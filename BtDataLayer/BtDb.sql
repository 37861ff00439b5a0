-- Tables of the data layer and the users and ticket types to choose from.
CREATE TABLE IF NOT EXISTS users (user_id SERIAL PRIMARY KEY, username VARCHAR(50) NOT NULL);
CREATE TABLE IF NOT EXISTS ticket_types (ticket_type_id SERIAL PRIMARY KEY, ticket_type_description VARCHAR(50) NOT NULL);
CREATE TABLE IF NOT EXISTS tickets (ticket_id SERIAL PRIMARY KEY, user_id INT NOT NULL REFERENCES users,
    ticket_type_id INT NOT NULL REFERENCES ticket_types, comment TEXT NOT NULL, granted_to_date DATE);
INSERT INTO users VALUES (1, 'alice'), (2, 'bob'), (3, 'carol') ON CONFLICT DO NOTHING;
INSERT INTO ticket_types VALUES (1, 'Bug'), (2, 'Feature'), (3, 'Task') ON CONFLICT DO NOTHING;
