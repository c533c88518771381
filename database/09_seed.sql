/* The plainest data that the start and the login need: this database's name, the dictionaries
   read at the start (unit services and types, the SiS catalogue, the map's geocoding list), the
   country, one organisation unit with its address and one user who may log in and use the map.
   User: login "admin", password "admin"; PASSWORD holds UsersServiceFirebird25Impl.EncryptText("admin").
   The Firebird 2.5 services read the user's rights by (ID, ID_PROD): 1 and 1 for id 1000001. */

INSERT INTO SWD_OU_DB_NAMES (ID, DB_NAME, DB_PROD) VALUES (1, 'OBVETOR', 1);

INSERT INTO SWD_CAT_DICTIONARY (ID, NAME, DISPLAY_ORDER, F_EDITABLE, F_EXPANDABLE, F_CAN_CHOOSE_BRANCH)
  VALUES (433100001, 'Służby', 1, 'N', 'N', 'N');
INSERT INTO SWD_CAT_DICTIONARY (ID, NAME, DISPLAY_ORDER, F_EDITABLE, F_EXPANDABLE, F_CAN_CHOOSE_BRANCH)
  VALUES (443100001, 'Typy jednostek organizacyjnych', 2, 'N', 'N', 'N');
INSERT INTO SWD_CAT_DICTIONARY (ID, NAME, DISPLAY_ORDER, F_EDITABLE, F_EXPANDABLE, F_CAN_CHOOSE_BRANCH)
  VALUES (463100001, 'Geokodowanie', 3, 'N', 'N', 'N');
INSERT INTO SWD_CAT_DICTIONARY (ID, NAME, DISPLAY_ORDER, F_EDITABLE, F_EXPANDABLE, F_CAN_CHOOSE_BRANCH)
  VALUES (473100001, 'Katalog SiS', 4, 'N', 'N', 'N');

/* The service PSP (OUServiceDictionaryValue.IsOuServicePSP) and the unit type KM/KP
   (OUTypeDictionaryValue: VALUE0 full name, VALUE1 service id, VALUE2 service name). */
INSERT INTO SWD_CAT_DICTIONARY_VALUES (ID, DICTIONARY_CATALOG_ID, DISPLAY_ORDER, F_EDITABLE, NAME, DATE_FROM)
  VALUES (594100001, 433100001, 1, 'N', 'PSP', '2000-01-01');
INSERT INTO SWD_CAT_DICTIONARY_VALUES (ID, DICTIONARY_CATALOG_ID, DISPLAY_ORDER, F_EDITABLE, NAME, DATE_FROM, VALUE0, VALUE1, VALUE2)
  VALUES (634100001, 443100001, 1, 'N', 'KM/KP', '2000-01-01', 'Komenda Miejska/Komenda Powiatowa', '594100001', 'PSP');

/* ADM level 0: the country. */
INSERT INTO SWD_GEO_ADM (ID, ADM_LEVEL, NAME, COUNTRY_CODE, DATE_FROM)
  VALUES (1, 0, 'Polska', 'POL', '2000-01-01');

INSERT INTO SWD_OU_ORGANIZATION_UNITS (ID, PARENT_ID, TYPE_ID, OU_NR, NAME, NAME_FULL, DATE_FROM, ADM_ID, F_KSRG, DB_PROD, F_CPR, REC_OWNER)
  VALUES (1000001, NULL, 634100001, '1', 'KM PSP', 'Komenda Miejska Państwowej Straży Pożarnej', '2000-01-01', 1, 'N', 1, 'N', 1);

/* The unit's address: its institution contact object (kind 1) with the main address contact
   (type 1044100001) and its coordinates, where the map centres for the unit's users. */
INSERT INTO SWD_PD_CONTACT_OBJECTS (ID, CONTACT_OBJECT_KIND, NAME, REC_OWNER)
  VALUES (1000002, 1, 'KM PSP', 1);
INSERT INTO SWD_OU_ADDRESS (ID, OU_ID, CONTACT_OBJECT_ID, REC_OWNER) VALUES (1000003, 1000001, 1000002, 1);
INSERT INTO SWD_PD_CONTACTS (ID, CONTACT_OBJECT_ID, CONTACT_TYPE_CAT_ID, F_MAIN_CONTACT, ADM_LOCALITY, LONGITUDE, LATITUDE, REC_OWNER)
  VALUES (1000004, 1000002, 1044100001, 'Y', 'Warszawa', 21.0122, 52.2297, 1);

INSERT INTO SWD_AUTH_USERS (ID, LOGIN, PASSWORD, F_CAN_LOGIN, OU_ID, DISPLAY_ORDER, AUTH_TYPE, REC_OWNER)
  VALUES (1000001, 'admin', '2rSFVDU=', 'Y', 1000001, 1, 0, 1);

/* USERS_UPR.MAPY: the first character 2 lets the user use the map (HasUserMapsPermission). */
INSERT INTO USERS_UPR (ID_UZYTKOWNIKA, ID_PROD_UZYTKOWNIKA, MAPY) VALUES (1, 1, '22');

COMMIT;
