-- Master and lookup rows the jobs read before a user can do anything.
INSERT INTO USER_MSTR (USER_ID, LOGIN_NAME, USER_NAME) VALUES (1, 'ADMIN', 'Administrator'), (2, 'JSMITH', 'John Smith');
