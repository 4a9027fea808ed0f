-- dalneNor's tables: HWA01 volumes, HWA02 members, HWA03 spouses.
-- Names are stored as hwClass.CharacterToCoding stores them.
CREATE TABLE HWA01 (
    FID int NOT NULL,
    A0100 int NOT NULL,
    A0101 nvarchar(255),
    A0102 nvarchar(255),
    A0107 int
);

CREATE TABLE HWA02 (
    hwID int identity(1,1) PRIMARY KEY,
    ID int,
    FID int NOT NULL,
    MID int NOT NULL,
    A0200 int NOT NULL,
    A0201 nvarchar(255),
    A0202 nvarchar(255),
    A0203 nvarchar(255),
    A0204 nvarchar(10),
    A0207 int,
    A0208 nvarchar(255),
    A0209 int,
    A0210 nvarchar(10),
    A0211 nvarchar(255),
    A0212 nvarchar(255),
    A0213 nvarchar(20),
    A0214 nvarchar(20),
    A0215 nvarchar(20),
    A0216 nvarchar(255),
    A0217 int,
    A0218 int,
    A0219 int,
    A0220 nvarchar(255),
    A0222 nvarchar(255),
    A0223 nvarchar(255),
    A0224 nvarchar(50),
    A0225 nvarchar(50),
    A0226 int,
    A0227 nvarchar(50),
    A0228 nvarchar(10),
    A0230 nvarchar(1000)
);

CREATE TABLE HWA03 (
    ID int NOT NULL,
    FID int NOT NULL,
    A0300 int,
    MID int NOT NULL,
    A0301 nvarchar(255),
    A0302 nvarchar(50),
    A0307 nvarchar(255),
    A0308 nvarchar(255),
    A0309 nvarchar(50),
    A0310 nvarchar(255),
    A0311 nvarchar(50),
    A0312 nvarchar(255),
    A0313 nvarchar(20),
    A0314 nvarchar(10),
    A0315 nvarchar(20),
    A0316 nvarchar(255),
    A0317 nvarchar(50),
    A0318 nvarchar(10),
    A0319 nvarchar(255)
);

-- One volume of family 0 (第一卷, 始祖卷) and its first member (始祖).
INSERT INTO HWA01 (FID, A0100, A0101, A0102, A0107) VALUES (0, 1, '02c7b004e77530', '0cb59567977530', 1);
INSERT INTO HWA02 (ID, FID, MID, A0200, A0201, A0204, A0207, A0210, A0217, A0218, A0219, A0228) VALUES (1, 0, 1, 1, '0cb5956790', '1', 1, '1', 0, 0, 1, '名');
