-- PSE register schema for MariaDB: mysql < db/PSE.sql (as root)
CREATE DATABASE IF NOT EXISTS PSE CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'pse'@'localhost' IDENTIFIED BY 'pse';
GRANT ALL ON PSE.* TO 'pse'@'localhost';
USE PSE;

CREATE TABLE IF NOT EXISTS tblGroup (ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(200) NOT NULL);
CREATE TABLE IF NOT EXISTS tblPreSet (ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(200) NOT NULL, Info TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS tblPDF (ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(500) NOT NULL,
    Address VARCHAR(2000) NOT NULL, Info TEXT NOT NULL, GroupID INT NOT NULL REFERENCES tblGroup (ID));

-- Every group when pGroupID is -1, else that group only.
CREATE OR REPLACE PROCEDURE tblPDF_Select(IN pGroupID INT)
    SELECT p.ID, p.Name, p.Address, p.Info, g.Name AS GroupName, p.GroupID
    FROM tblPDF p JOIN tblGroup g ON g.ID = p.GroupID
    WHERE pGroupID = -1 OR p.GroupID = pGroupID;

CREATE OR REPLACE PROCEDURE PDF_InsertRecord(IN pName VARCHAR(500), IN pAddress VARCHAR(2000), IN pInfo TEXT, IN pGroupID INT)
    INSERT INTO tblPDF (Name, Address, Info, GroupID) VALUES (pName, pAddress, pInfo, pGroupID);

CREATE OR REPLACE PROCEDURE Preset_InsertRecord(IN pName VARCHAR(200), IN pInfo TEXT)
    INSERT INTO tblPreSet (Name, Info) VALUES (pName, pInfo);
