/* Stand-in for the GeneXus .NET data layer (not GeneXus's code): the cursors' SQL Server SQL runs on SQLite
   through Mono.Data.Sqlite. The database file is the setting "DbFile"; the data stores "Default", "Master"
   and "TELLAVIO_MASTER" are that one database, on one connection a context. */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using Mono.Data.Sqlite;

namespace GeneXus.Data
{
   public class SmartCacheProvider
   {
      /// <summary>
      /// Empty body: GeneXus's smart cache marks the table as changed so that cached queries on it
      /// are refreshed, while this stub caches nothing.
      /// </summary>
      public void SetUpdated( string table ) { }
   }

   public class GxDataStore : GeneXus.Data.NTier.IGxDataStore
   {
      public GxDataStore( )
      {
         string file = GxSettings.Get("DbFile") ?? "";
         Connection = new GxConnection(System.Web.HttpRuntime.AppDomainAppPath == null ? file : System.IO.Path.Combine(System.Web.HttpRuntime.AppDomainAppPath, file));
      }
      public GxConnection Connection { get; }
      public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();
   }
}

namespace GeneXus.Data.ADO
{
   /* One SQLite connection with a transaction begun at the first statement and ended by Commit or Close */
   public class GxConnection
   {
      readonly string file;
      SqliteConnection conn;
      SqliteTransaction trn;
      public GxConnection( string file ) { this.file = file; }

      public SqliteCommand Command( string sql )
      {
         if ( conn == null )
         {
            conn = new SqliteConnection("Data Source=" + file + ";Version=3;");
            conn.Open();
            using ( SqliteCommand c = new SqliteCommand("PRAGMA busy_timeout=5000", conn) ) c.ExecuteNonQuery();
         }
         if ( trn == null ) trn = conn.BeginTransaction();
         return new SqliteCommand(sql, conn, trn);
      }

      public void Commit( )
      {
         trn?.Commit();
         trn = null;
      }

      public void Close( )
      {
         trn?.Rollback();
         trn = null;
         conn?.Close();
         conn = null;
      }
   }
}

