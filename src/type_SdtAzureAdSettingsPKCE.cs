/*
               File: type_SdtAzureAdSettingsPKCE
        Description: AzureAdSettingsPKCE
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// Holds nine text settings, each behind a gxTpr_ property whose XmlElement name, not the
   /// property name, is what appears in XML; renaming a property leaves the XML unchanged, while
   /// changing an ElementName stops older documents from filling that setting.
   /// </summary>
   [XmlRoot(ElementName = "AzureAdSettingsPKCE" )]
   [Serializable]
   public class SdtAzureAdSettingsPKCE : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this public parameterless constructor; it calls initialize, so when
      /// reading XML any element that is missing leaves its setting at "" rather than null.
      /// </summary>
      public SdtAzureAdSettingsPKCE( )
      {
         initialize( ) ;
      }

      /// <summary>
      /// Sets the context field, which this class does not declare and so takes from GxUserType,
      /// before initialize; none of the accessors here reads it.
      /// </summary>
      public SdtAzureAdSettingsPKCE( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [XmlElement(ElementName = "ClientId" )]
      public string gxTpr_Clientid
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Clientid ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Clientid = value;
         }

      }

      [XmlElement(ElementName = "TenantId" )]
      public string gxTpr_Tenantid
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Tenantid ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Tenantid = value;
         }

      }

      [XmlElement(ElementName = "RedirectUri" )]
      public string gxTpr_Redirecturi
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Redirecturi ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Redirecturi = value;
         }

      }

      [XmlElement(ElementName = "ProcessUri" )]
      public string gxTpr_Processuri
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Processuri ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Processuri = value;
         }

      }

      [XmlElement(ElementName = "LogoutUri" )]
      public string gxTpr_Logouturi
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Logouturi ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Logouturi = value;
         }

      }

      [XmlElement(ElementName = "Instance" )]
      public string gxTpr_Instance
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Instance ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Instance = value;
         }

      }

      /// <summary>
      /// Held and written to XML exactly as given, the same way as every other setting here.
      /// </summary>
      [XmlElement(ElementName = "ClientSecret" )]
      public string gxTpr_Clientsecret
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Clientsecret ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Clientsecret = value;
         }

      }

      /// <summary>
      /// LogsActivos and ForzarLogin are strings, not bools: the setter takes any text, ""
      /// included, and nothing in this class parses them, so callers decide which values count as
      /// on.
      /// </summary>
      [XmlElement(ElementName = "LogsActivos" )]
      public string gxTpr_Logsactivos
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Logsactivos ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Logsactivos = value;
         }

      }

      [XmlElement(ElementName = "ForzarLogin" )]
      public string gxTpr_Forzarlogin
      {
         get {
            return gxTv_SdtAzureAdSettingsPKCE_Forzarlogin ;
         }

         set {
            gxTv_SdtAzureAdSettingsPKCE_Forzarlogin = value;
         }

      }

      /// <summary>
      /// Resets all nine settings to "", which is also what both constructors leave; calling it
      /// again on a filled object clears every value, ClientSecret included.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAzureAdSettingsPKCE_Clientid = "";
         gxTv_SdtAzureAdSettingsPKCE_Tenantid = "";
         gxTv_SdtAzureAdSettingsPKCE_Redirecturi = "";
         gxTv_SdtAzureAdSettingsPKCE_Processuri = "";
         gxTv_SdtAzureAdSettingsPKCE_Logouturi = "";
         gxTv_SdtAzureAdSettingsPKCE_Instance = "";
         gxTv_SdtAzureAdSettingsPKCE_Clientsecret = "";
         gxTv_SdtAzureAdSettingsPKCE_Logsactivos = "";
         gxTv_SdtAzureAdSettingsPKCE_Forzarlogin = "";
         return  ;
      }

      /// <summary>
      /// Backing fields for the properties above, protected so a derived class can reach them
      /// directly without going through the setters.
      /// </summary>
      protected string gxTv_SdtAzureAdSettingsPKCE_Clientid ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Tenantid ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Redirecturi ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Processuri ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Logouturi ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Instance ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Clientsecret ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Logsactivos ;
      protected string gxTv_SdtAzureAdSettingsPKCE_Forzarlogin ;
   }

}
