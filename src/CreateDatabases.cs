/*
 * Sets up the MySQL/MariaDB storage for the administration tool and seeds a default form
 * definition named 'standard'. First it creates eight databases, then their tables, through one
 * shared DatabaseConnect instance. Every statement uses IF NOT EXISTS, and every seed insert is
 * guarded by a SELECT, so running it again on an existing server adds nothing new. The seeding has
 * to run in order: the 'standard' row in formIndexTable is written and read back first, and its
 * numeric index is then stamped into the attributes, insensitive and permissions rows.
 */
using System;

namespace RazorAdministrationTool
{
    class CreateDatabases
    {
        /// <summary>
        /// Runs the whole schema build and seeding in a single pass with no parameters and no
        /// return value. A failure from any DatabaseConnect call is not caught here, so it stops
        /// every step that comes after it.
        /// </summary>
        public void CreateAllDatabasesAndTables()
        {
            // The same connection helper serves every step, and each call names its target
            // database explicitly.
            DatabaseConnect db = new DatabaseConnect();

            // Create all databases
            string theQuery = "CREATE DATABASE IF NOT EXISTS `rz_Licensing`";
            // The databases must exist before any table call below, because each db.Create call
            // names the database it writes into.
            db.CreateDatabase(theQuery);
            theQuery = "CREATE DATABASE IF NOT EXISTS `rz_LoginData`";
            db.CreateDatabase(theQuery);
            theQuery = "CREATE DATABASE IF NOT EXISTS `rz_RazorUniverses`";
            db.CreateDatabase(theQuery);
            theQuery = "CREATE DATABASE IF NOT EXISTS `rz_UniverseAttributes`";
            db.CreateDatabase(theQuery);
            theQuery = "CREATE DATABASE IF NOT EXISTS `rz_UniverseConfigs`";
            db.CreateDatabase(theQuery);
            theQuery = "CREATE DATABASE IF NOT EXISTS `rz_VersionsMapping`";
            db.CreateDatabase(theQuery);
            theQuery = "CREATE DATABASE IF NOT EXISTS `rz_Baselines`";
            db.CreateDatabase(theQuery);
            theQuery = "CREATE DATABASE IF NOT EXISTS `rz_CustomConfigurations`";
            db.CreateDatabase(theQuery);
            // The `test` database is removed here, and IF EXISTS keeps this harmless when it is
            // already gone.
            db.DropDatabase("DROP DATABASE IF EXISTS `test`");



            // rz_CustomConfigurations
            string createTable = "CREATE TABLE IF NOT EXISTS `formIndexTable` (";
            // Each fragment ends in a comma-space or a space, so the joined statement stays valid
            // SQL. The same pattern is used for every table below.
            createTable += "`index` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`formName` VARCHAR(128) NOT NULL DEFAULT '0' COLLATE 'utf8_general_ci', ";
            createTable += "PRIMARY KEY(`index`) USING BTREE, ";
            // The unique index on formName allows only one 'standard' row. The REPLACE INTO
            // further down depends on this uniqueness to decide which row to overwrite.
            createTable += "UNIQUE INDEX `formName` (`formName`) USING BTREE) ";
            createTable += "COLLATE = 'utf8_general_ci' ENGINE = InnoDB AUTO_INCREMENT = 1;";
            // formIndexTable must be created before the SELECT on it further down, which reads
            // back the 'standard' index.
            db.Create("rz_CustomConfigurations", createTable);

            // Holds one row per field on a form. The row is linked to its form only by the
            // formName text and the formIndex number, and no foreign key enforces that link.
            createTable = "CREATE TABLE IF NOT EXISTS `attributes` (";
            createTable += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`formName` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`formIndex` INT(11) NOT NULL DEFAULT '0', ";
            createTable += "`AttributeType` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`AttributeLabel` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`AttributeLength` INT(11) NOT NULL DEFAULT '0', ";
            createTable += "`AttributeState` INT(11) NOT NULL DEFAULT '0', ";
            // For choice-type and text-pane fields, MultiLines stores a comma-separated option
            // list or a caption, as the seed rows show. The '0' default applies only when an
            // insert leaves it out.
            createTable += "`MultiLines` VARCHAR(256) NOT NULL DEFAULT '0' COLLATE 'utf8_general_ci', ";
            createTable += "`DateFormat` VARCHAR(256) NOT NULL DEFAULT '0' COLLATE 'utf8_general_ci', ";
            // xLocation and yLocation hold the field's placement on the form, for example Title at
            // 10, 20 in the seed data.
            createTable += "`xLocation` INT(11) NOT NULL DEFAULT '0', ";
            createTable += "`yLocation` INT(11) NOT NULL DEFAULT '0', ";
            createTable += "PRIMARY KEY(`id`) USING BTREE) COLLATE = 'utf8_general_ci' ";
            createTable += "ENGINE = InnoDB AUTO_INCREMENT = 1;";
            db.Create("rz_CustomConfigurations", createTable);

            // Each row names a form, a state value and a field label, which ties a field to one
            // state of the 'State' attribute.
            createTable = "CREATE TABLE IF NOT EXISTS `insensitive` (";
            createTable += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`formName` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`formIndex` INT(11) NOT NULL DEFAULT '0', ";
            createTable += "`theAttribute` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`theValueOrState` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`theUsersRights` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`theInsensitiveField` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "PRIMARY KEY(`id`) USING BTREE) COLLATE = 'utf8_general_ci' ENGINE = InnoDB AUTO_INCREMENT = 1;";
            db.Create("rz_CustomConfigurations", createTable);

