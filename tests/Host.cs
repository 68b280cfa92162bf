using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace MantDatPersonales.Tests
{
   /* The program as the README starts it (start.sh), on a fresh example database */
   public class Host : IDisposable
   {
      /// <summary>
      /// The repository root, four directory levels above the test binaries' folder.
      /// </summary>
      public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
      public static readonly string DbFile = Path.Combine(Root, "web/mantdatpersonales.db");
      readonly Process process;

      public Host( )
      {
         // Removing the database makes start.sh begin with a fresh example database.
         File.Delete(DbFile);
         process = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "start.sh")) { UseShellExecute = false, RedirectStandardOutput = true });
         // Waits up to about 120 seconds for the sign-in page to answer 200. Connection errors
         // while the host starts are ignored.
         for ( int i = 0; i < 120; i++ )
         {
            try { if ( new Browser().Get("genteag.aspx").Status == 200 ) return; } catch ( Exception ) { }
            System.Threading.Thread.Sleep(1000);
         }
         throw new Exception("the host did not start");
      }

      public static object Sql( string sql ) => Db.Scalar(sql, DbFile);

      public void Dispose( )
      {
         // Sends SIGTERM to the bash running start.sh, then waits at most 20 seconds for it to
         // end.
         Process.Start("kill", "-TERM " + process.Id).WaitForExit();
         process.WaitForExit(20000);
      }
   }

   [CollectionDefinition("host")]
   public class HostCollection : ICollectionFixture<Host> { }

   public class Page
   {
      public int Status;
      public string Html, Location;
      /// <summary>
      /// Only text and hidden inputs whose name comes before the value. A repeated name keeps its
      /// last value. Names and values are HTML-decoded.
      /// </summary>
      public Dictionary<string, string> Fields => Regex.Matches(Html, "<input type=\"(?:text|hidden)\" name=\"([^\"]+)\"[^>]*?value=\"([^\"]*)\"").Cast<Match>()
         .GroupBy(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.Last().Groups[2].Value));
      public string[] Messages => Regex.Matches(Html, "<span class=\"gx-message\">(.*?)</span>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
      public string[] PopUps => Regex.Matches(Html, "<iframe class=\"gx-popup\"[^>]*src=\"([^\"]*)\"").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
   }

   /* A user's browser: cookies, the form's fields, and the events its script posts */
   public class Browser
   {
      /// <summary>
      /// Redirects are not followed, so tests can check the 302 and its Location. The cookie
      /// container keeps the session across requests.
      /// </summary>
      readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };

      Page Send( HttpRequestMessage r )
      {
         HttpResponseMessage m = http.SendAsync(r).Result;
         // OriginalString keeps a relative Location exactly as the server sent it.
         return new Page { Status = (int)m.StatusCode, Html = m.Content.ReadAsStringAsync().Result, Location = m.Headers.Location?.OriginalString };
      }

      public Page Get( string url ) => Send(new HttpRequestMessage(HttpMethod.Get, url));

      public Page Post( string url, Dictionary<string, string> fields ) => Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(fields) });

      public Page Event( string url, Page page, string eventName, int row = 0, params string[] changes )
      {
         Dictionary<string, string> f = page.Fields;
         // changes holds name/value pairs. An odd count throws.
         for ( int i = 0; i < changes.Length; i += 2 ) f[changes[i]] = changes[i + 1];
         f["_EventName"] = eventName;
         // 0 when the event is not on a grid row.
         f["GRID1_ROW"] = row.ToString();
         return Post(url, f);
      }

      public Browser SignIn( int funId, bool entraId = false )
      {
         var f = new Dictionary<string, string> { { "vFUNID", funId.ToString() }, { "_EventName", "ENTER" } };
         if ( entraId ) f["vENTRAID"] = "S";
         // A sign-in must answer 302, or the test fails here.
         Assert.Equal(302, Post("genteag.aspx", f).Status);
         return this;
      }
   }
}
