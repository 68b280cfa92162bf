/* Stand-in for the sign-in of the larger program (genteag.aspx), not its real code: signs in as an existing
   employee (FunId) by writing session "SdtGlobal"; "con Entra ID" also marks the session as an Entra ID
   one and sets a new auth_state cookie. No password is asked. */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class genteag : GXDataArea
   {
      public genteag( )
      {
         context = new GxContext( ) ;
         Form.Caption = "Ingreso";
      }

      public override void webExecute( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            int funId = (int)(context.localUtil.CToN( cgiGet( "vFUNID"), ",", "."));
            var cmd = ((GxDataStore)context.GetDataStore("Default")).Connection.Command("SELECT COUNT(*) FROM [Funciona] WHERE [FunId] = @FunId");
            cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@FunId", funId));
            if ( Convert.ToInt32(cmd.ExecuteScalar()) == 0 )
            {
               GX_msglist.addItem("No existe el funcionario "+funId);
            }
            else
            {
               IGxSession session = context.GetSession();
               session.Set("SdtGlobal", new SdtSDTGlobal(context) { gxTpr_Funid = funId }.ToXml(false, true, "", ""));
               session.Set("EntraIdSession", (StringUtil.StrCmp(cgiGet( "vENTRAID"), "S") == 0) ? "S" : "N");
               if ( StringUtil.StrCmp(cgiGet( "vENTRAID"), "S") == 0 )
               {
                  context.SetCookie( "auth_state", Guid.NewGuid( ).ToString(), "", DateTime.MinValue, "", 0);
               }
               CallWebObject( "mantdatpersonales.aspx");
            }
            context.CloseConnections();
         }
         context.WriteHtmlText( "<h1>Ingreso</h1><label>Funcionario <input type=\"text\" name=\"vFUNID\"></label> <label><input type=\"checkbox\" name=\"vENTRAID\" value=\"S\"> con Entra ID</label> ");
         GxWebStd.gx_button_ctrl( context, "BTNINGRESAR", "Ingresar", "ENTER");
      }
   }
}
