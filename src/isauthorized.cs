/*
 * Decides whether the current session is authorized: the result is true when getfunidglobal, run
 * on the shared context, reports a nonzero FunId. execute stores its arguments, runs
 * executePrivate to compute the flag and copies it to the out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class isauthorized : GXProcedure
   {
      public isauthorized( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public isauthorized( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_PgmName ,
                             out bool aP1_IsAuthorized )
      {
         this.AV8PgmName = aP0_PgmName;
         this.AV9IsAuthorized = false ;
         initialize();
         executePrivate();
         aP1_IsAuthorized=this.AV9IsAuthorized;
      }

      void executePrivate( )
      {
         GXt_int1 = 0;
         new getfunidglobal(context ).execute( out  GXt_int1) ;
         // Only zero is tested, so FunId 0 gives false, while 7 or any negative number gives true.
         AV9IsAuthorized = (bool)(!(0==GXt_int1));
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

      private int GXt_int1 ;
      private string AV8PgmName ;
      private bool AV9IsAuthorized ;
   }

}
