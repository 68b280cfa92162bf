/*
               File: SelFunAtribCod
        Description: Selección de código del dato adicional
*/
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class selfunatribcod : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public selfunatribcod( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public override void webExecute( )
      {
         // initialize must run before the cursor is used because it creates pr_default and its
         // buffers.
         initialize();
         Form.Caption = "Selección de código";
         // The attribute id arrives only in the encrypted parameters; without them the request is
         // refused.
         GXParms = GetEncryptedParms( "selfunatribcod.aspx");
         if ( GXParms == null )
         {
            SendForbidden( ) ;
            return  ;
         }
         AV8FunAId = (short)(context.localUtil.CToN( GXParms[0], ",", "."));
         // Row number posted back by the clicked button; 0, the value written to the hidden field,
         // matches no row because counting starts at 1.
         nRow = (int)(context.localUtil.CToN( cgiGet( "GRID1_ROW"), ",", "."));
         context.WriteHtmlText( "<table id=\"GRID1\" class=\"Grid\"><tr><th>Código</th><th>Descripción</th><th></th></tr>") ;
         // Rows are counted in the order of the select's ORDER BY, so a posted number picks the
         // same code only if the data has not changed between the two requests.
         nCurrentRow = 0;
         /* Using cursor H003N2 */
         pr_default.execute(0, new Object[] {AV8FunAId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1293AtrCCod = H003N2_A1293AtrCCod[0];
            A1294AtrCDes = H003N2_A1294AtrCDes[0];
            nCurrentRow = (int)(nCurrentRow+1);
            // On a POST the loop reads the codes again until it reaches the posted row, then
            // returns that row's FunAId and trimmed code to the caller and stops drawing the grid.
            if ( ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) && ( nCurrentRow == nRow ) )
            {
               /* 'SELECT' Routine */
               context.setWebReturnParms(new Object[] {(short)AV8FunAId,(string)StringUtil.Trim( A1293AtrCCod)});
               context.nUserReturn = 1;
               break;
            }
            context.WriteHtmlText( "<tr><td>"+HttpUtility.HtmlEncode( A1293AtrCCod)+"</td><td>"+HttpUtility.HtmlEncode( A1294AtrCDes)+"</td><td>") ;
            // Each button posts its own 1-based row number, so the third code sends 3.
            context.WriteHtmlText( "<input type=\"button\" value=\"Seleccionar\" onclick=\"gx.evt('ENTER','GRID1',"+nCurrentRow+")\"></td></tr>") ;
            // Unlike the single-row lookups, this loop advances explicitly so that every code of
            // the attribute is listed.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         context.WriteHtmlText( "</table>") ;
         // Written as 0 for the next post.
         GxWebStd.gx_hidden_field( context, "GRID1_ROW", "0");
         context.CloseConnections();
      }

      public void initialize( )
      {
         A1293AtrCCod = "";
         A1294AtrCDes = "";
         H003N2_A1293AtrCCod = new string[] {""} ;
         H003N2_A1294AtrCDes = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.selfunatribcod__default(),
            new Object[][] {
                new Object[] {
               H003N2_A1293AtrCCod, H003N2_A1294AtrCDes
               }
            }
         );
      }

      private short AV8FunAId ;
      private int nRow ;
      private int nCurrentRow ;
      private string A1293AtrCCod ;
      private string A1294AtrCDes ;
      private string[] GXParms ;
      private IDataStoreProvider pr_default ;
      private string[] H003N2_A1293AtrCCod ;
      private string[] H003N2_A1294AtrCDes ;
   }

   public class selfunatribcod__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Built on first use and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH003N2;
            prmH003N2 = new Object[] {
            new ParDef("@AV8FunAId", GXType.Int16, 4, 0)
            };
            def= new CursorDef[] {
                new CursorDef("H003N2", "SELECT [AtrCCod], [AtrCDes] FROM [AtrCod] WHERE [FunAId] = @AV8FunAId ORDER BY [FunAId], [AtrCCod]", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003N2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 (code) and column 2 (description) go to the two buffers in the order
               // they were passed in initialize.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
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
