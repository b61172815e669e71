/*
 * Keeps one SQL Server Compact connection and raises the schema of the database behind it through
 * a chain of numbered upgrade steps, up to version 31. O() builds the version table whose last
 * entry, (31, 17), is the target. hu and O(bool) read how far the stored database has come, and NN
 * compares that with the target and calls hx, which runs every step still due in ascending order.
 * Steps below 15 run whole and record only a version. Later steps split their work into build
 * blocks and record progress through XN, so a later run resumes inside a step. Commands go through
 * AN(string, bool) or helpers built on it, which turn failures into false, so one failed command
 * does not stop the chain.
 */
using System;
using KFX = A.IOX;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using XGSLabData.db;

using RFX = XGSLabGlobals.RAX;
using System.Linq;
using XglCadLibrary;
using KU = A.FAX;

namespace A
{
	/// <summary>
	/// Holds no static state: each instance has its own version table, paths and connection, so two
	/// instances can work on two different files.
	/// </summary>
	public class DatabaseUpgrader
	{
		/// <summary>
		/// Scratch slot for the command text of the statement about to run. Each step, and
		/// AlterEachColumn, assigns it before every read, so no value in it carries meaning from
		/// one call to the next.
		/// </summary>
		private string sql = "";
		/// <summary>
		/// Newest entry of the version table, set at the end of O(). The up-to-date check, hz, and
		/// the build limits in steps 29 and 31 all compare against it.
		/// </summary>
		private XGSLabData.db.DBVersionItem latestVersion = null;
		/// <summary>
		/// Passed as the logging flag to most commands in the steps. It starts false and nothing
		/// here changes it, so those failures go unlogged.
		/// </summary>
		bool logErrors = false;

		/// <summary>
		/// The one connection used by every query and command. O(string, bool) replaces it, hy
		/// closes and clears it, and NN opens databasePath into it while it is still null.
		/// </summary>
		private System.Data.SqlServerCe.SqlCeConnection connection = null;

		/// <summary>
		/// Known versions from 15 up, added by O() in ascending order. Only the last entry is ever
		/// read.
		/// </summary>
		private List<XGSLabData.db.DBVersionItem> versions = new List<XGSLabData.db.DBVersionItem>();

		/// <summary>
		/// Path that NN opens when no connection exists yet. It is set by the path constructor or
		/// by O(path, false).
		/// </summary>
		private string databasePath = "";

		/// <summary>
		/// Set only by O(path, true). MigrateConductorLibrary returns at once while it is still
		/// empty.
		/// </summary>
		private string libraryPath = "";

		/// <summary>
		/// Builds only the version table and opens no connection. A caller must open one with
		/// O(string, bool) before any query; until then every read here falls back to its failure
		/// value (0, null, 0.0 or -1) and every command returns false.
		/// </summary>
		public DatabaseUpgrader()
		{
			this.O();
		}

		/// <summary>
		/// Constructing with a path does real work: it fills the version table, opens the database
		/// at path and runs the full upgrade through NN before returning. An exception that escapes an
		/// upgrade step also escapes the constructor.
		/// </summary>
		public DatabaseUpgrader(string path)
		{
			databasePath = path;
			// The version table has to be filled before NN, because both the up-to-date check and
			// the steps compare against latestVersion.
			this.O();
			XGSLabData.db.DBVersionItem item = versions.Last();
			bool upToDate = this.NN();

		}

		/// <summary>
		/// Pairs each version from 15 to 31 with a build number, and from 25 on with a third value
		/// as well. Calling it again appends a second copy of every entry; latestVersion still ends
		/// as (31, 17), so the checks do not change.
		/// </summary>
		public void O()
		{
			versions.Add(new DBVersionItem(15, 2));
			versions.Add(new DBVersionItem(16, 2));
			versions.Add(new DBVersionItem(17, 13));
			versions.Add(new DBVersionItem(18, 4));
			versions.Add(new DBVersionItem(19, 4));
			versions.Add(new DBVersionItem(20, 5));
			versions.Add(new DBVersionItem(21, 4));
			versions.Add(new DBVersionItem(22, 3));
			versions.Add(new DBVersionItem(23, 1));
			versions.Add(new DBVersionItem(24, 1));
			versions.Add(new DBVersionItem(25, 8, KFX.O(575)));
			versions.Add(new DBVersionItem(26, 17, KFX.O(582)));
			versions.Add(new DBVersionItem(27, 21, KFX.O(589)));
			versions.Add(new DBVersionItem(28, 15, KFX.O(598)));
			versions.Add(new DBVersionItem(29, 10, KFX.O(607)));
			versions.Add(new DBVersionItem(30, 22, KFX.O(616)));
			versions.Add(new DBVersionItem(31, 17, KFX.O(629)));
			// A database counts as current only when its row, after the date adjustment in O(out,
			// out), holds exactly these two numbers.
			latestVersion = versions.Last();
		}

