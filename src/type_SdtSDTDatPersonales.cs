/*
               File: type_SdtSDTDatPersonales
        Description: SDTDatPersonales
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// Personal data carried between requests as XML; mantdatpersonales reads it from session with
   /// FromXml. The XmlRoot and XmlElement names define that XML, so renaming them stops already
   /// stored data from being read back into these properties.
   /// </summary>
   [XmlRoot(ElementName = "SDTDatPersonales" )]
   [Serializable]
   public class SdtSDTDatPersonales : GxUserType
   {
      public SdtSDTDatPersonales( )
      {
         initialize( ) ;
      }

      public SdtSDTDatPersonales( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [XmlElement(ElementName = "FunCelular" )]
      public string gxTpr_Funcelular
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funcelular ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funcelular = value;
         }

      }

      /// <summary>
      /// Postal code. The form accepts only 0..99999999.
      /// </summary>
      [XmlElement(ElementName = "FunCP" )]
      public int gxTpr_Funcp
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funcp ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funcp = value;
         }

      }

      [XmlElement(ElementName = "FunDepto" )]
      public string gxTpr_Fundepto
      {
         get {
            return gxTv_SdtSDTDatPersonales_Fundepto ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Fundepto = value;
         }

      }

      [XmlElement(ElementName = "FunDomici1" )]
      public string gxTpr_Fundomici1
      {
         get {
            return gxTv_SdtSDTDatPersonales_Fundomici1 ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Fundomici1 = value;
         }

      }

      [XmlElement(ElementName = "FunDomici2" )]
      public string gxTpr_Fundomici2
      {
         get {
            return gxTv_SdtSDTDatPersonales_Fundomici2 ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Fundomici2 = value;
         }

      }

      [XmlElement(ElementName = "FunEmail" )]
      public string gxTpr_Funemail
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funemail ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funemail = value;
         }

      }

      [XmlElement(ElementName = "FunEmailInst" )]
      public string gxTpr_Funemailinst
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funemailinst ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funemailinst = value;
         }

      }

      /// <summary>
      /// Starts as DateTime.MinValue. mantdatpersonales shows it with the picture 99/99/99 and
      /// sends it as a signed token.
      /// </summary>
      [XmlElement(ElementName = "FunFecUltActDatPers" )]
      public DateTime gxTpr_Funfecultactdatpers
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funfecultactdatpers ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funfecultactdatpers = value;
         }

      }

      [XmlElement(ElementName = "FunLocalidad" )]
      public string gxTpr_Funlocalidad
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funlocalidad ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funlocalidad = value;
         }

      }

      [XmlElement(ElementName = "FunNroCalle" )]
      public string gxTpr_Funnrocalle
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funnrocalle ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funnrocalle = value;
         }

      }

      [XmlElement(ElementName = "FunNroDepto" )]
      public string gxTpr_Funnrodepto
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funnrodepto ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funnrodepto = value;
         }

      }

      [XmlElement(ElementName = "FunTelef" )]
      public string gxTpr_Funtelef
      {
         get {
            return gxTv_SdtSDTDatPersonales_Funtelef ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Funtelef = value;
         }

      }

      /// <summary>
      /// Compared with the auth_state cookie. The pending data is applied only when both are
      /// non-empty and differ, so an empty value here always leaves the stored data in place.
      /// </summary>
      [XmlElement(ElementName = "CompruebaCambio" )]
      public string gxTpr_Compruebacambio
      {
         get {
            return gxTv_SdtSDTDatPersonales_Compruebacambio ;
         }

         set {
            gxTv_SdtSDTDatPersonales_Compruebacambio = value;
         }

      }

      /// <summary>
      /// Both constructors call this. Every string starts as "", the postal code as 0 and the date
      /// as DateTime.MinValue, so a new instance has no null field until a setter assigns one.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTDatPersonales_Funcelular = "";
         gxTv_SdtSDTDatPersonales_Funcp = 0;
         gxTv_SdtSDTDatPersonales_Fundepto = "";
         gxTv_SdtSDTDatPersonales_Fundomici1 = "";
         gxTv_SdtSDTDatPersonales_Fundomici2 = "";
         gxTv_SdtSDTDatPersonales_Funemail = "";
         gxTv_SdtSDTDatPersonales_Funemailinst = "";
         gxTv_SdtSDTDatPersonales_Funfecultactdatpers = DateTime.MinValue;
         gxTv_SdtSDTDatPersonales_Funlocalidad = "";
         gxTv_SdtSDTDatPersonales_Funnrocalle = "";
         gxTv_SdtSDTDatPersonales_Funnrodepto = "";
         gxTv_SdtSDTDatPersonales_Funtelef = "";
         gxTv_SdtSDTDatPersonales_Compruebacambio = "";
         return  ;
      }

      protected string gxTv_SdtSDTDatPersonales_Funcelular ;
      protected int gxTv_SdtSDTDatPersonales_Funcp ;
      protected string gxTv_SdtSDTDatPersonales_Fundepto ;
      protected string gxTv_SdtSDTDatPersonales_Fundomici1 ;
      protected string gxTv_SdtSDTDatPersonales_Fundomici2 ;
      protected string gxTv_SdtSDTDatPersonales_Funemail ;
      protected string gxTv_SdtSDTDatPersonales_Funemailinst ;
      protected DateTime gxTv_SdtSDTDatPersonales_Funfecultactdatpers ;
      protected string gxTv_SdtSDTDatPersonales_Funlocalidad ;
      protected string gxTv_SdtSDTDatPersonales_Funnrocalle ;
      protected string gxTv_SdtSDTDatPersonales_Funnrodepto ;
      protected string gxTv_SdtSDTDatPersonales_Funtelef ;
      protected string gxTv_SdtSDTDatPersonales_Compruebacambio ;
   }

}
