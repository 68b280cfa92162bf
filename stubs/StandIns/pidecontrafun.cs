/* Stand-in for the password re-check popup of the larger program (pidecontrafun.aspx), not its real code:
   only when session "PideContraFun" is "S"; an empty password is refused (the failed tries are counted in
   "IntentosLoginManDatPersonales"), any other is taken and the popup returns "S". */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pidecontrafun : GXDataArea
   {
      public pidecontrafun( )
      {
         context = new GxContext( ) ;
         Form.Caption = "Confirme su contraseña";
      }

      public override void webExecute( )
      {
         IGxSession session = context.GetSession();
         if ( StringUtil.StrCmp(session.Get("PideContraFun"), "S") != 0 )
         {
            GX_msglist.addItem("No corresponde solicitar la contraseña");
            return;
         }
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( cgiGet( "vPASSWORD"))) )
            {
               session.Set("IntentosLoginManDatPersonales", StringUtil.LTrimStr( context.localUtil.CToN( session.Get("IntentosLoginManDatPersonales"), ",", ".")+1, 4, 0));
               GX_msglist.addItem("Debe ingresar la contraseña.");
            }
            else
            {
               session.Remove("PideContraFun");
               context.setWebReturnParms(new Object[] {"S"});
               context.nUserReturn = 1;
               return;
            }
         }
         context.WriteHtmlText( "<label>Contraseña <input type=\"password\" name=\"vPASSWORD\"></label> ");
         GxWebStd.gx_button_ctrl( context, "BTNCONFIRMAR", "Confirmar", "ENTER");
      }
   }
}
