/*
 * Returns the FunId number held in the session's global structure. executePrivate runs
 * get_sdtglobal on this same context, so both read the same session and the inner call leaves
 * connections open. It then copies gxTpr_Funid into the out value.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class getfunidglobal : GXProcedure
   {
      public getfunidglobal( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public getfunidglobal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out int aP0_FunId )
      {
         // Starts at 0, and executePrivate overwrites it before execute copies it out.
         this.AV8FunId = 0 ;
         initialize();
         executePrivate();
         aP0_FunId=this.AV8FunId;
      }

      void executePrivate( )
      {
         new get_sdtglobal(context ).execute( out  AV9SdtGlobal) ;
         AV8FunId = AV9SdtGlobal.gxTpr_Funid;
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

      private int AV8FunId ;
      private SdtSDTGlobal AV9SdtGlobal ;
   }

}
