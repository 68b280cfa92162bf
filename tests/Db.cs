using System;
using System.IO;
using GeneXus.Application;
using Mono.Data.Sqlite;

namespace MantDatPersonales.Tests
{
   /* A fresh database from src/schema.sql for each test */
   public static class Db
   {
      /// <summary>
      /// The repository root, four directory levels above the test binaries' folder.
      /// </summary>
      static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

      public static GxContext Fresh( string sql = "" )
      {
         // A new file name on every call, so no test sees rows left by another.
         string file = Path.Combine(Path.GetTempPath(), "mdp-" + Guid.NewGuid().ToString("N") + ".db");
         GxSettings.Set("DbFile", file);
         GxSettings.Set("ServerKey", "0123456789ABCDEF0123456789ABCDEF");
         // The extra SQL runs after the schema, so its inserts find the tables already made.
         Scalar(File.ReadAllText(Path.Combine(Root, "src/schema.sql")) + sql);
         return new GxContext();
      }

      /* Runs the statements on the test's database (or that file), the first value of the last one */
      public static object Scalar( string sql, string file = null )
      {
         using ( SqliteConnection c = new SqliteConnection("Data Source=" + (file ?? GxSettings.Get("DbFile"))) )
         {
            c.Open();
            object v = new SqliteCommand(sql, c).ExecuteScalar();
            // DBNull becomes null, so a NULL column and a missing row both read as null.
            return v is DBNull ? null : v;
         }
      }
   }
}
