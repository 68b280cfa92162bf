/* Stand-in for the GeneXus .NET runtime (not GeneXus's code): the context of a request or a procedure run,
   with session (ASP.NET's, or an in-memory one without a request), cookies, messages, data stores, popups
   and the page output; the settings; and the base of the procedures. */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Threading;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;

namespace GeneXus.Application
{
   /* Settings: web.config appSettings, or what a test sets */
   public static class GxSettings
   {
      static readonly Dictionary<string, string> overrides = new Dictionary<string, string>();
      public static void Set( string key, string value ) { lock ( overrides ) overrides[key] = value; }
      public static string Get( string key )
      {
         lock ( overrides ) if ( overrides.TryGetValue(key, out string v) ) return v;
         return ConfigurationManager.AppSettings[key];
      }
   }

   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
      void Remove( string key );
   }

   public class GxWebSession : IGxSession
   {
      readonly System.Web.SessionState.HttpSessionState session;
      readonly Dictionary<string, string> memory;
      public GxWebSession( System.Web.SessionState.HttpSessionState session, Dictionary<string, string> memory ) { this.session = session; this.memory = memory; }
      public string Get( string key ) => session != null ? (session[key] as string ?? "") : (memory.TryGetValue(key, out string v) ? v : "");
      public void Set( string key, string value ) { if ( session != null ) session[key] = value; else memory[key] = value; }
      public void Remove( string key ) { if ( session != null ) session.Remove(key); else memory.Remove(key); }
   }

   public class HttpAjaxContext
   {
      /// <summary>
      /// Empty body, so nothing reaches the client; GeneXus's HttpAjaxContext adds the SDT's value
      /// to the Ajax response instead.
      /// </summary>
      public void ajax_rsp_assign_sdt_attri( string cmpCtx, bool sendAjax, string name, object value ) { }
   }

   public interface IGxContext
   {
      HttpContext HttpContext { get; }
      LocalUtil localUtil { get; }
      msglist GX_msglist { get; }
      HttpAjaxContext httpAjaxContext { get; }
      short Gx_err { get; set; }
      short wjLocDisableFrm { get; set; }
      short wbGlbDoneStart { get; set; }
      short nUserReturn { get; set; }
      string wjLoc { get; set; }
      List<KeyValuePair<string, Object[]>> PopUps { get; }
      bool AjaxRefresh { get; }
      Object[] WebReturnParms { get; }
      Dictionary<string, string> Hiddens { get; }
      StringBuilder Output { get; }
      IGxDataStore GetDataStore( string name );
      void CommitDataStores( string name, IDataStoreProvider dataStore );
      void CloseConnections( );
      void SetDefaultTheme( string theme );
      string GetTheme( );
      void SetSubmitInitialConfig( IGxContext context );
      IGxSession GetSession( );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      short GetHttpSecure( );
      string GetRequestMethod( );
      string GetPhysicalPath( );
      string GetMessage( string id, string lang );
      void WriteHtmlText( string text );
      void PopUp( string url, Object[] returnParms );
      void DoAjaxRefresh( );
      void DoAjaxLoad( int grid, object row );
      void setWebReturnParms( Object[] parms );
      void setWebReturnParmsMetadata( Object[] parms );
      bool WillRedirect( );
      bool isSpaRequest( );
      string convertURL( string url );
      string PathToRelativeUrl( string path );
      string GetImagePath( string id, string kbId, string theme );
      string GetImageSrcSet( string path );
   }

   public class GxContext : IGxContext
   {
      readonly Dictionary<string, string> memorySession = new Dictionary<string, string>();
      readonly Dictionary<string, string> cookies = new Dictionary<string, string>();
      GxDataStore dataStore;
      string theme = "";

      public GxContext( ) { HttpContext = HttpContext.Current; }

      public HttpContext HttpContext { get; }
      public LocalUtil localUtil { get; } = new LocalUtil();
      public msglist GX_msglist { get; } = new msglist();
      public HttpAjaxContext httpAjaxContext { get; } = new HttpAjaxContext();
      public short Gx_err { get; set; }
      public short wjLocDisableFrm { get; set; }
      public short wbGlbDoneStart { get; set; }
      public short nUserReturn { get; set; }
      /* The redirect that CallWebObject asked for */
      public string wjLoc { get; set; } = "";
      public List<KeyValuePair<string, Object[]>> PopUps { get; } = new List<KeyValuePair<string, Object[]>>();
      public bool AjaxRefresh { get; private set; }
      public Object[] WebReturnParms { get; private set; }
      public Dictionary<string, string> Hiddens { get; } = new Dictionary<string, string>();
      public StringBuilder Output { get; } = new StringBuilder();

      public IGxDataStore GetDataStore( string name ) => dataStore ?? (dataStore = new GxDataStore());
      public void CommitDataStores( string name, IDataStoreProvider ds ) => dataStore?.Connection.Commit();
      public void CloseConnections( ) => dataStore?.Connection.Close();
      public void SetDefaultTheme( string theme ) { this.theme = theme; }
      public string GetTheme( ) => theme;
      public void SetSubmitInitialConfig( IGxContext context ) { }

      public IGxSession GetSession( ) => new GxWebSession(HttpContext?.Session, memorySession);

      public string GetCookie( string name )
      {
         if ( cookies.TryGetValue(name, out string v) ) return v;
         return HttpContext?.Request.Cookies[name]?.Value ?? "";
      }

      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         cookies[name] = value;
         if ( HttpContext != null )
         {
            HttpCookie c = new HttpCookie(name, value) { Path = string.IsNullOrEmpty(path) ? "/" : path, HttpOnly = true };
            if ( expires != DateTime.MinValue ) c.Expires = expires;
            HttpContext.Response.Cookies.Set(c);
         }
         return 0;
      }

      public short GetHttpSecure( ) => (short)(HttpContext != null && HttpContext.Request.IsSecureConnection ? 1 : 0);
      public string GetRequestMethod( ) => HttpContext?.Request.HttpMethod ?? "GET";
      public string GetPhysicalPath( ) => HttpContext != null ? HttpRuntime.AppDomainAppPath : AppDomain.CurrentDomain.BaseDirectory;

      /// <summary>
      /// Ignores lang and knows only two ids, returning the id itself for any other; GeneXus looks
      /// the id up in the message resources of the given language.
      /// </summary>
      public string GetMessage( string id, string lang )
      {
         switch ( id )
         {
            case "GXM_badnum": return "Número no válido";
            case "GXM_noupdate": return "No se pudo actualizar el registro";
            default: return id;
         }
      }

      public void WriteHtmlText( string text ) => Output.Append(text);
      public void PopUp( string url, Object[] returnParms ) => PopUps.Add(new KeyValuePair<string, Object[]>(url, returnParms));
      public void DoAjaxRefresh( ) { AjaxRefresh = true; }
      public void DoAjaxLoad( int grid, object row ) { }
      public void setWebReturnParms( Object[] parms ) { WebReturnParms = parms; }
      public void setWebReturnParmsMetadata( Object[] parms ) { }
      public bool WillRedirect( ) => !string.IsNullOrEmpty(wjLoc);
      public bool isSpaRequest( ) => false;
      public string convertURL( string url ) => url;
      public string PathToRelativeUrl( string path ) => path;
      /// <summary>
      /// Always "" here, unlike GeneXus, which resolves the image id to its URL for the theme.
      /// </summary>
      public string GetImagePath( string id, string kbId, string theme ) => "";
      public string GetImageSrcSet( string path ) => "";
   }
}

namespace GeneXus.Procedure
{
   using GeneXus.Application;

   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;
      public abstract void initialize( );
      public abstract void cleanup( );
      protected void ExitApp( ) { }
      protected WaitCallback PropagateCulture( WaitCallback callback )
      {
         System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         return state => { Thread.CurrentThread.CurrentCulture = culture; callback(state); };
      }
   }
}
