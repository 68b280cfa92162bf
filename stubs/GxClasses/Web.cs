/* Stand-in for the GeneXus .NET web runtime (not GeneXus's code or scripts): the base of the web objects with
   a plain page protocol. GET renders an HTML form; a POST with _EventName runs the event that the object's
   InitializeDynEvents registers, its iparms taken from the posted fields (hsh:true ones checked, else 403);
   popups are shown in an iframe and hand their return values back with a few lines of script. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public class GXWebForm
   {
      public string Internalname { get; set; }
      public string Headerrawhtml { get; set; }
      public string Background { get; set; }
      public int Textcolor { get; set; }
      public int Backcolor { get; set; }
      public string Caption { get; set; }
   }

   public abstract class GXDataArea : IHttpHandler, IRequiresSessionState
   {
      const string Script = "var gx={evt:function(e,g,r){var f=document.forms[0];f._EventName.value=e;if(g)f[g+'_ROW'].value=r;f.submit();}," +
         "ret:function(p,v){var n=JSON.parse(p.getAttribute('data-ret')),r=p.getAttribute('data-row');for(var i=0;i<n.length&&i<v.length;i++){" +
         "var el=n[i].indexOf('GXV')==0?document.querySelector('[data-gxv=\"'+n[i]+'\"][data-row=\"'+r+'\"]'):document.forms[0][n[i]];" +
         "if(el){if(el.tagName=='INPUT')el.value=v[i];else el.textContent=v[i];}}p.parentNode.removeChild(p);if(p.getAttribute('data-refresh')=='1')gx.evt('REFRESH');}};";

      protected IGxContext context;
      protected bool IsMain;
      public GXWebForm Form = new GXWebForm();
      readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>();

      public bool IsReusable => false;
      public msglist GX_msglist => context.GX_msglist;

      public abstract void webExecute( );
      public virtual void initialize_properties( ) { }
      public virtual void InitializeDynEvents( ) { }
      public virtual bool SupportAjaxEvent( ) => false;
      public virtual string AjaxOnSessionTimeout( ) => "Ignore";

      protected void setEventMetadata( string eventName, string metadata )
      {
         eventMetadata[eventName] = (eventMetadata.TryGetValue(eventName, out string m) ? m : "") + metadata;
      }

      protected void disableJsOutput( ) { }
      protected void enableJsOutput( ) { }
      /// <summary>
      /// Always false in this stub, so every request takes the full-page path; GeneXus's runtime
      /// returns true while it serves an Ajax event call.
      /// </summary>
      protected bool isAjaxCallMode( ) => false;
      protected bool isFullAjaxMode( ) => false;
      /// <summary>
      /// Does nothing in this stub, so a value set in an event reaches the browser only when the
      /// page is rendered again; GeneXus's runtime sends the value in the Ajax response.
      /// </summary>
      protected void AssignAttri( string cmpCtx, bool sendAjax, string name, string value ) { }
      /// <summary>
      /// Also does nothing here, while GeneXus's runtime sends the control's changed property to
      /// the browser in the Ajax response.
      /// </summary>
      protected void AssignProp( string cmpCtx, bool sendAjax, string control, string property, string value, bool sendProp ) { }

      string Posted( string name ) => context.HttpContext?.Request.Unvalidated.Form[name];
      protected string cgiGet( string name ) => Posted(name) ?? "";
      protected string GetQueryString( ) => context.HttpContext?.Request.Url.Query.TrimStart('?') ?? "";

      protected void ajax_req_read_hidden_sdt<T>( string json, GXBaseCollection<T> collection ) where T : GxUserType
      {
         if ( !string.IsNullOrEmpty(json) ) collection.FromJSonString(json);
      }

      protected void CallWebObject( string url ) { context.wjLoc = url; }
      protected string formatLink( string url ) => url;
      protected string UrlEncode( string value ) => HttpUtility.UrlEncode(value ?? "");
      protected string Encrypt64( string value, string key ) => Crypto.Encrypt64(value, key);
      protected string Decrypt64( string value, string key ) => Crypto.Decrypt64(value, key);
      protected string UriEncrypt64( string value, string key ) => Crypto.UriEncrypt64(value, key);
      protected string GetEncryptedHash( string value, string key ) => Crypto.GetEncryptedHash(value, key);
      protected string GetSecureSignedToken( string cmpCtx, string value, IGxContext context ) => Crypto.GetEncryptedHash(cmpCtx + "|" + StringUtil.RTrim(value), Crypto.GetServerKey());
      protected string GetSecureSignedToken( string cmpCtx, DateTime value, IGxContext context ) => GetSecureSignedToken(cmpCtx, value == DateTime.MinValue ? "" : value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), context);

      /* The parameters of an encrypted link to this object (name.aspx?UriEncrypt64(name + parms + checksum)), null when it does not check */
      protected string[] GetEncryptedParms( string pgmname )
      {
         string dec = Crypto.UriDecrypt64(GetQueryString(), Crypto.Decrypt64(context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey()));
         if ( dec.Length < 6 + pgmname.Length || !dec.StartsWith(pgmname) ) return null;
         string body = dec.Substring(0, dec.Length - 6);
         if ( Crypto.CheckSum(body, 6) != dec.Substring(dec.Length - 6) ) return null;
         return body.Substring(pgmname.Length).Split(',').Select(HttpUtility.UrlDecode).ToArray();
      }

      protected void SendForbidden( )
      {
         context.HttpContext.Response.StatusCode = 403;
         context.WriteHtmlText("<title>403 Forbidden</title><h1>403 Forbidden</h1><p /><hr />");
      }

      static Dictionary<string, string> Attributes( string parm )
      {
         Dictionary<string, string> a = new Dictionary<string, string>();
         foreach ( Match m in Regex.Matches(parm, @"(\w+)\s*:\s*(?:'([^']*)'|(\w+))") )
            a[m.Groups[1].Value] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
         return a;
      }

      List<Dictionary<string, string>> Parms( string eventName, string list )
      {
         string meta = eventMetadata.TryGetValue(eventName, out string m) ? m : "";
         Match section = Regex.Match(meta, list + @":\[(.*?)\]");
         return Regex.Matches(section.Groups[1].Value, @"\{[^}]*\}").Cast<Match>().Select(p => Attributes(p.Value)).ToList();
      }

      FieldInfo Field( string name ) => GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

      /* The field behind a variable that a popup returns into, from the events' metadata */
      string FieldOf( string av ) => eventMetadata.Keys.SelectMany(e => Parms(e, "iparms").Concat(Parms(e, "oparms")))
         .Where(p => p.ContainsKey("fld") && p["av"] == av).Select(p => p["fld"]).FirstOrDefault() ?? av;

      object Convert( string posted, Type type, string pic )
      {
         if ( type == typeof(string) ) return posted;
         if ( type == typeof(DateTime) ) return context.localUtil.CToD(posted, 0);
         return System.Convert.ChangeType(context.localUtil.CToN(posted, ",", "."), type, CultureInfo.InvariantCulture);
      }

      string Token( object value, string pic )
      {
         if ( value is DateTime d ) return GetSecureSignedToken("", d, context);
         if ( value is string s ) return GetSecureSignedToken("", context.localUtil.Format(s, pic), context);
         return GetSecureSignedToken("", context.localUtil.Format(System.Convert.ToDecimal(value), pic), context);
      }

      void ReadGrid( object collection, string json, string grid )
      {
         collection.GetType().GetMethod("FromJSonString").Invoke(collection, new object[] { json });
         int rows = (int)context.localUtil.CToN(cgiGet("nRC_GXsfl_" + grid), ",", ".");
         long first = (long)context.localUtil.CToN(Posted(context.HttpContext.Request.Unvalidated.Form.AllKeys.FirstOrDefault(k => k != null && k.EndsWith("_nFirstRecordOnPage")) ?? ""), ",", ".");
         MethodInfo item = collection.GetType().GetMethod("Item");
         int count = (int)collection.GetType().GetProperty("Count").GetValue(collection);
         for ( int r = 1; r <= rows && first + r <= count; r++ )
         {
            object it = item.Invoke(collection, new object[] { (int)(first + r) });
            foreach ( PropertyInfo p in it.GetType().GetProperties().Where(p => p.Name.StartsWith("gxTpr_") && p.CanWrite) )
            {
               string v = Posted("CTL" + p.Name.Substring(6).ToUpperInvariant() + "_" + r.ToString("0000"));
               if ( v != null ) p.SetValue(it, Convert(v, p.PropertyType, ""));
            }
         }
      }

      /* Runs the posted event: false when there is none or a hashed value was changed (then 403) */
      protected bool DispatchEvent( )
      {
         string eventName = Posted("_EventName");
         if ( string.IsNullOrEmpty(eventName) || !eventMetadata.ContainsKey(eventName) ) return false;
         foreach ( Dictionary<string, string> p in Parms(eventName, "iparms") )
         {
            if ( !p.ContainsKey("fld") || Posted(p["fld"]) == null ) continue;
            FieldInfo f = Field(p["av"]);
            if ( f == null ) continue;
            string pic = p.TryGetValue("pic", out string pc) ? pc : "";
            if ( p.ContainsKey("grid") )
            {
               ReadGrid(f.GetValue(this), Posted(p["fld"]), p["grid"]);
               continue;
            }
            if ( !f.FieldType.IsPrimitive && f.FieldType != typeof(string) && f.FieldType != typeof(decimal) && f.FieldType != typeof(DateTime) ) continue;
            object value = Convert(Posted(p["fld"]), f.FieldType, pic);
            if ( p.ContainsKey("hsh") && Token(value, pic) != cgiGet("gxhash_" + p["fld"]) )
            {
               GXUtil.WriteLogError(GetType().Name + ":[ SecurityCheckFailed (403 Forbidden) value for " + p["fld"] + "]");
               SendForbidden();
               return false;
            }
            f.SetValue(this, value);
         }
         string handler = Regex.Match(eventMetadata[eventName], @"handler:'(\w+)'").Groups[1].Value;
         MethodInfo h = GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null);
         h?.Invoke(this, null);
         return true;
      }

      static string Html( string s ) => HttpUtility.HtmlEncode(s ?? "");

      public void ProcessRequest( HttpContext httpContext )
      {
         InitializeDynEvents();
         webExecute();
         HttpResponse resp = httpContext.Response;
         resp.ContentType = "text/html; charset=utf-8";
         if ( resp.StatusCode == 403 ) { resp.Write(context.Output.ToString()); return; }
         if ( context.WillRedirect() ) { resp.Redirect(context.wjLoc, false); return; }
         StringBuilder sb = new StringBuilder();
         sb.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>").Append(Html(Form.Caption)).Append("</title></head><body>");
         if ( context.nUserReturn == 1 && context.WebReturnParms != null )
         {
            sb.Append("<script>if(window.frameElement)parent.gx.ret(window.frameElement,").Append(new JavaScriptSerializer().Serialize(context.WebReturnParms)).Append(");</script></body></html>");
            resp.Write(sb.ToString());
            return;
         }
         sb.Append("<script>").Append(Script).Append("</script><form method=\"post\" action=\"").Append(Html(httpContext.Request.RawUrl)).Append("\">");
         sb.Append("<div class=\"gx-messages\">");
         foreach ( string m in GX_msglist.Items ) sb.Append("<span class=\"gx-message\">").Append(Html(m)).Append("</span><br>");
         sb.Append("</div>").Append(context.Output);
         sb.Append("<input type=\"hidden\" name=\"_EventName\" value=\"\">");
         foreach ( var h in context.Hiddens ) sb.Append("<input type=\"hidden\" name=\"").Append(Html(h.Key)).Append("\" value=\"").Append(Html(h.Value)).Append("\">");
         string row = httpContext.Request.Unvalidated.Form.AllKeys.Where(k => k != null && k.EndsWith("_ROW")).Select(k => httpContext.Request.Unvalidated.Form[k]).FirstOrDefault() ?? "0";
         foreach ( var p in context.PopUps )
         {
            string ret = new JavaScriptSerializer().Serialize(p.Value.Select(v => v.ToString().StartsWith("GXV") ? v.ToString() : FieldOf(v.ToString())).ToArray());
            sb.Append("<iframe class=\"gx-popup\" style=\"width:90%;height:320px\" src=\"").Append(Html(p.Key)).Append("\" data-row=\"").Append(Html(row))
              .Append("\" data-refresh=\"").Append(context.AjaxRefresh ? "1" : "0").Append("\" data-ret=\"").Append(Html(ret)).Append("\"></iframe>");
         }
         sb.Append("</form></body></html>");
         resp.Write(sb.ToString());
      }
   }
}

