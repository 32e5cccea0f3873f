-- Tables of database MELSAREL_Automation that PackageList maps, for PostgreSQL behind the SQL Server
-- stand-in (stubs/SqlServer). Names are quoted so their case stays.
CREATE SCHEMA IF NOT EXISTS dbo;

CREATE TABLE IF NOT EXISTS dbo."Package_Group" (
    "GroupID" serial PRIMARY KEY,
    "Modul" varchar(50) NOT NULL,
    "GroupCode" varchar(50) NOT NULL,
    "PackageContent" text,
    "Price" numeric(18,2),
    "Enabled" boolean
);

CREATE TABLE IF NOT EXISTS dbo."Package_Form" (
    "BitOrder" int,
    "ByteOrder" int,
    "GenBitOrder" int,
    "PackageCode" varchar(150),
    "ModuleName" varchar(50),
    "IsCreditOrLifs" boolean,
    "IsStandard" boolean,
    "Enable" boolean,
    "PackageGroupID" int,
    "Credit" int
);

CREATE TABLE IF NOT EXISTS dbo."Package_Form_Plus" (
    "PackageID" serial PRIMARY KEY,
    "PackageTypeID" int,
    "PackageName" varchar(150),
    "PackageCode" varchar(150),
    "Applications" text,
    "StartVersion" varchar(12),
    "UserID" int,
    "BitOrder" int,
    "AppType" boolean,
    "Enable" boolean,
    "Add1" varchar(250),
    "Add2" varchar(250),
    "Add3" varchar(250),
    "RegisterDate" timestamp,
    "Credit" int,
    "Description" text,
    "IsStandard" boolean,
    "ByteOrder" int,
    "ModuleName" varchar(50),
    "GenBitOrder" int,
    "Experience" text,
    "IsPublished" boolean,
    "IsCreditConfirm" boolean,
    "DescriptionEng" text,
    "ExperienceEng" text,
    "Detail" text,
    "ColorState" varchar(20),
    "PackageNameEng" varchar(150),
    "CategoryName" varchar(50),
    "PublishDate" timestamp,
    "DetailEng" text,
    "PriceEuro" numeric(8,2),
    "PriceDollar" numeric(8,2),
    "PriceTL" numeric(8,2),
    "PackageOrjID" int,
    "Requirements" text,
    "UpdateDate" timestamp,
    "WhatisNew" text,
    "Comparison" text,
    "PackageGroupID" int,
    "IsCreditOrLifs" boolean,
    "IsStandardPr" boolean,
    "IsNoSale" boolean,
    "SystemName" text,
    "ChipName" varchar(50),
    "CreditDetail" text
);
