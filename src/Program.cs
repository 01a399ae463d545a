/*
 * Registers an ODBC data source for an Access database from the command line: Main passes the
 * second and third arguments to Utils.CreateDataSource, which calls the ODBC installer API, then
 * prints "+" on success or the inputs and an error line on failure.
 */
using System;
using System.Runtime.InteropServices;
namespace util_setdb
{
	class Program
	{
		static void Main(string[] args)
		{
			if (args.Length >= 3)
			{

				string desc = args[0];
				string dsn = args[1];
				string path = args[2];

				// An empty name or path skips registration and exits silently.
				if ((dsn.Length > 0)
				&& (path.Length > 0))
				{

					if (Utils.CreateDataSource(Utils.ODBC_Drivers.Access2000, dsn, path))
					{
						Console.WriteLine("+");
					}
					else
					{
						Console.WriteLine("-");
						Console.WriteLine(Utils.ODBC_Drivers.Access2000);
						Console.WriteLine(dsn);
						Console.WriteLine(path);
						Console.WriteLine("-- ERROR --");
						Console.WriteLine("Press any key to continue...");
						// Keeps the console open so the failure details stay readable.
						Console.ReadKey();
					}

				}

			}
		}
		public static class Utils
		{


			[DllImport("ODBCCP32.DLL")]
			static extern bool SQLConfigDataSource(IntPtr hwndParent, int fRequest, string lpszDriver, string lpszAttributes);


			public static bool CreateDataSource(string ODBCDriver, string DataSourceName, string DatabasePath)
			{
				// Example: dsn "Sales" and path "C:\db\s.mdb" give "DSN=Sales;DBQ=C:\db\s.mdb";
				// the zero window handle adds the source without a dialog.
				return SQLConfigDataSource(IntPtr.Zero, ODBC_Request_Modes.ODBC_ADD_DSN, ODBCDriver, "DSN=" + DataSourceName + ";DBQ=" + DatabasePath);
			}
			public static class ODBC_Request_Modes
			{
				public static int ODBC_ADD_DSN = 1;
				public static int ODBC_CONFIG_DSN = 2;
				public static int ODBC_REMOVE_DSN = 3;
				public static int ODBC_ADD_SYS_DSN = 4;
				public static int ODBC_CONFIG_SYS_DSN = 5;
				public static int ODBC_REMOVE_SYS_DSN = 6;

			}
			public static class ODBC_Drivers
			{
				public static string Access2000 = "Microsoft Access Driver (*.mdb, *.accdb)";
			}
		}



	}
}
