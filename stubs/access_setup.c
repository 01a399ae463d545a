/* Stand-in for the setup library of the Microsoft Access driver, which has no build for this
   system: its ConfigDSN adds the user data source that util_setdb asks unixODBC for. */
#include <odbcinst.h>
#include <string.h>

BOOL INSTAPI ConfigDSN(HWND hwnd, WORD request, LPCSTR driver, LPCSTR attributes)
{
	char pairs[strlen(attributes) + 1], *pair, *dsn = NULL, *dbq = "";
	for (pair = strtok(strcpy(pairs, attributes), ";"); pair; pair = strtok(NULL, ";"))
	{
		if (!strncmp(pair, "DSN=", 4))
			dsn = pair + 4;
		else if (!strncmp(pair, "DBQ=", 4))
			dbq = pair + 4;
	}
	return request == ODBC_ADD_DSN && dsn && SQLWriteDSNToIni(dsn, driver)
		&& SQLWritePrivateProfileString(dsn, "DBQ", dbq, "odbc.ini");
}
