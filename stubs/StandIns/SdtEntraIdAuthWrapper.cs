/* Stand-in for the external object EntraIdAuthWrapper (Entra ID / Azure AD sign-in with PKCE), not Microsoft's
   code: it knows whether the session was signed in with Entra ID and builds the authorize URL from the
   settings JSON; no other host is called. */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class SdtEntraIdAuthWrapper
   {
      readonly IGxContext context;

      public SdtEntraIdAuthWrapper( IGxContext context )
      {
         this.context = context;
      }

      public bool hasactiveentraidsession( )
      {
         return StringUtil.StrCmp(context.GetSession().Get("EntraIdSession"), "S") == 0;
      }

      /* The authorize URL of the settings, "" when they lack one of its parts */
      public string loginentra( string sessionId, string json )
      {
         SdtAzureAdSettingsPKCE settings = new SdtAzureAdSettingsPKCE(context);
         settings.FromJSonString(json, null);
         if ( String.IsNullOrEmpty(settings.gxTpr_Instance) || String.IsNullOrEmpty(settings.gxTpr_Tenantid) || String.IsNullOrEmpty(settings.gxTpr_Clientid) || String.IsNullOrEmpty(settings.gxTpr_Redirecturi) )
         {
            return "";
         }
         byte[] verifier = new byte[32];
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() ) rng.GetBytes(verifier);
         string codeVerifier = Base64Url(verifier);
         context.GetSession().Set("EntraIdCodeVerifier", codeVerifier);
         string challenge;
         using ( SHA256 sha = SHA256.Create() ) challenge = Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)));
         return settings.gxTpr_Instance.TrimEnd('/') + "/" + settings.gxTpr_Tenantid + "/oauth2/v2.0/authorize?client_id=" + HttpUtility.UrlEncode(settings.gxTpr_Clientid)
            + "&redirect_uri=" + HttpUtility.UrlEncode(settings.gxTpr_Redirecturi) + "&response_type=code&scope=openid"
            + "&code_challenge=" + challenge + "&code_challenge_method=S256&state=" + HttpUtility.UrlEncode(sessionId)
            + (StringUtil.StrCmp(settings.gxTpr_Forzarlogin, "S") == 0 ? "&prompt=login" : "");
      }

      static string Base64Url( byte[] bytes )
      {
         return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
      }
   }
}
