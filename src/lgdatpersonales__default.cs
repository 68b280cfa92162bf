using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs
{
   /// <summary>
   /// Helper with no cursors: getCursors always returns an empty array, and getResults reads
   /// nothing.
   /// </summary>
   public class lgdatpersonales__tellavio_master : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         };
      }

      /// <summary>
      /// Static, so the definitions are built once on first use and shared by every instance of
      /// this class.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

   /// <summary>
   /// Helper with no cursors: getCursors always returns an empty array, and getResults reads
   /// nothing.
   /// </summary>
   public class lgdatpersonales__master : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

   public class lgdatpersonales__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The position in this array is the cursor number that callers and getResults use. Slots
         // 0 to 2 read rows and slot 3 runs the UPDATE, matching def[0] to def[3].
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
       };
      }

      /// <summary>
      /// Static and built lazily on the first getCursors call. Every instance reads the same
      /// definitions afterwards.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Each parameter array pairs with the CursorDef of the same suffix. Its ParDef names
            // match the @ placeholders in that statement.
            Object[] prmP006M2;
            prmP006M2 = new Object[] {
            new ParDef("@AV16FunId", GXType.Int32, 9, 0)
            };
            Object[] prmP006M3;
            prmP006M3 = new Object[] {
            };
            Object[] prmP006M4;
            prmP006M4 = new Object[] {
            new ParDef("@FunAId", GXType.Int16, 4, 0) ,
            new ParDef("@FunId", GXType.Int32, 9, 0)
            };
            // The order follows the SET clause, with the key last for the WHERE. FunFecUltA,
            // FunCelular and the key are not marked Nullable, so they are always bound as values.
            Object[] prmP006M5;
            prmP006M5 = new Object[] {
            new ParDef("@FunFecUltA", GXType.Date, 8, 0) ,
            new ParDef("@FunTelef", GXType.NChar, 20, 0){Nullable=true} ,
            new ParDef("@FunNroDept", GXType.NChar, 10, 0){Nullable=true} ,
            new ParDef("@FunNroCall", GXType.NChar, 10, 0){Nullable=true} ,
            new ParDef("@FunLocalid", GXType.NChar, 40, 0){Nullable=true} ,
            new ParDef("@FunEmailIn", GXType.NVarChar, 100, 0){Nullable=true} ,
            new ParDef("@FunEmail", GXType.NVarChar, 100, 0){Nullable=true} ,
            new ParDef("@FunDomici2", GXType.NChar, 40, 0){Nullable=true} ,
            new ParDef("@FunDomici1", GXType.NChar, 40, 0){Nullable=true} ,
            new ParDef("@FunDepto", GXType.NChar, 20, 0){Nullable=true} ,
            new ParDef("@FunCp", GXType.Int32, 8, 0){Nullable=true} ,
            new ParDef("@FunCelular", GXType.NChar, 20, 0) ,
            new ParDef("@AV16FunId", GXType.Int32, 9, 0)
            };
            // P006M3 takes no parameters because its filter is the literal 'S'. P006M4 filters on
            // both FunAId and FunId.
            def= new CursorDef[] {
                new CursorDef("P006M2", "SELECT [FunId], [FunCelular], [FunCp], [FunDepto], [FunDomici1], [FunDomici2], [FunEmail], [FunEmailIn], [FunLocalid], [FunNroCall], [FunNroDept], [FunTelef], [FunActEgr] FROM [Funciona] WHERE [FunId] = @AV16FunId ORDER BY [FunId]", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006M2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P006M3", "SELECT [FunATipo], [FunADecima], [FunAId], [FunAMantFu], [FunAAyuda], [FunADescri], [FunALongit], [FunAMayusc], [FunAObliga], [FunATabla], [FunAValida], [FunAValIni], [FunACod] FROM [FunAtrib] WHERE [FunAMantFu] = 'S' ORDER BY [FunAId]", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006M3,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P006M4", "SELECT [FunAId], [FunAL], [FunId], [FunAValN], [FunAValF], [FunAValor] FROM [FunAtrVa] WHERE [FunAId] = @FunAId and [FunId] = @FunId ORDER BY [FunId], [FunAL], [FunAId]", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006M4,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P006M5", "UPDATE [Funciona] SET [FunFecUltA]=@FunFecUltA, [FunTelef]=@FunTelef, [FunNroDept]=@FunNroDept, [FunNroCall]=@FunNroCall, [FunLocalid]=@FunLocalid, [FunEmailIn]=@FunEmailIn, [FunEmail]=@FunEmail, [FunDomici2]=@FunDomici2, [FunDomici1]=@FunDomici1, [FunDepto]=@FunDepto, [FunCp]=@FunCp, [FunCelular]=@FunCelular  WHERE [FunId] = @AV16FunId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP006M5)
            };
         }
      }

      /// <summary>
      /// Copies result columns (1-based) into buf slots (0-based). A nullable column takes two
      /// slots, the value and then its wasNull flag. Cursor 3 is the UPDATE and has no case, so
      /// nothing is read for it.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // P006M2 fills 24 slots from 13 columns. FunId and FunCelular have no null flag,
               // and the other 11 columns take a value plus a flag each: 2 + 11 × 2 = 24. For
               // example, FunCp (column 3) goes to buf[2] and its null flag to buf[3].
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 20);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 20);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getString(5, 40);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  ((string[]) buf[8])[0] = rslt.getString(6, 40);
                  ((bool[]) buf[9])[0] = rslt.wasNull(6);
                  ((string[]) buf[10])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[11])[0] = rslt.wasNull(7);
                  ((string[]) buf[12])[0] = rslt.getVarchar(8);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((string[]) buf[14])[0] = rslt.getString(9, 40);
                  ((bool[]) buf[15])[0] = rslt.wasNull(9);
                  ((string[]) buf[16])[0] = rslt.getString(10, 10);
                  ((bool[]) buf[17])[0] = rslt.wasNull(10);
                  ((string[]) buf[18])[0] = rslt.getString(11, 10);
                  ((bool[]) buf[19])[0] = rslt.wasNull(11);
                  ((string[]) buf[20])[0] = rslt.getString(12, 20);
                  ((bool[]) buf[21])[0] = rslt.wasNull(12);
                  ((string[]) buf[22])[0] = rslt.getString(13, 1);
                  ((bool[]) buf[23])[0] = rslt.wasNull(13);
                  return;
               // P006M3 fills 13 slots in SELECT order with no null flags. String lengths match
               // the column widths read.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 2);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 1);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((string[]) buf[5])[0] = rslt.getString(6, 40);
                  ((short[]) buf[6])[0] = rslt.getShort(7);
                  ((string[]) buf[7])[0] = rslt.getString(8, 1);
                  ((string[]) buf[8])[0] = rslt.getString(9, 1);
                  ((string[]) buf[9])[0] = rslt.getString(10, 1);
                  ((string[]) buf[10])[0] = rslt.getVarchar(11);
                  ((string[]) buf[11])[0] = rslt.getVarchar(12);
                  ((string[]) buf[12])[0] = rslt.getString(13, 1);
                  return;
               // P006M4 fills 6 slots in SELECT order with no null flags.
               case 2 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  return;
         }
      }

      /// <summary>
      /// Parameter binding is left entirely to the base class.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}
