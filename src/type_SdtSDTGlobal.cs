/*
               File: type_SdtSDTGlobal
        Description: SDTGlobal
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// Carries one int, FunId, written as the FunId element; a new object, or one read from XML with
   /// no FunId element, holds 0.
   /// </summary>
   [XmlRoot(ElementName = "SDTGlobal" )]
   [Serializable]
   public class SdtSDTGlobal : GxUserType
   {
      public SdtSDTGlobal( )
      {
         initialize( ) ;
      }

      public SdtSDTGlobal( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [XmlElement(ElementName = "FunId" )]
      public int gxTpr_Funid
      {
         get {
            return gxTv_SdtSDTGlobal_Funid ;
         }

         set {
            gxTv_SdtSDTGlobal_Funid = value;
         }

      }

      /// <summary>
      /// Sets FunId to 0; both constructors call it, so 0 is what any caller sees until a value is
      /// set.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTGlobal_Funid = 0;
         return  ;
      }

      protected int gxTv_SdtSDTGlobal_Funid ;
   }

}