            // Each row holds a state transition, StateFrom to StateTo, with who may make it and an
            // email value.
            createTable = "CREATE TABLE IF NOT EXISTS `permissions` (";
            createTable += "`id` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`formName` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`formIndex` INT(11) NOT NULL DEFAULT '0', ";
            createTable += "`StateFrom` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`StateTo` VARCHAR(128) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`ByWHo` VARCHAR(512) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "`Email` VARCHAR(512) NOT NULL DEFAULT '' COLLATE 'utf8_general_ci', ";
            createTable += "PRIMARY KEY(`id`) USING BTREE) COLLATE = 'utf8_general_ci' ENGINE = InnoDB AUTO_INCREMENT = 1;";
            db.Create("rz_CustomConfigurations", createTable);


            // rz_Licensing Tables!!!!
            createTable = "CREATE TABLE IF NOT EXISTS `currentUsers` ";
            createTable += "(`key` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`userLoggedIn` VARCHAR(50) NOT NULL DEFAULT '0', ";
            createTable += "`server` VARCHAR(50) NULL DEFAULT NULL, ";
            createTable += "`universe` VARCHAR(50) NULL DEFAULT NULL, ";
            createTable += "`whichClient` VARCHAR(50) NULL DEFAULT NULL, ";
            // timeLastAccessed may be NULL, unlike the ON UPDATE timestamp in userInfo.
            createTable += "`timeLastAccessed` TIMESTAMP NULL DEFAULT NULL, ";
            createTable += "PRIMARY KEY(`key`)) ";
            createTable += "COMMENT = 'This table contains who is logged in and the timestamp of when last accessed' ";
            createTable += "COLLATE = 'utf8_general_ci' ";
            createTable += "ENGINE = InnoDB ";
            createTable += "AUTO_INCREMENT = 1;";
            db.Create("rz_Licensing", createTable);

            // rz_LoginData Table!!!!
            createTable = "CREATE TABLE IF NOT EXISTS `authentication` ";
            createTable += "(`id` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`Mode` INT(11) NULL NOT NULL DEFAULT 0, ";
            createTable += "`ActiveDirectoryDomain` VARCHAR(150) NULL DEFAULT NULL, ";
            createTable += "`LDAPServer` VARCHAR(150) NULL DEFAULT NULL, ";
            createTable += "`LDAPPort` INT(11) NULL DEFAULT NULL, ";
            createTable += "`LDAPContainer` VARCHAR(256) NULL DEFAULT NULL, ";
            createTable += "PRIMARY KEY(`id`)) ";
            createTable += "COLLATE = 'utf8_general_ci' ";
            createTable += "ENGINE = InnoDB;";
            db.Create("rz_LoginData", createTable);