namespace GeneXus.Http.Server
{
   public class GxHttpRequest
   {
      readonly IGxContext context;
      public GxHttpRequest( IGxContext context ) { this.context = context; }
      /* scheme://host:port/ of the current request, "" without one */
      public string BaseURL
      {
         get
         {
            HttpRequest r = context.HttpContext?.Request;
            return r == null ? "" : r.Url.Scheme + "://" + r.Url.Host + ":" + r.Url.Port + r.ApplicationPath.TrimEnd('/') + "/";
         }
      }
   }
}

namespace GeneXus.WebControls
{
   public class GXCombobox
   {
      readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      public string Name { get; set; }
      public string WebTags { get; set; }
      public int Enabled { get; set; }
      public int ItemCount => items.Count;
      public void addItem( string value, string description, int index ) { if ( !items.Any(i => i.Key == value) ) items.Add(new KeyValuePair<string, string>(value, description)); }
      public string getValidValue( string value ) => items.Any(i => i.Key == StringUtil.RTrim(value)) || items.Count == 0 ? value : items[0].Key;
      public string getDescription( string value ) => items.Where(i => i.Key == StringUtil.RTrim(value)).Select(i => i.Value).FirstOrDefault() ?? value;
   }

   public class GXCheckbox
   {
      public string Name { get; set; }
      public string WebTags { get; set; }
      public string Caption { get; set; }
      public string CheckedValue { get; set; }
      public int Enabled { get; set; }
   }

