using System.Linq;
using Xunit;

namespace MantDatPersonales.Tests
{
   /// <summary>
   /// These tests change the host's database and undo those changes, since every "host" test shares
   /// it.
   /// </summary>
   [Collection("host")]
   public class PageTests
   {
      const string Url = "mantdatpersonales.aspx";

      /// <summary>
      /// The grid's rows travel serialized in this hidden field.
      /// </summary>
      static string Grid( Page p ) => p.Fields["vSDTMANTDATPERSADICIONALES"];

      [Fact]
      public void OpenRedirectsToSignInOrShowsTheEmployeesData( )
      {
         Browser b = new Browser();
         Page p = b.Get(Url);
         Assert.Equal(302, p.Status);
         Assert.EndsWith("genteag.aspx", p.Location);
         p = b.SignIn(1001).Get(Url);
         Assert.Equal("jperez@correo.uy", p.Fields["vFUNEMAIL"]);
         Assert.Equal("jperez@intendencia.uy", p.Fields["vFUNEMAILINST"]);
         // The first page holds 10 of the employee's attributes, and there are two pages.
         Assert.Equal(10, p.Fields.Keys.Count(k => k.StartsWith("CTLFUNAVALOR_")));
         Assert.Contains("Página 1 de 2", p.Html);
         Assert.DoesNotContain("no se muestra", Grid(p));

         // Employee 1002 has no institutional e-mail. Marking every maintainable attribute 'X'
         // leaves none to show, so the grid is left out.
         Host.Sql("INSERT INTO Funciona (FunId, FunCelular, FunActEgr) VALUES (1002, '', 'A'); UPDATE FunAtrib SET FunAMantFu = 'X' WHERE FunAMantFu = 'S'");
         try
         {
            p = new Browser().SignIn(1002).Get(Url);
            Assert.False(p.Fields.ContainsKey("vFUNEMAILINST"));
            Assert.DoesNotContain("id=\"GRID1\"", p.Html);
         }
         finally { Host.Sql("UPDATE FunAtrib SET FunAMantFu = 'S' WHERE FunAMantFu = 'X'"); }
      }

      [Fact]
      public void ConfirmChecksTheDataThenSavesAfterThePassword( )
      {
         Browser b = new Browser().SignIn(1001);
         Page p = b.Get(Url);
         // Data checks come before the password, so an error shows no popup.
         Page r = b.Event(Url, p, "ENTER", 0, "vFUNTELEF", "");
         Assert.Contains("Debe ingresar el número de teléfono.", r.Messages);
         Assert.Empty(r.PopUps);
         // Both bad values are reported in the same answer.
         r = b.Event(Url, p, "ENTER", 0, "CTLFUNAVALOR_0003", "X", "CTLFUNAVALOR_0007", "ZZ");
         Assert.Contains("-Donante de órganos- Debe ingresar S o N.", r.Messages);
         Assert.Contains("El valor ZZ no es válido", r.Messages);

         // An empty cell phone is allowed. It is only warned about after saving.
         r = b.Event(Url, p, "ENTER", 0, "vFUNTELEF", "2901 9999", "vFUNCELULAR", "", "CTLFUNAVALOR_0001", "Pepito");
         Assert.Empty(r.Messages);
         Assert.StartsWith("pidecontrafun.aspx?", r.PopUps.Single());
         Assert.Contains("Debe ingresar la contraseña.", b.Post(r.PopUps[0], new System.Collections.Generic.Dictionary<string, string> { { "vPASSWORD", "" }, { "_EventName", "ENTER" } }).Messages);
         // A correct password returns "S" to the page, but nothing is stored until the page
         // refreshes with vCAMBIADATOS = S.
         Assert.Contains("parent.gx.ret(window.frameElement,[\"S\"])", b.Post(r.PopUps[0], new System.Collections.Generic.Dictionary<string, string> { { "vPASSWORD", "clave" }, { "_EventName", "ENTER" } }).Html);
         Assert.Equal("2901 2345", Host.Sql("SELECT FunTelef FROM Funciona WHERE FunId = 1001"));

         // Stands in for the page's own refresh after the popup returns.
         Page s = b.Event(Url, r, "REFRESH", 0, "vCAMBIADATOS", "S");
         Assert.Contains("Se han guardado los datos correctamente.", s.Messages);
         // The popup's text comes HTML-encoded.
         Assert.Contains("No ingres&#243; el n&#250;mero de celular <br>", b.Get(s.PopUps.Single()).Html);
         Assert.Equal("2901 9999|", Host.Sql("SELECT FunTelef||'|'||FunCelular FROM Funciona WHERE FunId = 1001"));
         Assert.Equal("Pepito", Host.Sql("SELECT FunAValor FROM FunAtrVa WHERE FunId = 1001 AND FunAId = 1"));
         // The audit text lists only the fields that changed; e-mail and the other fields stay
         // out.
         Assert.Equal("25|1001|Modificación de datos personales (autogestión): Teléfono = 2901 9999, Celular = , Apodo = Pepito", Host.Sql("SELECT AudTipo||'|'||AudFunId||'|'||AudTexto FROM Auditoria ORDER BY AudId DESC LIMIT 1"));
         Assert.Equal("2901 9999", b.Get(Url).Fields["vFUNTELEF"]);
      }

