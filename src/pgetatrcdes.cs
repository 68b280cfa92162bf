/*
 * Fetches the description stored in AtrCod for a given FunAId and AtrCCod and returns it trimmed
 * through the out argument, or an empty string when no row matches. execute stores the inputs, and
 * initialize connects the one-slot array P00A42_A1294AtrCDes to the provider. executePrivate opens
 * the cursor, copies the first row's value from that array and closes the cursor before cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pgetatrcdes : GXProcedure
   {
      public pgetatrcdes( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pgetatrcdes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( short aP0_FunAId ,
                             string aP1_AtrCCod ,
                             out string aP2_AtrCDes )
      {
         this.AV8FunAId = aP0_FunAId;
         this.AV9AtrCCod = aP1_AtrCCod;
         // Starts empty so that a missing row yields an empty description.
         this.AV10AtrCDes = "" ;
         initialize();
         executePrivate();
         aP2_AtrCDes=this.AV10AtrCDes;
      }

      void executePrivate( )
      {
         /* Using cursor P00A42 */
         pr_default.execute(0, new Object[] {AV8FunAId, AV9AtrCCod});
         // Status 101 signals that no row was found; otherwise only the first row is read and the
         // loop exits.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1294AtrCDes = P00A42_A1294AtrCDes[0];
            AV10AtrCDes = StringUtil.Trim( A1294AtrCDes);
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
         A1294AtrCDes = "";
         // getResults writes the fetched column into this array, from which executePrivate copies
         // it.
         P00A42_A1294AtrCDes = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgetatrcdes__default(),
            new Object[][] {
               new Object[] {
               P00A42_A1294AtrCDes
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV8FunAId ;
      private string AV9AtrCCod ;
      private string AV10AtrCDes ;
      private string A1294AtrCDes ;
      private string[] P00A42_A1294AtrCDes ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   public class pgetatrcdes__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A42;
            // Parameter order must match the placeholders in the select: FunAId as a 16-bit
            // integer, then AtrCCod as text of up to 200 characters.
            prmP00A42 = new Object[] {
            new ParDef("@AV8FunAId", GXType.Int16, 4, 0) ,
            new ParDef("@AV9AtrCCod", GXType.NVarChar, 200, 0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A42", "SELECT [AtrCDes] FROM [AtrCod] WHERE [FunAId] = @AV8FunAId and [AtrCCod] = @AV9AtrCCod", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00A42,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Only cursor 0 exists; its single column lands in slot 0 of the first buffer.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  return;
         }
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}
