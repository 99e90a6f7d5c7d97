CREATE TABLE Person (Id int PRIMARY KEY, Name text, Function text, Description text);
INSERT INTO Person VALUES (1, 'Peter', 'Developer', 'Writes the back end'), (2, 'Anna', 'Tester', NULL), (3, 'Paula', 'Manager', NULL);
