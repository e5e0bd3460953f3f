-- Lookup rows, the roles, the administrator (password Admin@123) and a few adverts.
INSERT INTO PROPERTY_TYPE (PROP_TYPE_ID, DESCRIPTION) VALUES (1, 'Apartment'), (2, 'House'), (3, 'Office');
INSERT INTO ROOM_TYPE (ROOM_TYPE_ID, PROP_TYPE_ID, DESCRIPTION) VALUES
  (1, 1, 'Studio'), (2, 1, 'Two rooms'), (3, 1, 'Three rooms'), (4, 2, 'Terraced'), (5, 2, 'Detached'), (6, 3, 'Open plan');
INSERT INTO ESTATE (ESTATE_ID, DESCRIPTION) VALUES (1, 'Harbour View'), (2, 'Green Park'), (3, 'Old Town');
INSERT INTO PURPOSE (PURPOSE_ID, DESCRIPTION) VALUES (1, 'For Sale'), (2, 'For Rent');

INSERT INTO aspnet_Roles (RoleId, RoleName) VALUES ('4b1b3b5e-0000-4000-8000-000000000001', 'Admin'), ('4b1b3b5e-0000-4000-8000-000000000002', 'User');
INSERT INTO aspnet_Users (UserId, UserName, LoweredUserName, LastActivityDate) VALUES ('a0000000-0000-4000-8000-000000000001', 'admin', 'admin', NOW());
INSERT INTO aspnet_Membership (UserId, Password, PasswordSalt, Email, IsApproved, CreateDate) VALUES
  ('a0000000-0000-4000-8000-000000000001', 'aeIz+I2QyX8YWtEQesb6LjL9dK+AftVo+QFYR8ZL0DY=', 'c2VscmF2ZWwtYWRtaW4tc2FsdA==', 'admin@selravel.example', 1, NOW());
INSERT INTO aspnet_UsersInRoles (UserId, RoleId) VALUES ('a0000000-0000-4000-8000-000000000001', '4b1b3b5e-0000-4000-8000-000000000001');
INSERT INTO aspnet_Profile (UserId, FirstName, LastName, MobileNo, Gender) VALUES ('a0000000-0000-4000-8000-000000000001', 'Site', 'Admin', '555-0100', 'Male');

INSERT INTO ADVERTISEMENT (ADV_ID, USER_ID, PROP_TYPE_ID, ESTATE_ID, ROOM_TYPE_ID, PURPOSE_ID, ADDRESS, SIZE, PRICE, NO_OF_BEDROOMS, NO_OF_BATHROOMS, POSTED_DATE, VIEW_COUNT) VALUES
  (1, 'a0000000-0000-4000-8000-000000000001', 1, 1, 2, 1, '12 Quay Street', 85, 350000, 2, 1, '2026-03-01 10:00:00', 40),
  (2, 'a0000000-0000-4000-8000-000000000001', 1, 1, 1, 2, '3 Pier Lane', 40, 1200, 1, 1, '2026-03-05 10:00:00', 25),
  (3, 'a0000000-0000-4000-8000-000000000001', 2, 2, 5, 1, '8 Elm Road', 160, 720000, 4, 2, '2026-04-10 10:00:00', 60),
  (4, 'a0000000-0000-4000-8000-000000000001', 2, 2, 4, 2, '21 Oak Avenue', 120, 2500, 3, 2, '2026-05-15 10:00:00', 10),
  (5, 'a0000000-0000-4000-8000-000000000001', 3, 3, 6, 1, '1 Market Square', 300, 950000, 1, 2, '2026-06-20 10:00:00', 5);
