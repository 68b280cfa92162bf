/*
 * Checks one entered value against the rules of its attribute and returns a Spanish error message,
 * or an empty string when the value passes. The rules are the type, whether the value is required,
 * its length, its decimals and an optional regular expression. The type-specific checks run first
 * and set at most one message. The regular expression is tried only if those checks left no
 * message and the value is not blank. It uses no tables.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pvalfunavalor : GXProcedure
   {
      public pvalfunavalor( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pvalfunavalor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_FunATipo ,
                             string aP1_FunAObligatorio ,
                             short aP2_FunALongitud ,
                             short aP3_FunADecimales ,
                             string aP4_FunADescripcion ,
                             string aP5_FunAValidacion ,
                             string aP6_FunAValor ,
                             out string aP7_Msg )
      {
         this.AV8FunATipo = aP0_FunATipo;
         this.AV9FunAObligatorio = aP1_FunAObligatorio;
         this.AV10FunALongitud = aP2_FunALongitud;
         this.AV11FunADecimales = aP3_FunADecimales;
         this.AV12FunADescripcion = aP4_FunADescripcion;
         this.AV13FunAValidacion = aP5_FunAValidacion;
         this.AV14FunAValor = aP6_FunAValor;
         this.AV15Msg = "" ;
         initialize();
         executePrivate();
         aP7_Msg=this.AV15Msg;
      }

      void executePrivate( )
      {
         AV15Msg = "";
         // A blank value fails only when the field is required ("S"); otherwise it passes and
         // every later check, the pattern test included, is skipped.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14FunAValor)) )
         {
            if ( StringUtil.StrCmp(AV9FunAObligatorio, "S") == 0 )
            {
               AV15Msg = "Debe ingresar un valor.";
            }
         }
         else if ( StringUtil.StrCmp(AV8FunATipo, "AN") == 0 )
         {
            // For "AN" only the length without trailing spaces is compared with the allowed
            // length.
            if ( StringUtil.Len( StringUtil.RTrim( AV14FunAValor)) > AV10FunALongitud )
            {
               AV15Msg = "Admite hasta " + StringUtil.Trim( StringUtil.Str( (decimal)(AV10FunALongitud), 4, 0)) + " caracteres.";
            }
         }
         else if ( StringUtil.StrCmp(AV8FunATipo, "NU") == 0 )
         {
            // A comma is accepted as the decimal separator by turning it into a dot before the
            // pattern test.
            AV16Numero = StringUtil.StringReplace( StringUtil.Trim( AV14FunAValor), ",", ".");
            if ( ! GxRegex.IsMatch(AV16Numero, "^[-+]?[0-9]+(\\.[0-9]*)?$") )
            {
               AV15Msg = "Debe ingresar un valor numérico.";
            }
            else
            {
               // Integer digits are what comes before the first dot, with any sign removed:
               // "-12,345" becomes "-12.345", the part before the dot is "-12", and the count is
               // 2.
               AV17Enteros = StringUtil.Len( StringUtil.StringReplace( StringUtil.StringReplace( GxRegex.Replace(AV16Numero, "\\..*$", ""), "-", ""), "+", ""));
               // Decimals are the characters after the dot, so "-12.345" gives 7 - 3 - 1 = 3;
               // without a dot the result is -1, which never exceeds the allowed decimals.
               AV18Decimales = (short)(StringUtil.Len( AV16Numero)-StringUtil.Len( GxRegex.Replace(AV16Numero, "\\..*$", ""))-1);
               // Allowed integer digits are length minus decimals: length 6 with 2 decimals allows
               // 4, so "-12.345" passes this test but then fails with 3 decimals over 2.
               if ( AV17Enteros > AV10FunALongitud - AV11FunADecimales )
               {
                  AV15Msg = "Admite hasta " + StringUtil.Trim( StringUtil.Str( (decimal)(AV10FunALongitud-AV11FunADecimales), 4, 0)) + " dígitos enteros.";
               }
               else if ( AV18Decimales > AV11FunADecimales )
               {
                  AV15Msg = "Admite hasta " + StringUtil.Trim( StringUtil.Str( (decimal)(AV11FunADecimales), 4, 0)) + " decimales.";
               }
            }
         }
         else if ( StringUtil.StrCmp(AV8FunATipo, "FE") == 0 )
         {
            // A result equal to DateTime.MinValue is taken as an unparseable date.
            if ( (DateTime.MinValue==context.localUtil.CToD( AV14FunAValor, 2)) )
            {
               AV15Msg = "Debe ingresar una fecha válida (dd/mm/aaaa).";
            }
         }
         else if ( StringUtil.StrCmp(AV8FunATipo, "CH") == 0 )
         {
            // Only the exact values "S" and "N" are accepted for "CH".
            if ( ( StringUtil.StrCmp(AV14FunAValor, "S") != 0 ) && ( StringUtil.StrCmp(AV14FunAValor, "N") != 0 ) )
            {
               AV15Msg = "Debe ingresar S o N.";
            }
         }
         // A type other than the four above gets no type check but still reaches this pattern
         // test.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15Msg)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV14FunAValor)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV13FunAValidacion)) )
         {
            if ( ! GxRegex.IsMatch(StringUtil.RTrim( AV14FunAValor), StringUtil.Trim( AV13FunAValidacion)) )
            {
               AV15Msg = "El valor no cumple la validación del dato.";
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV16Numero = "";
         context.Gx_err = 0;
      }

      private short AV10FunALongitud ;
      private short AV11FunADecimales ;
      private short AV18Decimales ;
      private int AV17Enteros ;
      private string AV8FunATipo ;
      private string AV9FunAObligatorio ;
      private string AV12FunADescripcion ;
      private string AV13FunAValidacion ;
      private string AV14FunAValor ;
      private string AV15Msg ;
      private string AV16Numero ;
   }

}
