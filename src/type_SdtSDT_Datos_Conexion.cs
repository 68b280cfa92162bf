/*
               File: type_SdtSDT_Datos_Conexion
        Description: SDT_Datos_Conexion
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// Declares no properties, so nothing of its own is written under the SDT_Datos_Conexion
   /// element.
   /// </summary>
   [XmlRoot(ElementName = "SDT_Datos_Conexion" )]
   [Serializable]
   public class SdtSDT_Datos_Conexion : GxUserType
   {
      public SdtSDT_Datos_Conexion( )
      {
         initialize( ) ;
      }

      public SdtSDT_Datos_Conexion( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      /// <summary>
      /// Nothing to reset, since the class declares no fields.
      /// </summary>
      public void initialize( )
      {
         return  ;
      }

   }

}