            // rz_Licensing Table 2
            createTable = "CREATE TABLE IF NOT EXISTS `serverLicense` ";
            createTable += "(`key` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`hostName` VARCHAR(256) NULL DEFAULT NULL, ";
            // hostKey is capped at 10 characters, and the four serverKey columns at 50 characters
            // each.
            createTable += "`hostKey` VARCHAR(10) NULL DEFAULT NULL, ";
            createTable += "`serverKey1` VARCHAR(50) NULL DEFAULT NULL, ";
            createTable += "`serverKey2` VARCHAR(50) NULL DEFAULT NULL, ";
            createTable += "`serverKey3` VARCHAR(50) NULL DEFAULT NULL, ";
            createTable += "`serverKey4` VARCHAR(50) NULL DEFAULT NULL, ";
            createTable += "`usersLoggedIn` INT(32) UNSIGNED NULL DEFAULT NULL, ";
            createTable += "`issueWeaver` TINYINT(4) NULL DEFAULT NULL, ";
            createTable += "PRIMARY KEY(`key`)) ";
            createTable += "COLLATE = 'utf8_general_ci' ";
            createTable += "ENGINE = InnoDB ";
            createTable += "AUTO_INCREMENT = 1;";
            db.Create("rz_Licensing", createTable);

            // rz_LoginData Table 2
            createTable = "CREATE TABLE IF NOT EXISTS `userInfo` ";
            createTable += "(`key` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`UserID` VARCHAR(50) NOT NULL DEFAULT '0', ";
            createTable += "`Passwd` VARCHAR(50) NOT NULL DEFAULT '0', ";
            createTable += "`DoesPasswordExpire` INT(11) NOT NULL DEFAULT 0, ";
            createTable += "`HowManyDaysIfSetToExpire` INT(11) NOT NULL DEFAULT 0, ";
            // With ON UPDATE current_timestamp(), any UPDATE to a userInfo row resets ExpireDate
            // to the current time, unless that statement sets ExpireDate itself.
            createTable += "`ExpireDate` TIMESTAMP NOT NULL DEFAULT current_timestamp() ON UPDATE current_timestamp(), ";
            createTable += "`Role` VARCHAR(50) NOT NULL DEFAULT 'User', ";
            // RazorGroup has no DEFAULT, so any insert into userInfo should supply it.
            createTable += "`RazorGroup` VARCHAR(50) NOT NULL, ";
            createTable += "PRIMARY KEY(`key`)) ";
            createTable += "COMMENT = 'This is where the local users are authenicated at' ";
            createTable += "COLLATE = 'utf8_general_ci' ";
            createTable += "ENGINE = InnoDB ";
            createTable += "AUTO_INCREMENT = 1;";
            db.Create("rz_LoginData", createTable);

            // rz_RazorUniverses Tables!!!!
            createTable = "CREATE TABLE IF NOT EXISTS `razorHosts` ";
            createTable += "(`serverID` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`servers` VARCHAR(250) NULL DEFAULT NULL, ";
            createTable += "PRIMARY KEY(`serverID`)) ";
            createTable += "COMMENT = 'All Razor Servers are here' ";
            createTable += "COLLATE = 'utf8_general_ci' ";
            createTable += "ENGINE = InnoDB ";
            createTable += "AUTO_INCREMENT = 1;";
            db.Create("rz_RazorUniverses", createTable);