namespace GeneXus.Data.NTier
{
   public interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
   }

   public static class DataStoreUtil
   {
      /// <summary>
      /// Empty body: GeneXus reads the configured data stores here, whereas in this stub the store
      /// is created on the first GetDataStore.
      /// </summary>
      public static void LoadDataStores( IGxContext context ) { }
   }

   public enum GXType { Int16, Int32, Decimal, NChar, NVarChar, Date, DateTime }

   [Flags]
   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 4 }

   public enum GxCacheFrequency { OFF }

   public class ParDef
   {
      public ParDef( string name, GXType type, int length, int decimals ) { Name = name; Type = type; }
      public string Name { get; }
      public GXType Type { get; }
      /* A nullable parameter takes two entries of the parameter array: isNull, value */
      public bool Nullable { get; set; }
   }

   public class CursorDef
   {
      public CursorDef( string name, string statement, GxErrorMask mask, Object[] parms )
      {
         Name = name; Statement = statement; Parms = parms;
      }
      public CursorDef( string name, string statement, bool forFirst, GxErrorMask mask, bool hasNested, IDataStoreHelper parent, Object[] parms, int blockSize, GxCacheFrequency cacheFrequency, bool cacheable, bool forUpdate )
         : this(name, statement, mask, parms) { }
      public string Name { get; }
      public string Statement { get; }
      public Object[] Parms { get; }
      /* Generated dynamic statements are built by getDynamicStatement */
      public bool Dynamic => Statement == "scmdbuf";
   }

   public interface ICursor { CursorDef Def { get; } }

   public abstract class Cursor : ICursor
   {
      protected Cursor( CursorDef def ) { Def = def; }
      public CursorDef Def { get; }
   }

   public class ForEachCursor : Cursor { public ForEachCursor( CursorDef def ) : base(def) { } }
   public class UpdateCursor : Cursor { public UpdateCursor( CursorDef def ) : base(def) { } }

   public interface IFieldGetter
   {
      short getShort( int i );
      int getInt( int i );
      decimal getDecimal( int i );
      string getString( int i, int length );
      string getVarchar( int i );
      DateTime getGXDate( int i );
      bool wasNull( int i );
   }

   public interface IFieldSetter
   {
      void SetParameters( Object[] parms );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
   }

   public abstract class DataStoreHelperBase
   {
      public void setParameters( int cursor, IFieldSetter stmt, Object[] parms ) => stmt.SetParameters(parms);

      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints ) => null;

      protected void AddWhere( StringBuilder where, string condition )
      {
         where.Append(where.Length == 0 ? " WHERE " : " and ").Append(condition);
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      short getStatus( int cursor );
      void close( int cursor );
      void dynParam( int cursor, Object[] dynConstraints );
   }

   /* GeneXus statuses: 0 done, 101 no (more) row or no row updated, 1 duplicate key */
   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly ICursor[] cursors;
      readonly Object[][] buffers;
      readonly short[] status;
      readonly IDataReader[] readers;
      readonly Object[][] dynConstraints;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         status = new short[cursors.Length];
         readers = new IDataReader[cursors.Length];
         dynConstraints = new Object[cursors.Length][];
      }

      GxConnection Connection => ((GeneXus.Data.GxDataStore)context.GetDataStore("Default")).Connection;

      public void dynParam( int cursor, Object[] constraints ) => dynConstraints[cursor] = (Object[])constraints[0];

      public void execute( int cursor ) => execute(cursor, new Object[0]);

      public void execute( int cursor, Object[] parms )
      {
         close(cursor);
         CursorDef def = cursors[cursor].Def;
         string sql = def.Statement;
         short[] skip = null;
         if ( def.Dynamic )
         {
            Object[] dyn = helper.getDynamicStatement(cursor, context, dynConstraints[cursor]);
            sql = (string)dyn[0];
            skip = (short[])dyn[1];
         }
         // The SQL Server lock hints are removed because SQLite does not accept them, so a read
         // meant to take an update lock on SQL Server takes no row lock here; SQLite instead locks
         // the whole database on write, waiting up to the busy_timeout set when the connection
         // opens.
         sql = sql.Replace(" WITH (UPDLOCK)", "").Replace(" WITH (NOLOCK)", "");
         SqliteCommand cmd = Connection.Command(sql);
         helper.setParameters(cursor, new GxFieldSetter(cmd, def.Parms, skip), parms ?? new Object[0]);
         if ( cursors[cursor] is ForEachCursor )
         {
            readers[cursor] = cmd.ExecuteReader();
            readNext(cursor);
            return;
         }
         try
         {
            int n = cmd.ExecuteNonQuery();
            status[cursor] = (short)(n == 0 && !sql.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase) ? 101 : 0);
         }
         catch ( SqliteException e ) when ( e.ErrorCode == SQLiteErrorCode.Constraint )
         {
            status[cursor] = 1;
         }
      }

      public void readNext( int cursor )
      {
         IDataReader r = readers[cursor];
         if ( r != null && r.Read() )
         {
            status[cursor] = 0;
            helper.getResults(cursor, new GxFieldGetter(r), buffers[cursor]);
         }
         else
            status[cursor] = 101;
      }

      public short getStatus( int cursor ) => status[cursor];

      public void close( int cursor )
      {
         readers[cursor]?.Close();
         readers[cursor] = null;
      }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   using GeneXus.Data.NTier;

   public class GxFieldSetter : IFieldSetter
   {
      readonly SqliteCommand cmd;
      readonly Object[] defs;
      readonly short[] skip;
      public GxFieldSetter( SqliteCommand cmd, Object[] defs, short[] skip ) { this.cmd = cmd; this.defs = defs ?? new Object[0]; this.skip = skip; }

      static object DbValue( object v, GXType type )
      {
         if ( v is DateTime d ) return d == DateTime.MinValue ? (object)DBNull.Value : d.ToString(type == GXType.Date ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
         if ( v is decimal m ) return (double)m;
         return v ?? DBNull.Value;
      }

      public void SetParameters( Object[] parms )
      {
         int k = 0;
         for ( int i = 0; i < defs.Length; i++ )
         {
            ParDef p = (ParDef)defs[i];
            bool isNull = p.Nullable && (bool)parms[k++];
            object v = parms[k++];
            if ( skip != null && i < skip.Length && skip[i] == 1 ) continue;
            cmd.Parameters.Add(new SqliteParameter(p.Name, isNull ? DBNull.Value : DbValue(v, p.Type)));
         }
      }
   }

   public class GxFieldGetter : IFieldGetter
   {
      readonly IDataReader r;
      public GxFieldGetter( IDataReader r ) { this.r = r; }
      object Value( int i ) => r.IsDBNull(i - 1) ? null : r.GetValue(i - 1);
      public bool wasNull( int i ) => r.IsDBNull(i - 1);
      public short getShort( int i ) => Convert.ToInt16(Value(i) ?? 0, CultureInfo.InvariantCulture);
      public int getInt( int i ) => Convert.ToInt32(Value(i) ?? 0, CultureInfo.InvariantCulture);
      public decimal getDecimal( int i ) => Convert.ToDecimal(Value(i) ?? 0, CultureInfo.InvariantCulture);
      public string getString( int i, int length ) => Convert.ToString(Value(i) ?? "", CultureInfo.InvariantCulture);
      public string getVarchar( int i ) => getString(i, 0);
      public DateTime getGXDate( int i )
      {
         object v = Value(i);
         return v == null ? DateTime.MinValue : v is DateTime d ? d.Date : DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).Date;
      }
   }
}
