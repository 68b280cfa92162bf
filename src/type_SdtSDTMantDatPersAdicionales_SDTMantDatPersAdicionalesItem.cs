/*
               File: type_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem
        Description: SDTMantDatPersAdicionales.SDTMantDatPersAdicionalesItem
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// One item of a list: fifteen values, three shorts (FunAId, FunALongitud, FunADecimales) and
   /// twelve strings, each exposed through a gxTpr_ property whose XmlElement name is what the XML
   /// uses. The class only stores values; no property checks or changes another.
   /// </summary>
   [XmlRoot(ElementName = "SDTMantDatPersAdicionalesItem" )]
   [Serializable]
   public class SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem : GxUserType
   {
      /// <summary>
      /// XmlSerializer requires this public parameterless constructor; through initialize, elements
      /// missing from incoming XML leave strings at "" and shorts at 0.
      /// </summary>
      public SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem( )
      {
         initialize( ) ;
      }

      /// <summary>
      /// Stores the context in the field inherited from GxUserType, then resets every value; none
      /// of the accessors uses the context.
      /// </summary>
      public SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      /// <summary>
      /// FunAId is a short, so an id must lie between -32768 and 32767; in XML a value such as
      /// 40000 does not fit, and the serializer fails to read the document rather than truncating
      /// the number.
      /// </summary>
      [XmlElement(ElementName = "FunAId" )]
      public short gxTpr_Funaid
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaid ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaid = value;
         }

      }

      [XmlElement(ElementName = "FunADescripcion" )]
      public string gxTpr_Funadescripcion
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadescripcion ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadescripcion = value;
         }

      }

      /// <summary>
      /// FunAValor is plain text whatever the other fields hold; setting it does not check it
      /// against FunATipo, FunALongitud, FunADecimales or FunAValidacion, so any such rule lies
      /// with the caller.
      /// </summary>
      [XmlElement(ElementName = "FunAValor" )]
      public string gxTpr_Funavalor
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalor ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalor = value;
         }

      }

      /// <summary>
      /// AtrCDes is the one element without the FunA prefix; it is its own string and is not
      /// derived from FunADescripcion.
      /// </summary>
      [XmlElement(ElementName = "AtrCDes" )]
      public string gxTpr_Atrcdes
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Atrcdes ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Atrcdes = value;
         }

      }

      /// <summary>
      /// FunAValidacion is kept as text only; nothing in this class evaluates it.
      /// </summary>
      [XmlElement(ElementName = "FunAValidacion" )]
      public string gxTpr_Funavalidacion
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalidacion ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalidacion = value;
         }

      }

      /// <summary>
      /// FunATipo is free text; any string is accepted, including one that no caller recognizes.
      /// </summary>
      [XmlElement(ElementName = "FunATipo" )]
      public string gxTpr_Funatipo
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatipo ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatipo = value;
         }

      }

      /// <summary>
      /// FunAValorAnt is a separate field: setting FunAValor does not copy the old value here, so a
      /// caller that wants both must set each one.
      /// </summary>
      [XmlElement(ElementName = "FunAValorAnt" )]
      public string gxTpr_Funavalorant
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalorant ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalorant = value;
         }

      }

      /// <summary>
      /// FunALongitud and FunADecimales are independent shorts; nothing stops FunADecimales from
      /// exceeding FunALongitud or either from being negative, so a length of 5 with 8 decimals is
      /// accepted.
      /// </summary>
      [XmlElement(ElementName = "FunALongitud" )]
      public short gxTpr_Funalongitud
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funalongitud ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funalongitud = value;
         }

      }

      [XmlElement(ElementName = "FunADecimales" )]
      public short gxTpr_Funadecimales
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadecimales ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadecimales = value;
         }

      }

      [XmlElement(ElementName = "FunAAyuda" )]
      public string gxTpr_Funaayuda
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaayuda ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaayuda = value;
         }

      }

      /// <summary>
      /// FunAMayusculas is a string, not a bool; this class never changes the case of FunAValor
      /// because of it.
      /// </summary>
      [XmlElement(ElementName = "FunAMayusculas" )]
      public string gxTpr_Funamayusculas
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funamayusculas ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funamayusculas = value;
         }

      }

      /// <summary>
      /// FunATabla is stored as text only; setting it triggers no lookup.
      /// </summary>
      [XmlElement(ElementName = "FunATabla" )]
      public string gxTpr_Funatabla
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatabla ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatabla = value;
         }

      }

      /// <summary>
      /// FunAObligatorio is stored as given; an empty FunAValor is accepted whatever this holds.
      /// </summary>
      [XmlElement(ElementName = "FunAObligatorio" )]
      public string gxTpr_Funaobligatorio
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaobligatorio ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaobligatorio = value;
         }

      }

      /// <summary>
      /// FunAValInicializacion is independent of FunAValor; setting one never fills the other, and
      /// initialize sets both to "".
      /// </summary>
      [XmlElement(ElementName = "FunAValInicializacion" )]
      public string gxTpr_Funavalinicializacion
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalinicializacion ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalinicializacion = value;
         }

      }

      /// <summary>
      /// FunACod is a string, unlike the numeric FunAId; the two are not kept in step.
      /// </summary>
      [XmlElement(ElementName = "FunACod" )]
      public string gxTpr_Funacod
      {
         get {
            return gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funacod ;
         }

         set {
            gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funacod = value;
         }

      }

      /// <summary>
      /// Resets every value, the three shorts to 0 and the twelve strings to "", so no property
      /// returns null after construction; calling it again wipes an item in place.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaid = 0;
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadescripcion = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalor = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Atrcdes = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalidacion = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatipo = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalorant = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funalongitud = 0;
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadecimales = 0;
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaayuda = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funamayusculas = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatabla = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaobligatorio = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalinicializacion = "";
         gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funacod = "";
         return  ;
      }

      /// <summary>
      /// Backing fields in the same order as the properties; protected, so derived types can set
      /// them without the accessors.
      /// </summary>
      protected short gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaid ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadescripcion ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalor ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Atrcdes ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalidacion ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatipo ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalorant ;
      protected short gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funalongitud ;
      protected short gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funadecimales ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaayuda ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funamayusculas ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funatabla ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funaobligatorio ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funavalinicializacion ;
      protected string gxTv_SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem_Funacod ;
   }

}
