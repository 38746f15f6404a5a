// The code names the three database classes by their short names almost everywhere.
global using CDB = CDataBase;
global using UDB = CUserDataBase;
global using KDB = CKakinDataBase;
