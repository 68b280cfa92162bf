/*
 * Loads the SdtGlobal structure that the web session stores as XML and returns it through an out
 * parameter. execute creates the result, initialize binds the session, and executePrivate fills
 * the object from the session value and then calls cleanup. cleanup closes connections only when
 * this procedure built its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class get_sdtglobal : GXProcedure
   {
      public get_sdtglobal( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public get_sdtglobal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtSDTGlobal aP0_SdtGlobal )
      {
         // initialize replaces this object, so the one returned is the fresh instance that
         // initialize creates and executePrivate fills.
         this.AV8SdtGlobal = new SdtSDTGlobal(context) ;
         initialize();
         executePrivate();
         aP0_SdtGlobal=this.AV8SdtGlobal;
      }

      void executePrivate( )
      {
         AV8SdtGlobal.FromXml(AV9Session.Get("SdtGlobal"), null, "", "");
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
         AV8SdtGlobal = new SdtSDTGlobal(context);
         AV9Session = context.GetSession();
         context.Gx_err = 0;
      }

      private IGxSession AV9Session ;
      private SdtSDTGlobal AV8SdtGlobal ;
   }

}
