/* Stand-in for the Entra ID (Azure AD) login and its redirect pages puenteauthpkcee.aspx and
   process_tokenpkcee.aspx, not Microsoft's service: the authorize URL (at the Instance of the settings,
   this machine) sends the browser to the redirect URI; the redirect pages set a new auth_state cookie and
   send the browser back to mantdatpersonales.aspx. */
using System;
using System.Web;
using System.Web.SessionState;
namespace GeneXus.Programs
{
   public class entraidlogin : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable => false;

      public void ProcessRequest( HttpContext context )
      {
         string redirectUri = context.Request.QueryString["redirect_uri"];
         if ( context.Request.Path.EndsWith("/oauth2/v2.0/authorize") && !String.IsNullOrEmpty(redirectUri) )
         {
            context.Response.Redirect(redirectUri + "?code=" + Guid.NewGuid().ToString("N") + "&state=" + HttpUtility.UrlEncode(context.Request.QueryString["state"]), false);
            return;
         }
         context.Response.Cookies.Set(new HttpCookie("auth_state", Guid.NewGuid().ToString()) { Path = "/", HttpOnly = true });
         context.Response.Redirect("mantdatpersonales.aspx", false);
      }
   }
}