            // rz_RazorUniverses Table 2
            createTable = "CREATE TABLE IF NOT EXISTS `universes` ";
            createTable += "(`universeID` INT(11) NOT NULL AUTO_INCREMENT, ";
            createTable += "`hostID` INT(11) NULL DEFAULT NULL, ";
            // This table and its universe column use utf8_unicode_ci, while every other table here
            // uses utf8_general_ci.
            createTable += "`universe` VARCHAR(256) NOT NULL COLLATE 'utf8_unicode_ci', ";
            createTable += "`universeShortName` VARCHAR(50) NULL DEFAULT NULL, ";
            createTable += "`type` INT(11) NULL DEFAULT NULL, ";
            createTable += "PRIMARY KEY(`universeID`)) ";
            createTable += "COMMENT = 'All Razor Universes are in here ' ";
            createTable += "COLLATE = 'utf8_unicode_ci' ";
            createTable += "ENGINE = InnoDB ";
            createTable += "AUTO_INCREMENT = 1;";
            db.Create("rz_RazorUniverses", createTable);

            // The code treats element 0 of the Select result as the first matching row, with empty
            // meaning no match. Only in that case is 'standard' inserted.
            if (string.IsNullOrEmpty(db.Select("rz_CustomConfigurations", "formIndexTable", "*", "WHERE formName='standard'")[0]))
            {
                // If the row already exists, REPLACE deletes it and inserts a new one, which would
                // give it a fresh auto-increment index. The guard above is what prevents that.
                string theInsert = "REPLACE INTO `formIndexTable` (`formName`) VALUES ('standard')";
                db.Insert("rz_CustomConfigurations", theInsert);
            }
            // The row is read again and split on commas, and the first field, the index column, is
            // parsed. Example: on a fresh server where 'standard' is the first row, the text
            // starts with "1,", so formIndex is 1. If the text is empty or not numeric,
            // Convert.ToInt32 throws, and none of the seeding below runs.
            int formIndex = Convert.ToInt32(db.Select("rz_CustomConfigurations", "formIndexTable", "*", "WHERE formName='standard'")[0].Split(',')[0]);

            // Seeds fields only when no attribute row carries this formIndex. LIMIT 1 is enough,
            // since only existence matters.
            if (string.IsNullOrEmpty(db.Select("rz_CustomConfigurations", "attributes", "formIndex", "WHERE formIndex=" + formIndex + " LIMIT 1")[0]))
            {
                // Populate the attributes table
                string theInsert = "REPLACE INTO `attributes` (`formName`, `formIndex`, `AttributeType`, `AttributeLabel`, ";
                theInsert += "`AttributeLength`, `AttributeState`, `MultiLines`, `DateFormat`, `xLocation`, `yLocation`) VALUES ";
                // The value order follows the column list above: label, length, state, MultiLines,
                // DateFormat, x, y. A single space stands in for unused text columns.
                theInsert += "('standard', " + formIndex + ", 'TEXT_FIELD', 'Title:', 75, 0, ' ', ' ', 10, 20), ";
                // For ONE_OF_MANY, the MultiLines column holds the choices as a single
                // comma-separated string.
                theInsert += "('standard', " + formIndex + ", 'ONE_OF_MANY', 'Request Type:', 0, 0, 'Bug Report, Enhancement, Documentation', ' ', 10, 50), ";
                theInsert += "('standard', " + formIndex + ", 'ONE_OF_MANY', 'Priority:', 0, 0, 'Low, Medium, High, Urgent', ' ', 10, 90), ";
                theInsert += "('standard', " + formIndex + ", 'TEXT_FIELD', 'Submitters Email:', 50, 0, ' ', ' ', 10, 125), ";
                theInsert += "('standard', " + formIndex + ", 'TEXT_FIELD', 'Submitters Name:', 50, 0, ' ', ' ', 10, 150), ";
                // This row shares yLocation 150 with Submitters Name but sits at xLocation 375.
                theInsert += "('standard', " + formIndex + ", 'TEXT_FIELD', 'Contact Number:', 25, 0, ' ', ' ', 375, 150), ";
                // TIME_STAMP is the only field type seeded with a DateFormat, here 'dd MMM yyyy'.
                theInsert += "('standard', " + formIndex + ", 'TIME_STAMP', 'DateRequired:', 0, 0, ' ', 'dd MMM yyyy', 10, 180), ";
                // These four values are the states that the insensitive and permissions rows below
                // refer to by name.
                theInsert += "('standard', " + formIndex + ", 'STATE', 'State:', 0, 0, 'Submitted, Rejected, Approved, Closed', ' ', 10, 225), ";
                theInsert += "('standard', " + formIndex + ", 'TEXT_FIELD', 'Assigned To:', 50, 0, ' ', ' ', 10, 375), ";
                theInsert += "('standard', " + formIndex + ", 'TEXT_FIELD', 'Assignees Email:', 50, 0, ' ', ' ', 10, 400), ";
                // X_OF_MANY uses the same comma-separated option string as ONE_OF_MANY.
                theInsert += "('standard', " + formIndex + ", 'X_OF_MANY', 'Scope:', 0, 0, 'Code, Hardware Update, Driver Update, Software Quality Assurance, Software / Hardware Testing', ' ', 10, 425), ";
                // The two TEXT_PANE rows are placed at 0, 0, and MultiLines holds the pane
                // caption.
                theInsert += "('standard', " + formIndex + ", 'TEXT_PANE', 'TEXT1', 0, 0, 'Bug Report or Request', ' ', 0, 0), ";
                theInsert += "('standard', " + formIndex + ", 'TEXT_PANE', 'TEXT2', 0, 0, 'Resolution', ' ', 0, 0)";
                db.Insert("rz_CustomConfigurations", theInsert);
            }

