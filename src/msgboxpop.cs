/*
               File: MsgBoxPop
        Description: Mensaje
*/
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class msgboxpop : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public msgboxpop( )
      {
         context = new GxContext( ) ;
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public override void webExecute( )
      {
         // The title and optional message arrive only as encrypted URL parameters; when they
         // cannot be read the request is refused before anything is rendered.
         GXParms = GetEncryptedParms( "msgboxpop.aspx");
         if ( GXParms == null )
         {
            SendForbidden( ) ;
            return  ;
         }
         AV8Titulo = GXParms[0];
         AV9Mensaje = ((GXParms.Length > 1) ? GXParms[1] : "");
         Form.Caption = AV8Titulo;
         // A POST comes from the close button, so the page returns with no values instead of
         // drawing the message again.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            context.setWebReturnParms(new Object[] {});
            context.nUserReturn = 1;
            return  ;
         }
         // Both texts are HTML-encoded, then the encoded form of <Br> is turned back into a real
         // break, so "A<Br>B" shows on two lines while any other markup stays literal.
         context.WriteHtmlText( "<h2>"+HttpUtility.HtmlEncode( AV8Titulo)+"</h2><p id=\"MENSAJE\">"+StringUtil.StringReplace( HttpUtility.HtmlEncode( AV9Mensaje), "&lt;Br&gt;", "<br>")+"</p>") ;
         GxWebStd.gx_button_ctrl( context, "BTNCERRAR", "Cerrar", "ENTER");
      }

      private string AV8Titulo ;
      private string AV9Mensaje ;
      private string[] GXParms ;
   }

}
