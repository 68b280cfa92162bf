using System;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace MantDatPersonales.Tests
{
   /// <summary>
   /// The "db" collection keeps these tests from running in parallel, because GxSettings' DbFile is
   /// shared by the whole process.
   /// </summary>
   [Collection("db")]
   public class ProcedureTests
   {
      /// <summary>
      /// Attribute 5's last column is 'N', and it is never loaded. Attribute 4 has no stored value,
      /// but it has the default "sin apodo".
      /// </summary>
      const string Data = @"
INSERT INTO Funciona VALUES (7, '099 111 222', 11200, 'Montevideo', 'Av. Italia', 'esq. Comercio', 'ana@correo.uy', 'ana@inst.uy', 'Centro', '1234', '5', '2600 0000', 'A', NULL);
INSERT INTO FunAtrib VALUES (1, 'Cantidad de hijos', 'NU', 5, 2, 'hijos a cargo', 'N', 'N', 'F', '', '0', 'N', 'S');
INSERT INTO FunAtrib VALUES (2, 'Fecha de ingreso', 'FE', 10, 0, '', 'N', 'N', 'F', '', '', 'N', 'S');
INSERT INTO FunAtrib VALUES (3, 'Grupo sanguíneo', 'AN', 3, 0, '', 'S', 'N', 'F', '', '', 'S', 'S');
INSERT INTO FunAtrib VALUES (4, 'Apodo', 'AN', 20, 0, '', 'N', 'N', 'F', '', 'sin apodo', 'N', 'S');
INSERT INTO FunAtrib VALUES (5, 'Interno', 'AN', 20, 0, '', 'N', 'N', 'F', '', '', 'N', 'N');
INSERT INTO AtrCod VALUES (3, 'A+', 'A positivo');
INSERT INTO FunAtrVa VALUES (7, 0, 1, '3', NULL, 2.5);
INSERT INTO FunAtrVa VALUES (7, 0, 2, '', '2019-03-05', NULL);
INSERT INTO FunAtrVa VALUES (7, 0, 3, 'A+', NULL, NULL);
INSERT INTO FunAtrVa VALUES (7, 0, 5, 'oculto', NULL, NULL);";

      static GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> Load( IGxContext ctx, int funId, out string[] contact, out string actEgr )
      {
         // Placeholders that show each output was overwritten by the procedure.
         string cel = "x", dep = "x", d1 = "x", d2 = "x", mail = "x", inst = "x", loc = "x", calle = "x", apto = "x", tel = "x";
         int cp = 1;
         var items = new GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem>();
         new lgdatpersonales(ctx).execute("L", funId, DateTime.MinValue, ref cel, ref cp, ref dep, ref d1, ref d2, ref mail, ref inst, ref loc, ref calle, ref apto, ref tel, ref items, out actEgr);
         // Rearranged into one fixed order for a single comparison.
         contact = new[] { tel, cel, mail, inst, d1, d2, calle, apto, loc, dep, cp.ToString() };
         return items;
      }

      [Fact]
      public void LoadGivesContactDataAndTheEmployeesAttributes( )
      {
         IGxContext ctx = Db.Fresh(Data);
         var items = Load(ctx, 7, out string[] contact, out string actEgr);
         Assert.Equal(new[] { "2600 0000", "099 111 222", "ana@correo.uy", "ana@inst.uy", "Av. Italia", "esq. Comercio", "1234", "5", "Centro", "Montevideo", "11200" }, contact);
         Assert.Equal("A", actEgr);
         Assert.Equal(4, items.Count);
         // 2.5 with 2 decimals shows as "2.50". The date shows as dd/mm/yyyy. Attribute 4 falls
         // back to its default.
         Assert.Equal(new[] { "2.50", "05/03/2019", "A+", "sin apodo" }, new[] { items.Item(1).gxTpr_Funavalor, items.Item(2).gxTpr_Funavalor, items.Item(3).gxTpr_Funavalor, items.Item(4).gxTpr_Funavalor });
         Assert.Equal("A positivo", items.Item(3).gxTpr_Atrcdes);
         // Attribute 3 is marked as having a code list, so it carries the code's description.
         Assert.Equal("S", items.Item(3).gxTpr_Funacod);
         // The value as loaded is kept beside the editable one, so changes can be found when
         // saving.
         for ( int i = 1; i <= 4; i++ ) Assert.Equal(items.Item(i).gxTpr_Funavalor, items.Item(i).gxTpr_Funavalorant);

         // For an unknown employee, the text fields come back empty and the postal code is 0. The
         // attributes are still listed with their defaults.
         items = Load(ctx, 99, out contact, out actEgr);
         Assert.Equal(new[] { "", "", "", "", "", "", "", "", "", "", "0" }, contact);
         Assert.Equal("", actEgr);
         Assert.Equal("0", items.Item(1).gxTpr_Funavalor);
      }

      [Fact]
      public void SaveWritesContactDataAndUpdatesInsertsOrDeletesValues( )
      {
         IGxContext ctx = Db.Fresh(Data);
         var items = Load(ctx, 7, out _, out _);
         // Comma is the decimal separator: "4,75" is stored as 4.75.
         items.Item(1).gxTpr_Funavalor = "4,75";
         // An emptied value leaves no FunAValor behind.
         items.Item(2).gxTpr_Funavalor = "";
         items.Item(3).gxTpr_Funavalor = "B-";
         // Attribute 4 had no stored row, so saving it inserts one.
         items.Item(4).gxTpr_Funavalor = "Anita";
         string cel = "098", dep = "Canelones", d1 = "Rivera", d2 = "", mail = "a@b.uy", inst = "ana@inst.uy", loc = "Pando", calle = "99", apto = "", tel = "2222";
         int cp = 91000;
         // The date passed is written to FunFecUltA.
         new lgdatpersonales(ctx).execute("G", 7, new DateTime(2026, 12, 10), ref cel, ref cp, ref dep, ref d1, ref d2, ref mail, ref inst, ref loc, ref calle, ref apto, ref tel, ref items, out _);
         Assert.Equal("2222|098|a@b.uy|Rivera||99||Pando|Canelones|91000|2026-12-10", Db.Scalar("SELECT FunTelef||'|'||FunCelular||'|'||FunEmail||'|'||FunDomici1||'|'||FunDomici2||'|'||FunNroCall||'|'||FunNroDept||'|'||FunLocalid||'|'||FunDepto||'|'||FunCp||'|'||FunFecUltA FROM Funciona WHERE FunId = 7"));
         Assert.Equal(4.75, Convert.ToDouble(Db.Scalar("SELECT FunAValN FROM FunAtrVa WHERE FunId = 7 AND FunAId = 1")));
         Assert.Null(Db.Scalar("SELECT FunAValor FROM FunAtrVa WHERE FunId = 7 AND FunAId = 2"));
         Assert.Equal("B-", Db.Scalar("SELECT FunAValor FROM FunAtrVa WHERE FunId = 7 AND FunAId = 3"));
         Assert.Equal("Anita", Db.Scalar("SELECT FunAValor FROM FunAtrVa WHERE FunId = 7 AND FunAId = 4"));

         // pgrafavalores writes nothing visible until the context commits.
         new pgrafavalores(ctx).execute(7, 0, 2, "FE", "31/01/2020");
         ctx.CommitDataStores("test", null);
         Assert.Equal("2020-01-31", Db.Scalar("SELECT FunAValF FROM FunAtrVa WHERE FunId = 7 AND FunAId = 2"));
      }

      /// <summary>
      /// An empty message means the value is valid.
      /// </summary>
      static string Validate( string tipo, string obligatorio, short longitud, short decimales, string validacion, string valor )
      {
         new pvalfunavalor(Db.Fresh()).execute(tipo, obligatorio, longitud, decimales, "Dato", validacion, valor, out string msg);
         return msg;
      }

      [Fact]
      public void ValueRulesOfEachType( )
      {
         Assert.Equal("", Validate("AN", "N", 5, 0, "", ""));
         Assert.NotEqual("", Validate("AN", "S", 5, 0, "", " "));
         Assert.Equal("", Validate("AN", "N", 5, 0, "", "abcde"));
         Assert.NotEqual("", Validate("AN", "N", 5, 0, "", "abcdef"));
         Assert.Equal("", Validate("NU", "N", 5, 2, "", "123,45"));
         Assert.NotEqual("", Validate("NU", "N", 5, 2, "", "12a"));
         // Length 5 with 2 decimals leaves 3 integer digits, so "1234" fails. "1.234" fails
         // because a point is not taken as a separator.
         Assert.NotEqual("", Validate("NU", "N", 5, 2, "", "1234"));
         Assert.NotEqual("", Validate("NU", "N", 5, 2, "", "1.234"));
         // A two-digit year is accepted. An impossible day is not.
         Assert.Equal("", Validate("FE", "N", 0, 0, "", "29/02/24"));
         Assert.NotEqual("", Validate("FE", "N", 0, 0, "", "30/02/2024"));
         Assert.Equal("", Validate("CH", "N", 1, 0, "", "S"));
         Assert.NotEqual("", Validate("CH", "N", 1, 0, "", "X"));
         // The pattern is checked even when the value fits the length.
         Assert.Equal("", Validate("AN", "N", 20, 0, "^[0-9]{4}$", "1234"));
         Assert.NotEqual("", Validate("AN", "N", 20, 0, "^[0-9]{4}$", "12345"));
      }

      [Fact]
      public void ParametersWithAndWithoutTheirRow( )
      {
         // Parametro columns are system, code, line, number and text.
         IGxContext ctx = Db.Fresh("INSERT INTO Parametro VALUES ('GENTEAG', 'CAMOBLIG', 1, 0, 'S'); INSERT INTO Parametro VALUES ('GENTEAG', 'AUTENTRAID', 0, 1, '');");
         string tipo = "N";
         new pcamoblig(ctx).execute(1, ref tipo);
         Assert.Equal("S", tipo);
         tipo = "N";
         new pcamoblig(ctx).execute(2, ref tipo);
         Assert.Equal("N", tipo);
         string sis = "GENTEAG", cod = "AUTENTRAID";
         short lin = 0, valor = 9;
         new pparln40(ctx).execute(ref sis, ref cod, ref lin, ref valor);
         Assert.Equal(1, valor);
         cod = "OTRO";
         // A missing row sets 0 instead of keeping the 1 left by the previous call.
         new pparln40(ctx).execute(ref sis, ref cod, ref lin, ref valor);
         Assert.Equal(0, valor);
      }

      [Fact]
      public void AuditRowHasTypeEmployeeAndText( )
      {
         IGxContext ctx = Db.Fresh();
         // pauditoriaw takes the employee from the SdtGlobal session value.
         ctx.GetSession().Set("SdtGlobal", new SdtSDTGlobal { gxTpr_Funid = 7 }.ToXml(false, true, "", ""));
         short tipo = 25;
         string texto = "Teléfono = 2222";
         new pauditoriaw(ctx).execute(ref tipo, ref texto);
         Assert.Equal("25|7|Teléfono = 2222", Db.Scalar("SELECT AudTipo||'|'||AudFunId||'|'||AudTexto FROM Auditoria"));
         // AudFch is stored as text that starts with the current day.
         Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), (string)Db.Scalar("SELECT AudFch FROM Auditoria"));
      }

      [Fact]
      public void ConnectionDataAndApplicationPath( )
      {
         IGxContext ctx = Db.Fresh();
         // get_sdt_datos_conexion builds its result from this session value.
         ctx.GetSession().Set("datos_conexion", "<SDT_Datos_Conexion />");
         new get_sdt_datos_conexion(ctx).execute(out SdtSDT_Datos_Conexion datos);
         Assert.NotNull(datos);
         new getpathapplication(ctx).execute(out string path);
         Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, path);
      }
   }
}
