/*
 * Looks up one text setting in the Parametro table, keyed by a fixed system and code plus the line
 * number passed as Campo, and hands it back trimmed through the ref argument. initialize wires the
 * one-element array P00A22_A2ParTxt to the provider so that getResults writes each fetched value
 * there. executePrivate then reads the value from that array. When no row matches, the ref
 * argument keeps whatever value the caller passed in.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pcamoblig : GXProcedure
   {
      public pcamoblig( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pcamoblig( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// aP1_TipoControl is ref and is overwritten only when a matching row exists.
      /// </summary>
      public void execute( short aP0_Campo ,
                             ref string aP1_TipoControl )
      {
         this.AV8Campo = aP0_Campo;
         this.AV9TipoControl = aP1_TipoControl;
         initialize();
         executePrivate();
         aP1_TipoControl=this.AV9TipoControl;
      }

      void executePrivate( )
      {
         /* Using cursor P00A22 */
         pr_default.execute(0, new Object[] {AV8Campo});
         // Status 101 means no more data; only the first row is used, since the loop breaks after
         // one pass.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A2ParTxt = P00A22_A2ParTxt[0];
            // Trim strips surrounding spaces, so a stored " X " comes back as "X".
            AV9TipoControl = StringUtil.Trim( A2ParTxt);
            /* Exiting from a For First loop. */
            if (true) break;
         }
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
         // One-slot buffer that getResults fills for each row read by cursor 0.
         P00A22_A2ParTxt = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pcamoblig__default(),
            new Object[][] {
               new Object[] {
               P00A22_A2ParTxt
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV8Campo ;
      private string AV9TipoControl ;
      private string A2ParTxt ;
      private string[] P00A22_A2ParTxt ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   public class pcamoblig__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Built once on first use and shared by every instance of the helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A22;
            prmP00A22 = new Object[] {
            new ParDef("@AV8Campo", GXType.Int16, 4, 0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A22", "SELECT [ParTxt] FROM [Parametro] WHERE [ParSis] = 'GENTEAG' and [ParCod] = 'CAMOBLIG' and [ParLin] = @AV8Campo", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00A22,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 of the select, ParTxt, goes into slot 0 of the first buffer, which is
               // P00A22_A2ParTxt.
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
