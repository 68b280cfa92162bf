/*
 * Writes one audit row into the Auditoria table holding the current time, the caller's type and
 * text, and the id returned by getfunidglobal. execute copies the two ref arguments into fields.
 * initialize builds the data-store provider around the pauditoriaw__default cursor set.
 * executePrivate runs the insert, records success or failure in context.Gx_err and ends in
 * cleanup, which commits. Both arguments come back unchanged, and a connection is closed only when
 * the parameterless constructor created the context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pauditoriaw : GXProcedure
   {
      public pauditoriaw( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup commits on that context but leaves its connections
      /// open for the caller.
      /// </summary>
      public pauditoriaw( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref short aP0_AudTipo ,
                             ref string aP1_AudTexto )
      {
         this.AV8AudTipo = aP0_AudTipo;
         this.AV9AudTexto = aP1_AudTexto;
         initialize();
         // initialize has to run first because it creates pr_default, which executePrivate uses
         // for the insert.
         executePrivate();
         aP0_AudTipo=this.AV8AudTipo;
         aP1_AudTexto=this.AV9AudTexto;
      }

      void executePrivate( )
      {
         GXt_int1 = 0;
         // The id is fetched before the record fields are filled and is stored as AudFunId.
         new getfunidglobal(context ).execute( out  GXt_int1) ;
         /*
            INSERT RECORD ON TABLE Auditoria

         */
         A1300AudFch = DateTime.Now;
         A1301AudTipo = AV8AudTipo;
         A1302AudFunId = GXt_int1;
         A1303AudTexto = AV9AudTexto;
         /* Using cursor P00A52 */
         pr_default.execute(0, new Object[] {A1300AudFch, A1301AudTipo, A1302AudFunId, A1303AudTexto});
         pr_default.close(0);
         // Marks the table as changed in the smart cache so that cached reads of Auditoria are not
         // reused after this insert.
         dsDefault.SmartCacheProvider.SetUpdated("Auditoria") ;
         // A status of 1 from the insert cursor is reported as error 1 with the GXM_noupdate
         // message; any other status clears both the error code and the message.
         if ( (pr_default.getStatus(0) == 1) )
         {
            context.Gx_err = 1;
            Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
         }
         else
         {
            context.Gx_err = 0;
            Gx_emsg = "";
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // The commit happens here, so the insert is made durable only once executePrivate reaches
         // cleanup.
         context.CommitDataStores("pauditoriaw",pr_default);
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
         A1300AudFch = DateTime.MinValue;
         A1303AudTexto = "";
         Gx_emsg = "";
         // The inner buffer list is empty because the insert cursor returns no columns.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pauditoriaw__default(),
            new Object[][] {
               new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV8AudTipo ;
      private short A1301AudTipo ;
      private int GXt_int1 ;
      private int A1302AudFunId ;
      private string AV9AudTexto ;
      private string A1303AudTexto ;
      private string Gx_emsg ;
      private DateTime A1300AudFch ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   public class pauditoriaw__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new UpdateCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the cursor definition is built on first use and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A52;
            prmP00A52 = new Object[] {
            new ParDef("@AudFch", GXType.DateTime, 8, 5) ,
            new ParDef("@AudTipo", GXType.Int16, 4, 0) ,
            new ParDef("@AudFunId", GXType.Int32, 9, 0) ,
            new ParDef("@AudTexto", GXType.NVarChar, 2000, 0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A52", "INSERT INTO [Auditoria]([AudFch], [AudTipo], [AudFunId], [AudTexto]) VALUES(@AudFch, @AudTipo, @AudFunId, @AudTexto)", GxErrorMask.GX_NOMASK,prmP00A52)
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

}