      [Fact]
      public void RowActivationShowsTheRowsHelp( )
      {
         Browser b = new Browser().SignIn(1001);
         Page p = b.Get(Url);
         // Row 5 is a numeric attribute with length 4 and 2 decimals. Row 4 is a date.
         Assert.Contains(">Tipo: Num&#233;rico, longitud: 4, decimales: 2<", b.Event(Url, p, "GRID1.ONLINEACTIVATE", 5).Html);
         Assert.Contains(">Tipo: Fecha(dd/mm/aaaa)<", b.Event(Url, p, "GRID1.ONLINEACTIVATE", 4).Html);
      }

      [Fact]
      public void CodeLookupListsTheCodesOfACodedAttribute( )
      {
         Browser b = new Browser().SignIn(1001);
         Page p = b.Get(Url);
         // Row 1 has no code list.
         Assert.Contains("No corresponde desplegar la lista de selección para este dato", b.Event(Url, p, "'BUSCAVALORATRADIC'", 1).Messages);
         Page r = b.Event(Url, p, "'BUSCAVALORATRADIC'", 7);
         // The lookup returns into GXV2 and GXV4 of row 7 and then refreshes.
         Assert.Contains("data-row=\"7\" data-refresh=\"1\" data-ret=\"[&quot;GXV2&quot;,&quot;GXV4&quot;]\"", r.Html);
         Assert.Contains("AB positivo", b.Get(r.PopUps.Single()).Html);
         // Choosing row 3 of the list returns the grid row 7 and the code AB+.
         Assert.Contains("parent.gx.ret(window.frameElement,[7,\"AB+\"])", b.Post(r.PopUps[0], new System.Collections.Generic.Dictionary<string, string> { { "GRID1_ROW", "3" }, { "_EventName", "ENTER" } }).Html);
         Page s = b.Event(Url, r, "REFRESH", 7, "CTLFUNAVALOR_0007", "AB+");
         Assert.Equal("AB+", s.Fields["CTLFUNAVALOR_0007"]);
         Assert.Contains("\"AtrCDes\":\"AB positivo\"", Grid(s));
      }

      [Fact]
      public void EmptiedValueLosesItsCodeDescription( )
      {
         Browser b = new Browser().SignIn(1001);
         Page p = b.Get(Url);
         Assert.Contains("\"AtrCDes\":\"O positivo\"", Grid(p));
         // Emptying a coded value also drops its description.
         Page r = b.Event(Url, p, "CTLFUNAVALOR.CONTROLVALUECHANGED", 7, "CTLFUNAVALOR_0007", "");
         Assert.DoesNotContain("O positivo", Grid(r));
         Assert.Equal("", r.Fields["CTLFUNAVALOR_0007"]);
      }

      [Fact]
      public void PagingMovesThroughTheAttributes( )
      {
         Browser b = new Browser().SignIn(1001);
         // The second page holds the last 2 attributes. Next on the last page stays there.
         Page p = b.Event(Url, b.Get(Url), "GRID1_NEXTPAGE");
         Assert.Contains("Página 2 de 2", p.Html);
         Assert.Equal(2, p.Fields.Keys.Count(k => k.StartsWith("CTLFUNAVALOR_")));
         Assert.Contains(">Usa lentes<", p.Html);
         Assert.Contains("Página 2 de 2", b.Event(Url, p, "GRID1_NEXTPAGE").Html);
         Assert.Contains("Página 1 de 2", b.Event(Url, p, "GRID1_PREVPAGE").Html);
         Assert.Contains("Página 1 de 2", b.Event(Url, p, "GRID1_FIRSTPAGE").Html);
         Assert.Contains("Página 2 de 2", b.Event(Url, b.Get(Url), "GRID1_LASTPAGE").Html);
      }

      [Fact]
      public void ChangedHashedValueIsForbidden( )
      {
         Browser b = new Browser().SignIn(1001);
         Page p = b.Get(Url);
         // An unchanged post succeeds, so each 403 below comes from changing one protected field.
         Assert.Equal(200, b.Event(Url, p, "REFRESH").Status);
         foreach ( string field in new[] { "vFUNID", "vFUNACTEGR", "vAUDFUNTELEF", "vAUDFUNCP", "vFUNFECULTACTDATPERS", "hsh", "vFUNEMAILINST" } )
            Assert.Equal(403, b.Event(Url, p, "ENTER", 0, field, "12/10/2026").Status);
      }
   }
}
