using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Programs;
using Xunit;

namespace MantDatPersonales.Tests
{
   /// <summary>
   /// Shares the running host with the other "host" tests, so the parameter turned on here is
   /// turned off again in finally.
   /// </summary>
   [Collection("host")]
   public class EntraIdPageTests
   {
      [Fact]
      public void ConfirmGoesThroughTheEntraIdLoginAndSavesOnReturn( )
      {
         // Turns on Entra ID sign-in for the host's database.
         Host.Sql("UPDATE Parametro SET ParNum = 1 WHERE ParSis = 'GENTEAG' AND ParCod = 'AUTENTRAID'");
         try
         {
            Browser b = new Browser().SignIn(1001, true);
            // The events are posted from a user who signed in through Entra ID.
            Page r = b.Event("mantdatpersonales.aspx", b.Get("mantdatpersonales.aspx"), "ENTER", 0, "vFUNDEPTO", "Canelones", "vFUNNROCALLE", "1460", "CTLFUNAVALOR_0001", "Juancho");
            Assert.Equal(302, r.Status);
            // With the parameter on, confirming goes to the Entra ID authorize endpoint and not to
            // the password popup.
            Assert.StartsWith("http://127.0.0.1:8080/entraid/ejemplo-tenant/oauth2/v2.0/authorize?client_id=0b7c1d2e-3f40-4a5b-8c6d-7e8f90a1b2c3&redirect_uri=http%3a%2f%2f127.0.0.1%3a8080%2fpuenteauthpkcee.aspx&response_type=code", r.Location);
            Assert.Contains("&code_challenge_method=S256&state=", r.Location);
            Assert.EndsWith("&prompt=login", r.Location);
            // Nothing is saved before the user comes back from the sign-in.
            Assert.Equal("Montevideo", Host.Sql("SELECT FunDepto FROM Funciona WHERE FunId = 1001"));
            // Follows two redirects: the authorize page, and then its answer back through the
            // redirect page.
            r = b.Get(b.Get(r.Location).Location);
            Assert.EndsWith("mantdatpersonales.aspx", r.Location);
            Page s = b.Get(r.Location);
            Assert.Contains("Se han guardado los datos correctamente.", s.Messages);
            Assert.Equal("Canelones", Host.Sql("SELECT FunDepto FROM Funciona WHERE FunId = 1001"));
            Assert.Equal("1460", Host.Sql("SELECT FunNroCall FROM Funciona WHERE FunId = 1001"));
            Assert.Equal("Juancho", Host.Sql("SELECT FunAValor FROM FunAtrVa WHERE FunId = 1001 AND FunAId = 1"));
            Assert.EndsWith("Domicilio-departamento = Canelones, Apodo = Juancho", (string)Host.Sql("SELECT AudTexto FROM Auditoria ORDER BY AudId DESC LIMIT 1"));

            // A user who signed in without Entra ID still gets the password popup while the
            // parameter is on.
            b = new Browser().SignIn(1001);
            Assert.StartsWith("pidecontrafun.aspx?", b.Event("mantdatpersonales.aspx", b.Get("mantdatpersonales.aspx"), "ENTER").PopUps[0]);
         }
         finally { Host.Sql("UPDATE Parametro SET ParNum = 0 WHERE ParSis = 'GENTEAG' AND ParCod = 'AUTENTRAID'"); }
      }
   }

   [Collection("db")]
   public class AzureSettingsTests
   {
      static IGxContext WithSettingsFile( string json )
      {
         // The Parametro rows name the settings file "test-azure" and turn logs on.
         IGxContext ctx = Db.Fresh("INSERT INTO Parametro VALUES ('ENTRAID', 'nombreArchivoAzure', 0, 0, 'test-azure'), ('ENTRAID', 'logsActivos', 0, 0, 'S');");
         string file = AppDomain.CurrentDomain.BaseDirectory + "test-azure.json";
         // null removes the file, to cover the case where there is no settings file.
         if ( json == null ) File.Delete(file); else File.WriteAllText(file, json);
         return ctx;
      }

      static string Value( IGxContext ctx, string name )
      {
         new obtenervaloresazurepkcee(ctx).execute(name, out string value);
         return value;
      }

      [Fact]
      public void ValuesComeDecryptedFromTheSettingsFile( )
      {
         // Values in the file are encrypted with the same key Db.Fresh sets as ServerKey. The key
         // in the file is lowercase, yet it is found as ClientId.
         IGxContext ctx = WithSettingsFile("{\"clientid\": \"" + Crypto.Encrypt64("mi-cliente", "0123456789ABCDEF0123456789ABCDEF") + "\"}");
         Assert.Equal("mi-cliente", Value(ctx, "ClientId"));
         Assert.Equal("", Value(ctx, "TenantId"));
         // Settings missing from the file get these page names by default.
         Assert.Equal("process_tokenpkcee.aspx", Value(ctx, "ProcessUri"));
         Assert.Equal("puenteauthpkcee.aspx", Value(ctx, "RedirectUri"));
         Assert.Equal("fennovan.aspx", Value(ctx, "LogoutUri"));
         // Without the file, even the page names come back empty.
         Assert.Equal("", Value(WithSettingsFile(null), "ClientId"));
         Assert.Equal("", Value(WithSettingsFile(null), "ProcessUri"));
      }

      [Fact]
      public void JsonHoldsTheNineSettings( )
      {
         IGxContext ctx = WithSettingsFile("{\"Instance\": \"" + Crypto.Encrypt64("http://127.0.0.1:8080/entraid", "0123456789ABCDEF0123456789ABCDEF") + "\"}");
         new obtenerjsonazurepkcee(ctx).execute(out string json);
         var settings = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(json);
         // The JSON always has these nine keys, in this order.
         Assert.Equal(new[] { "ClientId", "TenantId", "RedirectUri", "ProcessUri", "LogoutUri", "Instance", "ClientSecret", "LogsActivos", "ForzarLogin" }, settings.Keys);
         Assert.Equal("http://127.0.0.1:8080/entraid", settings["Instance"]);
         Assert.Equal("S", settings["LogsActivos"]);
         Assert.Equal("N", settings["ForzarLogin"]);
         // Any SDTDatPErsonales session value turns ForzarLogin to S.
         ctx.GetSession().Set("SDTDatPErsonales", "<SDTDatPersonales />");
         new obtenerjsonazurepkcee(ctx).execute(out json);
         Assert.Contains("\"ForzarLogin\":\"S\"", json);
      }
   }
}