   public class GXWebRow
   {
      public readonly List<string> Cells = new List<string>();
      public string Class { get; set; }
      public void AddColumnProperties( string html ) => Cells.Add(html);
   }

   public class GXWebGrid
   {
      public readonly List<GXWebRow> Rows = new List<GXWebRow>();
      public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
      public int PageSize { get; set; }
      public void AddObjectProperty( string name, object value ) => Properties[name] = value;
      public void ClearRows( ) => Rows.Clear();
      public void AddRow( GXWebRow row ) => Rows.Add(row);
   }
}

namespace GeneXus.Utils
{
   /* The few HTML writers the web objects use */
   public static class GxWebStd
   {
      static string Html( string s ) => HttpUtility.HtmlEncode(s ?? "");

      public static void gx_hidden_field( IGxContext context, string name, string value ) => context.Hiddens[name] = value ?? "";

      public static void gx_label_ctrl( IGxContext context, string internalName, string caption, int visible )
      {
         if ( visible != 0 ) context.WriteHtmlText("<span id=\"" + internalName + "\" class=\"TextBlock\">" + Html(caption) + "</span>");
      }

      /* An edit; a disabled one is read-only, so that its value is still posted */
      public static void gx_single_line_edit( IGxContext context, string internalName, string value, int enabled, int visible, int length )
      {
         if ( visible == 0 ) return;
         context.WriteHtmlText("<input type=\"text\" name=\"" + internalName + "\" id=\"" + internalName + "\" value=\"" + Html(value) + "\" maxlength=\"" + length + "\"" + (enabled == 0 ? " readonly" : "") + ">");
      }

      public static void gx_button_ctrl( IGxContext context, string internalName, string caption, string eventName )
      {
         context.WriteHtmlText("<input type=\"button\" name=\"" + internalName + "\" value=\"" + Html(caption) + "\" onclick=\"gx.evt('" + eventName + "')\">");
      }
   }
}
