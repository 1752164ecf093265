/*
 * Splits an object-path string on '/' and reads server and database names from segments like
 * Server[@Name='x'] into a DbContext. The connection string is taken from UtilitySqlTools.Current
 * when a server segment matches. AreDifferent compares two such contexts.
 */
using System;
using VSIntegration = Microsoft.SqlServer.SqlTools.VSIntegration;
using System.Text.RegularExpressions;

namespace Tools
{
	public class DbContext
	{
		public string Server = string.Empty;
		public string Database = string.Empty;
		public string ConnectionString = string.Empty;
	}

	public static class ObjectExplorerContext
	{
		public static DbContext Parse(string context)
		{
			var dbContext = new DbContext();

			foreach (string part in context.Split('/'))
			{
				if (part.ToLower().StartsWith("server"))
				{
					var typeRegex = new Regex(".*Server\\[@Name='(.*?)']?");

					if (typeRegex.Match(part).Success)
					{
						// For "Server[@Name='srv1']", the text after '=' is "'srv1']", which
						// splits on quotes into "", "srv1", "]", so index 1 gives "srv1".
						var typeParts = part.Split('=');
						var typeNames = typeParts[1].Split('\'');
						dbContext.Server = typeNames[1];
						dbContext.ConnectionString = UtilitySqlTools.Current.ConnectionString();
					}
				}
				else if (part.ToLower().StartsWith("database"))
				{
					var typeRegex = new Regex(".*Database\\[@Name='(.*?)']?");

					if (typeRegex.Match(part).Success)
					{
						var typeParts = part.Split('=');
						var typeNames = typeParts[1].Split('\'');
						dbContext.Database = typeNames[1];
					}
				}
			}

			return dbContext;
		}

		public static bool AreDifferent(DbContext older, DbContext newer)
		{
			// ConnectionString is not compared, only the two names.
			if (older.Database != newer.Database || older.Server != newer.Server)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