            // Uses the same existence check as the attributes block, applied to the insensitive
            // table.
            if (string.IsNullOrEmpty(db.Select("rz_CustomConfigurations", "insensitive", "formIndex", "WHERE formIndex=" + formIndex + " LIMIT 1")[0]))
            {
                // Insert the 'insensitive' data
                string theInsert = "REPLACE INTO `insensitive` (`formName`, `formIndex`, `theAttribute`, `theValueOrState`, `theUsersRights`, `theInsensitiveField`) VALUES ";
                // Eighteen rows in all: four for Submitted, ten for Rejected and four for
                // Approved. Closed has none. Every row uses '*' in theUsersRights.
                theInsert += "('standard', " + formIndex + ", 'State', 'Submitted', '*', 'Assignees Email:') ,";
                theInsert += "('standard', " + formIndex + ", 'State', 'Submitted', '*', 'Assigned To:') ,";
                theInsert += "('standard', " + formIndex + ", 'State', 'Submitted', '*', 'Scope:') ,";
                theInsert += "('standard', " + formIndex + ", 'State', 'Submitted', '*', 'Resolution:'), ";
                // Each entry pairs a state value with the field label it names in
                // theInsensitiveField.
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Title:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Request Type:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Priority:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Submitters Email:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Submitters Name:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Contact Number:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'DateRequired:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Assigned To:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Assignees Email:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Rejected', '*', 'Bug Report or Request:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Approved', '*', 'Title:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Approved', '*', 'Request Type:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Approved', '*', 'Priority:'), ";
                theInsert += "('standard', " + formIndex + ", 'State', 'Approved', '*', 'Bug Report or Request:')";
                // All eighteen rows go in as one multi-row statement.
                db.Insert("rz_CustomConfigurations", theInsert);
            }

            // Uses the same existence check again, so permissions are seeded only once for this
            // form index.
            if (string.IsNullOrEmpty(db.Select("rz_CustomConfigurations", "permissions", "formIndex", "WHERE formIndex=" + formIndex + " LIMIT 1")[0]))
            {
                string theInsert = "REPLACE INTO `permissions` (`formName`, `formIndex`, `StateFrom`, `StateTo`, `ByWho`, `Email`) VALUES ";
                // Only one transition is seeded: Submitted to Submitted, for '*' and with an empty
                // email.
                theInsert += "('standard', " + formIndex + ", 'Submitted', 'Submitted', '*', '')";
                db.Insert("rz_CustomConfigurations", theInsert);
            }
        }
    }
}
