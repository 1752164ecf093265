/*
 * Reads the settings JSON once, when the class is first used, and looks up each setting again on
 * every access. This lets a SQLSTUB_* environment variable override a value. Psql takes its
 * connection details from the postgres setting and fails with psql's error text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer, started by its start.sh): its settings, read from
    /// its settings.json (or SQLSTUB_SETTINGS, the file's path) with the SQLSTUB_* overrides it
    /// takes, and psql on the PostgreSQL database behind it, where test data goes.
    /// </summary>
    static class SqlStandIn
    {
        /// <summary>
        /// If the file is missing, first use of the class throws a TypeInitializationException
        /// wrapping the FileNotFoundException.
        /// </summary>
        static readonly string json = File.ReadAllText(Environment.GetEnvironmentVariable("SQLSTUB_SETTINGS") ?? Find());

        public static string Server { get { return "127.0.0.1," + Setting("port"); } }
        public static string Login { get { return Setting("login"); } }
        public static string Password { get { return Setting("password"); } }

        static string Find()
        {
            // Walks up to the file-system root; the nearest match wins.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "stubs", "SqlServer", "settings.json");
                if (File.Exists(path))
                    return path;
            }
            throw new FileNotFoundException("stubs/SqlServer/settings.json");
        }

        static string Setting(string key)
        {
            // For key "port", SQLSTUB_PORT is checked first. Otherwise the regex skips an opening
            // quote and stops at a quote, comma or line break, so "port": 1433, yields 1433. A
            // missing key yields an empty string.
            return Environment.GetEnvironmentVariable("SQLSTUB_" + key.ToUpperInvariant())
                ?? Regex.Match(json, "\"" + key + "\"\\s*:\\s*\"?([^\",\\r\\n]*)").Groups[1].Value;
        }

        /// <summary>Runs SQL through psql and returns its unaligned output.</summary>
        public static string Psql(string sql)
        {
            // Keys are trimmed and lower-cased. Values are cut at the first '=' only. A missing
            // key throws at the indexers below.
            var pg = Setting("postgres").Split(';').Where(p => p.Contains("="))
                .ToDictionary(p => p.Split('=')[0].Trim().ToLowerInvariant(), p => p.Substring(p.IndexOf('=') + 1));
            // -qAt prints bare rows, and ON_ERROR_STOP makes a failing statement give a nonzero
            // exit code.
            var info = new ProcessStartInfo("psql", string.Format("-h {0} -p {1} -U {2} -d {3} -qAt -v ON_ERROR_STOP=1",
                pg["host"], pg["port"], pg["username"], pg["database"]))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            info.EnvironmentVariables["PGPASSWORD"] = pg["password"];
            using (var psql = Process.Start(info))
            {
                psql.StandardInput.Write(sql);
                // Closing stdin ends the script; otherwise psql waits for more input.
                psql.StandardInput.Close();
                string output = psql.StandardOutput.ReadToEnd(), error = psql.StandardError.ReadToEnd();
                psql.WaitForExit();
                if (psql.ExitCode != 0)
                    throw new InvalidOperationException(error);
                return output.Trim();
            }
        }
    }
}
