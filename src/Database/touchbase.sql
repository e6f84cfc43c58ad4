-- Tables and stored procedures of the members' directory, in their plainest working form.
-- Loaded by scripts/setup.sh with the mariadb client; safe to load again.

CREATE TABLE IF NOT EXISTS country_master (
  country_master_id INT AUTO_INCREMENT PRIMARY KEY,
  country_master_name VARCHAR(100),
  country_code VARCHAR(10),
  GMT_Opt VARCHAR(10),
  GMT_Time TIME NULL
);

CREATE TABLE IF NOT EXISTS states_master (
  pk_state_code INT AUTO_INCREMENT PRIMARY KEY,
  state_name VARCHAR(100),
  country_code VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS main_member_master (
  pk_main_member_master_id INT AUTO_INCREMENT PRIMARY KEY,
  member_name VARCHAR(200),
  member_mobile VARCHAR(20),
  fk_country_id INT NULL,
  ProfilePic_Path VARCHAR(500),
  member_emailid VARCHAR(200),
  IMEI_No VARCHAR(100),
  DeviceToken VARCHAR(500),
  Device_name VARCHAR(100),
  versionNo VARCHAR(20),
  registerForChat TINYINT(1) NULL,
  type TINYINT NULL,
  creation_date DATETIME NULL,
  created_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  modification_by INT NULL,
  deletion_date DATETIME NULL,
  deleted_by INT NULL,
  isdeleted TINYINT(1) NULL DEFAULT 0,
  emailid VARCHAR(200),
  pri_mailid VARCHAR(200),
  fk_service_id INT NULL
);

CREATE TABLE IF NOT EXISTS member_master_profile (
  pk_member_master_profile_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_group_master_id INT NOT NULL,
  fk_main_member_master_id INT NOT NULL,
  member_name VARCHAR(200),
  blood_Group VARCHAR(10),
  member_date_of_issue DATETIME NULL,
  member_phone_no VARCHAR(20),
  fk_country_ID INT NULL,
  member_mobile_no VARCHAR(20),
  secondry_mobile_no VARCHAR(20),
  member_fax_no VARCHAR(20),
  group_category VARCHAR(100),
  member_email_id VARCHAR(200),
  member_date_of_birth DATETIME NULL,
  member_family_photo_path VARCHAR(500),
  member_profile_photo_path VARCHAR(500),
  member_profile_status VARCHAR(50),
  member_date_of_wedding DATETIME NULL,
  designation VARCHAR(200),
  BusinessName VARCHAR(200),
  member_buss_email VARCHAR(200),
  user_role VARCHAR(50),
  app_device_token_id VARCHAR(500),
  device_name VARCHAR(100),
  notification_enable VARCHAR(10),
  metataging VARCHAR(500),
  IsBussDetailVisible INT NULL,
  IsPersonalDetailVisible INT NULL,
  IsFamilyDetailVisi1ble INT NULL,
  IsMobileVisible INT NULL,
  IsEmailVisible INT NULL,
  IdentificationCode VARCHAR(50),
  registerForChat TINYINT NULL,
  creation_date DATETIME NULL,
  created_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  modification_by INT NULL,
  deletion_date DATETIME NULL,
  deleted_by INT NULL,
  isdeleted TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS group_modules (
  pk_group_modules_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_group_master_id INT NULL,
  fk_module_master_id INT NULL,
  module_newname VARCHAR(200),
  module_oldname VARCHAR(200),
  module_image VARCHAR(500),
  module_priority INT NULL,
  creation_date DATETIME NULL,
  created_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  modification_by INT NULL,
  deletion_date DATETIME NULL,
  deleted_by INT NULL,
  isdeleted TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS service_category_master (
  pk_category_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_group_id INT NULL,
  fk_module_id INT NULL,
  category_name VARCHAR(200),
  created_by INT NULL,
  creation_date DATETIME NULL,
  modification_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  deleted_by INT NULL,
  deletion_date DATETIME NULL,
  isdeleted TINYINT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS rank_master (
  pk_rank_id INT AUTO_INCREMENT PRIMARY KEY,
  rankname VARCHAR(100),
  created_by INT NULL,
  creation_date DATETIME NULL,
  modification_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  deleted_by INT NULL,
  deletion_date DATETIME NULL,
  isdeleted TINYINT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS designation_master (
  pk_designation_id INT AUTO_INCREMENT PRIMARY KEY,
  designation VARCHAR(200),
  created_by INT NULL,
  creation_date DATETIME NULL,
  modification_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  deleted_by INT NULL,
  deletion_date DATETIME NULL,
  isdeleted TINYINT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS group_admin_members (
  pk_group_admin_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_main_member_master_id INT NULL,
  pwd VARCHAR(100),
  fk_country_master_id INT NULL,
  mobile_no VARCHAR(20),
  user_Role VARCHAR(50),
  created_by INT NULL,
  creation_date DATETIME NULL,
  deleted_by INT NULL,
  deletion_date DATETIME NULL,
  IsDeleted TINYINT(1) NULL DEFAULT 0,
  UserID VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS service_directory (
  pk_service_id INT AUTO_INCREMENT PRIMARY KEY,
  transaction_id VARCHAR(50),
  fk_group_id INT NULL,
  fk_module_id INT NULL,
  fk_category_id INT NULL,
  employee_code VARCHAR(50),
  member_name VARCHAR(200),
  regional_head INT NULL,
  description VARCHAR(500),
  `rank` VARCHAR(100),
  image VARCHAR(500),
  country_code1 VARCHAR(10),
  mobile_no1 VARCHAR(20),
  country_code2 VARCHAR(10),
  mobile_no2 VARCHAR(20),
  country_code3 VARCHAR(10),
  mobile_no3 VARCHAR(20),
  country_code4 VARCHAR(10),
  mobile_no4 VARCHAR(20),
  pax_no VARCHAR(20),
  email VARCHAR(200),
  email2 VARCHAR(200),
  keywords VARCHAR(500),
  address VARCHAR(500),
  adress_country VARCHAR(100),
  city VARCHAR(100),
  state VARCHAR(100),
  zipcode VARCHAR(20),
  latitude VARCHAR(50),
  longitude VARCHAR(50),
  website VARCHAR(200),
  remark TEXT,
  created_by INT NULL,
  creation_date DATETIME NULL,
  modification_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  deleted_by INT NULL,
  deletion_date DATETIME NULL,
  isdeleted INT NULL DEFAULT 0,
  faxcountry_code VARCHAR(10),
  rank_id INT NULL
);

CREATE TABLE IF NOT EXISTS service_directory_temp (
  pk_service_id INT AUTO_INCREMENT PRIMARY KEY,
  transaction_id VARCHAR(50),
  fk_group_id INT NULL,
  fk_module_id INT NULL,
  fk_category_id INT NULL,
  employee_code VARCHAR(50),
  member_name VARCHAR(200),
  regional_head INT NULL,
  description VARCHAR(500),
  image VARCHAR(500),
  country_code1 VARCHAR(10),
  mobile_no1 VARCHAR(20),
  country_code2 VARCHAR(10),
  mobile_no2 VARCHAR(20),
  country_code3 VARCHAR(10),
  mobile_no3 VARCHAR(20),
  country_code4 VARCHAR(10),
  mobile_no4 VARCHAR(20),
  pax_no VARCHAR(20),
  email VARCHAR(200),
  email2 VARCHAR(200),
  keywords VARCHAR(500),
  address VARCHAR(500),
  adress_country VARCHAR(100),
  city VARCHAR(100),
  state VARCHAR(100),
  zipcode VARCHAR(20),
  latitude VARCHAR(50),
  longitude VARCHAR(50),
  website VARCHAR(200),
  created_by INT NULL,
  creation_date DATETIME NULL,
  modification_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  deleted_by INT NULL,
  deletion_date DATETIME NULL,
  isdeleted INT NULL DEFAULT 0,
  status INT NULL,
  employeestatus VARCHAR(20),
  faxcountry_code VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS service_directory_details (
  pk_service_details INT AUTO_INCREMENT PRIMARY KEY,
  fk_service_directory INT NOT NULL,
  fk_designation INT NULL,
  created_datetime DATETIME NULL,
  modify_datetime DATETIME NULL,
  deletation_datetime DATETIME NULL,
  isdeleted INT NULL DEFAULT 0,
  mobile_no VARCHAR(20),
  approve_designation INT NULL
);

CREATE TABLE IF NOT EXISTS degisnation_master_details (
  pk_degisnation_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_module_id INT NULL,
  fk_category_id VARCHAR(50),
  regional_head INT NULL,
  mobile_no1 VARCHAR(20),
  email VARCHAR(200),
  keywords VARCHAR(500),
  address VARCHAR(500),
  city VARCHAR(100),
  state VARCHAR(100),
  adress_country VARCHAR(100),
  zipcode VARCHAR(20),
  isdeleted INT NULL DEFAULT 0,
  pax_no VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS group_dynamic_fields (
  pk_fieldID INT AUTO_INCREMENT PRIMARY KEY,
  fk_group_master_id INT NULL,
  Field_Title VARCHAR(200),
  Field_Type VARCHAR(50),
  Field_category VARCHAR(50),
  Created_By INT NULL,
  Created_on DATETIME NULL,
  Modified_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  Isdeleted INT NULL DEFAULT 0,
  deleted_by INT NULL,
  deleted_on DATETIME NULL,
  IsEditableByMember TINYINT NULL,
  OrderNo INT NULL
);

CREATE TABLE IF NOT EXISTS member_profile_dynamic_fields (
  pk_fieldValueID INT AUTO_INCREMENT PRIMARY KEY,
  fk_MemberProfileID INT NULL,
  fk_DynamicFieldID INT NULL,
  fieldValue VARCHAR(1000),
  creation_date DATETIME NULL,
  created_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  modified_by INT NULL,
  deletion_date DATETIME NULL,
  deleted_by INT NULL
);

CREATE TABLE IF NOT EXISTS member_family_master (
  pk_member_family_master_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_main_member_master_id INT NULL,
  member_name VARCHAR(200),
  member_relationship VARCHAR(50),
  member_contact_no VARCHAR(20),
  member_date_of_birth DATETIME NULL,
  member_date_of_wedding DATETIME NULL,
  member_blood_group VARCHAR(10),
  EmailId VARCHAR(200),
  particulars VARCHAR(500),
  creation_date DATETIME NULL,
  created_by INT NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  modification_by INT NULL,
  deletion_date DATETIME NULL,
  deleted_by INT NULL,
  isdeleted TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS member_address_detail (
  pk_address_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_member_profile_id INT NULL,
  fk_group_master_id INT NULL,
  Address VARCHAR(500),
  fk_city_id VARCHAR(100),
  fk_state_id VARCHAR(100),
  fk_country_id INT NULL,
  pincode VARCHAR(20),
  phone_no VARCHAR(20),
  fax VARCHAR(20),
  Address_Type VARCHAR(50),
  created_on DATETIME NULL,
  created_By INT NULL,
  modified_on DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  modified_by INT NULL,
  Isdeleted INT NULL DEFAULT 0,
  deletion_date DATETIME NULL,
  deleted_by INT NULL,
  BusinessName VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS member_log (
  pk_member_log_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_member_master_profile_id INT NOT NULL,
  fk_module_master_id INT NOT NULL,
  visit_date_time DATETIME NOT NULL,
  creation_date DATETIME NOT NULL,
  created_by INT NOT NULL,
  modification_date DATETIME NOT NULL,
  modification_by INT NOT NULL,
  deletion_date DATETIME NULL,
  deleted_by INT NULL,
  isdeleted TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tbl_exceptoinlog (
  pk_ExceptionAutoID INT AUTO_INCREMENT PRIMARY KEY,
  excep_CurrentPageName VARCHAR(200),
  excep_CurrentFunctionName VARCHAR(200),
  excep_InnerException TEXT,
  excep_Message TEXT,
  excep_StackTrace TEXT,
  excep_Recorddate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS touchbase_versionmaster (
  pk_VID INT AUTO_INCREMENT PRIMARY KEY,
  Android VARCHAR(20),
  IOS VARCHAR(20),
  DotNetVersion VARCHAR(20),
  Description VARCHAR(500),
  Creation_date DATETIME NULL,
  URL VARCHAR(500),
  Android_Latest INT NULL,
  IOS_Latest INT NULL
);

CREATE TABLE IF NOT EXISTS tb_touchbase_members (
  pk_service_id INT PRIMARY KEY,
  last_profile_view_time DATETIME NULL,
  profile_open_remark VARCHAR(1000)
);

-- A group's attendance records.
CREATE TABLE IF NOT EXISTS attendance (
  pk_attendance_id INT AUTO_INCREMENT PRIMARY KEY,
  fk_group_id INT NOT NULL,
  member_name VARCHAR(200),
  attendance_date DATE NOT NULL,
  isdeleted INT NULL DEFAULT 0
);

-- Improvement suggestions; member_profile_ids lists the profiles they are sent to.
CREATE TABLE IF NOT EXISTS improvement_master (
  pk_improvement_id INT AUTO_INCREMENT PRIMARY KEY,
  impr_type VARCHAR(50),
  impr_title VARCHAR(500),
  impr_desc TEXT,
  fk_member_profile_id INT NULL,
  fk_group_id INT NULL,
  member_profile_ids VARCHAR(1000),
  impr_image VARCHAR(500),
  publish_date DATETIME NULL,
  expiry_date DATETIME NULL,
  send_sms_all VARCHAR(5),
  send_sms_non_smartph VARCHAR(5),
  creation_date DATETIME NULL,
  modification_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  isdeleted INT NULL DEFAULT 0
);

DELIMITER $$

-- The main member registered with that mobile and country, then the profiles tied to it; keeps
-- the device token.
CREATE OR REPLACE PROCEDURE V1_USPGetMemberList(IN mobileNo VARCHAR(20), IN countryCode VARCHAR(10), IN deviceToken VARCHAR(500))
BEGIN
  UPDATE main_member_master m SET m.DeviceToken = deviceToken
   WHERE m.member_mobile = mobileNo AND m.fk_country_id = countryCode AND COALESCE(m.isdeleted,0) = 0 AND COALESCE(deviceToken,'') <> '';
  SELECT m.pk_main_member_master_id AS masterUID, m.member_name, m.member_mobile, m.fk_country_id, m.member_emailid
    FROM main_member_master m
   WHERE m.member_mobile = mobileNo AND m.fk_country_id = countryCode AND COALESCE(m.isdeleted,0) = 0;
  SELECT p.pk_member_master_profile_id AS profileId, p.fk_group_master_id AS groupId, p.member_name, p.fk_main_member_master_id AS masterUID
    FROM member_master_profile p INNER JOIN main_member_master m ON m.pk_main_member_master_id = p.fk_main_member_master_id
   WHERE m.member_mobile = mobileNo AND m.fk_country_id = countryCode AND COALESCE(m.isdeleted,0) = 0 AND COALESCE(p.isdeleted,0) = 0;
END$$

-- Updates the main member with that mobile and country, or registers one; MemberId is the id of
-- the member's service directory entry, NULL when there is none.
CREATE OR REPLACE PROCEDURE V1_USPUpdateMainProfile(INOUT masterId DECIMAL(18,0), IN memberName VARCHAR(200), IN mobileNo VARCHAR(20), IN countryId INT,
  IN memberEmailId VARCHAR(200), IN deviceToken VARCHAR(500), IN deviceName VARCHAR(100), IN imeiNo VARCHAR(100), IN versionNo VARCHAR(20),
  INOUT isExists VARCHAR(5), INOUT isNew VARCHAR(5), INOUT MemberId DECIMAL(18,0))
BEGIN
  SET masterId = (SELECT m.pk_main_member_master_id FROM main_member_master m
                   WHERE m.member_mobile = mobileNo AND m.fk_country_id = countryId AND COALESCE(m.isdeleted,0) = 0 LIMIT 1);
  IF masterId IS NOT NULL THEN
    UPDATE main_member_master m
       SET m.DeviceToken = deviceToken, m.Device_name = deviceName, m.IMEI_No = imeiNo, m.versionNo = versionNo,
           m.member_name = IF(memberName = '', m.member_name, memberName),
           m.member_emailid = IF(memberEmailId = '', m.member_emailid, memberEmailId)
     WHERE m.pk_main_member_master_id = masterId;
    SET isExists = '1', isNew = '0';
  ELSE
    INSERT INTO main_member_master (member_name, member_mobile, fk_country_id, member_emailid, DeviceToken, Device_name, IMEI_No, versionNo, creation_date, isdeleted)
    VALUES (memberName, mobileNo, countryId, memberEmailId, deviceToken, deviceName, imeiNo, versionNo, NOW(), 0);
    SET masterId = LAST_INSERT_ID();
    SET isExists = '0', isNew = '1';
  END IF;
  SET MemberId = (SELECT sd.pk_service_id FROM service_directory sd WHERE sd.mobile_no3 = mobileNo AND COALESCE(sd.isdeleted,0) = 0 LIMIT 1);
END$$

-- Approved entries of the group and module changed after updateOn (all when it is empty).
CREATE OR REPLACE PROCEDURE V6_USPGetServiceDirectoryList(IN grpId VARCHAR(20), IN moduleId VARCHAR(20), IN updateOn VARCHAR(30))
BEGIN
  SELECT CAST(sd.pk_service_id AS CHAR) AS serviceId, sd.member_name AS memberName, sd.keywords AS designation, rm.rankname AS `rank`,
         sd.mobile_no1 AS telephoneNo1, sd.mobile_no2 AS telephoneNo2, sd.mobile_no3 AS mobileNo3, sd.mobile_no4 AS mobileNo4,
         sd.email, sd.email2, sd.address, sd.city, sd.state, sd.image
    FROM service_directory sd LEFT JOIN rank_master rm ON rm.pk_rank_id = sd.description
   WHERE sd.fk_group_id = grpId AND sd.fk_module_id = moduleId AND COALESCE(sd.isdeleted,0) = 0
     AND (COALESCE(updateOn,'') = '' OR sd.modification_date > updateOn)
   ORDER BY sd.member_name;
END$$

CREATE OR REPLACE PROCEDURE V3_USPGetServiceDirectoryDetail(IN serviceDirId VARCHAR(20))
BEGIN
  SELECT CAST(sd.pk_service_id AS CHAR) AS serviceId, sd.member_name AS memberName, sd.employee_code AS employeecode, sd.keywords AS designation,
         rm.rankname AS `rank`, CAST(sd.fk_module_id AS CHAR) AS categoryId, CAST(sd.fk_category_id AS CHAR) AS subcategoryId,
         CAST(sd.regional_head AS CHAR) AS regional_head, sd.country_code1 AS countryCode1, sd.mobile_no1 AS telephoneNo1,
         sd.country_code2 AS countryCode2, sd.mobile_no2 AS telephoneNo2, sd.country_code3 AS countryCode3, sd.mobile_no3 AS mobileNo3,
         sd.country_code4 AS countryCode4, sd.mobile_no4 AS mobileNo4, sd.faxcountry_code AS faxcountryCode, sd.pax_no AS faxno,
         sd.email, sd.email2, sd.address, sd.city, sd.state, sd.zipcode AS postalcode, sd.adress_country AS addressCountry,
         sd.latitude, sd.longitude, COALESCE(sd.image,'') AS serviceImage, '' AS serviceThumbimage
    FROM service_directory sd LEFT JOIN rank_master rm ON rm.pk_rank_id = sd.description
   WHERE sd.pk_service_id = serviceDirId AND COALESCE(sd.isdeleted,0) = 0;
END$$

-- Stores a request to add (p_service_id 0) or change an entry, waiting (status 0) for the
-- regional head; returns the name of the image sent with it, empty when none.
CREATE OR REPLACE PROCEDURE V7_USPAddServiceDirectory(IN p_created VARCHAR(20), IN p_service_id VARCHAR(20), IN p_group_id VARCHAR(20), IN p_module_id VARCHAR(20),
  IN p_member_name VARCHAR(200), IN p_description VARCHAR(500), IN p_image VARCHAR(500), IN p_country_code1 VARCHAR(10), IN p_mobile_no1 VARCHAR(20),
  IN p_country_code2 VARCHAR(10), IN p_mobile_no2 VARCHAR(20), IN p_pax_no VARCHAR(20), IN p_email VARCHAR(200), IN p_keywords VARCHAR(500),
  IN p_address VARCHAR(500), IN p_latitude VARCHAR(50), IN p_longitude VARCHAR(50), IN p_address_code VARCHAR(100), IN p_city VARCHAR(100),
  IN p_state VARCHAR(100), IN p_zipcode VARCHAR(20), IN p_website VARCHAR(200), IN p_category VARCHAR(20), IN p_country_code3 VARCHAR(10),
  IN p_mobile_no3 VARCHAR(20), IN p_country_code4 VARCHAR(10), IN p_mobile_no4 VARCHAR(20), IN p_email2 VARCHAR(200), IN p_employeecode VARCHAR(50),
  IN p_transactionid VARCHAR(50), IN p_regional_head VARCHAR(20), IN p_faxcountryCode VARCHAR(10))
BEGIN
  INSERT INTO service_directory_temp (transaction_id, fk_group_id, fk_module_id, fk_category_id, employee_code, member_name, regional_head, description, image,
      country_code1, mobile_no1, country_code2, mobile_no2, country_code3, mobile_no3, country_code4, mobile_no4, pax_no, email, email2, keywords, address,
      adress_country, city, state, zipcode, latitude, longitude, website, created_by, creation_date, isdeleted, status, employeestatus, faxcountry_code)
  VALUES (p_transactionid, NULLIF(p_group_id,''), NULLIF(p_module_id,''), NULLIF(NULLIF(p_category,''),'0'), p_employeecode, p_member_name, NULLIF(p_regional_head,''),
      p_description, NULLIF(p_image,'0'), p_country_code1, p_mobile_no1, p_country_code2, p_mobile_no2, p_country_code3, p_mobile_no3, p_country_code4, p_mobile_no4,
      p_pax_no, p_email, p_email2, p_keywords, p_address, p_address_code, p_city, p_state, p_zipcode, p_latitude, p_longitude, p_website, NULLIF(p_created,''),
      NOW(), 0, 0, IF(COALESCE(p_service_id,'0') IN ('','0'), 'New', 'Existing'), p_faxcountryCode);
  SELECT IF(p_image = '0', '', p_image) AS imgName;
END$$

CREATE OR REPLACE PROCEDURE V7_GetServiceCategoriesList(IN grpId VARCHAR(20), IN moduleId VARCHAR(20))
BEGIN
  SELECT CAST(pk_category_id AS CHAR) AS categoryId, category_name AS categoryName
    FROM service_category_master
   WHERE fk_group_id = grpId AND (COALESCE(moduleId,'') = '' OR fk_module_id = moduleId) AND COALESCE(isdeleted,0) = 0
   ORDER BY category_name;
END$$

-- Entries of the group changed since updateOn, deleted ones included, narrowed to a module and a
-- category when they are given; the sync procedures below call it.
CREATE OR REPLACE PROCEDURE V6_ServiceDirectorySync(IN grpId VARCHAR(20), IN moduleId VARCHAR(20), IN categoryId VARCHAR(20), IN updateOn VARCHAR(30))
BEGIN
  SELECT sd.pk_service_id AS serviceId, sd.fk_module_id AS moduleId, sd.fk_category_id AS categoryId, sd.member_name AS memberName, sd.employee_code AS employeecode,
         sd.keywords AS designation, rm.rankname AS `rank`, sd.mobile_no1 AS telephoneNo1, sd.mobile_no2 AS telephoneNo2, sd.mobile_no3 AS mobileNo3,
         sd.mobile_no4 AS mobileNo4, sd.email, sd.email2, sd.address, sd.city, sd.state, sd.zipcode AS postalcode, sd.image,
         COALESCE(sd.isdeleted,0) AS isDeleted, sd.modification_date AS updatedOn
    FROM service_directory sd LEFT JOIN rank_master rm ON rm.pk_rank_id = sd.description
   WHERE sd.fk_group_id = grpId AND (moduleId IS NULL OR sd.fk_module_id = moduleId) AND (categoryId IS NULL OR sd.fk_category_id = categoryId)
     AND (COALESCE(updateOn,'') = '' OR sd.modification_date > updateOn)
   ORDER BY sd.member_name;
END$$

CREATE OR REPLACE PROCEDURE V6_USPGetServiceDirectoryListSync1(IN grpId VARCHAR(20), IN moduleId VARCHAR(20), IN updateOn VARCHAR(30))
BEGIN
  CALL V6_ServiceDirectorySync(grpId, moduleId, NULL, updateOn);
END$$

CREATE OR REPLACE PROCEDURE V6_USPGetCompleteServiceDirectory(IN grpId VARCHAR(20), IN updateOn VARCHAR(30))
BEGIN
  CALL V6_ServiceDirectorySync(grpId, NULL, NULL, updateOn);
END$$

CREATE OR REPLACE PROCEDURE V6_USPGetServiceDirectoryforAndroid(IN grpId VARCHAR(20), IN moduleId VARCHAR(20), IN updateOn VARCHAR(30), IN categoryid VARCHAR(20))
BEGIN
  CALL V6_ServiceDirectorySync(grpId, moduleId, NULLIF(categoryid,''), updateOn);
END$$

-- Categories of the group changed since updateOn, deleted ones included, narrowed to a module when
-- one is given; the two category sync procedures call it.
CREATE OR REPLACE PROCEDURE V6_CategorySync(IN grpId VARCHAR(20), IN moduleId VARCHAR(20), IN updateOn VARCHAR(30))
BEGIN
  SELECT pk_category_id AS categoryId, category_name AS categoryName, fk_module_id AS moduleId, COALESCE(isdeleted,0) AS isDeleted
    FROM service_category_master
   WHERE fk_group_id = grpId AND (moduleId IS NULL OR fk_module_id = moduleId) AND (COALESCE(updateOn,'') = '' OR modification_date > updateOn)
   ORDER BY category_name;
END$$

CREATE OR REPLACE PROCEDURE V6_USPGetCategoryListSync(IN grpId VARCHAR(20), IN moduleId VARCHAR(20), IN updateOn VARCHAR(30))
BEGIN
  CALL V6_CategorySync(grpId, moduleId, updateOn);
END$$

CREATE OR REPLACE PROCEDURE V6_USPCompleteCategoryListSync(IN grpId VARCHAR(20), IN updateOn VARCHAR(30))
BEGIN
  CALL V6_CategorySync(grpId, NULL, updateOn);
END$$

-- Help-centre contacts whose name, designation or city match the text, with their telephone
-- numbers joined by commas and a phoneN column for each of them.
CREATE OR REPLACE PROCEDURE V6_AskCenterSearch(IN contant VARCHAR(200))
BEGIN
  SELECT pk_service_id AS serviceId, member_name AS memberName, keywords AS designation, city, email,
         CONCAT_WS(',', NULLIF(mobile_no1,''), NULLIF(mobile_no2,'')) AS Telephone,
         CAST('' AS CHAR(20)) AS phone0, CAST('' AS CHAR(20)) AS phone1
    FROM service_directory
   WHERE COALESCE(isdeleted,0) = 0
     AND (member_name LIKE CONCAT('%',contant,'%') OR keywords LIKE CONCAT('%',contant,'%') OR city LIKE CONCAT('%',contant,'%'))
   ORDER BY member_name;
END$$

-- A directory entry with its designations.
CREATE OR REPLACE PROCEDURE GetMemberProfile(IN p_MemberId VARCHAR(20))
BEGIN
  SELECT sd.pk_service_id, sd.member_name, sd.mobile_no1 AS Teleno, sd.mobile_no3 AS Mobileno, COALESCE(sd.email,'') AS email, sd.remark,
         dm.pk_degisnation_id, dm.keywords, dm.address, dm.city, sm.state_name AS state, dm.zipcode
    FROM service_directory sd
    LEFT JOIN service_directory_details sdd ON sdd.fk_service_directory = sd.pk_service_id AND COALESCE(sdd.isdeleted,0) = 0
    LEFT JOIN degisnation_master_details dm ON dm.pk_degisnation_id = sdd.fk_designation AND COALESCE(dm.isdeleted,0) = 0
    LEFT JOIN states_master sm ON sm.pk_state_code = dm.state
   WHERE sd.pk_service_id = p_MemberId AND COALESCE(sd.isdeleted,0) = 0;
END$$

CREATE OR REPLACE PROCEDURE Data_againstDegisnation(IN p_degisnation VARCHAR(20))
BEGIN
  SELECT dm.pk_degisnation_id, dm.keywords, dm.address, dm.city, sm.state_name AS state, dm.zipcode, dm.mobile_no1 AS phone, dm.email
    FROM degisnation_master_details dm LEFT JOIN states_master sm ON sm.pk_state_code = dm.state
   WHERE dm.pk_degisnation_id = p_degisnation AND COALESCE(dm.isdeleted,0) = 0;
END$$

-- Names of the directory members matching every criterion; an empty one matches all.
CREATE OR REPLACE PROCEDURE GetmemberDetail(IN memberName VARCHAR(200), IN designation VARCHAR(200), IN p_city VARCHAR(100), IN P_state VARCHAR(100))
BEGIN
  SELECT sd.member_name AS MemberDetailsName
    FROM service_directory sd
   WHERE COALESCE(sd.isdeleted,0) = 0
     AND sd.member_name LIKE CONCAT('%',COALESCE(memberName,''),'%') AND COALESCE(sd.keywords,'') LIKE CONCAT('%',COALESCE(designation,''),'%')
     AND COALESCE(sd.city,'') LIKE CONCAT('%',COALESCE(p_city,''),'%') AND COALESCE(sd.state,'') LIKE CONCAT('%',COALESCE(P_state,''),'%')
   ORDER BY sd.member_name;
END$$

-- App versions of the platform p_type (Android or iOS), newest first.
CREATE OR REPLACE PROCEDURE MobileAPI_VersionControllist(IN p_type VARCHAR(20))
BEGIN
  SELECT IF(p_type = 'Android', Android, IOS) AS versionNo, Description AS description, URL,
         IF(p_type = 'Android', Android_Latest, IOS_Latest) AS isLatest
    FROM touchbase_versionmaster
   WHERE COALESCE(IF(p_type = 'Android', Android, IOS),'') <> ''
   ORDER BY pk_VID DESC;
END$$

-- The group's suggestions matching the text and type: an admin sees all, a member their own and
-- those sent to them.
CREATE OR REPLACE PROCEDURE V4_USPGetImprovementList(IN memberId VARCHAR(20), IN grpId VARCHAR(20), IN searchText VARCHAR(200), IN type VARCHAR(50), IN isAdmin VARCHAR(5))
BEGIN
  SELECT CAST(pk_improvement_id AS CHAR) AS improvementID, impr_type AS imprType, impr_title AS improvementTitle, impr_desc AS improvementDesc,
         COALESCE(impr_image,'') AS improvementImg, CAST(fk_member_profile_id AS CHAR) AS memID,
         DATE_FORMAT(publish_date,'%Y/%m/%d %H:%i:%s') AS publishDate, DATE_FORMAT(expiry_date,'%Y/%m/%d %H:%i:%s') AS expiryDate
    FROM improvement_master
   WHERE fk_group_id = grpId AND COALESCE(isdeleted,0) = 0
     AND (COALESCE(searchText,'') = '' OR impr_title LIKE CONCAT('%',searchText,'%') OR impr_desc LIKE CONCAT('%',searchText,'%'))
     AND (COALESCE(type,'') = '' OR impr_type = type)
     AND (isAdmin = '1' OR fk_member_profile_id = memberId OR FIND_IN_SET(memberId, member_profile_ids) > 0)
   ORDER BY pk_improvement_id DESC;
END$$

CREATE OR REPLACE PROCEDURE V4_USPGetImprovementDetails(IN imprID VARCHAR(20), IN grpID VARCHAR(20), IN memberProfileID VARCHAR(20))
BEGIN
  SELECT CAST(pk_improvement_id AS CHAR) AS improvementID, impr_type AS imprType, impr_title AS improvementTitle, impr_desc AS improvementDesc,
         COALESCE(impr_image,'') AS improvementImg, CAST(fk_member_profile_id AS CHAR) AS memID,
         DATE_FORMAT(publish_date,'%Y/%m/%d %H:%i:%s') AS publishDate, DATE_FORMAT(expiry_date,'%Y/%m/%d %H:%i:%s') AS expiryDate
    FROM improvement_master
   WHERE pk_improvement_id = imprID AND fk_group_id = grpID AND COALESCE(isdeleted,0) = 0;
END$$

-- Adds a suggestion (imprID 0) or changes one; returns the name of the image sent, empty when none.
CREATE OR REPLACE PROCEDURE V4_USPAddImprovement(IN imprID VARCHAR(20), IN imprType VARCHAR(50), IN imprTitle VARCHAR(500), IN imprDesc TEXT, IN memID VARCHAR(20),
  IN grpID VARCHAR(20), IN memprofileIDs VARCHAR(1000), IN ImprovementImg VARCHAR(500), IN publishDate VARCHAR(30), IN expiryDate VARCHAR(30),
  IN sendSMSAll VARCHAR(5), IN sendSMSNonSmartPh VARCHAR(5))
BEGIN
  IF imprID = '0' THEN
    INSERT INTO improvement_master (impr_type, impr_title, impr_desc, fk_member_profile_id, fk_group_id, member_profile_ids, impr_image, publish_date, expiry_date,
        send_sms_all, send_sms_non_smartph, creation_date, isdeleted)
    VALUES (imprType, imprTitle, imprDesc, memID, grpID, REPLACE(memprofileIDs,' ',''), NULLIF(ImprovementImg,'0'), NULLIF(publishDate,''), NULLIF(expiryDate,''),
        sendSMSAll, sendSMSNonSmartPh, NOW(), 0);
  ELSE
    UPDATE improvement_master i
       SET i.impr_type = imprType, i.impr_title = imprTitle, i.impr_desc = imprDesc, i.member_profile_ids = REPLACE(memprofileIDs,' ',''),
           i.impr_image = COALESCE(NULLIF(ImprovementImg,'0'), i.impr_image), i.publish_date = NULLIF(publishDate,''), i.expiry_date = NULLIF(expiryDate,''),
           i.send_sms_all = sendSMSAll, i.send_sms_non_smartph = sendSMSNonSmartPh
     WHERE i.pk_improvement_id = imprID AND i.fk_group_id = grpID;
  END IF;
  SELECT IF(ImprovementImg = '0', '', ImprovementImg) AS imgName;
END$$

DELIMITER ;
