/* Stand-in for the GeneXus .NET runtime (not GeneXus's code): the string, number and date functions,
   collections, SDT serialization and small utilities that this project's generated files call. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Encryption;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string RTrim( string s ) => (s ?? "").TrimEnd(' ');
      public static string LTrim( string s ) => (s ?? "").TrimStart(' ');
      public static string Trim( string s ) => (s ?? "").Trim(' ');
      public static string Upper( string s ) => (s ?? "").ToUpperInvariant();
      public static int Len( string s ) => RTrim(s).Length;
      public static int StrCmp( string a, string b ) => Math.Sign(string.CompareOrdinal(RTrim(a), RTrim(b)));
      public static string StringReplace( string s, string from, string to ) => string.IsNullOrEmpty(from) ? (s ?? "") : (s ?? "").Replace(from, to ?? "");
      /* 1-based, as GeneXus's SubStr */
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         int from = Math.Max(start, 1) - 1;
         if ( from >= s.Length || length <= 0 ) return "";
         return s.Substring(from, Math.Min(length, s.Length - from));
      }
      public static string PadL( string s, int len, string pad )
      {
         s = s ?? "";
         return s.Length >= len ? s : new string(string.IsNullOrEmpty(pad) ? ' ' : pad[0], len - s.Length) + s;
      }
      public static string NToC( decimal value, int len, int dec, string decSep, string thousandSep )
      {
         string s = Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture);
         if ( decSep != "." ) s = s.Replace(".", decSep);
         return s.Length > len ? new string('*', len) : s.PadLeft(len);
      }
      public static string Str( decimal value, int len, int dec ) => NToC(value, len, dec, ".", "");
      public static string LTrimStr( decimal value, int len, int dec ) => LTrim(Str(value, len, dec));
   }

   public static class NumberUtil
   {
      /* The leading number of the text, 0 when there is none */
      public static decimal Val( string s, string decSep )
      {
         Match m = Regex.Match((s ?? "").Trim(), @"^[-+]?\d*(" + Regex.Escape(string.IsNullOrEmpty(decSep) ? "." : decSep) + @"\d*)?");
         string n = m.Value.Replace(string.IsNullOrEmpty(decSep) ? "." : decSep, ".");
         return decimal.TryParse(n, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : 0;
      }
      public static decimal Int( decimal value ) => Math.Truncate(value);
   }

   public static class DateTimeUtil
   {
      /// <summary>
      /// Ignores the context and the data store and gives the local machine's date, while GeneXus's
      /// ServerDate takes the date from the database server.
      /// </summary>
      public static DateTime ServerDate( IGxContext context, object dataStore ) => DateTime.Today;
   }

   public class LocalUtil
   {
      static readonly Regex picNum = new Regex("^[Z9,.]+$");

      public string Format( string value, string picture ) => picture == "@!" ? StringUtil.Upper(value) : (value ?? "");

      public string Format( decimal value, string picture )
      {
         if ( !picNum.IsMatch(picture ?? "") ) return value.ToString(CultureInfo.InvariantCulture);
         int dot = picture.IndexOf('.');
         int dec = dot < 0 ? 0 : picture.Length - dot - 1;
         string s = StringUtil.Str(value, picture.Length, dec).Trim();
         if ( value == 0 && !picture.Contains("9") ) s = "";
         return s.PadLeft(picture.Length);
      }

      public string Format( DateTime value, string picture )
      {
         if ( value == DateTime.MinValue ) return "";
         return value.ToString(picture == "99/99/9999" ? "dd/MM/yyyy" : "dd/MM/yy", CultureInfo.InvariantCulture);
      }

      /* Date formats: 0 month/day/year, 1 year/month/day, 2 day/month/year */
      public DateTime CToD( string value, int dateFormat )
      {
         string[] p = Regex.Split((value ?? "").Trim(), @"[/\-.]");
         if ( p.Length != 3 ) return DateTime.MinValue;
         int[] order = dateFormat == 0 ? new[] { 2, 0, 1 } : dateFormat == 1 ? new[] { 0, 1, 2 } : new[] { 2, 1, 0 };
         if ( !int.TryParse(p[order[0]], out int y) || !int.TryParse(p[order[1]], out int m) || !int.TryParse(p[order[2]], out int d) ) return DateTime.MinValue;
         if ( p[order[0]].Length <= 2 ) y += y < 40 ? 2000 : 1900;
         try { return new DateTime(y, m, d); } catch ( ArgumentOutOfRangeException ) { return DateTime.MinValue; }
      }

      public string DToC( DateTime value, int dateFormat, string sep )
      {
         if ( value == DateTime.MinValue ) return "";
         string f = dateFormat == 0 ? "MM/dd/yyyy" : dateFormat == 1 ? "yyyy/MM/dd" : "dd/MM/yyyy";
         return value.ToString(f.Replace("/", sep), CultureInfo.InvariantCulture);
      }

      public decimal CToN( string value, string decSep, string thousandSep )
      {
         string s = (value ?? "").Trim();
         if ( !string.IsNullOrEmpty(thousandSep) && thousandSep != decSep ) s = s.Replace(thousandSep, "");
         if ( decSep != "." ) s = s.Replace(decSep, ".");
         return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : 0;
      }
   }

   public class msglist
   {
      public readonly List<string> Items = new List<string>();
      public int DisplayMode { get; set; }
      public void addItem( string text ) => Items.Add(text);
      /// <summary>
      /// The type and the attribute are dropped, so only the text is kept; GeneXus's message list
      /// keeps them with each message.
      /// </summary>
      public void addItem( string text, int type, string att ) => Items.Add(text);
   }

   public class GXProperties
   {
      readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      public void Add( string key, string value ) => items.Add(new KeyValuePair<string, string>(key, value));
      public string ToJSonString( ) => new JavaScriptSerializer().Serialize(items.ToDictionary(i => i.Key, i => i.Value));
      public override string ToString( ) => ToJSonString();
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e ) => Console.Error.WriteLine(source + ": " + e);
      public static void WriteLog( string text ) => Console.Error.WriteLine(text);
      public static void WriteLogError( string text ) => Console.Error.WriteLine(text);
      /// <summary>
      /// Drops the text in this stub, where GeneXus's runtime writes it to its log.
      /// </summary>
      public static void WriteLogInfo( string text ) { }
      public static bool CheckEncryptedHash( string value, string hash, string key ) => !string.IsNullOrEmpty(hash) && hash == Crypto.GetEncryptedHash(value, key);
   }

   public class GxFile
   {
      readonly string basePath;
      public GxFile( string basePath ) { this.basePath = basePath ?? ""; }
      public string Source { get; set; }
      public string FullName => Path.Combine(basePath, Source ?? "");
      public bool Exists( ) => File.Exists(FullName);
      public string ReadAllText( ) => File.ReadAllText(FullName);
   }

   public static class GXDbFile
   {
      /// <summary>
      /// Gives the path back unchanged and ignores the context, while GeneXus's runtime turns a
      /// stored file path into a URL.
      /// </summary>
      public static string PathToUrl( string path, object context ) => path ?? "";
   }

   /* Base of the SDTs: XML and JSON over the gxTpr_ properties (named by their XmlElement, else without the prefix) */
   public abstract class GxUserType
   {
      protected IGxContext context;

      IEnumerable<KeyValuePair<string, PropertyInfo>> Members( )
      {
         foreach ( PropertyInfo p in GetType().GetProperties() )
            if ( p.Name.StartsWith("gxTpr_") && p.CanWrite )
            {
               XmlElementAttribute x = p.GetCustomAttribute<XmlElementAttribute>();
               yield return new KeyValuePair<string, PropertyInfo>(x != null && x.ElementName != "" ? x.ElementName : p.Name.Substring(6), p);
            }
      }

      string TypeName => GetType().Name.StartsWith("Sdt") ? GetType().Name.Substring(3) : GetType().Name;

      static string ToText( object v ) => v is DateTime d ? (d == DateTime.MinValue ? "" : d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)) : Convert.ToString(v, CultureInfo.InvariantCulture);

      static object FromText( string s, Type t )
      {
         if ( t == typeof(string) ) return s ?? "";
         if ( t == typeof(DateTime) ) return string.IsNullOrEmpty(s) ? DateTime.MinValue : DateTime.Parse(s, CultureInfo.InvariantCulture);
         if ( t == typeof(bool) ) return s == "true" || s == "True";
         return Convert.ChangeType(string.IsNullOrEmpty(s) ? "0" : s, t, CultureInfo.InvariantCulture);
      }

      public string ToXml( bool includeHeader, bool includeState, string name, string sNameSpace )
      {
         StringBuilder sb = new StringBuilder();
         using ( XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader }) )
         {
            w.WriteStartElement(string.IsNullOrEmpty(name) ? TypeName : name);
            foreach ( var m in Members() )
               w.WriteElementString(m.Key, ToText(m.Value.GetValue(this)));
            w.WriteEndElement();
         }
         return sb.ToString();
      }

      public bool FromXml( string xml, object messages, string name, string sNameSpace )
      {
         if ( string.IsNullOrEmpty(xml) ) return false;
         XmlDocument doc = new XmlDocument();
         doc.LoadXml(xml);
         foreach ( XmlNode n in doc.DocumentElement.ChildNodes )
            Set(n.LocalName, n.InnerText);
         return true;
      }

      void Set( string name, object value )
      {
         foreach ( var m in Members() )
            if ( string.Equals(m.Key, name, StringComparison.OrdinalIgnoreCase) )
               m.Value.SetValue(this, value is string s || value == null ? FromText((string)value, m.Value.PropertyType) : Convert.ChangeType(value, m.Value.PropertyType, CultureInfo.InvariantCulture));
      }

      public Dictionary<string, object> ToJSonObject( ) => Members().ToDictionary(m => m.Key, m => m.Value.PropertyType == typeof(DateTime) ? ToText(m.Value.GetValue(this)) : m.Value.GetValue(this));

      public void FromJSonObject( IDictionary<string, object> o )
      {
         foreach ( var kv in o ) Set(kv.Key, kv.Value is string || kv.Value == null ? kv.Value : Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
      }

      public string ToJSonString( bool includeState, bool includeNonInitialized ) => new JavaScriptSerializer().Serialize(ToJSonObject());

      public bool FromJSonString( string json, object messages )
      {
         try { FromJSonObject(new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json)); return true; }
         catch ( Exception ) { return false; }
      }

      public bool FromJSonFile( GxFile file, object messages ) => file.Exists() && FromJSonString(file.ReadAllText(), messages);
   }

   /* GeneXus collection: 1-based Item, Add(item, 0) appends */
   public class GXBaseCollection<T> where T : GxUserType
   {
      readonly List<T> items = new List<T>();
      public GXBaseCollection( ) { }
      public GXBaseCollection( IGxContext context, string type, string ns ) { }
      public int Count => items.Count;
      public T CurrentItem { get; set; }
      public T Item( int index ) => items[index - 1];
      public void Clear( ) => items.Clear();
      public void Add( T item, int index )
      {
         if ( index <= 0 || index > items.Count ) items.Add(item); else items.Insert(index - 1, item);
      }
      public string ToJSonString( bool includeState ) => new JavaScriptSerializer().Serialize(items.Select(i => i.ToJSonObject()).ToList());
      public void FromJSonString( string json )
      {
         items.Clear();
         foreach ( object o in new JavaScriptSerializer().Deserialize<object[]>(json) )
         {
            T item = (T)Activator.CreateInstance(typeof(T));
            item.FromJSonObject((IDictionary<string, object>)o);
            items.Add(item);
         }
      }
   }
}

namespace GeneXus.Utils
{
   public static class GxRegex
   {
      public static bool IsMatch( string text, string pattern ) => Regex.IsMatch(text ?? "", pattern ?? "");
      public static string Replace( string text, string pattern, string replacement ) => Regex.Replace(text ?? "", pattern ?? "", replacement ?? "");
   }
}
