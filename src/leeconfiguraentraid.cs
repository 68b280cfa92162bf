/*
 * Looks up one text setting in the Parametro table and returns it with a status code. The row must
 * have ParSis 'ENTRAID', ParCod equal to the given key and ParLin 0. The procedure drives cursor
 * P00A32 through a DataStoreProvider built in initialize. The helper class
 * leeconfiguraentraid__default defines that cursor's SQL and copies the fetched column into the
 * buffer array the procedure reads.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class leeconfiguraentraid : GXProcedure
   {
      public leeconfiguraentraid( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Runs inside a caller's context, so cleanup leaves that context's connections open.
      /// </summary>
      public leeconfiguraentraid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// aP1_Valor receives the trimmed text of the first match, or stays empty. aP2_RetN is 0 when
      /// a row matched and 1 when none did.
      /// </summary>
      public void execute( string aP0_Clave ,
                             out string aP1_Valor ,
                             out short aP2_RetN )
      {
         this.AV8Clave = aP0_Clave;
         this.AV9Valor = "" ;
         this.AV10RetN = 0 ;
         initialize();
         executePrivate();
         aP1_Valor=this.AV9Valor;
         aP2_RetN=this.AV10RetN;
      }

      void executePrivate( )
      {
         // Presume no match; only a fetched row resets this to 0.
         AV10RetN = 1;
         /* Using cursor P00A32 */
         pr_default.execute(0, new Object[] {AV8Clave});
         // The unconditional break means at most one row is read. If several rows share the key,
         // only the first one returned is used, and the query has no ORDER BY.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A2ParTxt = P00A32_A2ParTxt[0];
            AV9Valor = StringUtil.Trim( A2ParTxt);
            AV10RetN = 0;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // The cursor is closed whether or not a row was found.
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         A2ParTxt = "";
         // Single-slot buffer that getResults fills for cursor 0; A2ParTxt is copied from it after
         // the fetch.
         P00A32_A2ParTxt = new string[] {""} ;
         // Buffers are registered per cursor in the order getResults writes them: cursor 0 has one
         // slot, for ParTxt.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.leeconfiguraentraid__default(),
            new Object[][] {
               new Object[] {
               P00A32_A2ParTxt
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV10RetN ;
      private string AV8Clave ;
      private string AV9Valor ;
      private string A2ParTxt ;
      private string[] P00A32_A2ParTxt ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   public class leeconfiguraentraid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and shared by every
      /// instance afterwards.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A32;
            // The key is bound as a fixed-length NChar of 20.
            prmP00A32 = new Object[] {
            new ParDef("@AV8Clave", GXType.NChar, 20, 0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A32", "SELECT [ParTxt] FROM [Parametro] WHERE [ParSis] = 'ENTRAID' and [ParCod] = @AV8Clave and [ParLin] = 0", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00A32,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1, ParTxt, lands in the first buffer array at index 0.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  return;
         }
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         // Binding is handed to the base helper with the values given to pr_default.execute, here
         // the single key.
         base.setParameters(cursor, stmt, parms);
      }

   }

}