		/// <summary>
		/// Reads the stored version from the first row of the same query that O(bool) uses. No row,
		/// a missing column, a missing connection or any other failure all give 0. hx re-reads this
		/// after every step, so a failed read there makes every later step look due.
		/// </summary>
		public int hu()
		{
			try
			{
				string cmdText = KFX.O(642);
				SqlCeDataAdapter sqlCeDataAdapter = new SqlCeDataAdapter();
				SqlCeCommand selectCommand = new SqlCeCommand(cmdText, connection);
				SqlCeDataReader sqlCeDataReader = selectCommand.ExecuteReader();
				try
				{
					if (!sqlCeDataReader.Read())
					{
						return 0;
					}
					return sqlCeDataReader.GetInt32(sqlCeDataReader.GetOrdinal(KFX.O(765)));
				}
				finally
				{
					sqlCeDataReader?.Dispose();
				}
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Reads version, build and date from the first row. With no row it throws into the local
		/// catch, so that case also ends in null, logged only when logError is true.
		/// </summary>
		public XGSLabData.db.DBVersionItem O(bool logError = true)
		{
			try
			{
				string cmdText = KFX.O(642);
				SqlCeDataAdapter sqlCeDataAdapter = new SqlCeDataAdapter();
				SqlCeCommand selectCommand = new SqlCeCommand(cmdText, connection);
				using (SqlCeDataReader sqlCeDataReader = selectCommand.ExecuteReader())
				{
					if (!sqlCeDataReader.Read())
						throw new Exception(KFX.O(780));
					
					// Version, Build and DateVersion come from three named columns. A missing
					// column or a null value throws inside the try and also ends in null.
					return new DBVersionItem
					{
						Version = sqlCeDataReader.GetInt32(sqlCeDataReader.GetOrdinal(KFX.O(765))),
						Build = sqlCeDataReader.GetInt32(sqlCeDataReader.GetOrdinal(KFX.O(837))),
						DateVersion = sqlCeDataReader.GetDateTime(sqlCeDataReader.GetOrdinal(KFX.O(848)))
					};
				}
			}
			catch (Exception ex)
			{
				if (logError)
					VL.O(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads one double from the first column of its query; no row or any failure gives 0.0.
		/// UpdateToVersion21 treats the value as a frequency and runs its omega commands only when
		/// it is above zero, so a failed read here silently skips them.
		/// </summary>
		public double hv()
		{
			try
			{
				string cmdText = KFX.O(871);
				SqlCeDataAdapter sqlCeDataAdapter = new SqlCeDataAdapter();
				SqlCeCommand selectCommand = new SqlCeCommand(cmdText, connection);
				SqlCeDataReader sqlCeDataReader = selectCommand.ExecuteReader();
				try
				{
					if (!sqlCeDataReader.Read())
					{
						return 0.0;
					}

					return sqlCeDataReader.GetDouble(0);
				}
				finally
				{
					sqlCeDataReader?.Dispose();
				}
			}
			catch (Exception)
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Returns the stored build for version: 0 when that version has no row, and -1 on error.
		/// The steps compare the result with "build &lt;= n", so both values run a step from its
		/// first block. A -1 is raised by one at the first ++build.
		/// </summary>
		public int O(int version)
		{
			try
			{
				string cdtext02 = KFX.O(950);
				cdtext02 = string.Format(cdtext02, version);
				SqlCeDataAdapter sqlCeDataAdapter = new SqlCeDataAdapter();
				SqlCeCommand selectCommand = new SqlCeCommand(cdtext02, connection);
				using (SqlCeDataReader sqlCeDataReader = selectCommand.ExecuteReader())
				{
					if (!sqlCeDataReader.Read())
						return 0;
					
					// The build comes from the first column of the first row. Any further rows are
					// ignored.
					return sqlCeDataReader.GetInt32(0);
				}
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Reads a 16-bit value from the first column of its query and widens it to int. No row
		/// gives 0 and any failure gives -1, which keeps the two cases apart for the caller.
		/// </summary>
		public int AN()
		{
			try
			{
				string cmdText = KFX.O(1106);
				SqlCeDataAdapter sqlCeDataAdapter = new SqlCeDataAdapter();
				SqlCeCommand selectCommand = new SqlCeCommand(cmdText, connection);
				using (SqlCeDataReader sqlCeDataReader = selectCommand.ExecuteReader())
				{
					if (!sqlCeDataReader.Read())
						return 0;

					return sqlCeDataReader.GetInt16(0);
				}
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Closes the connection and drops it, so a later NN reopens databasePath and any other
		/// read falls back to its failure value. A second call finds null and does nothing.
		/// </summary>
		public void hy()
		{
			if (connection != null)
			{
				connection.Close();
				connection = null;
			}
		}

		/// <summary>
		/// isLibrary chooses which path field records path (true: libraryPath, false: databasePath), but the
		/// connection is replaced either way. Whichever database was opened last receives every
		/// later command, including the upgrade steps.
		/// </summary>
		public void O(string path, bool isLibrary = true)
		{
			if (isLibrary)
				libraryPath = path;
			else
				databasePath = path;
			// The path is placed unchanged between two fixed texts to form the connection string.
			string connectionString = KFX.O(1183) + path + KFX.O(1208);
			if (connection != null)
			{
				connection.Close();
				connection.ConnectionString = connectionString;
			}
			connection = new System.Data.SqlServerCe.SqlCeConnection(connectionString);
			// Open is not guarded: if the file cannot be opened, the exception reaches the caller
			// and connection keeps the unopened object.
			connection.Open();
		}

		/// <summary>
		/// Reports whether the stored row already matches latestVersion and always fills both outs.
		/// When the row cannot be read they stay 1 and 0; NN then passes version 1 to hx, which
		/// starts the chain at UpdateToVersion2.
		/// </summary>
		public bool O(out int version, out int build)
		{
			version = 1;
			build = 0;
			try
			{
				XGSLabData.db.DBVersionItem dBVersionItem = this.O(true);
				if (dBVersionItem == null)
					return false;
				
				// Rows dated before a fixed cutoff count as one build lower, the same adjustment
				// UpdateToVersion30 makes. Example: a row (31, 18) with an early date reads as
				// (31, 17) and counts as current.
				if (dBVersionItem.DateVersion < new DateTime(2023, 11, 15))
				{
					dBVersionItem.Build--;
				}

				version = dBVersionItem.Version;
				build = dBVersionItem.Build;
				// Only an exact match returns true. Both (31, 16) and a newer (32, 0) return false
				// and send NN into hx; for (32, 0) hx finds no step due, because every guard stops
				// at 31.
				bool result = version == latestVersion.Version && build == latestVersion.Build;

				return result;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Tells whether the stored row is ahead of this class: a version above 31, or version 31
		/// with a build above 18 (latestVersion.Build + 1). Examples: (31, 18) gives false, (31,
		/// 19) and (32, 0) give true. It reads through hu and O(int) without the date adjustment,
		/// and any failure gives false.
		/// </summary>
		public bool hz()
		{
			try
			{
				int version = hu();
				int build = O(version);
				bool result;
				if (version > latestVersion.Version)
				{
					result = true;
				}
				else
					result = version == latestVersion.Version && build > latestVersion.Build + 1;
				return result;
			}
			catch (Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Opens databasePath when no connection exists. It then either stops at once because the
		/// row matches latestVersion, or hands the stored version to hx. It returns true on both
		/// paths, so the result does not say whether an upgrade ran or worked. Exceptions thrown
		/// inside the steps pass straight through to the caller.
		/// </summary>
		public bool NN()
		{
			if (connection == null) O(databasePath, false);
			int version = 0, build = 0;
			if (this.O(out version, out build))
				return true;

			// If the row could not be read, version is still 1 here. hx then skips
			// UpdateToVersion1 and begins with UpdateToVersion2.
			this.hx(version);
			
			Thread.Sleep(1000);
			return true;
		}

		/// <summary>
		/// Runs the upgrade steps in ascending order. Each step runs only while the stored version
		/// is at or below its target. After each step storedVersion is read again from the database, so a step
		/// that fails to record its version leaves storedVersion where it was, and the later guards still see
		/// the older value. Below 15 the guards are strict (&lt;) because those steps run in one go
		/// and keep no build. From 15 on the guards are &lt;=, so the step for the version the
		/// database is already at runs again and resumes at its stored build.
		/// </summary>
		public void hx(int storedVersion)
		{
			// Databases older than 15 first get their version written with build 0. XN only writes
			// here when hu() reads lower than storedVersion, for example 0 after the version row could not be
			// read.
			if (storedVersion < 15)
			{
				this.XN(storedVersion, 0);
			}
			if (storedVersion < 1)
			{
				this.UpdateToVersion1();
				storedVersion = hu();
			}
			if (storedVersion < 2)
			{
				this.UpdateToVersion2();
				storedVersion = hu();
			}
			if (storedVersion < 3)
			{
				this.UpdateToVersion3();
				storedVersion = hu();
			}
			if (storedVersion < 4)
			{
				this.UpdateToVersion4();
				storedVersion = hu();
			}
			// No step exists for version 5: a database stored at 4 or at 5 goes to
			// UpdateToVersion6 next.
			if (storedVersion < 6)
			{
				this.UpdateToVersion6();
				storedVersion = hu();
			}
			if (storedVersion < 7)
			{
				this.UpdateToVersion7();
				storedVersion = hu();
			}
			if (storedVersion < 8)
			{
				this.UpdateToVersion8();
				storedVersion = hu();
			}
			if (storedVersion < 9)
			{
				this.UpdateToVersion9();
				storedVersion = hu();
			}
			if (storedVersion < 10)
			{
				this.UpdateToVersion10();
				storedVersion = hu();
			}
			if (storedVersion < 11)
			{
				this.UpdateToVersion11();
				storedVersion = hu();
			}
			if (storedVersion < 12)
			{
				this.UpdateToVersion12();
				storedVersion = hu();
			}
			if (storedVersion < 13)
			{
				this.UpdateToVersion13();
				storedVersion = hu();
			}
			if (storedVersion < 14)
			{
				this.UpdateToVersion14();
				storedVersion = hu();
			}
			if (storedVersion <= 15)
			{
				this.UpdateToVersion15();
				storedVersion = hu();
			}
			if (storedVersion <= 16)
			{
				this.UpdateToVersion16();
				storedVersion = hu();
			}
			if (storedVersion <= 17)
			{
				this.UpdateToVersion17();
				storedVersion = hu();
			}
			if (storedVersion <= 18)
			{
				this.UpdateToVersion18();
				storedVersion = hu();
			}
			if (storedVersion <= 19)
			{
				this.UpdateToVersion19();
				storedVersion = hu();
			}
			if (storedVersion <= 20)
			{
				this.UpdateToVersion20();
				storedVersion = hu();
			}
			if (storedVersion <= 21)
			{
				this.UpdateToVersion21();
				storedVersion = hu();
			}
			if (storedVersion <= 22)
			{
				this.UpdateToVersion22();
				storedVersion = hu();
			}
			if (storedVersion <= 23)
			{
				this.UpdateToVersion23();
				storedVersion = hu();
			}
			if (storedVersion <= 24)
			{
				this.UpdateToVersion24();
				storedVersion = hu();
			}
			if (storedVersion <= 25)
			{
				this.UpdateToVersion25();
				storedVersion = hu();
				Thread.Sleep(1000);
			}
			if (storedVersion <= 26)
			{
				this.UpdateToVersion26();
				storedVersion = hu();
				Thread.Sleep(1000);
			}
			if (storedVersion <= 27)
			{
				this.UpdateToVersion27();
				storedVersion = hu();
				Thread.Sleep(1000);
			}
			if (storedVersion <= 28)
			{
				this.UpdateToVersion28();
				storedVersion = hu();
				Thread.Sleep(1000);
			}
			if (storedVersion <= 29)
			{
				// Example: a row at (29, 4) enters here, O(29) reads 4, blocks 4 to 9 run and XN
				// records build 10. Whatever hu reads afterwards, 29 or lower, the guard for step
				// 30 passes.
				this.UpdateToVersion29();
				storedVersion = hu();
				Thread.Sleep(1000);
			}
			if (storedVersion <= 30)
			{
				this.UpdateToVersion30();
				storedVersion = hu();
				Thread.Sleep(1000);
			}
			if (storedVersion <= 31)
			{
				// Step 31 is the last one; after it hx returns and NN pauses once more before
				// returning.
				this.UpdateToVersion31();
				storedVersion = hu();
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Unlike steps 15 to 29, this step keeps its progress in memory. It starts from the row
		/// read by O(bool), runs each block numbered above the current Build, and writes version
		/// and build with XN only once, after the last block. If a helper throws on the way,
		/// nothing is recorded and the next run starts again from the stored build.
		/// </summary>
		private bool UpdateToVersion31()
		{
			XGSLabData.db.DBVersionItem dBVersionItem = this.O(true);
			if (dBVersionItem == null)
				return false;
			
			// A row still on an older version starts at build 0, so all seventeen blocks run.
			// Example: (30, 22) becomes (31, 0). Unlike UpdateToVersion30, no date adjustment is
			// made here.
			if (dBVersionItem.Version < 31)
				dBVersionItem.Build = 0;
			// A build above 17 is pulled back to 16, so only the last block runs again. Example:
			// (31, 20) becomes (31, 16), block 17 runs, and XN records (31, 17).
			if (dBVersionItem.Build > latestVersion.Build)
				dBVersionItem.Build = latestVersion.Build - 1;
			dBVersionItem.Version = 31;
			// Each block tests Build < n and then sets Build to n, so blocks run in order starting
			// with the first one above the start value. A block that is reached always runs its
			// whole body, whatever its commands return.
			if (dBVersionItem.Build < 1)
			{
				sql = KFX.O(1289);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(1324),
					KFX.O(1389),
					KFX.O(1432),
					KFX.O(1531)
				};
				sql = this.BuildCreateTableSql(KFX.O(1596), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(1603), logErrors);
				dBVersionItem.Build = 1;
			}
			if (dBVersionItem.Build < 2)
			{
				this.AddColumn(KFX.O(1726), KFX.O(1737), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(1726), KFX.O(1798), KFX.O(1807), KFX.O(1834));
				this.AN(KFX.O(1885), logErrors);
				this.AddColumn(KFX.O(2000), KFX.O(2011), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(2000), KFX.O(1798), KFX.O(1807), KFX.O(2024));
				this.AN(KFX.O(2075), logErrors);
				dBVersionItem.Build = 2;
			}
			if (dBVersionItem.Build < 3)
			{
				this.AddColumn(KFX.O(2190), KFX.O(2221), KFX.O(2240), KFX.O(2249));
				dBVersionItem.Build = 3;
			}
			if (dBVersionItem.Build < 4)
			{
				this.AddColumn(KFX.O(1726), KFX.O(2290), KFX.O(2305), KFX.O(2249));
				this.AddColumn(KFX.O(2000), KFX.O(2290), KFX.O(2305), KFX.O(2249));
				dBVersionItem.Build = 4;
			}
			if (dBVersionItem.Build < 5)
			{
				string columnNames = KFX.O(2312);
				this.AlterEachColumn(KFX.O(1726), columnNames);
				dBVersionItem.Build = 5;
			}
			if (dBVersionItem.Build < 6)
			{
				this.AN(KFX.O(3062), false);
				dBVersionItem.Build = 6;
			}
			if (dBVersionItem.Build < 7)
			{
				sql = KFX.O(3109);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(1324),
					KFX.O(3164),
					KFX.O(3239),
					KFX.O(3276),
					KFX.O(3313),
					KFX.O(3350)
				};
				sql = this.BuildCreateTableSql(KFX.O(3387), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(3414), logErrors);
				this.RunTableCommand(KFX.O(3578));
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(3603),
					KFX.O(3686),
					KFX.O(3769),
					KFX.O(3848),
					KFX.O(3919),
					KFX.O(3990),
					KFX.O(4061),
					KFX.O(4132),
					KFX.O(4203),
					KFX.O(4274),
					KFX.O(4345),
					KFX.O(4414),
					KFX.O(4483),
					KFX.O(4552)
				};
				sql = this.BuildCreateTableSql(KFX.O(4631), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(4652), logErrors);
				sql = KFX.O(4842);
				this.AN(sql, logErrors);
				dBVersionItem.Build = 7;
			}
			if (dBVersionItem.Build < 8)
			{
				this.RunTableCommand(KFX.O(5216));
				this.RunTableCommand(KFX.O(5247));
				List<string> columns = new List<string>
				{
					KFX.O(5284),
					KFX.O(5359),
					KFX.O(5418)
				};
				sql = this.BuildCreateTableSql(KFX.O(5493), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(5514), logErrors);
				this.AddColumn(KFX.O(5674), KFX.O(5715), KFX.O(1750), KFX.O(2249));
				this.AddColumn(KFX.O(5730), KFX.O(5715), KFX.O(1750), KFX.O(2249));
				this.AN(KFX.O(5767), false);
				this.AN(KFX.O(5856), false);
				this.RunTableCommand(KFX.O(5941));
				this.RunTableCommand(KFX.O(5964));
				this.RunTableCommand(KFX.O(5995));
				this.RunTableCommand(KFX.O(6032));
				dBVersionItem.Build = 8;
			}
			if (dBVersionItem.Build < 9)
			{
				this.AlterEachColumn(KFX.O(6065), KFX.O(6086));
				this.AlterEachColumn(KFX.O(6065), KFX.O(6107));
				this.AlterEachColumn(KFX.O(6065), KFX.O(6130));
				this.AlterEachColumn(KFX.O(6065), KFX.O(6145));
				dBVersionItem.Build = 9;
			}
			if (dBVersionItem.Build < 10)
			{
				// CN and InsertDefaultRecords run their commands directly rather than through
				// AN(string, bool), so their failures throw out of this step and skip the XN at
				// its end.
				this.CN(KFX.O(1726), KFX.O(6166));
				this.InsertDefaultRecords();
				dBVersionItem.Build = 10;
			}
			if (dBVersionItem.Build < 11)
			{
				this.AddColumn(KFX.O(6185), KFX.O(6206), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6185), KFX.O(6236), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6185), KFX.O(6255), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6185), KFX.O(6274), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6185), KFX.O(6293), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6185), KFX.O(6312), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6185), KFX.O(6331), KFX.O(1750), KFX.O(2249));
				this.AddColumn(KFX.O(6065), KFX.O(6348), KFX.O(1750), KFX.O(2249));
				this.AN(KFX.O(6363), false);
				List<string> columns = new List<string>
				{
					KFX.O(6438),
					KFX.O(6503),
					KFX.O(6576),
					KFX.O(6645)
				};
				sql = this.BuildCreateTableSql(KFX.O(6716), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(6749), logErrors);
				this.RenameColumn(KFX.O(6925), KFX.O(6948), KFX.O(6953), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(6968), KFX.O(6948), KFX.O(6953), KFX.O(6225), KFX.O(1757));
				dBVersionItem.Build = 11;
			}
			if (dBVersionItem.Build < 12)
			{
				this.AddColumn(KFX.O(6185), KFX.O(6331), KFX.O(1750), KFX.O(2249));
				this.AddColumn(KFX.O(6991), KFX.O(7008), KFX.O(6225), KFX.O(1757));
				dBVersionItem.Build = 12;
			}
			if (dBVersionItem.Build < 13)
			{
				List<string> columns = new List<string>
				{
					KFX.O(6438),
					KFX.O(6503),
					KFX.O(7017),
					KFX.O(7092),
					KFX.O(7177),
					KFX.O(7256),
					KFX.O(7335),
					KFX.O(7418),
					KFX.O(7499)
				};
				sql = this.BuildCreateTableSql(KFX.O(7586), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(7611), logErrors);
				this.AN(KFX.O(7771), false);
				sql = KFX.O(7935);
				this.AN(sql, false);
				this.AlterEachColumn(KFX.O(2190), KFX.O(8461));
				dBVersionItem.Build = 13;
			}
			if (dBVersionItem.Build < 14)
			{
				this.AddColumn(KFX.O(1726), KFX.O(8841), KFX.O(1750), KFX.O(1757));
				this.AN(KFX.O(8856), false);
				List<string> columns = new List<string>
				{
					KFX.O(8897),
					KFX.O(8970),
					KFX.O(6503),
					KFX.O(9043),
					KFX.O(9116),
					KFX.O(9203),
					KFX.O(9286),
					KFX.O(9349),
					KFX.O(9432),
					KFX.O(9515),
					KFX.O(9598),
					KFX.O(9681),
					KFX.O(9764),
					KFX.O(9847),
					KFX.O(9930),
					KFX.O(10013),
					KFX.O(10096),
					KFX.O(10179),
					KFX.O(10262),
					KFX.O(10345),
					KFX.O(10428),
					KFX.O(10511),
					KFX.O(10594),
					KFX.O(10677)
				};
				sql = this.BuildCreateTableSql(KFX.O(10760), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(10773), logErrors);
				this.AN(KFX.O(10911), logErrors);
				this.AN(KFX.O(11041), logErrors);
				sql = KFX.O(11100);
				this.AN(sql, logErrors);
				this.AN(KFX.O(11908), false);
				dBVersionItem.Build = 14;
			}
			if (dBVersionItem.Build < 15)
			{
				this.AddColumn(KFX.O(10760), KFX.O(11955), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(10760), KFX.O(11974), KFX.O(6225), KFX.O(1757));
				dBVersionItem.Build = 15;
			}
			if (dBVersionItem.Build < 16)
			{
				this.AN(KFX.O(11979), false);
				this.AN(KFX.O(12030), false);
				dBVersionItem.Build = 16;
			}
			if (dBVersionItem.Build < 17)
			{
				this.AN(KFX.O(12149), false);
				this.AlterEachColumn(KFX.O(6991), KFX.O(12234));
				dBVersionItem.Build = 17;
			}

			// Runs on every pass through this step, whatever the starting build, with logging off
			// and its result ignored.
			this.AN(KFX.O(12237), false);
			// Every path leaves Build at 17 here, equal to latestVersion.Build, so this call
			// always records version 31 with build 17.
			this.XN(dBVersionItem.Version, dBVersionItem.Build);
			return true;
		}

		/// <summary>
		/// Reads the full row through O(bool) and, like step 31, writes progress once with XN after
		/// the last block. Blocks test Build with == and then add one, so the step walks forward
		/// from the stored build to 22. A build already at 22 or above runs no block, and XN writes
		/// the same numbers back.
		/// </summary>
		private bool UpdateToVersion30()
		{
			int version = 30;
			XGSLabData.db.DBVersionItem dBVersionItem = this.O(true);
			if (dBVersionItem == null)
			{
				return false;
			}
			
			// The date adjustment comes before the version check, so a row from an older version
			// is reset to 0 whatever its date. A version-30 row with an early date resumes one
			// block earlier. Example: (30, 5) with an early date runs blocks 4 to 21.
			if (dBVersionItem.DateVersion < new DateTime(2023, 11, 15))
			{
				dBVersionItem.Build--;
			}
			if (dBVersionItem.Version < 30)
			{
				dBVersionItem.Build = 0;
			}
			dBVersionItem.Version = version;
			if (dBVersionItem.Build == 0)
			{
				this.AlterEachColumn(KFX.O(6065), KFX.O(12282));
				this.AlterEachColumn(KFX.O(12305), KFX.O(12282));
				this.AddColumn(KFX.O(6065), KFX.O(12326), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(12305), KFX.O(12326), KFX.O(1750), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 1)
			{
				this.AddColumn(KFX.O(12337), KFX.O(12372), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(12379), KFX.O(12372), KFX.O(6225), KFX.O(1757));
				this.AN(KFX.O(12412), logErrors);
				this.AN(KFX.O(12485), logErrors);
				sql = KFX.O(12604);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(12655),
					KFX.O(1389),
					KFX.O(12730),
					KFX.O(12825),
					KFX.O(12864)
				};
				sql = this.BuildCreateTableSql(KFX.O(12929), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(12952), logErrors);
				this.AN(KFX.O(13090), logErrors);
				this.AN(KFX.O(13248), false);
				this.AN(KFX.O(13301), false);
				this.AN(KFX.O(13370), false);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 2)
			{
				this.AddColumn(KFX.O(13439), KFX.O(13462), KFX.O(2305), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 3)
			{
				sql = KFX.O(13481);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(13530),
					KFX.O(13617),
					KFX.O(13704),
					KFX.O(13791),
					KFX.O(13836),
					KFX.O(13923),
					KFX.O(14014),
					KFX.O(14105),
					KFX.O(14196)
				};
				sql = this.BuildCreateTableSql(KFX.O(14287), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(14308);
				this.AN(sql, logErrors);
				this.AddColumn(KFX.O(14460), KFX.O(12326), KFX.O(1750), KFX.O(1757));
				this.AN(KFX.O(14475), false);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 4)
			{
				sql = KFX.O(14538);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(14599),
					KFX.O(14666),
					KFX.O(14733)
				};
				sql = this.BuildCreateTableSql(KFX.O(14800), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(14833);
				this.AN(sql, logErrors);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 5)
			{
				sql = KFX.O(15009);
				this.AN(sql, logErrors);
				sql = KFX.O(15128);
				this.AN(sql, logErrors);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 6)
			{
				sql = KFX.O(15255);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(12655),
					KFX.O(15300),
					KFX.O(15389),
					KFX.O(15448),
					KFX.O(15507),
					KFX.O(15566),
					KFX.O(15629),
					KFX.O(15696),
					KFX.O(15761)
				};
				sql = this.BuildCreateTableSql(KFX.O(6991), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(15826);
				this.AN(sql, logErrors);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 7)
			{
				sql = KFX.O(15972);
				this.AN(sql, logErrors);
				this.AddColumn(KFX.O(2190), KFX.O(16031), KFX.O(2240), KFX.O(2249));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 8)
			{
				this.AN(KFX.O(16054), logErrors);
				this.AN(KFX.O(16151), logErrors);
				this.AN(KFX.O(16248), logErrors);
				this.AN(KFX.O(16341), logErrors);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 9)
			{
				this.AddColumn(KFX.O(16434), KFX.O(12326), KFX.O(1750), KFX.O(1757));
				this.ChangeColumnType(KFX.O(16457), KFX.O(12305), KFX.O(2305), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 10)
			{
				this.AddColumn(KFX.O(12929), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(6065), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(16487), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(16504), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(16434), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(16521), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(16552), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(16569), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				this.RenameColumn(KFX.O(16584), KFX.O(16470), KFX.O(2290), KFX.O(2305), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 11)
			{
				this.AddColumn(KFX.O(2190), KFX.O(16601), KFX.O(2240), KFX.O(2249));
				this.AddColumn(KFX.O(2190), KFX.O(16622), KFX.O(2240), KFX.O(2249));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 12)
			{
				this.AddColumn(KFX.O(14800), KFX.O(16645), KFX.O(1750), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 13)
			{
				this.RenameColumn(KFX.O(2190), KFX.O(16654), KFX.O(16671), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(2190), KFX.O(16688), KFX.O(16705), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(2190), KFX.O(16722), KFX.O(16739), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(2190), KFX.O(16756), KFX.O(16773), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(2190), KFX.O(16790), KFX.O(16807), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(2190), KFX.O(16824), KFX.O(16841), KFX.O(6225), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 14)
			{
				this.RenameColumn(KFX.O(16858), KFX.O(16885), KFX.O(16888), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(16891), KFX.O(2305), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 15)
			{
				this.RenameColumn(KFX.O(16858), KFX.O(12234), KFX.O(16898), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(16858), KFX.O(16898), KFX.O(16888), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(16858), KFX.O(16905), KFX.O(16908), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(16858), KFX.O(16908), KFX.O(16915), KFX.O(6225), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 16)
			{
				this.AddColumn(KFX.O(2190), KFX.O(16918), KFX.O(2240), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 17)
			{
				this.ChangeColumnType(KFX.O(16927), KFX.O(16950), KFX.O(6225), KFX.O(1757));
				this.ChangeColumnType(KFX.O(16927), KFX.O(16975), KFX.O(6225), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 18)
			{
				this.ChangeColumnType(KFX.O(16457), KFX.O(17000), KFX.O(2305), KFX.O(1757));
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 19)
			{
				this.ChangeColumnType(KFX.O(16457), KFX.O(17013), KFX.O(2305), KFX.O(1757));
				List<string> columns = new List<string>
				{
					KFX.O(17028),
					KFX.O(17109),
					KFX.O(17188),
					KFX.O(17267),
					KFX.O(17346),
					KFX.O(17425),
					KFX.O(17504),
					KFX.O(17583),
					KFX.O(17662),
					KFX.O(17741)
				};
				sql = this.BuildCreateTableSql(KFX.O(17820), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(17849);
				this.AN(sql, logErrors);
				sql = KFX.O(18019);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(18429),
					KFX.O(18514),
					KFX.O(18599),
					KFX.O(18684),
					KFX.O(18769),
					KFX.O(18854),
					KFX.O(18939),
					KFX.O(19024),
					KFX.O(19109),
					KFX.O(19194)
				};
				sql = this.BuildCreateTableSql(KFX.O(19279), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(19314);
				this.AN(sql, logErrors);
				sql = KFX.O(19496);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(19920),
					KFX.O(19991),
					KFX.O(20062),
					KFX.O(20133),
					KFX.O(20204),
					KFX.O(20275),
					KFX.O(20346)
				};
				sql = this.BuildCreateTableSql(KFX.O(5674), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(20417);
				this.AN(sql, logErrors);
				sql = KFX.O(20611);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(20947),
					KFX.O(6503),
					KFX.O(21020),
					KFX.O(21093),
					KFX.O(21166),
					KFX.O(21239),
					KFX.O(21312)
				};
				sql = this.BuildCreateTableSql(KFX.O(5730), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(21385);
				this.AN(sql, logErrors);
				sql = KFX.O(21571);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(21899),
					KFX.O(21982),
					KFX.O(22065),
					KFX.O(22148),
					KFX.O(22231),
					KFX.O(22314),
					KFX.O(22397),
					KFX.O(22480),
					KFX.O(22563),
					KFX.O(22646),
					KFX.O(22729),
					KFX.O(22812),
					KFX.O(22895)
				};
				sql = this.BuildCreateTableSql(KFX.O(22978), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(23005);
				this.AN(sql, logErrors);
				sql = KFX.O(23179);
				this.AN(sql, logErrors);
				sql = KFX.O(23339);
				this.AN(sql, logErrors);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 20)
			{
				this.ChangeColumnType(KFX.O(16457), KFX.O(23905), KFX.O(2305), KFX.O(1757));
				sql = KFX.O(23918);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(23965),
					KFX.O(24032),
					KFX.O(24109),
					KFX.O(24178),
					KFX.O(24233),
					KFX.O(24304),
					KFX.O(24373),
					KFX.O(24450),
					KFX.O(24519)
				};
				sql = this.BuildCreateTableSql(KFX.O(24590), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(24609);
				this.AN(sql, logErrors);
				sql = KFX.O(24757);
				this.AN(sql, logErrors);
				sql = KFX.O(24889);
				this.AN(sql, logErrors);
				// UpdateLinkedRows lets exceptions through. One thrown here leaves this step
				// before XN, so the build stays as stored and the blocks from the stored build run
				// again on the next upgrade.
				this.UpdateLinkedRows();
				Thread.Sleep(2000);
				sql = KFX.O(25291);
				this.AN(sql, logErrors);
				dBVersionItem.Build++;
			}
			if (dBVersionItem.Build == 21)
			{
				this.ChangeColumnType(KFX.O(6065), KFX.O(25332), KFX.O(2305), KFX.O(25355));
				this.ChangeColumnType(KFX.O(6065), KFX.O(25398), KFX.O(2305), KFX.O(25355));
				sql = KFX.O(25417);
				this.AN(sql, logErrors);
				sql = KFX.O(25551);
				this.AN(sql, logErrors);
				dBVersionItem.Build++;
			}
			// For a row that started below version 30, Build is 22 here.
			this.XN(dBVersionItem.Version, dBVersionItem.Build);
			return true;
		}

		/// <summary>
		/// Writes progress after every block. The build read by O(29) picks the first block; each
		/// block runs and then XN records the next build, so a stop part way through resumes at the
		/// first unfinished block. From build 0 the step records builds 1 to 10, matching the entry
		/// (29, 10).
		/// </summary>
		private bool UpdateToVersion29()
		{
			int version = 29;
			int build = this.O(version);
			// Builds above 18 (latestVersion.Build + 1) are read as no progress, and the step
			// starts over. Example: a stored build of 25 runs every block.
			if (build > latestVersion.Build + 1)
			{
				build = 0;
			}
			if (build <= 0)
			{
				this.XN(version, ++build);
			}
			// Guards use <=, so the block that matches the stored build runs again. Example: a
			// stored build of 5 reruns block 5 and every block after it.
			if (build <= 1)
			{
				sql = KFX.O(25681);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(25726),
					KFX.O(21982),
					KFX.O(25809),
					KFX.O(25892),
					KFX.O(25975),
					KFX.O(26058),
					KFX.O(22729),
					KFX.O(22812),
					KFX.O(26141),
					KFX.O(26224),
					KFX.O(26307),
					KFX.O(26390),
					KFX.O(26473),
					KFX.O(26556),
					KFX.O(26639),
					KFX.O(26722),
					KFX.O(26805),
					KFX.O(26888)
				};
				sql = this.BuildCreateTableSql(KFX.O(26971), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(26988);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				this.AddColumn(KFX.O(6065), KFX.O(27132), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(27149), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(27166), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(27183), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(27200), KFX.O(12372), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(27200), KFX.O(13462), KFX.O(2305), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				this.AddColumn(KFX.O(16487), KFX.O(27132), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(16487), KFX.O(27149), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(16487), KFX.O(27166), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(16487), KFX.O(27183), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(27200), KFX.O(27213), KFX.O(12372), KFX.O(6225), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				this.AN(KFX.O(27226), false);
				this.AN(KFX.O(27364), false);
				this.AN(KFX.O(27510), false);
				this.AN(KFX.O(27658), false);
				this.AN(KFX.O(27810), false);
				this.AN(KFX.O(27946), false);
				this.AN(KFX.O(28090), false);
				this.AN(KFX.O(28220), false);
				this.AN(KFX.O(28356), false);
				this.AN(KFX.O(28510), false);
				this.XN(version, ++build);
			}
			if (build <= 5)
			{
				sql = KFX.O(28664);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(28727),
					KFX.O(28802),
					KFX.O(28877),
					KFX.O(28952),
					KFX.O(29027),
					KFX.O(29102),
					KFX.O(29177),
					KFX.O(29252),
					KFX.O(29327),
					KFX.O(29402),
					KFX.O(29477),
					KFX.O(29552),
					KFX.O(29627),
					KFX.O(29702),
					KFX.O(29777),
					KFX.O(29852),
					KFX.O(29927),
					KFX.O(30002),
					KFX.O(30077),
					KFX.O(30152),
					KFX.O(30227),
					KFX.O(30302)
				};
				sql = this.BuildCreateTableSql(KFX.O(30377), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(30412);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 6)
			{
				this.AN(KFX.O(30592), false);
				this.AN(KFX.O(30711), false);
				this.AN(KFX.O(30834), false);
				this.AN(KFX.O(30953), false);
				this.AN(KFX.O(31068), false);
				this.AN(KFX.O(31183), false);
				this.AN(KFX.O(31298), false);
				this.AN(KFX.O(31409), false);
				this.XN(version, ++build);
			}
			if (build <= 7)
			{
				sql = KFX.O(12604);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(12655),
					KFX.O(1389),
					KFX.O(12730),
					KFX.O(31524)
				};
				sql = this.BuildCreateTableSql(KFX.O(12929), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(31561), false);
				this.AN(KFX.O(31719), false);
				this.XN(version, ++build);
			}
			if (build <= 8)
			{
				this.AN(KFX.O(31824), false);
				this.AN(KFX.O(31949), false);
				this.AN(KFX.O(32076), false);
				this.AN(KFX.O(32199), false);
				this.XN(version, ++build);
			}
			if (build <= 9)
			{
				this.AN(KFX.O(32322), false);
				sql = KFX.O(32460);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(32507),
					KFX.O(32612),
					KFX.O(32717),
					KFX.O(32822),
					KFX.O(32927),
					KFX.O(33032),
					KFX.O(33137),
					KFX.O(33242),
					KFX.O(33347),
					KFX.O(33452),
					KFX.O(33557),
					KFX.O(33662),
					KFX.O(33767),
					KFX.O(33872),
					KFX.O(33977),
					KFX.O(34082),
					KFX.O(34187),
					KFX.O(34292),
					KFX.O(34397),
					KFX.O(34502),
					KFX.O(34603),
					KFX.O(34702),
					KFX.O(34803),
					KFX.O(34904),
					KFX.O(35005),
					KFX.O(35106),
					KFX.O(35207),
					KFX.O(35308),
					KFX.O(35409),
					KFX.O(35510)
				};
				sql = this.BuildCreateTableSql(KFX.O(35611), columns);
				this.AN(sql, logErrors);
				this.AN(KFX.O(35630), logErrors);
				this.AN(KFX.O(35776), logErrors);
				this.XN(version, ++build);
			}
			return true;
		}

		/// <summary>
		/// Same per-block recording as step 29, but without the reset of large builds. From build 0
		/// the blocks record builds 1 to 15, matching (28, 15); a stored build of 15 or more runs
		/// no block.
		/// </summary>
		private bool UpdateToVersion28()
		{
			int version = 28;
			int build = this.O(version);
			if (build <= 0)
			{
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(35819);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(35858),
					KFX.O(35945),
					KFX.O(36032),
					KFX.O(36119),
					KFX.O(36206),
					KFX.O(36293),
					KFX.O(36380),
					KFX.O(36467),
					KFX.O(36554),
					KFX.O(36641),
					KFX.O(36728),
					KFX.O(36817),
					KFX.O(36904),
					KFX.O(36991),
					KFX.O(37078),
					KFX.O(37165),
					KFX.O(37252),
					KFX.O(37339),
					KFX.O(37426),
					KFX.O(37513),
					KFX.O(37600),
					KFX.O(37687),
					KFX.O(37774),
					KFX.O(37861),
					KFX.O(37948),
					KFX.O(38035),
					KFX.O(38122),
					KFX.O(38209),
					KFX.O(38296),
					KFX.O(38383),
					KFX.O(38470),
					KFX.O(38557),
					KFX.O(38644)
				};
				sql = this.BuildCreateTableSql(KFX.O(38731), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(38742);
				this.AN(sql, logErrors);
				sql = KFX.O(38874);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			// This block has no commands; it only moves the recorded build on by one.
			if (build <= 2)
			{
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				sql = KFX.O(39026);
				this.AN(sql, logErrors);
				sql = KFX.O(39145);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				this.AlterEachColumn(KFX.O(6065), KFX.O(39258));
				this.AddColumn(KFX.O(6065), KFX.O(39273), KFX.O(1750), KFX.O(1757));
				this.AlterEachColumn(KFX.O(16487), KFX.O(39258));
				this.AddColumn(KFX.O(16487), KFX.O(39273), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 5)
			{
				this.RenameColumn(KFX.O(38731), KFX.O(39286), KFX.O(39299), KFX.O(6225), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 6)
			{
				this.AddColumn(KFX.O(14460), KFX.O(39314), KFX.O(2305), KFX.O(39329));
				this.AddColumn(KFX.O(39368), KFX.O(39393), KFX.O(39404), KFX.O(39429));
				this.XN(version, ++build);
			}
			if (build <= 7)
			{
				sql = KFX.O(39482);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(39529),
					KFX.O(19991),
					KFX.O(39600),
					KFX.O(39671),
					KFX.O(39742)
				};
				sql = this.BuildCreateTableSql(KFX.O(39813), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(39832);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 8)
			{
				this.AddColumn(KFX.O(39978), KFX.O(39997), KFX.O(1750), KFX.O(2249));
				this.AddColumn(KFX.O(39978), KFX.O(40010), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(38731), KFX.O(39997), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 9)
			{
				this.AddColumn(KFX.O(6185), KFX.O(40025), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(14460), KFX.O(40044), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(14460), KFX.O(40065), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(14460), KFX.O(40070), KFX.O(39404), KFX.O(40089));
				this.XN(version, ++build);
			}
			if (build <= 10)
			{
				this.AddColumn(KFX.O(14460), KFX.O(40144), KFX.O(1750), KFX.O(1757));
				sql = KFX.O(40161);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 11)
			{
				this.ChangeColumnType(KFX.O(16927), KFX.O(1798), KFX.O(1807), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 12)
			{
				this.AddColumn(KFX.O(2190), KFX.O(40270), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(2190), KFX.O(40305), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 13)
			{
				this.AddColumn(KFX.O(14460), KFX.O(40332), KFX.O(2305), KFX.O(40353));
				this.XN(version, ++build);
			}
			if (build <= 14)
			{
				this.ChangeColumnType(KFX.O(16457), KFX.O(39314), KFX.O(2305), KFX.O(39329));
				this.RenameColumn(KFX.O(12305), KFX.O(40392), KFX.O(6130), KFX.O(1750), KFX.O(1757));
				this.RenameColumn(KFX.O(6065), KFX.O(40392), KFX.O(6130), KFX.O(1750), KFX.O(1757));
				this.RenameColumn(KFX.O(12305), KFX.O(40413), KFX.O(6145), KFX.O(1750), KFX.O(1757));
				this.RenameColumn(KFX.O(6065), KFX.O(40413), KFX.O(6145), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Per-block recording as in step 29; from build 0 the step ends with build 21 recorded,
		/// matching (27, 21). The blocks guarded by 11, 16, 17 and 19 only advance the build.
		/// </summary>
		private bool UpdateToVersion27()
		{
			int version = 27;
			int build = this.O(version);
			if (build <= 0)
			{
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				this.AddColumn(KFX.O(6065), KFX.O(40440), KFX.O(1750), KFX.O(40455));
				sql = KFX.O(25291);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(23965),
					KFX.O(40488),
					KFX.O(24109),
					KFX.O(24178),
					KFX.O(24233)
				};
				sql = this.BuildCreateTableSql(KFX.O(16457), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(40569);
				this.AN(sql, logErrors);
				sql = KFX.O(40705);
				this.AN(sql, logErrors);
				this.AddColumn(KFX.O(6065), KFX.O(40440), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(40830);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(40879),
					KFX.O(40946),
					KFX.O(41015),
					KFX.O(41078),
					KFX.O(41149),
					KFX.O(41216),
					KFX.O(41281),
					KFX.O(41358),
					KFX.O(41437),
					KFX.O(41514),
					KFX.O(41593),
					KFX.O(41672),
					KFX.O(41751)
				};
				sql = this.BuildCreateTableSql(KFX.O(41828), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(41849);
				this.AN(sql, logErrors);
				sql = KFX.O(42001);
				this.AN(sql, logErrors);
				sql = KFX.O(42143);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(6438),
					KFX.O(42435),
					KFX.O(42498),
					KFX.O(42561),
					KFX.O(42624),
					KFX.O(42687),
					KFX.O(42736),
					KFX.O(42817),
					KFX.O(42872),
					KFX.O(42929),
					KFX.O(42990),
					KFX.O(43051),
					KFX.O(43120),
					KFX.O(43183),
					KFX.O(43246)
				};
				sql = this.BuildCreateTableSql(KFX.O(43293), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(43324);
				this.AN(sql, logErrors);
				sql = KFX.O(43496);
				this.AN(sql, logErrors);
				sql = KFX.O(43816);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				this.AddColumn(KFX.O(43293), KFX.O(44092), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				this.AddColumn(KFX.O(43293), KFX.O(44101), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(44114), KFX.O(44101), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(16858), KFX.O(44101), KFX.O(1750), KFX.O(1757));
				this.RenameColumn(KFX.O(41828), KFX.O(44143), KFX.O(44158), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 5)
			{
				this.AddColumn(KFX.O(44167), KFX.O(44192), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(16927), KFX.O(16950), KFX.O(44205), KFX.O(1757));
				this.AddColumn(KFX.O(16927), KFX.O(16975), KFX.O(44205), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 6)
			{
				this.AddColumn(KFX.O(6065), KFX.O(44232), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(2190), KFX.O(44261), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(2190), KFX.O(44286), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(2190), KFX.O(44309), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(2190), KFX.O(44324), KFX.O(6225), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 7)
			{
				this.AddColumn(KFX.O(44343), KFX.O(44386), KFX.O(6225), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 8)
			{
				List<string> columns = new List<string>
				{
					KFX.O(44393),
					KFX.O(44482),
					KFX.O(44571),
					KFX.O(44660),
					KFX.O(44749),
					KFX.O(44838),
					KFX.O(44927),
					KFX.O(45016),
					KFX.O(45105),
					KFX.O(45194),
					KFX.O(45283),
					KFX.O(45372),
					KFX.O(45461),
					KFX.O(45550),
					KFX.O(45639),
					KFX.O(45728)
				};
				sql = this.BuildCreateTableSql(KFX.O(45817), columns);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 9)
			{
				this.AddColumn(KFX.O(12305), KFX.O(40392), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(40392), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(12305), KFX.O(40413), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(40413), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 10)
			{
				List<string> columns = new List<string>
				{
					KFX.O(45834),
					KFX.O(45925),
					KFX.O(45992),
					KFX.O(46059),
					KFX.O(46126),
					KFX.O(46193),
					KFX.O(46260),
					KFX.O(46327),
					KFX.O(46394),
					KFX.O(46461),
					KFX.O(46528),
					KFX.O(46601),
					KFX.O(46668),
					KFX.O(46735),
					KFX.O(46802),
					KFX.O(46869)
				};
				sql = this.BuildCreateTableSql(KFX.O(46936), columns);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 11)
			{
				this.XN(version, ++build);
			}
			if (build <= 12)
			{
				sql = KFX.O(46963);
				this.AN(sql, logErrors);
				sql = KFX.O(47006);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(45834),
					KFX.O(47049),
					KFX.O(47122),
					KFX.O(47205),
					KFX.O(39600),
					KFX.O(39671),
					KFX.O(39742),
					KFX.O(47280),
					KFX.O(47359),
					KFX.O(47438),
					KFX.O(47509),
					KFX.O(47580),
					KFX.O(47647),
					KFX.O(47712),
					KFX.O(47779)
				};
				sql = this.BuildCreateTableSql(KFX.O(14460), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(47874);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(47929),
					KFX.O(48024),
					KFX.O(47205),
					KFX.O(48113),
					KFX.O(48184),
					KFX.O(48253),
					KFX.O(48320),
					KFX.O(39600),
					KFX.O(39671),
					KFX.O(39742),
					KFX.O(47779)
				};
				sql = this.BuildCreateTableSql(KFX.O(48385), columns);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 13)
			{
				this.AddColumn(KFX.O(14460), KFX.O(1798), KFX.O(39404), KFX.O(48412));
				this.AddColumn(KFX.O(14460), KFX.O(48453), KFX.O(2240), KFX.O(1757));
				this.AddColumn(KFX.O(14460), KFX.O(48464), KFX.O(2240), KFX.O(1757));
				this.AddColumn(KFX.O(14460), KFX.O(48473), KFX.O(2240), KFX.O(1757));
				this.AddColumn(KFX.O(16927), KFX.O(48484), KFX.O(2305), KFX.O(1757));
				sql = KFX.O(48517);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 14)
			{
				this.RenameColumn(KFX.O(2190), KFX.O(44324), KFX.O(48604), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(2190), KFX.O(48625), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}
			if (build <= 15)
			{
				List<string> columns = new List<string>
				{
					KFX.O(48644),
					KFX.O(48024),
					KFX.O(48733),
					KFX.O(48822)
				};
				sql = this.BuildCreateTableSql(KFX.O(48911), columns);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 16)
			{
				this.XN(version, ++build);
			}
			if (build <= 17)
			{
				this.XN(version, ++build);
			}
			if (build <= 19)
			{
				this.XN(version, ++build);
			}
			if (build <= 20)
			{
				this.AlterEachColumn(KFX.O(48932), KFX.O(48949));
				this.AlterEachColumn(KFX.O(39368), KFX.O(48949));
				this.AlterEachColumn(KFX.O(48964), KFX.O(48949));
				this.AlterEachColumn(KFX.O(48991), KFX.O(48949));
				this.AlterEachColumn(KFX.O(39978), KFX.O(48949));
				this.AlterEachColumn(KFX.O(49008), KFX.O(48949));
				this.AlterEachColumn(KFX.O(49043), KFX.O(48949));
				this.AddColumn(KFX.O(48932), KFX.O(48949), KFX.O(49078), KFX.O(49105));
				this.AddColumn(KFX.O(39368), KFX.O(48949), KFX.O(49078), KFX.O(49105));
				this.AddColumn(KFX.O(48964), KFX.O(48949), KFX.O(49114), KFX.O(49105));
				this.AddColumn(KFX.O(48991), KFX.O(48949), KFX.O(49114), KFX.O(49105));
				this.AddColumn(KFX.O(39978), KFX.O(48949), KFX.O(49114), KFX.O(49105));
				this.AddColumn(KFX.O(49008), KFX.O(48949), KFX.O(49078), KFX.O(49105));
				this.AddColumn(KFX.O(49043), KFX.O(48949), KFX.O(49078), KFX.O(49105));
				this.AddColumn(KFX.O(14460), KFX.O(49141), KFX.O(6225), KFX.O(1757));
				sql = KFX.O(49146);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 21)
			{
				this.AlterEachColumn(KFX.O(6065), KFX.O(40440));
				this.AddColumn(KFX.O(6065), KFX.O(40440), KFX.O(1750), KFX.O(40455));
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Per-block recording as in step 29; from build 0 the blocks record builds 1 to 17,
		/// matching (26, 17).
		/// </summary>
		private bool UpdateToVersion26()
		{
			int version = 26;
			int build = this.O(version);
			if (build <= 0)
			{
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(49249);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(49292),
					KFX.O(49359),
					KFX.O(49410),
					KFX.O(49487),
					KFX.O(49554),
					KFX.O(49589),
					KFX.O(49624),
					KFX.O(49663),
					KFX.O(49716),
					KFX.O(49779),
					KFX.O(49832),
					KFX.O(49885),
					KFX.O(49932),
					KFX.O(49979),
					KFX.O(50026),
					KFX.O(50073),
					KFX.O(50120),
					KFX.O(50167),
					KFX.O(50212),
					KFX.O(50257),
					KFX.O(50314),
					KFX.O(50371),
					KFX.O(50426),
					KFX.O(50481),
					KFX.O(50536),
					KFX.O(50591),
					KFX.O(50644),
					KFX.O(50697),
					KFX.O(50752),
					KFX.O(50807),
					KFX.O(50862),
					KFX.O(50917),
					KFX.O(50974),
					KFX.O(51031),
					KFX.O(51088),
					KFX.O(51145),
					KFX.O(51198),
					KFX.O(51251),
					KFX.O(51304),
					KFX.O(51357),
					KFX.O(51410),
					KFX.O(51463),
					KFX.O(51510),
					KFX.O(51553),
					KFX.O(51626),
					KFX.O(51699),
					KFX.O(51772),
					KFX.O(51845),
					KFX.O(51934),
					KFX.O(52023),
					KFX.O(52112),
					KFX.O(52201),
					KFX.O(52280),
					KFX.O(52359),
					KFX.O(52438),
					KFX.O(52517),
					KFX.O(52606),
					KFX.O(52695),
					KFX.O(52744),
					KFX.O(52791),
					KFX.O(52870)
				};
				sql = this.BuildCreateTableSql(KFX.O(16487), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(52911);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(53049),
					KFX.O(53142),
					KFX.O(53235),
					KFX.O(53328),
					KFX.O(53421),
					KFX.O(53514),
					KFX.O(53607),
					KFX.O(53700),
					KFX.O(53793),
					KFX.O(53886),
					KFX.O(53979),
					KFX.O(54072),
					KFX.O(54165),
					KFX.O(54258),
					KFX.O(54351),
					KFX.O(54444),
					KFX.O(54537)
				};
				sql = this.BuildCreateTableSql(KFX.O(54630), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(54655);
				this.AN(sql, logErrors);
				sql = KFX.O(54815);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(54953),
					KFX.O(55044),
					KFX.O(55135),
					KFX.O(55226),
					KFX.O(55317),
					KFX.O(55408),
					KFX.O(55499),
					KFX.O(55590),
					KFX.O(55681),
					KFX.O(55772),
					KFX.O(55863),
					KFX.O(55954),
					KFX.O(56045),
					KFX.O(56136),
					KFX.O(56227),
					KFX.O(56318),
					KFX.O(56409),
					KFX.O(56500),
					KFX.O(56591),
					KFX.O(56682),
					KFX.O(56773),
					KFX.O(56864),
					KFX.O(56955),
					KFX.O(57046),
					KFX.O(57137),
					KFX.O(57228),
					KFX.O(57319),
					KFX.O(57410),
					KFX.O(57501),
					KFX.O(57592),
					KFX.O(57683)
				};
				sql = this.BuildCreateTableSql(KFX.O(57774), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(57801);
				this.AN(sql, logErrors);
				sql = KFX.O(57965);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(58105),
					KFX.O(58178),
					KFX.O(58251),
					KFX.O(58324),
					KFX.O(58397),
					KFX.O(58470),
					KFX.O(58543),
					KFX.O(58616),
					KFX.O(58689),
					KFX.O(58762),
					KFX.O(58835),
					KFX.O(58908),
					KFX.O(58981),
					KFX.O(59054),
					KFX.O(59127)
				};
				sql = this.BuildCreateTableSql(KFX.O(59200), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(59239);
				this.AN(sql, logErrors);
				sql = KFX.O(59427);
				this.AN(sql, logErrors);
				sql = KFX.O(59579);
				this.AN(sql, logErrors);
				sql = KFX.O(59731);
				this.AN(sql, logErrors);
				sql = KFX.O(59826);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(59905);
				this.AN(sql, logErrors);
				sql = KFX.O(60055);
				this.AN(sql, logErrors);
				sql = KFX.O(60197);
				this.AN(sql, logErrors);
				sql = KFX.O(60343);
				this.AN(sql, logErrors);
				sql = KFX.O(60481);
				this.AN(sql, logErrors);
				sql = KFX.O(60635);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				List<string> columns = new List<string>
				{
					KFX.O(60791),
					KFX.O(60858),
					KFX.O(60939),
					KFX.O(60990),
					KFX.O(61057),
					KFX.O(61132),
					KFX.O(61205),
					KFX.O(61278),
					KFX.O(61353),
					KFX.O(61426),
					KFX.O(61499),
					KFX.O(61572),
					KFX.O(61643),
					KFX.O(61698)
				};
				sql = this.BuildCreateTableSql(KFX.O(48964), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(61759);
				this.AN(sql, logErrors);
				sql = KFX.O(61923);
				this.AN(sql, logErrors);
				sql = KFX.O(62063);
				this.AN(sql, logErrors);
				sql = KFX.O(62140);
				this.AN(sql, logErrors);
				sql = KFX.O(62213);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				sql = KFX.O(62314);
				this.AN(sql, logErrors);
				this.RenameColumn(KFX.O(39368), KFX.O(62413), KFX.O(62464), KFX.O(2240), KFX.O(1757));
				sql = KFX.O(62513);
				this.AN(sql, logErrors);
				sql = KFX.O(62596);
				this.AN(sql, logErrors);
				sql = KFX.O(62740);
				this.AN(sql, logErrors);
				sql = KFX.O(62884);
				this.AN(sql, logErrors);
				this.ChangeColumnType(KFX.O(48932), KFX.O(63034), KFX.O(6225), KFX.O(1757));
				this.ChangeColumnType(KFX.O(48932), KFX.O(63039), KFX.O(6225), KFX.O(1757));
				this.ChangeColumnType(KFX.O(48932), KFX.O(48453), KFX.O(6225), KFX.O(1757));
				this.ChangeColumnType(KFX.O(48932), KFX.O(48464), KFX.O(6225), KFX.O(1757));
				this.ChangeColumnType(KFX.O(48932), KFX.O(63048), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(48991), KFX.O(63051), KFX.O(63066), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(48991), KFX.O(63081), KFX.O(63094), KFX.O(6225), KFX.O(1757));
				sql = KFX.O(63109);
				this.AN(sql, logErrors);
				sql = KFX.O(63228);
				this.AN(sql, logErrors);
				sql = KFX.O(63380);
				this.AN(sql, logErrors);
				sql = KFX.O(63538);
				this.AN(sql, logErrors);
				sql = KFX.O(63696);
				this.AN(sql, logErrors);
				sql = KFX.O(63785);
				this.AN(sql, logErrors);
				sql = KFX.O(63880);
				this.AN(sql, logErrors);
				sql = KFX.O(63981);
				this.AN(sql, logErrors);
				sql = KFX.O(64090);
				this.AN(sql, logErrors);
				this.RenameColumn(KFX.O(39978), KFX.O(64189), KFX.O(64198), KFX.O(1807), KFX.O(64221));
				this.RenameColumn(KFX.O(48964), KFX.O(64189), KFX.O(64198), KFX.O(1807), KFX.O(64221));
				this.RenameColumn(KFX.O(48991), KFX.O(64189), KFX.O(64198), KFX.O(1807), KFX.O(64221));
				sql = KFX.O(64264);
				this.AN(sql, logErrors);
				sql = KFX.O(64422);
				this.AN(sql, logErrors);
				sql = KFX.O(64588);
				this.AN(sql, logErrors);
				sql = KFX.O(64744);
				this.AN(sql, logErrors);
				sql = KFX.O(64801);
				this.AN(sql, logErrors);
				sql = KFX.O(64860);
				this.AN(sql, logErrors);
				sql = KFX.O(64941);
				this.AN(sql, logErrors);
				sql = KFX.O(65038);
				this.AN(sql, logErrors);
				this.RenameColumn(KFX.O(49008), KFX.O(64189), KFX.O(64198), KFX.O(1807), KFX.O(64221));
				sql = KFX.O(65155);
				this.AN(sql, logErrors);
				sql = KFX.O(65329);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 5)
			{
				this.RenameColumn(KFX.O(49008), KFX.O(65390), KFX.O(65395), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(49008), KFX.O(65416), KFX.O(65421), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(49008), KFX.O(65450), KFX.O(65465), KFX.O(1750), KFX.O(1757));
				List<string> columns = new List<string>
				{
					KFX.O(65484),
					KFX.O(65589),
					KFX.O(65694),
					KFX.O(65799),
					KFX.O(65904),
					KFX.O(66009),
					KFX.O(66114),
					KFX.O(66219),
					KFX.O(66324),
					KFX.O(66429),
					KFX.O(66534),
					KFX.O(66639),
					KFX.O(66744),
					KFX.O(66849),
					KFX.O(66954),
					KFX.O(67059)
				};
				sql = this.BuildCreateTableSql(KFX.O(49008), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(67164);
				this.AN(sql, logErrors);
				sql = KFX.O(67348);
				this.AN(sql, logErrors);
				sql = KFX.O(65329);
				this.AN(sql, logErrors);
				columns = new List<string>
				{
					KFX.O(60791),
					KFX.O(67524),
					KFX.O(67625),
					KFX.O(67692),
					KFX.O(67761),
					KFX.O(67846),
					KFX.O(67935),
					KFX.O(68024),
					KFX.O(68113),
					KFX.O(68180),
					KFX.O(68251),
					KFX.O(68322),
					KFX.O(68405),
					KFX.O(68488),
					KFX.O(68575),
					KFX.O(68658),
					KFX.O(68741),
					KFX.O(68828),
					KFX.O(68893),
					KFX.O(68958),
					KFX.O(69033),
					KFX.O(69088)
				};
				sql = this.BuildCreateTableSql(KFX.O(49043), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(69149);
				this.AN(sql, logErrors);
				sql = KFX.O(69329);
				this.AN(sql, logErrors);
				this.RenameColumn(KFX.O(39368), KFX.O(69505), KFX.O(69520), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(39368), KFX.O(69527), KFX.O(69568), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(39368), KFX.O(62464), KFX.O(69577), KFX.O(2240), KFX.O(1757));
				// The list is split on commas and each name is placed into the same format and
				// run. Names are not trimmed, so any spaces around a comma stay part of the name.
				string str = KFX.O(69584);
				char[] separators = new char[]
				{
					','
				};
				string[] names = str.Split(separators);
				for (int i = 0; i < names.Length; i++)
				{
					sql = string.Format(KFX.O(69788), names[i]);
					this.AN(sql, logErrors);
				}
				this.RenameColumn(KFX.O(48932), KFX.O(69879), KFX.O(69520), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(48932), KFX.O(69886), KFX.O(69568), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(48932), KFX.O(69891), KFX.O(69577), KFX.O(6225), KFX.O(1757));
				this.RenameColumn(KFX.O(69896), KFX.O(69925), KFX.O(69930), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(69896), KFX.O(69947), KFX.O(69952), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(69961), KFX.O(69994), KFX.O(70033), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(69961), KFX.O(70058), KFX.O(70097), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(69961), KFX.O(70106), KFX.O(70117), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(69961), KFX.O(70132), KFX.O(70141), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(69961), KFX.O(70152), KFX.O(69930), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(69961), KFX.O(70193), KFX.O(69952), KFX.O(2240), KFX.O(1757));
				this.RenameColumn(KFX.O(39978), KFX.O(70232), KFX.O(70261), KFX.O(6225), KFX.O(1757));
				sql = KFX.O(70286);
				this.AN(sql, logErrors);
				this.RenameColumn(KFX.O(48991), KFX.O(70232), KFX.O(70261), KFX.O(6225), KFX.O(1757));
				sql = KFX.O(70367);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			if (build <= 6)
			{
				this.AlterEachColumn(KFX.O(2190), KFX.O(70446));
				this.RenameColumn(KFX.O(2190), KFX.O(70543), KFX.O(70562), KFX.O(1750), KFX.O(1757));
				this.RenameColumn(KFX.O(2190), KFX.O(70583), KFX.O(70602), KFX.O(1750), KFX.O(1757));
				this.RenameColumn(KFX.O(6185), KFX.O(70615), KFX.O(70562), KFX.O(1750), KFX.O(1757));
				this.RenameColumn(KFX.O(6185), KFX.O(70624), KFX.O(70602), KFX.O(1750), KFX.O(1757));
				sql = KFX.O(70629);
				this.AN(sql, logErrors);
				this.AlterEachColumn(KFX.O(6185), KFX.O(70763));
				this.XN(version, ++build);
			}

			if (build <= 7)
			{
				sql = KFX.O(70796);
				this.AN(sql, logErrors);
				sql = KFX.O(70923);
				this.AN(sql, logErrors);
				sql = KFX.O(71061);
				this.AN(sql, logErrors);
				sql = KFX.O(71191);
				this.AN(sql, logErrors);
				sql = KFX.O(71318);
				this.AN(sql, logErrors);
				sql = KFX.O(71464);
				this.AN(sql, logErrors);
				this.AddColumn(KFX.O(39978), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(48964), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(48991), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(49008), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(49043), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				Thread.Sleep(1000);
				this.AddColumn(KFX.O(6065), KFX.O(44232), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(6130), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(6145), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(40392), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(40413), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(12305), KFX.O(6130), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(12305), KFX.O(6145), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(12305), KFX.O(40392), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(12305), KFX.O(40413), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(6065), KFX.O(40440), KFX.O(1750), KFX.O(40455));
				this.AddColumn(KFX.O(6065), KFX.O(39273), KFX.O(1750), KFX.O(1757));
				this.AddColumn(KFX.O(39368), KFX.O(48949), KFX.O(49078), KFX.O(49105));
				this.AddColumn(KFX.O(48964), KFX.O(48949), KFX.O(49114), KFX.O(49105));
				this.AddColumn(KFX.O(48991), KFX.O(48949), KFX.O(49114), KFX.O(49105));
				this.AddColumn(KFX.O(39978), KFX.O(48949), KFX.O(49114), KFX.O(49105));
				this.AddColumn(KFX.O(39368), KFX.O(39393), KFX.O(39404), KFX.O(39429));
				// MigrateConductorLibrary does nothing unless a library was opened with O(path,
				// true). The block still records its build afterwards, so the migration is not
				// tried again on a later run.
				this.MigrateConductorLibrary();
				this.XN(version, ++build);
			}

			// Sits outside every guard, so it runs each time this step runs, even when the stored
			// build is already 17.
			this.AlterEachColumn(KFX.O(6065), KFX.O(71632));
			if (build <= 8)
			{
				this.AddColumn(KFX.O(16504), KFX.O(71790), KFX.O(1750), KFX.O(1757));
				sql = KFX.O(71793);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			if (build <= 9)
			{
				this.AddColumn(KFX.O(71860), KFX.O(71877), KFX.O(1750), KFX.O(2249));
				sql = KFX.O(71894);
				this.AN(sql, logErrors);
				this.AddColumn(KFX.O(13439), KFX.O(71877), KFX.O(1750), KFX.O(2249));
				sql = KFX.O(71965);
				this.AN(sql, logErrors);
				this.AddColumn(KFX.O(16552), KFX.O(72042), KFX.O(6225), KFX.O(1757));
				this.AddColumn(KFX.O(16552), KFX.O(72049), KFX.O(6225), KFX.O(1757));
				this.XN(version, ++build);
			}

			if (build <= 10)
			{
				this.XN(version, ++build);
			}

			if (build <= 11)
			{
				// These calls pass an empty definition, so the command is formatted with nothing
				// in the definition slot.
				this.AddColumn(KFX.O(44114), KFX.O(72056), KFX.O(72063), "");
				this.AddColumn(KFX.O(72088), KFX.O(72056), KFX.O(72063), "");
				this.AddColumn(KFX.O(72113), KFX.O(72056), KFX.O(72063), "");
				this.AddColumn(KFX.O(16858), KFX.O(72056), KFX.O(72063), "");
				this.AddColumn(KFX.O(12379), KFX.O(72056), KFX.O(72063), "");
				this.AddColumn(KFX.O(72138), KFX.O(72056), KFX.O(72063), "");
				this.AddColumn(KFX.O(72169), KFX.O(72056), KFX.O(72063), "");
				this.AddColumn(KFX.O(12337), KFX.O(72056), KFX.O(72063), "");
				this.XN(version, ++build);
			}

			if (build <= 12)
			{
				sql = KFX.O(72210);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(49292),
					KFX.O(72271),
					KFX.O(72340)
				};
				sql = this.BuildCreateTableSql(KFX.O(72415), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(72450);
				this.AN(sql, logErrors);
				sql = KFX.O(72630);
				this.AN(sql, logErrors);
				sql = KFX.O(72786);
				this.AN(sql, logErrors);
				sql = KFX.O(73106);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(49292),
					KFX.O(73177),
					KFX.O(73260),
					KFX.O(42817),
					KFX.O(73325),
					KFX.O(73384),
					KFX.O(43246)
				};
				sql = this.BuildCreateTableSql(KFX.O(73443), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(73488);
				this.AN(sql, logErrors);
				sql = KFX.O(73688);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			if (build <= 13)
			{
				this.AddColumn(KFX.O(16552), KFX.O(74060), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}

			if (build <= 14)
			{
				this.AddColumn(KFX.O(13439), KFX.O(74079), KFX.O(1750), KFX.O(1757));
				this.XN(version, ++build);
			}

			if (build <= 15)
			{
				this.AddColumn(KFX.O(74098), KFX.O(74119), KFX.O(74126), "");
				this.AddColumn(KFX.O(74137), KFX.O(74119), KFX.O(74126), "");
				this.AddColumn(KFX.O(74162), KFX.O(74119), KFX.O(74126), "");
				sql = KFX.O(74185);
				this.AN(sql, logErrors);
				sql = KFX.O(74341);
				this.AN(sql, logErrors);
				sql = KFX.O(74491);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			if (build <= 16)
			{
				this.AddColumn(KFX.O(39978), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(48964), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(48991), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(49008), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.AddColumn(KFX.O(49043), KFX.O(71610), KFX.O(71621), KFX.O(1757));
				this.XN(version, ++build);
			}
			return true;
		}

		/// <summary>
		/// Has no block 0, so a stored build of 0 or 1 both start at block 1. From 0 the blocks
		/// record builds 1 to 8, matching (25, 8); a stored 1 reruns block 1 and ends at 9.
		/// </summary>
		private bool UpdateToVersion25()
		{
			int version = 25;
			int build = this.O(version);
			if (build <= 1)
			{
				sql = KFX.O(74645);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(60791),
					KFX.O(49359),
					KFX.O(49589),
					KFX.O(74829),
					KFX.O(49624),
					KFX.O(74864),
					KFX.O(74919),
					KFX.O(49663),
					KFX.O(49779),
					KFX.O(49832),
					KFX.O(49885),
					KFX.O(49932),
					KFX.O(49979),
					KFX.O(50026),
					KFX.O(50073),
					KFX.O(50120),
					KFX.O(50167),
					KFX.O(50212),
					KFX.O(74966),
					KFX.O(75011),
					KFX.O(75058),
					KFX.O(75105),
					KFX.O(75176),
					KFX.O(75247),
					KFX.O(75288),
					KFX.O(75337),
					KFX.O(75386),
					KFX.O(75435),
					KFX.O(50257),
					KFX.O(50314),
					KFX.O(50371),
					KFX.O(50426),
					KFX.O(50481),
					KFX.O(50536),
					KFX.O(50591),
					KFX.O(50644),
					KFX.O(50697),
					KFX.O(50752),
					KFX.O(50807),
					KFX.O(50862),
					KFX.O(50917),
					KFX.O(50974),
					KFX.O(51031),
					KFX.O(51088),
					KFX.O(51145),
					KFX.O(51198),
					KFX.O(51251),
					KFX.O(51304),
					KFX.O(51357),
					KFX.O(51410),
					KFX.O(51463),
					KFX.O(51510),
					KFX.O(51553),
					KFX.O(51626),
					KFX.O(51699),
					KFX.O(51772),
					KFX.O(51845),
					KFX.O(51934),
					KFX.O(52023),
					KFX.O(52112),
					KFX.O(52201),
					KFX.O(52280),
					KFX.O(52359),
					KFX.O(52438),
					KFX.O(52517),
					KFX.O(52606),
					KFX.O(52695),
					KFX.O(52744),
					KFX.O(52791),
					KFX.O(52870)
				};
				sql = this.BuildCreateTableSql(KFX.O(6065), columns);
				this.AN(sql, logErrors);
				// The command text for this statement comes from hw().
				sql = this.hw();
				this.AN(sql, logErrors);
				sql = KFX.O(75484);
				this.AN(sql, logErrors);
				sql = KFX.O(75636);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(75673);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(75724),
					KFX.O(75789),
					KFX.O(75864),
					KFX.O(75931),
					KFX.O(76002),
					KFX.O(76055),
					KFX.O(76118),
					KFX.O(76185),
					KFX.O(76234)
				};
				sql = this.BuildCreateTableSql(KFX.O(16434), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(76273);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				sql = KFX.O(76429);
				this.AN(sql, logErrors);
				sql = KFX.O(76581);
				this.AN(sql, logErrors);
				sql = KFX.O(76735);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				sql = KFX.O(76887);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(76950),
					KFX.O(77015),
					KFX.O(77080),
					KFX.O(77147),
					KFX.O(77214),
					KFX.O(77281),
					KFX.O(77348),
					KFX.O(77415),
					KFX.O(77482),
					KFX.O(77549),
					KFX.O(77614)
				};
				sql = this.BuildCreateTableSql(KFX.O(77683), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(77718);
				this.AN(sql, logErrors);
				sql = KFX.O(77898);
				this.AN(sql, logErrors);
				sql = KFX.O(78136);
				this.AN(sql, logErrors);
				sql = KFX.O(78400);
				this.AN(sql, logErrors);
				sql = KFX.O(78680);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 5)
			{
				sql = KFX.O(78972);
				this.AN(sql, logErrors);
				sql = KFX.O(79087);
				this.AN(sql, logErrors);
				sql = KFX.O(79229);
				this.AN(sql, logErrors);
				sql = KFX.O(79359);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 6)
			{
				sql = KFX.O(79470);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(6438),
					KFX.O(6503),
					KFX.O(79541),
					KFX.O(79614),
					KFX.O(79687),
					KFX.O(79760),
					KFX.O(79833),
					KFX.O(79906),
					KFX.O(79979),
					KFX.O(80052),
					KFX.O(80125)
				};
				sql = this.BuildCreateTableSql(KFX.O(44343), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(80198);
				this.AN(sql, logErrors);
				sql = KFX.O(80396);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 7)
			{
				sql = KFX.O(80596);
				this.AN(sql, logErrors);
				List<string> columns = new List<string>
				{
					KFX.O(6438),
					KFX.O(6503),
					KFX.O(80651),
					KFX.O(80718),
					KFX.O(80787),
					KFX.O(80856),
					KFX.O(80925),
					KFX.O(81002),
					KFX.O(81079),
					KFX.O(17741)
				};
				sql = this.BuildCreateTableSql(KFX.O(81156), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(81183);
				this.AN(sql, logErrors);
				sql = KFX.O(81349);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 8)
			{
				sql = KFX.O(81491);
				this.AN(sql, logErrors);
				sql = KFX.O(81649);
				this.AN(sql, logErrors);
				sql = KFX.O(81797);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// One block covers builds 0 and 1. From 0 it records build 1; a stored 1 runs the block
		/// again and records 2.
		/// </summary>
		private bool UpdateToVersion24()
		{
			int version = 24;
			int build = this.O(version);
			if (build <= 1)
			{
				List<string> columns = new List<string>
				{
					KFX.O(49292),
					KFX.O(72271),
					KFX.O(81945),
					KFX.O(82016),
					KFX.O(82081),
					KFX.O(82146)
				};
				sql = this.BuildCreateTableSql(KFX.O(74098), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(82205);
				this.AN(sql, logErrors);
				sql = KFX.O(82357);
				this.AN(sql, logErrors);
				sql = KFX.O(82499);
				this.AN(sql, logErrors);
				columns.Clear();
				columns = new List<string>
				{
					KFX.O(49292),
					KFX.O(82791),
					KFX.O(73260),
					KFX.O(82856),
					KFX.O(82909),
					KFX.O(82978),
					KFX.O(83047),
					KFX.O(83116),
					KFX.O(83179)
				};
				sql = this.BuildCreateTableSql(KFX.O(72138), columns);
				this.AN(sql, logErrors);
				sql = KFX.O(83242);
				this.AN(sql, logErrors);
				sql = KFX.O(83414);
				this.AN(sql, logErrors);
				sql = KFX.O(83734);
				this.AN(sql, logErrors);
				sql = KFX.O(83954);
				this.AN(sql, logErrors);
				sql = KFX.O(84494);
				this.AN(sql, logErrors);
				sql = KFX.O(84553);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Same single-block pattern as step 24: from build 0 it records build 1.
		/// </summary>
		private bool UpdateToVersion23()
		{
			int version = 23;
			int build = this.O(version);
			if (build <= 1)
			{
				sql = KFX.O(84602);
				this.AN(sql, logErrors);
				sql = KFX.O(84725);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// From build 0 the three blocks record builds 1 to 3, matching (22, 3).
		/// </summary>
		private bool UpdateToVersion22()
		{
			int version = 22;
			int build = this.O(version);
			if (build <= 0)
			{
				sql = KFX.O(84861);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(85001);
				this.AN(sql, logErrors);
				sql = KFX.O(85112);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				List<string> columns = new List<string>();
				columns.Add(KFX.O(85258));
				columns.Add(KFX.O(85319));
				columns.Add(KFX.O(60939));
				columns.Add(KFX.O(85390));
				columns.Add(KFX.O(85459));
				columns.Add(KFX.O(85534));
				columns.Add(KFX.O(85625));
				columns.Add(KFX.O(85696));
				columns.Add(KFX.O(85777));
				columns.Add(KFX.O(85850));
				columns.Add(KFX.O(85923));
				columns.Add(KFX.O(86016));
				columns.Add(KFX.O(86083));
				columns.Add(KFX.O(86146));
				columns.Add(KFX.O(86227));
				columns.Add(KFX.O(86324));
				columns.Add(KFX.O(86393));
				columns.Add(KFX.O(86462));
				columns.Add(KFX.O(86531));
				columns.Add(KFX.O(86600));
				columns.Add(KFX.O(86669));
				columns.Add(KFX.O(86738));
				columns.Add(KFX.O(86831));
				columns.Add(KFX.O(86912));
				sql = this.BuildCreateTableSql(KFX.O(86989), columns);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Per-block recording over five blocks, 0 to 4, each followed by an XN with the next
		/// build.
		/// </summary>
		private bool UpdateToVersion21()
		{
			int version = 21;
			int build = this.O(version);
			if (build <= 0)
			{
				sql = KFX.O(87002);
				this.AN(sql, logErrors);
				sql = KFX.O(87115);
				this.AN(sql, logErrors);
				sql = KFX.O(87228);
				this.AN(sql, logErrors);
				sql = KFX.O(87343);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(87458);
				this.AN(sql, logErrors);
				sql = KFX.O(87563);
				this.AN(sql, logErrors);
				sql = KFX.O(87668);
				this.AN(sql, logErrors);
				sql = KFX.O(87775);
				this.AN(sql, logErrors);
				sql = KFX.O(87882);
				this.AN(sql, logErrors);
				sql = KFX.O(87983);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(88084);
				this.AN(sql, logErrors);
				sql = KFX.O(88218);
				this.AN(sql, logErrors);
				sql = KFX.O(88352);
				this.AN(sql, logErrors);
				sql = KFX.O(88494);
				this.AN(sql, logErrors);
				sql = KFX.O(88636);
				this.AN(sql, logErrors);
				sql = KFX.O(88774);
				this.AN(sql, logErrors);
				sql = KFX.O(88912);
				this.AN(sql, logErrors);
				sql = KFX.O(89058);
				this.AN(sql, logErrors);
				sql = KFX.O(89204);
				this.AN(sql, logErrors);
				sql = KFX.O(89344);
				this.AN(sql, logErrors);
				sql = KFX.O(89484);
				this.AN(sql, logErrors);
				sql = KFX.O(89628);
				this.AN(sql, logErrors);
				// The value read by hv becomes an angular value, 2π times it; 50.0 gives about
				// 314.16. When hv gives 0.0 or less, none of the formatted commands run, but the
				// block still records its build.
				double frequency = this.hv();
				if (frequency > 0.0)
				{
					double omega = 2.0 * Math.PI * frequency;
					// Each builder call returns command text made from table, column, a third text
					// and omega, and that text then runs like any other command.
					sql = this.AN(KFX.O(89772), KFX.O(89793), KFX.O(89798), omega);
					this.AN(sql, logErrors);
					sql = this.NN(KFX.O(89772), KFX.O(89809), KFX.O(89798), omega);
					this.AN(sql, logErrors);
					sql = this.XN(KFX.O(89772), KFX.O(89809), KFX.O(89798), omega);
					this.AN(sql, logErrors);
					sql = this.FN(KFX.O(89772), KFX.O(89809), KFX.O(89798), omega);
					this.AN(sql, logErrors);
					sql = this.AN(KFX.O(89814), KFX.O(89845), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.XN(KFX.O(89814), KFX.O(71790), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.NN(KFX.O(89814), KFX.O(71790), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.FN(KFX.O(89814), KFX.O(71790), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.AN(KFX.O(74137), KFX.O(89793), KFX.O(89798), omega);
					this.AN(sql, logErrors);
					sql = this.NN(KFX.O(74137), KFX.O(89809), KFX.O(89798), omega);
					this.AN(sql, logErrors);
					sql = this.FN(KFX.O(74137), KFX.O(89809), KFX.O(89798), omega);
					this.AN(sql, logErrors);
					sql = this.AN(KFX.O(12337), KFX.O(89845), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.NN(KFX.O(12337), KFX.O(71790), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.FN(KFX.O(12337), KFX.O(71790), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.AN(KFX.O(16858), KFX.O(89857), KFX.O(89862), omega);
					this.AN(sql, logErrors);
					sql = this.NN(KFX.O(16858), KFX.O(89873), KFX.O(89862), omega);
					this.AN(sql, logErrors);
					sql = this.XN(KFX.O(16858), KFX.O(89873), KFX.O(89862), omega);
					this.AN(sql, logErrors);
					sql = this.FN(KFX.O(16858), KFX.O(89873), KFX.O(89862), omega);
					this.AN(sql, logErrors);
					sql = this.AN(KFX.O(12379), KFX.O(89845), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.NN(KFX.O(12379), KFX.O(71790), KFX.O(89848), omega);
					this.AN(sql, logErrors);
					sql = this.FN(KFX.O(12379), KFX.O(71790), KFX.O(89848), omega);
					this.AN(sql, logErrors);
				}
				sql = KFX.O(89878);
				this.AN(sql, logErrors);
				sql = KFX.O(89969);
				this.AN(sql, logErrors);
				sql = KFX.O(90068);
				this.AN(sql, logErrors);
				sql = KFX.O(90163);
				this.AN(sql, logErrors);
				sql = KFX.O(90266);
				this.AN(sql, logErrors);
				sql = KFX.O(90363);
				this.AN(sql, logErrors);
				sql = KFX.O(90464);
				this.AN(sql, logErrors);
				sql = KFX.O(90563);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				this.AN(KFX.O(90662), logErrors);
				this.AN(KFX.O(90802), logErrors);
				this.AN(KFX.O(90893), logErrors);
				this.AN(KFX.O(90984), logErrors);
				this.AN(KFX.O(91124), logErrors);
				this.AN(KFX.O(91264), logErrors);
				this.AN(KFX.O(91355), logErrors);
				this.AN(KFX.O(91485), logErrors);
				this.AN(KFX.O(91615), logErrors);
				this.AN(KFX.O(91742), logErrors);
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				this.AN(KFX.O(91869), logErrors);
				this.AN(KFX.O(91992), logErrors);
				this.AN(KFX.O(92107), logErrors);
				this.AN(KFX.O(92222), logErrors);
				this.AN(KFX.O(92341), logErrors);
				this.AN(KFX.O(92475), logErrors);
				this.AN(KFX.O(92611), logErrors);
				this.AN(KFX.O(92738), logErrors);
				sql = KFX.O(92886);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// From build 0 the five blocks record builds 1 to 5, matching (20, 5). Block 2 only
		/// advances the build.
		/// </summary>
		private bool UpdateToVersion20()
		{
			int version = 20;
			int build = this.O(version);
			if (build <= 0)
			{
				sql = KFX.O(93610);
				this.AN(sql, logErrors);
				sql = KFX.O(93740);
				this.AN(sql, logErrors);
				sql = KFX.O(93829);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(93920);
				this.AN(sql, logErrors);
				sql = KFX.O(94066);
				this.AN(sql, logErrors);
				sql = KFX.O(94210);
				this.AN(sql, logErrors);
				sql = KFX.O(94354);
				this.AN(sql, logErrors);
				sql = KFX.O(94502);
				this.AN(sql, logErrors);
				sql = KFX.O(94698);
				this.AN(sql, logErrors);
				sql = KFX.O(94894);
				this.AN(sql, logErrors);
				sql = KFX.O(95094);
				this.AN(sql, logErrors);
				sql = KFX.O(95306);
				this.AN(sql, logErrors);
				sql = KFX.O(95518);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				sql = KFX.O(95738);
				this.AN(sql, logErrors);
				sql = KFX.O(95884);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				sql = KFX.O(96007);
				this.AN(sql, logErrors);
				sql = KFX.O(96143);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// From build 0 the four blocks record builds 1 to 4, matching (19, 4).
		/// </summary>
		private bool UpdateToVersion19()
		{
			int version = 19;
			int build = this.O(version);
			if (build <= 0)
			{
				sql = KFX.O(96279);
				this.AN(sql, logErrors);
				sql = KFX.O(96429);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(96591);
				this.AN(sql, logErrors);
				sql = KFX.O(96741);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(96895);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				sql = KFX.O(97016);
				this.AN(sql, logErrors);
				sql = KFX.O(97162);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Block 0 only records build 1. From 0 the step ends with build 4 recorded, matching (18,
		/// 4).
		/// </summary>
		private bool UpdateToVersion18()
		{
			int version = 18;
			int build = this.O(version);
			if (build <= 0)
			{
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(97308);
				this.AN(sql, logErrors);
				sql = KFX.O(97359);
				this.AN(sql, logErrors);
				sql = KFX.O(97689);
				this.AN(sql, logErrors);
				sql = KFX.O(97921);
				this.AN(sql, logErrors);
				sql = KFX.O(98157);
				this.AN(sql, logErrors);
				sql = KFX.O(98403);
				this.AN(sql, logErrors);
				sql = KFX.O(98619);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(98889);
				this.AN(sql, logErrors);
				sql = KFX.O(98940);
				this.AN(sql, logErrors);
				sql = KFX.O(99338);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				sql = KFX.O(99492);
				this.AN(sql, logErrors);
				sql = KFX.O(99615);
				this.AN(sql, logErrors);
				sql = KFX.O(99745);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Blocks 0 and 1 only advance the build. From 0 the step ends with build 13 recorded,
		/// matching (17, 13).
		/// </summary>
		private bool UpdateToVersion17()
		{
			int version = 17;
			int build = this.O(version);
			if (build <= 0)
			{
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(99877);
				this.AN(sql, logErrors);
				sql = KFX.O(99926);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 3)
			{
				sql = KFX.O(100692);
				this.AN(sql, logErrors);
				sql = KFX.O(100830);
				this.AN(sql, logErrors);
				sql = KFX.O(101396);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				sql = KFX.O(101958);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 5)
			{
				sql = KFX.O(102102);
				this.AN(sql, logErrors);
				sql = KFX.O(102246);
				this.AN(sql, logErrors);
				sql = KFX.O(102394);
				this.AN(sql, logErrors);
				sql = KFX.O(102509);
				this.AN(sql, logErrors);
				sql = KFX.O(102606);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 6)
			{
				sql = KFX.O(102707);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 7)
			{
				sql = KFX.O(102851);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 8)
			{
				sql = KFX.O(102991);
				this.AN(sql, logErrors);
				sql = KFX.O(103137);
				this.AN(sql, logErrors);
				sql = KFX.O(103283);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 9)
			{
				sql = KFX.O(103378);
				this.AN(sql, logErrors);
				sql = KFX.O(103538);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 10)
			{
				sql = KFX.O(103694);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 12)
			{
				sql = KFX.O(103838);
				this.AN(sql, logErrors);
				sql = KFX.O(103951);
				this.AN(sql, logErrors);
				sql = KFX.O(104060);
				this.AN(sql, logErrors);
				sql = KFX.O(104220);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 13)
			{
				sql = KFX.O(104376);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// From build 0 the three blocks record builds 1 to 3.
		/// </summary>
		private bool UpdateToVersion16()
		{
			int version = 16;
			int build = this.O(version);
			if (build <= 0)
			{
				sql = KFX.O(104538);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(104682);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(104830);
				this.AN(sql, logErrors);
				sql = KFX.O(104980);
				this.AN(sql, logErrors);
				sql = KFX.O(105128);
				this.AN(sql, logErrors);
				sql = KFX.O(105225);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Blocks 0 to 2 each run a single command before recording. From build 0 the step records
		/// builds 1 to 6 in turn.
		/// </summary>
		private bool UpdateToVersion15()
		{
			int version = 15;
			int build = this.O(version);
			if (build <= 0)
			{
				sql = KFX.O(105330);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 1)
			{
				sql = KFX.O(105466);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 2)
			{
				sql = KFX.O(105612);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				this.XN(version, ++build);
			}
			if (build <= 4)
			{
				sql = KFX.O(105752);
				this.AN(sql, logErrors);
				sql = KFX.O(105803);
				this.AN(sql, logErrors);
				// The two extra commands run only when AN() reads exactly 4. Any other value skips
				// them, including 0 for no row and -1 for a failed read.
				int units = this.AN();
				if (units == 4)
				{
					sql = KFX.O(106715);
					this.AN(sql, logErrors);
					sql = KFX.O(106762);
					this.AN(sql, logErrors);
				}
				this.XN(version, ++build);
			}
			if (build <= 5)
			{
				sql = KFX.O(106811);
				this.AN(sql, logErrors);
				sql = KFX.O(106918);
				this.AN(sql, logErrors);
				this.XN(version, ++build);
			}

			return true;
		}

		/// <summary>
		/// Steps up to 14 run their commands in one pass and keep no builds. Each ends with XN(n),
		/// whose build defaults to 1 and which, for versions under 15, writes only when hu reads a
		/// lower version. A failed command does not stop the pass, so the version is still
		/// recorded.
		/// </summary>
		private bool UpdateToVersion14()
		{
			sql = KFX.O(107072);
			this.AN(sql, logErrors);
			sql = KFX.O(107242);
			this.AN(sql, logErrors);
			sql = KFX.O(107414);
			this.AN(sql, logErrors);
			sql = KFX.O(107467);
			this.AN(sql, logErrors);
			sql = KFX.O(108607);
			this.AN(sql, logErrors);
			sql = KFX.O(108660);
			this.AN(sql, logErrors);
			sql = KFX.O(109334);
			this.AN(sql, logErrors);
			sql = KFX.O(109381);
			this.AN(sql, logErrors);
			sql = KFX.O(111499);
			this.AN(sql, logErrors);
			sql = KFX.O(111546);
			this.AN(sql, logErrors);
			sql = KFX.O(113400);
			this.AN(sql, logErrors);
			sql = KFX.O(113447);
			this.AN(sql, logErrors);
			sql = KFX.O(114461);
			this.AN(sql, logErrors);
			sql = KFX.O(114661);
			this.AN(sql, logErrors);
			sql = KFX.O(114704);
			this.AN(sql, logErrors);
			sql = KFX.O(105752);
			this.AN(sql, logErrors);
			sql = KFX.O(115148);
			this.AN(sql, logErrors);
			sql = KFX.O(116100);
			this.AN(sql, logErrors);
			sql = KFX.O(116159);
			this.AN(sql, logErrors);
			sql = KFX.O(116567);
			this.AN(sql, logErrors);
			sql = KFX.O(116608);
			this.AN(sql, logErrors);
			sql = KFX.O(117730);
			this.AN(sql, logErrors);
			sql = KFX.O(117775);
			this.AN(sql, logErrors);
			List<string> columns = new List<string>();
			columns.Add(KFX.O(85258));
			columns.Add(KFX.O(85319));
			columns.Add(KFX.O(119175));
			columns.Add(KFX.O(119248));
			columns.Add(KFX.O(119301));
			columns.Add(KFX.O(119368));
			columns.Add(KFX.O(119421));
			columns.Add(KFX.O(119478));
			columns.Add(KFX.O(43246));
			columns.Add(KFX.O(119533));
			columns.Add(KFX.O(119590));
			columns.Add(KFX.O(119651));
			columns.Add(KFX.O(119714));
			columns.Add(KFX.O(119779));
			columns.Add(KFX.O(119844));
			columns.Add(KFX.O(119909));
			columns.Add(KFX.O(119974));
			columns.Add(KFX.O(120039));
			columns.Add(KFX.O(120104));
			columns.Add(KFX.O(120171));
			columns.Add(KFX.O(120240));
			columns.Add(KFX.O(120311));
			columns.Add(KFX.O(120374));
			columns.Add(KFX.O(120443));
			columns.Add(KFX.O(120512));
			columns.Add(KFX.O(120583));
			columns.Add(KFX.O(120654));
			columns.Add(KFX.O(120723));
			columns.Add(KFX.O(120792));
			columns.Add(KFX.O(120861));
			columns.Add(KFX.O(120930));
			columns.Add(KFX.O(120999));
			columns.Add(KFX.O(121068));
			columns.Add(KFX.O(121139));
			columns.Add(KFX.O(121210));
			columns.Add(KFX.O(121279));
			columns.Add(KFX.O(121348));
			columns.Add(KFX.O(121419));
			columns.Add(KFX.O(121490));
			columns.Add(KFX.O(121561));
			columns.Add(KFX.O(121632));
			columns.Add(KFX.O(121701));
			columns.Add(KFX.O(121770));
			columns.Add(KFX.O(121839));
			sql = this.BuildCreateTableSql(KFX.O(16504), columns);
			this.AN(sql, logErrors);
			this.XN(14);
			return true;
		}

		private bool UpdateToVersion13()
		{
			sql = KFX.O(121908);
			this.AN(sql, logErrors);
			sql = KFX.O(122082);
			this.AN(sql, logErrors);
			sql = KFX.O(122238);
			this.AN(sql, logErrors);
			sql = KFX.O(122776);
			this.AN(sql, logErrors);
			sql = KFX.O(122891);
			this.AN(sql, logErrors);
			sql = KFX.O(123006);
			this.AN(sql, logErrors);
			sql = KFX.O(123051);
			this.AN(sql, logErrors);
			List<string> alterStatements = new List<string>();
			string columnNames = KFX.O(124097);
			// BuildAlterStatements yields one statement per comma-separated name. Each runs
			// through AN with its default flag, so failures here are never logged.
			alterStatements = this.BuildAlterStatements(KFX.O(2190), columnNames);
			foreach (string cmdText in alterStatements)
			{
				this.AN(cmdText);
			}

			sql = KFX.O(11908);
			this.AN(sql, logErrors);
			sql = KFX.O(124565);
			this.AN(sql, logErrors);
			sql = KFX.O(125801);
			this.AN(sql, logErrors);
			alterStatements.Clear();
			columnNames = KFX.O(126479);
			alterStatements = this.BuildAlterStatements(KFX.O(2190), columnNames);
			foreach (string cmdText2 in alterStatements)
			{
				this.AN(cmdText2);
			}

			List<string> columns = new List<string>();
			columns.Add(KFX.O(85258));
			columns.Add(KFX.O(126713));
			columns.Add(KFX.O(126802));
			columns.Add(KFX.O(126879));
			columns.Add(KFX.O(126956));
			columns.Add(KFX.O(127035));
			columns.Add(KFX.O(127112));
			columns.Add(KFX.O(127191));
			columns.Add(KFX.O(127262));
			columns.Add(KFX.O(127347));
			columns.Add(KFX.O(127436));
			columns.Add(KFX.O(127517));
			columns.Add(KFX.O(127596));
			columns.Add(KFX.O(127675));
			columns.Add(KFX.O(127754));
			columns.Add(KFX.O(127833));
			columns.Add(KFX.O(127912));
			columns.Add(KFX.O(127993));
			columns.Add(KFX.O(128074));
			columns.Add(KFX.O(128153));
			columns.Add(KFX.O(128234));
			columns.Add(KFX.O(128315));
			columns.Add(KFX.O(128396));
			columns.Add(KFX.O(128475));
			columns.Add(KFX.O(128554));
			columns.Add(KFX.O(128633));
			columns.Add(KFX.O(128714));
			columns.Add(KFX.O(128795));
			columns.Add(KFX.O(128874));
			columns.Add(KFX.O(128955));
			columns.Add(KFX.O(129036));
			sql = this.BuildCreateTableSql(KFX.O(2000), columns);
			this.AN(sql, logErrors);
			columns.Clear();
			columns.Add(KFX.O(85258));
			columns.Add(KFX.O(126713));
			columns.Add(KFX.O(129117));
			columns.Add(KFX.O(129194));
			columns.Add(KFX.O(129271));
			columns.Add(KFX.O(129348));
			columns.Add(KFX.O(129425));
			columns.Add(KFX.O(129500));
			columns.Add(KFX.O(129577));
			columns.Add(KFX.O(129654));
			columns.Add(KFX.O(129733));
			columns.Add(KFX.O(129810));
			columns.Add(KFX.O(129891));
			columns.Add(KFX.O(129972));
			columns.Add(KFX.O(130053));
			columns.Add(KFX.O(130130));
			columns.Add(KFX.O(130209));
			columns.Add(KFX.O(130282));
			columns.Add(KFX.O(130357));
			columns.Add(KFX.O(130436));
			columns.Add(KFX.O(130517));
			columns.Add(KFX.O(130596));
			columns.Add(KFX.O(130675));
			columns.Add(KFX.O(130754));
			columns.Add(KFX.O(130835));
			columns.Add(KFX.O(130916));
			columns.Add(KFX.O(130997));
			columns.Add(KFX.O(131078));
			columns.Add(KFX.O(131157));
			columns.Add(KFX.O(131236));
			columns.Add(KFX.O(131315));
			columns.Add(KFX.O(131394));
			columns.Add(KFX.O(131471));
			columns.Add(KFX.O(131550));
			columns.Add(KFX.O(131629));
			columns.Add(KFX.O(131708));
			columns.Add(KFX.O(131789));
			columns.Add(KFX.O(131870));
			columns.Add(KFX.O(131949));
			columns.Add(KFX.O(132032));
			columns.Add(KFX.O(132115));
			columns.Add(KFX.O(132198));
			columns.Add(KFX.O(132279));
			columns.Add(KFX.O(132360));
			columns.Add(KFX.O(132443));
			columns.Add(KFX.O(132526));
			columns.Add(KFX.O(132605));
			columns.Add(KFX.O(132684));
			columns.Add(KFX.O(132763));
			columns.Add(KFX.O(132842));
			columns.Add(KFX.O(132919));
			columns.Add(KFX.O(132998));
			columns.Add(KFX.O(133077));
			columns.Add(KFX.O(133156));
			columns.Add(KFX.O(133237));
			columns.Add(KFX.O(133318));
			columns.Add(KFX.O(133397));
			columns.Add(KFX.O(133480));
			columns.Add(KFX.O(133563));
			columns.Add(KFX.O(133646));
			columns.Add(KFX.O(133727));
			columns.Add(KFX.O(133808));
			columns.Add(KFX.O(133891));
			sql = this.BuildCreateTableSql(KFX.O(1726), columns);
			this.AN(sql, logErrors);
			sql = KFX.O(133974);
			this.AN(sql, logErrors);
			sql = KFX.O(134047);
			this.AN(sql, logErrors);
			sql = KFX.O(134195);
			this.AN(sql, logErrors);
			this.XN(13);
			return true;
		}

		/// <summary>
		/// Steps 1 to 12 pass false directly as the logging flag, so their failures are never
		/// logged.
		/// </summary>
		private bool UpdateToVersion12()
		{
			sql = KFX.O(134347);
			this.AN(sql, false);
			sql = KFX.O(134747);
			this.AN(sql, false);
			sql = KFX.O(134794);
			this.AN(sql, false);
			this.XN(12);
			return true;
		}

		private bool UpdateToVersion11()
		{
			sql = KFX.O(134853);
			this.AN(sql, false);
			sql = KFX.O(135017);
			this.AN(sql, false);
			this.XN(11);
			return true;
		}

		private bool UpdateToVersion10()
		{
			List<string> columns = new List<string>();
			columns.Add(KFX.O(135565));
			columns.Add(KFX.O(135582));
			columns.Add(KFX.O(135613));
			columns.Add(KFX.O(135644));
			columns.Add(KFX.O(135711));
			columns.Add(KFX.O(135778));
			columns.Add(KFX.O(135845));
			columns.Add(KFX.O(135914));
			columns.Add(KFX.O(135981));
			columns.Add(KFX.O(136050));
			columns.Add(KFX.O(136115));
			columns.Add(KFX.O(136182));
			columns.Add(KFX.O(136247));
			columns.Add(KFX.O(136314));
			columns.Add(KFX.O(136385));
			columns.Add(KFX.O(136458));
			columns.Add(KFX.O(136531));
			columns.Add(KFX.O(136604));
			sql = this.BuildCreateTableSql(KFX.O(136677), columns);
			this.AN(sql, false);
			sql = KFX.O(136710);
			this.AN(sql, false);
			sql = KFX.O(136833);
			this.AN(sql, false);
			columns.Clear();
			columns.Add(KFX.O(136886));
			columns.Add(KFX.O(49359));
			columns.Add(KFX.O(136955));
			columns.Add(KFX.O(137006));
			columns.Add(KFX.O(137077));
			columns.Add(KFX.O(137148));
			columns.Add(KFX.O(137221));
			columns.Add(KFX.O(137294));
			columns.Add(KFX.O(137369));
			columns.Add(KFX.O(137444));
			columns.Add(KFX.O(137515));
			columns.Add(KFX.O(137588));
			columns.Add(KFX.O(137661));
			columns.Add(KFX.O(137736));
			columns.Add(KFX.O(137807));
			columns.Add(KFX.O(137880));
			columns.Add(KFX.O(137953));
			columns.Add(KFX.O(138028));
			columns.Add(KFX.O(138089));
			columns.Add(KFX.O(138154));
			columns.Add(KFX.O(138215));
			columns.Add(KFX.O(138280));
			columns.Add(KFX.O(138349));
			columns.Add(KFX.O(138420));
			columns.Add(KFX.O(138491));
			columns.Add(KFX.O(138562));
			sql = this.BuildCreateTableSql(KFX.O(138633), columns);
			this.AN(sql, false);
			sql = KFX.O(138660);
			this.AN(sql, false);
			sql = KFX.O(139432);
			this.AN(sql, false);
			sql = KFX.O(139491);
			this.AN(sql, false);
			sql = KFX.O(139651);
			this.AN(sql, false);
			sql = KFX.O(139813);
			this.AN(sql, false);
			this.XN(10);
			return true;
		}

		private bool UpdateToVersion9()
		{
			sql = KFX.O(139989);
			this.AN(sql, false);
			this.XN(9);
			return true;
		}

		private bool UpdateToVersion8()
		{
			sql = KFX.O(140108);
			this.AN(sql, false);
			sql = KFX.O(140684);
			this.AN(sql, false);
			sql = KFX.O(140836);
			this.AN(sql, false);
			sql = KFX.O(140949);
			this.AN(sql, false);
			this.XN(8);
			return true;
		}

		private bool UpdateToVersion7()
		{
			sql = KFX.O(141058);
			this.AN(sql, false);
			sql = KFX.O(142378);
			this.AN(sql, false);
			sql = KFX.O(142818);
			this.AN(sql, false);
			this.XN(7);
			return true;
		}

		private bool UpdateToVersion6()
		{
			sql = KFX.O(143686);
			this.AN(sql, false);
			sql = KFX.O(145026);
			this.AN(sql, false);
			sql = KFX.O(145434);
			this.AN(sql, false);
			this.XN(6);
			return true;
		}

		private bool UpdateToVersion4()
		{
			sql = KFX.O(145858);
			this.AN(sql, false);
			sql = KFX.O(148442);
			this.AN(sql, false);
			sql = KFX.O(148822);
			this.AN(sql, false);
			this.XN(4);
			return true;
		}

		private bool UpdateToVersion3()
		{
			sql = KFX.O(148960);
			this.AN(sql, false);
			this.XN(3);
			return true;
		}
		
		/// <summary>
		/// Runs no command; it only records version 2.
		/// </summary>
		private bool UpdateToVersion2()
		{
			this.XN(2);
			return true;
		}

		/// <summary>
		/// hx calls this only when the stored version is below 1. It runs six commands and then
		/// records version 1.
		/// </summary>
		private bool UpdateToVersion1()
		{
			sql = KFX.O(149208);
			this.AN(sql, false);
			sql = KFX.O(149520);
			this.AN(sql, false);
			sql = KFX.O(149662);
			this.AN(sql, false);
			sql = KFX.O(149818);
			this.AN(sql, false);
			sql = KFX.O(149931);
			this.AN(sql, false);
			sql = KFX.O(150133);
			this.AN(sql, false);
			this.XN(1);
			return true;
		}

		/// <summary>
		/// Runs the same command as block 0 of UpdateToVersion15 but records nothing, so it does
		/// not change which steps hx finds due.
		/// </summary>
		private void ReapplyFirstVersion15Script()
		{
			try
			{
				sql = KFX.O(105330);
				this.AN(sql, logErrors);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns one fixed command text. UpdateToVersion25 runs it right after creating its first
		/// table.
		/// </summary>
		public string hw()
		{
			return KFX.O(150275);
		}

		/// <summary>
		/// Builds a command from two formats. The first combines NN with value printed through
		/// ToString(), which follows the current culture, and then applies a character replacement.
		/// The second places table, column, that text and NN.
		/// </summary>
		public string AN(string table, string column, string NN, double value)
		{
			string cdtext01 = KFX.O(153345);
			cdtext01 = string.Format(cdtext01, NN, value.ToString().Replace(KFX.O(153468), KFX.O(422)));
			string cdtext02 = KFX.O(153471);
			cdtext02 = string.Format(cdtext02, table, column, cdtext01, NN);
			return cdtext02;
		}

		/// <summary>
		/// Same two-stage shape as the four-argument AN builder, with other formats. The value,
		/// printed through ToString with the same replacement, goes into the first format, and that
		/// result is placed with table, column and NN into the second.
		/// </summary>
		public string NN(string table, string column, string NN, double value)
		{
			string cdtext01 = KFX.O(153564);
			cdtext01 = string.Format(cdtext01, NN, value.ToString().Replace(KFX.O(153468), KFX.O(422)));
			string cdtext02 = KFX.O(153696);
			cdtext02 = string.Format(cdtext02, table, column, cdtext01, NN);
			return cdtext02;
		}

		/// <summary>
		/// Same final placement as the AN and NN builders, but the first text is used as it stands,
		/// with no formatting step.
		/// </summary>
		public string XN(string table, string column, string NN, double value)
		{
			string cdtext01 = KFX.O(153787);
			string cdtext02 = KFX.O(153919);
			cdtext02 = string.Format(cdtext02, table, column, cdtext01, NN);
			return cdtext02;
		}

		/// <summary>
		/// Built the same way as the XN builder, from two other fixed texts.
		/// </summary>
		public string FN(string table, string column, string NN, double value)
		{
			string cdtext01 = KFX.O(154008);
			string cdtext02 = KFX.O(154055);
			cdtext02 = string.Format(cdtext02, table, column, cdtext01, NN);
			return cdtext02;
		}

		/// <summary>
		/// Places the number into a fixed format and runs it with logging off. The result is
		/// discarded, so a failure is silent.
		/// </summary>
		public void AN(int O)
		{
			string cmdText = KFX.O(154146);
			cmdText = string.Format(cmdText, O);
			_ = this.AN(cmdText);
		}

		/// <summary>
		/// Records progress for version, and hu() chooses the command. When the stored version is
		/// below version: cmdText (version only) for versions under 15, otherwise cmdText2 (version and
		/// build). When it is at or above version: cmdText3 for versions 15 and up, and nothing for older
		/// ones. All failures are swallowed, so a progress write can be lost without the caller
		/// knowing.
		/// </summary>
		public void XN(int version, int build = 1)
		{
			string cmdText = KFX.O(154229);
			cmdText = string.Format(cmdText, version);
			string cmdText2 = KFX.O(154383);
			cmdText2 = string.Format(cmdText2, version, build);
			string cmdText3 = KFX.O(154561);
			cmdText3 = string.Format(cmdText3, version, build);
			try
			{
				// Examples: XN(10) on a row at 9 runs cmdText. XN(10) on a row already at 10 runs
				// nothing, since 10 is under 15. XN(20, 3) on a row at 20 runs cmdText3.
				int storedVersion = this.hu();
				if (storedVersion < version)
				{
					if (version < 15)
					{
						_ = this.AN(cmdText);
					}
					else
					{
						_ = this.AN(cmdText2);
					}
				}
				else if (version >= 15)
				{
					_ = this.AN(cmdText3);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs one non-query on the shared connection. Returns true on success and false on any
		/// exception, which is logged only when logError is true.
		/// </summary>
		public bool AN(string command, bool logError = false)
		{
			int affected = 0;
			try
			{
				SqlCeCommand sqlCeCommand = new SqlCeCommand(command, connection);
				try
				{
					// The affected-row count is kept locally and not returned, so a command that
					// matches no rows still counts as success.
					affected = sqlCeCommand.ExecuteNonQuery();
				}
				finally
				{
					sqlCeCommand?.Dispose();
				}
				return true;
			}
			catch (Exception ex)
			{
				if (logError)
					VL.O(ex);

				return false;
			}
		}
		
		/// <summary>
		/// Joins lines into commands and runs each one as soon as a line containing KFX.O(154728),
		/// the same text the column helpers append to their commands, has been added. It stops with
		/// false at the first command that fails. Every line needs at least two characters after
		/// trimming, or Substring throws out of the method. Text after the last such line never
		/// runs, and an empty list returns true.
		/// </summary>
		public bool O(List<string> lines, bool logError = false)
		{
			string command = "";
			foreach (string item in lines)
			{
				// TrimStart with an empty array trims whitespace, like TrimStart() with no
				// arguments. Lines whose first two characters match either of the two marker texts
				// are left out.
				bool skip = item.TrimStart(System.Array.Empty<char>()).Substring(0, 2) == KFX.O(154715);
				if (!skip)
				{
					skip = item.Trim().Substring(0, 2) == KFX.O(154720);
				}

				if (!skip)
				{
					// Each kept line is added after a fixed joining text, so a command built from
					// three lines carries that text before each of them.
					command = command + KFX.O(154725) + item;
					if (item.Contains(KFX.O(154728)))
					{
						bool succeeded = this.AN(command, logError);
						command = "";
						if (!succeeded)
						{
							return false;
						}
					}
				}
			}

			return true;
		}
		
		/// <summary>
		/// Produces an opening text, the table, a second text, each column followed by a separator,
		/// and a closing text. With one or more columns the last two characters are removed before
		/// the closing text; with none, nothing is removed.
		/// </summary>
		private string BuildCreateTableSql(string table, List<string> columns)
		{
			string command = KFX.O(154731) + table + KFX.O(154760);
			foreach (string item in columns)
			{
				command = command + item + KFX.O(154769);
			}

			if (columns.Count > 0)
				command = command.Remove(command.Length - 2);

			command += KFX.O(154774);
			return command;
		}
		
		/// <summary>
		/// Splits on commas without trimming, so "a, b" yields the names "a" and " b". An empty
		/// string yields one statement with an empty name.
		/// </summary>
		private List<string> BuildAlterStatements(string table, string columns)
		{
			List<string> statements = new List<string>();
			string[] names = columns.Split(new char[] { ',' });
			for (int i = 0; i < names.Length; i++)
			{
				statements.Add(this.BuildAlterStatement(table, names[i]));
			}
			return statements;
		}
		
		private string BuildAlterStatement(string table, string column)
		{
			return KFX.O(154777) + table + KFX.O(154804) + column + KFX.O(154835);
		}

		/// <summary>
		/// Runs one formatted command per comma-separated name, in list order, with logErrors. A
		/// failure on one name does not stop the others, and sql is left holding the last command.
		/// </summary>
		private void AlterEachColumn(string table, string columns)
		{
			sql = "";
			string[] names = columns.Split(new char[] { ',' });
			for (int i = 0; i < names.Length; i++)
			{
				sql = string.Format(KFX.O(154840), table, names[i]);
				this.AN(sql, logErrors);
			}

		}

		/// <summary>
		/// Runs three commands in order: the AddColumn format with table, newColumn, type and
		/// definition; a format with table, newColumn and oldColumn; and a format with table and
		/// oldColumn. Each is given the KFX.O(154728) ending if it lacks one. All three run even if
		/// an earlier one fails, and the method returns true only when all three succeed.
		/// </summary>
		private bool RenameColumn(string table, string oldColumn, string newColumn, string type = "float", string definition = "DEFAULT (0) NOT NULL")
		{
			string command = string.Format(KFX.O(154909), table, newColumn, type, definition);
			if (!command.EndsWith(KFX.O(154728)))
				command += KFX.O(154728);

			bool firstSucceeded = this.AN(command, false);
			command = string.Format(KFX.O(154980), table, newColumn, oldColumn);
			if (!command.EndsWith(KFX.O(154728)))
				command += KFX.O(154728);

			bool secondSucceeded = this.AN(command, false);
			command = string.Format(KFX.O(155041), table, oldColumn);
			if (!command.EndsWith(KFX.O(154728)))
				command += KFX.O(154728);

			bool thirdSucceeded = this.AN(command, false);
			return firstSucceeded && secondSucceeded && thirdSucceeded;
		}
		
		/// <summary>
		/// Runs the same three formats as RenameColumn against a fixed temporary column name and
		/// the given column, ignoring their results. It then calls RenameColumn from the temporary
		/// name back to column with the same type and definition. Only that last call decides the
		/// return value.
		/// </summary>
		private bool ChangeColumnType(string table, string column, string type = "float", string definition = "DEFAULT (0) NOT NULL")
		{
			string tempColumn = KFX.O(155112);
			string command = string.Format(KFX.O(154909), table, tempColumn, type, definition);
			if (!command.EndsWith(KFX.O(154728)))
				command += KFX.O(154728);

			_ = this.AN(command, false);
			command = string.Format(KFX.O(154980), table, tempColumn, column);
			if (!command.EndsWith(KFX.O(154728)))
				command += KFX.O(154728);

			_ = this.AN(command, false);
			command = string.Format(KFX.O(155041), table, column);
			if (!command.EndsWith(KFX.O(154728)))
				command += KFX.O(154728);

			_ = this.AN(command, false);
			return this.RenameColumn(table, tempColumn, column, type, definition);
		}
		
		/// <summary>
		/// Formats one command from table, column, type and definition, adds the KFX.O(154728)
		/// ending if it is missing, and returns whether AN ran it. The defaults are the literal
		/// "float" and "DEFAULT (0) NOT NULL".
		/// </summary>
		private bool AddColumn(string table, string column, string type = "float", string definition = "DEFAULT (0) NOT NULL")
		{
			string command = string.Format(KFX.O(154909), table, column, type, definition);
			if (!command.EndsWith(KFX.O(154728)))
				command += KFX.O(154728);

			return this.AN(command, false);
		}
		
		/// <summary>
		/// Places the table name into one fixed format and runs it with logErrors, discarding the
		/// result.
		/// </summary>
		private void RunTableCommand(string table)
		{
			string cmdText = string.Format(KFX.O(155127), table);
			_ = this.AN(cmdText, logErrors);
		}
		
		/// <summary>
		/// Reads pairs of integers and, for each row, runs a parameterized command with the second
		/// value bound to the first parameter name and the first value to the second. The reader
		/// stays open on the same connection while these commands run, and exceptions are not
		/// caught here.
		/// </summary>
		private void UpdateLinkedRows()
		{
			string cmdText = KFX.O(155158);
			SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, connection);
			SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
			while (sqlCeDataReader.Read())
			{
				int first = sqlCeDataReader.GetInt32(0);
				int second = sqlCeDataReader.GetInt32(1);
				string cmdText2 = KFX.O(155564);
				SqlCeCommand sqlCeCommand2 = new SqlCeCommand(cmdText2, connection);
				SqlCeParameter sqlCeParameter = sqlCeCommand2.Parameters.AddWithValue(KFX.O(155808), second);
				SqlCeParameter sqlCeParameter2 = sqlCeCommand2.Parameters.AddWithValue(KFX.O(155831), first);
				int affected = sqlCeCommand2.ExecuteNonQuery();
			}
			sqlCeDataReader.Close();
		}
		
		/// <summary>
		/// Does nothing unless the count query gives exactly 1. It then runs one command formatted
		/// with 0, a fixed text and the id from the second query, and two more formatted with that
		/// id and the numbers 1 and 2. If the id query has no row, id becomes 0 through ReadInt.
		/// Exceptions reach UpdateToVersion31.
		/// </summary>
		private void InsertDefaultRecords()
		{
			int id = 1;
			int count = 0;
			string cdtext23 = KFX.O(155856);
			string cdtext24 = KFX.O(155973);
			
			count = this.ReadInt(KFX.O(157537));
			id = this.ReadInt(KFX.O(157592));
			if (count != 1)
			{
				return;
			}
			string cmdText = string.Format(cdtext23, 0, KFX.O(157651), id);

			SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, connection);
			sqlCeCommand.ExecuteNonQuery();
			cmdText = string.Format(cdtext24, id, 1, KFX.O(157658));
			sqlCeCommand = new SqlCeCommand(cmdText, connection);
			int affected = sqlCeCommand.ExecuteNonQuery();
			cmdText = string.Format(cdtext24, id, 2, KFX.O(157663));
			sqlCeCommand = new SqlCeCommand(cmdText, connection);
			int affected2 = sqlCeCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Returns the first column of the first row as an int, or 0 when there is no row. A null
		/// or non-integer value throws to the caller.
		/// </summary>
		private int ReadInt(string query)
		{
			SqlCeCommand sqlCeCommand = new SqlCeCommand(query, connection);
			SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
			int result = 0;
			while (sqlCeDataReader.Read())
			{
				result = sqlCeDataReader.GetInt32(0);
				break;
			}
			sqlCeDataReader.Close();
			return result;
		}
		
		/// <summary>
		/// Reads names from a query built around table and drops each one starting with prefix. A
		/// null or empty prefix drops all of them. The names are collected first and the reader
		/// disposed, so no drop runs while the reader is open.
		/// </summary>
		public void CN(string table, string prefix = "UQ__PpvAc")
		{
			string cmdText = KFX.O(157668) + table + KFX.O(157840);
			List<string> constraintNames = new List<string>();
			using (SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, connection))
			{
				SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
				try
				{
					while (sqlCeDataReader.Read())
					{
						constraintNames.Add(sqlCeDataReader.GetString(0));
					}
				}
				finally
				{
					sqlCeDataReader?.Dispose();
				}
			}
			// StartsWith(string) compares case-sensitively and by the current culture, so a name
			// that differs only in case is kept.
			foreach (string item in constraintNames)
			{
				if (string.IsNullOrEmpty(prefix))
				{
					DropConstraint(table, item);
				}
				else if (item.StartsWith(prefix))
				{
					DropConstraint(table, item);
				}
			}
		}

		/// <summary>
		/// Places table and constraint between fixed texts and runs the result directly. Unlike
		/// AN(string, bool), a failure throws to the caller.
		/// </summary>
		private void DropConstraint(string table, string constraint)
		{
			string cmdText = KFX.O(154777) + table + KFX.O(157905) + constraint + KFX.O(157944);
			using (System.Data.SqlServerCe.SqlCeCommand sqlCeCommand = new System.Data.SqlServerCe.SqlCeCommand(cmdText, connection))
			{
				int affected = sqlCeCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// For each source row, finds or creates a library entry and runs a command formatted
		/// with its ID through Database.ExecuteSqlCommand. Does nothing when libraryPath is empty. Rows whose
		/// bundleCount is at most 1 go to LibConductors; the rest go to LibLines with type 4. Any
		/// exception ends the whole migration silently, and entries saved before it stay.
		/// </summary>
		private void MigrateConductorLibrary()
		{
			// Five match levels, 0 to 4, each stricter than the one before; FindLibConductor and
			// FindLibLine define them.
			int attempts = 5;
			try
			{
				if (libraryPath == "")
				{
					return;
				}
				string connectionString = RFX.O(libraryPath);
				SqlCeFileReader source = new SqlCeFileReader(SqlCeFileReader.AN(libraryPath, KFX.O(157947)));
				SqlCeDataReader sqlCeDataReader = source.O(KFX.O(157958));
				using (GsDataEntities gsDataEntities = new GsDataEntities(connectionString, false))
				{
					// Both lists are loaded once and grow as entries are created, so later rows in
					// the same run can match entries created for earlier ones.
					List<LibLines> knownLines = gsDataEntities.LibLines.ToList();
					List<LibConductors> knownConductors = gsDataEntities.LibConductors.ToList();
					while (sqlCeDataReader.Read())
					{
						double bundleCount = KU.O(sqlCeDataReader, KFX.O(158007));
						if (bundleCount <= 1.0)
						{
							// A new entry is created at the first level with no match; a row
							// reuses an existing entry only when all five levels match. Example:
							// an entry with the same diameter and section but a different t
							// matches at levels 0 and 1, fails at level 2, and a new entry is
							// made.
							for (int i = 0; i < attempts; i++)
							{
								LibConductors libConductors = this.FindLibConductor(gsDataEntities, knownConductors, sqlCeDataReader, i);
								if (libConductors == null)
								{
									libConductors = this.CreateLibConductor(gsDataEntities, sqlCeDataReader);
									if (libConductors == null)
									{
										// If creation fails, the row is skipped and no command
										// runs for it.
										break;
									}
									knownConductors.Add(libConductors);
									string cmdText = string.Format(KFX.O(158018), (object)KU.O(sqlCeDataReader, KFX.O(158160)), this.GetConductorType(sqlCeDataReader), (object)libConductors.ID);
									_ = gsDataEntities.Database.ExecuteSqlCommand(cmdText);
									break;
								}
								// Reached only when level 4 also matched, so the command uses the
								// entry that matches on every field.
								if (i == 4)
								{
									string cmdText2 = string.Format(KFX.O(158018), (object)KU.O(sqlCeDataReader, KFX.O(158160)), this.GetConductorType(sqlCeDataReader), (object)libConductors.ID);
									_ = gsDataEntities.Database.ExecuteSqlCommand(cmdText2);
								}
							}
						}
						else
						{
							// Rows with bundleCount above 1 follow the same ladder against
							// LibLines and pass 4 as the type instead of calling GetConductorType.
							for (int j = 0; j < attempts; j++)
							{
								LibLines libLines = this.FindLibLine(gsDataEntities, knownLines, sqlCeDataReader, j);
								if (libLines == null)
								{
									libLines = this.CreateLibLine(gsDataEntities, sqlCeDataReader);
									knownLines.Add(libLines);
									string cmdText3 = string.Format(KFX.O(158018), (object)KU.O(sqlCeDataReader, KFX.O(158160)), 4, (object)libLines.ID);
									_ = gsDataEntities.Database.ExecuteSqlCommand(cmdText3);
									break;
								}
								if (j == 4)
								{
									string cmdText4 = string.Format(KFX.O(158018), (object)KU.O(sqlCeDataReader, KFX.O(158160)), 4, (object)libLines.ID);
									_ = gsDataEntities.Database.ExecuteSqlCommand(cmdText4);
								}
							}
						}
					}
					// The create methods have already saved each entry one by one; this final save
					// covers anything the context still tracks.
					_ = gsDataEntities.SaveChanges();
					sqlCeDataReader.Close();
				}
				source.Close();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Builds and saves one LibConductors entry from the current row and returns it. It returns
		/// null when anything fails before the entry is built.
		/// </summary>
		private LibConductors CreateLibConductor(GsDataEntities context, SqlCeDataReader reader)
		{
			LibConductors libConductors = null;
			try
			{
				// The section is π/4 times (D² − (D − 2·thickness)²), the area of a ring. Example:
				// D 10 with thickness 1 gives π/4 × 36 ≈ 28.27; thickness 5 gives the full disc,
				// π/4 × 100 ≈ 78.54.
				double d = 0.7853981633974483 * (Math.Pow(KU.O(reader, KFX.O(158165)), 2.0) - Math.Pow(KU.O(reader, KFX.O(158165)) - 2.0 * KU.O(reader, KFX.O(158174)), 2.0));
				int materialId = KU.O(reader, KFX.O(158185));
				LibMaterials libMaterials = context.LibMaterials.FirstOrDefault((LibMaterials V) => V.ID == materialId);
				int coveringId = KU.O(reader, KFX.O(158211));
				LibMaterials libMaterials2;
				// A covering of 0 is replaced by the ID of the material with the fixed
				// description. FindLibConductor, which runs first for the same row, creates that
				// material when it is missing, so the lookup normally finds it here.
				if (coveringId == 0)
				{
					string noCovering = KFX.O(158226);
					libMaterials2 = context.LibMaterials.FirstOrDefault((LibMaterials V) => V.Description == noCovering);
					if (libMaterials2 != null)
						coveringId = libMaterials2.ID;
				}
				else
				{
					libMaterials2 = context.LibMaterials.FirstOrDefault((LibMaterials V) => V.ID == coveringId);
				}
				// A description shorter than three characters makes Substring throw; the catch
				// then returns null, because the entry has not been built yet.
				string materialPrefix = ((libMaterials == null) ? KFX.O(158243) : libMaterials.Description.Substring(0, 3));
				string coveringPrefix = ((libMaterials2 == null) ? KFX.O(158243) : libMaterials2.Description.Substring(0, 3));
				// The description joins the material prefix, the formatted diameter, the covering
				// prefix and a number one above the current LibConductors count, with the same
				// separator between each part.
				string description = materialPrefix + KFX.O(158248) + KU.O(reader, KFX.O(158165)).ToString(KFX.O(158251)).Replace(KFX.O(153468), KFX.O(422)) + KFX.O(158248) + coveringPrefix + KFX.O(158248) + (context.LibConductors.Count() + 1).ToString(KFX.O(158260));
				libConductors = new LibConductors
				{
					Description = description,
					IdCondType = this.GetConductorType(reader),
					cndr_d = KU.O(reader, KFX.O(158165)),
					cndr_s = d,
					cndr_t = KU.O(reader, KFX.O(158267)),
					cndr_material = materialId,
					cndr_covering = coveringId
				};
				_ = context.LibConductors.Add(libConductors);
				// The entry is saved here, before the caller reads its ID for the follow-up
				// command.
				_ = context.SaveChanges();
			}
			catch (SqlCeLockTimeoutException)
			{
			}
			catch (Exception)
			{
			}
			
			return libConductors;
		}
		
		/// <summary>
		/// Same construction as CreateLibConductor, storing bundle diameter and bundle count in
		/// place of t and covering. The third part of the description is the formatted bundle
		/// diameter, and IdCondType is fixed at 4.
		/// </summary>
		private LibLines CreateLibLine(GsDataEntities context, SqlCeDataReader reader)
		{
			LibLines libLines = null;
			try
			{
				double d = 0.7853981633974483 * (Math.Pow(KU.O(reader, KFX.O(158165)), 2.0) - Math.Pow(KU.O(reader, KFX.O(158165)) - 2.0 * KU.O(reader, KFX.O(158174)), 2.0));
				int materialId = KU.O(reader, KFX.O(158185));
				LibMaterials libMaterials = context.LibMaterials.FirstOrDefault((LibMaterials V) => V.ID == materialId);
				int coveringId = KU.O(reader, KFX.O(158211));
				LibMaterials libMaterials2;
				if (coveringId == 0)
				{
					string noCovering = KFX.O(158226);
					libMaterials2 = context.LibMaterials.FirstOrDefault((LibMaterials V) => V.Description == noCovering);
					if (libMaterials2 != null)
						coveringId = libMaterials2.ID;
				}
				else
				{
					libMaterials2 = context.LibMaterials.FirstOrDefault((LibMaterials V) => V.ID == coveringId);
				}
				string materialPrefix = ((libMaterials == null) ? KFX.O(158243) : libMaterials.Description.Substring(0, 3));
				string coveringPrefix = ((libMaterials2 == null) ? KFX.O(158243) : libMaterials2.Description.Substring(0, 3));
				string description = materialPrefix + KFX.O(158248) + KU.O(reader, KFX.O(158165)).ToString(KFX.O(158251)).Replace(KFX.O(153468), KFX.O(422)) + KFX.O(158248) + KU.O(reader, KFX.O(158278)).ToString(KFX.O(158251)).Replace(KFX.O(153468), KFX.O(422)) + KFX.O(158248) + (context.LibConductors.Count() + 1).ToString(KFX.O(158260));
				libLines = new LibLines
				{
					Description = description,
					IdCondType = 4,
					cndr_d1 = KU.O(reader, KFX.O(158165)),
					cndr_s1 = d,
					bndl_D = KU.O(reader, KFX.O(158278)),
					bndl_n = KU.O(reader, KFX.O(158007)),
					cndr_material1 = materialId
				};
				_ = context.LibLines.Add(libLines);
				_ = context.SaveChanges();
			}
			catch (SqlCeLockTimeoutException)
			{
			}
			catch (Exception)
			{
			}
			
			return libLines;
		}
		
		/// <summary>
		/// Compares bundle diameter with diameter. When they are within 1000 of each other, a
		/// diameter under 50 gives 0 if thickness exceeds 99 % of half the diameter and 1
		/// otherwise, and a diameter of 50 or more gives 2. A bundle diameter more than 1000 above
		/// gives 4; anything else, including a failed read, gives 0. Examples: D 10, thickness 5,
		/// bundle 10 gives 0; thickness 2 gives 1; D 60 gives 2; bundle 2000 with D 10 gives 4.
		/// </summary>
		private int GetConductorType(SqlCeDataReader reader)
		{
			int result = 0;
			try
			{
				if (KU.O(reader, KFX.O(158278)) > KU.O(reader, KFX.O(158165)) - 1000.0 && KU.O(reader, KFX.O(158278)) < KU.O(reader, KFX.O(158165)) + 1000.0)
				{
					if (KU.O(reader, KFX.O(158165)) < 50.0)
					{
						if (KU.O(reader, KFX.O(158174)) > KU.O(reader, KFX.O(158165)) / 2.0 * 0.99)
							result = 0;
						else
							result = 1;
					}
					else
					{
						result = 2;
					}
				}
				else if (KU.O(reader, KFX.O(158278)) > KU.O(reader, KFX.O(158165)) + 1000.0)
					result = 4;
			}
			catch (Exception)
			{
				return result;
			}

			return result;
		}

		/// <summary>
		/// Returns the first known conductor that matches the row at the given level, using exact
		/// double equality. Level 0 compares diameter only; each later level adds section, then t,
		/// then material, and level 4 adds covering. Any other level or any failure gives null,
		/// which the caller treats as no match.
		/// </summary>
		private LibConductors FindLibConductor(GsDataEntities context, List<LibConductors> conductors, SqlCeDataReader reader, int level)
		{
			try
			{
				double thickness = KU.O(reader, KFX.O(158174));
				double diameter = KU.O(reader, KFX.O(158165));
				double t = KU.O(reader, KFX.O(158267));
				int material = KU.O(reader, KFX.O(158185));
				int covering = KU.O(reader, KFX.O(158211));
				double section = 0.7853981633974483 * (Math.Pow(diameter, 2.0) - Math.Pow(diameter - 2.0 * thickness, 2.0));
				// Before matching, a covering of 0 is replaced by the ID of the material with the
				// fixed description. If that material is missing, it is created with zeroed values
				// and saved at once, so CreateLibConductor and later rows find it.
				if (covering == 0)
				{
					string noCovering = KFX.O(158226);
					LibMaterials libMaterials = context.LibMaterials.FirstOrDefault((LibMaterials V) => V.Description == noCovering);
					if (libMaterials != null)
					{
						covering = libMaterials.ID;
					}
					else
					{
						libMaterials = new LibMaterials
						{
							Description = noCovering,
							Rho = 0f,
							AlphaRho = 0.0,
							Mur = 0f,
							Epsr = 0f,
							Reference = "",
							Notes = "",
							Price = 0.0m,
							Density = 0.0
						};
						_ = context.LibMaterials.Add(libMaterials);
						_ = context.SaveChanges();
						covering = libMaterials.ID;
					}
				}
				switch (level)
				{
					case 0:
						return conductors.FirstOrDefault((LibConductors V) => V.cndr_d == diameter);
					case 1:
						return conductors.FirstOrDefault((LibConductors V) => V.cndr_d == diameter && V.cndr_s == section);
					case 2:
						return conductors.FirstOrDefault((LibConductors V) => V.cndr_d == diameter && V.cndr_s == section && V.cndr_t == t);
					case 3:
						return conductors.FirstOrDefault((LibConductors V) => V.cndr_d == diameter && V.cndr_s == section && V.cndr_t == t && V.cndr_material == material);
					case 4:
						return conductors.FirstOrDefault((LibConductors V) => V.cndr_d == diameter && V.cndr_s == section && V.cndr_t == t && V.cndr_material == material && V.cndr_covering == covering);
				}
			}
			catch (Exception)
			{
				return null;
			}

			return null;
		}

		/// <summary>
		/// Same level ladder as FindLibConductor, over LibLines: diameter, then section, bundle
		/// diameter, material, and at level 4 bundle count. It creates no materials.
		/// </summary>
		private LibLines FindLibLine(GsDataEntities context, List<LibLines> lines, SqlCeDataReader reader, int level)
		{
			try
			{
				double bundleDiameter = KU.O(reader, KFX.O(158278));
				double bundleCount = KU.O(reader, KFX.O(158007));
				double thickness = KU.O(reader, KFX.O(158174));
				double diameter = KU.O(reader, KFX.O(158165));
				int material = KU.O(reader, KFX.O(158185));
				double section = 0.7853981633974483 * (Math.Pow(diameter, 2.0) - Math.Pow(diameter - 2.0 * thickness, 2.0));
				switch (level)
				{
					case 0:
						return lines.FirstOrDefault((LibLines V) => V.cndr_d1 == diameter);
					case 1:
						return lines.FirstOrDefault((LibLines V) => V.cndr_d1 == diameter && V.cndr_s1 == section);
					case 2:
						return lines.FirstOrDefault((LibLines V) => V.cndr_d1 == diameter && V.cndr_s1 == section && V.bndl_D == bundleDiameter);
					case 3:
						return lines.FirstOrDefault((LibLines V) => V.cndr_d1 == diameter && V.cndr_s1 == section && V.bndl_D == bundleDiameter && V.cndr_material1 == material);
					case 4:
						return lines.FirstOrDefault((LibLines V) => V.cndr_d1 == diameter && V.cndr_s1 == section && V.bndl_D == bundleDiameter && V.cndr_material1 == material && V.bndl_n == bundleCount);
				}
			}
			catch (Exception)
			{
				return null;
			}

			return null;
		}
	}
}
