/*
 * Turns a decimal into text with the requested number of decimal places, as a one-shot procedure
 * with no data access. The caller's context is reused when given, and connections are closed only
 * when the parameterless constructor created the context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pedfunavaln : GXProcedure
   {
      public pedfunavaln( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pedfunavaln( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( decimal aP0_FunAValN ,
                             short aP1_FunADecimales ,
                             out string aP2_FunAValor )
      {
         this.AV8FunAValN = aP0_FunAValN;
         this.AV9FunADecimales = aP1_FunADecimales;
         this.AV10FunAValor = "" ;
         initialize();
         executePrivate();
         aP2_FunAValor=this.AV10FunAValor;
      }

      void executePrivate( )
      {
         // Str lays the number out in an 18-character field with AV9FunADecimales places and Trim
         // drops the padding, so 12.5 with 2 decimals yields 12.50.
         AV10FunAValor = StringUtil.Trim( StringUtil.Str( AV8FunAValN, 18, AV9FunADecimales));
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
         context.Gx_err = 0;
      }

      private short AV9FunADecimales ;
      private decimal AV8FunAValN ;
      private string AV10FunAValor ;
   }

}
