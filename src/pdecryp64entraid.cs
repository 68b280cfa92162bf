/*
 * Decrypts a Base64-encoded encrypted string with the server key and returns the plain text
 * through the out argument. It touches no tables: initialize only resets the error code, and
 * cleanup closes connections only when this object created its own context.
 */
using System;
using GeneXus.Encryption;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pdecryp64entraid : GXProcedure
   {
      public pdecryp64entraid( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pdecryp64entraid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Valor ,
                             out string aP1_Texto )
      {
         this.AV8Valor = aP0_Valor;
         // An out argument must be assigned, so it starts empty and is then replaced by the
         // decrypted text.
         this.AV9Texto = "" ;
         initialize();
         executePrivate();
         aP1_Texto=this.AV9Texto;
      }

      void executePrivate( )
      {
         AV9Texto = Crypto.Decrypt64( AV8Valor, Crypto.GetServerKey( ));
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

      private string AV8Valor ;
      private string AV9Texto ;
   }

}
