/*
 * Reads the numeric value of a Parametro row chosen by system, code and line, and returns it as a
 * short in the fourth ref argument. execute copies all four ref arguments in and back out, but
 * only the value changes. executePrivate resets the value to zero, runs the select through
 * pr_default, takes the first row's ParNum from the buffer that getResults fills, and closes the
 * cursor before cleanup. With no matching row the result is 0, whatever the caller passed.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pparln40 : GXProcedure
   {
      public pparln40( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pparln40( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref string aP0_Sistema ,
                             ref string aP1_Codigo ,
                             ref short aP2_Linea ,
                             ref short aP3_Valor )
      {
         this.AV8Sistema = aP0_Sistema;
         this.AV9Codigo = aP1_Codigo;
         this.AV10Linea = aP2_Linea;
         this.AV11Valor = aP3_Valor;
         initialize();
         executePrivate();
         aP0_Sistema=this.AV8Sistema;
         aP1_Codigo=this.AV9Codigo;
         aP2_Linea=this.AV10Linea;
         aP3_Valor=this.AV11Valor;
      }

      void executePrivate( )
      {
         // Reset first, so a missing row returns 0 instead of the caller's incoming value.
         AV11Valor = 0;
         /* Using cursor P00A12 */
         pr_default.execute(0, new Object[] {AV8Sistema, AV9Codigo, AV10Linea});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1ParNum = P00A12_A1ParNum[0];
            // The decimal is narrowed to short, so 3.7 becomes 3, and a value outside
            // -32768..32767 raises OverflowException.
            AV11Valor = (short)(A1ParNum);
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
         // One-slot buffer for ParNum; getResults writes each row's value here.
         P00A12_A1ParNum = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparln40__default(),
            new Object[][] {
               new Object[] {
               P00A12_A1ParNum
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV10Linea ;
      private short AV11Valor ;
      private decimal A1ParNum ;
      private string AV8Sistema ;
      private string AV9Codigo ;
      private decimal[] P00A12_A1ParNum ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   public class pparln40__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00A12;
            // System and code are sent as fixed-length character values of 20 and line as a 16-bit
            // integer, in the order of the placeholders.
            prmP00A12 = new Object[] {
            new ParDef("@AV8Sistema", GXType.NChar, 20, 0) ,
            new ParDef("@AV9Codigo", GXType.NChar, 20, 0) ,
            new ParDef("@AV10Linea", GXType.Int16, 4, 0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A12", "SELECT [ParNum] FROM [Parametro] WHERE [ParSis] = @AV8Sistema and [ParCod] = @AV9Codigo and [ParLin] = @AV10Linea", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00A12,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // ParNum is column 1 of the select and is read as a decimal.
               case 0 :
                  ((decimal[]) buf[0])[0] = rslt.getDecimal(1);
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
