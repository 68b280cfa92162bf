/*
 * Configures the web form's controls: the fixed internal names that identify them, the per-row
 * controls of the GRID1 grid of additional attributes, and the default visibility, enablement and
 * caption values. init_web_controls runs for the grid row whose index is in sGXsfl_77_idx. It
 * names that row's combo boxes and checkboxes and fills in an empty tipo or tabla on the matching
 * item of AV22SDTMantDatPersAdicionales. initialize_properties first calls
 * init_default_properties, then applies theme, form and grid defaults. During SPA requests it
 * switches JavaScript output off for the whole assignment sequence and back on at the end.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.UI;
using System.Xml.Serialization;
using System.Web;
using System.Security;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Programs;
namespace GeneXus.Programs
{
   public partial class mantdatpersonales : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      protected void init_web_controls( )
      {
         // The control name gets the current grid row index as a suffix, so each row's combo has
         // its own name; an index of "0003" gives "CTLFUNATIPO_0003".
         GXCCtl = "CTLFUNATIPO_" + sGXsfl_77_idx;
         cmbavCtlfunatipo.Name = GXCCtl;
         cmbavCtlfunatipo.WebTags = "";
         // The four option codes added here are the only values the combo offers, and
         // getValidValue below checks the item's value against this list.
         cmbavCtlfunatipo.addItem("AN", "Alfanumérico", 0);
         cmbavCtlfunatipo.addItem("CH", "Si/No", 0);
         cmbavCtlfunatipo.addItem("FE", "Fecha", 0);
         cmbavCtlfunatipo.addItem("NU", "Numérico", 0);
         if ( cmbavCtlfunatipo.ItemCount > 0 )
         {
            // AV57GXV1 is used as a 1-based position into the collection: it must be positive and
            // no larger than Count before Item is read. The stored Funatipo is replaced only when
            // it is empty after trimming trailing blanks, and it is replaced with whatever
            // getValidValue returns for it. A non-empty value is left exactly as the item holds
            // it.
            if ( ( AV57GXV1 > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) && String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1)).gxTpr_Funatipo)) )
            {
               ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1)).gxTpr_Funatipo = cmbavCtlfunatipo.getValidValue(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1)).gxTpr_Funatipo);
            }
         }
         GXCCtl = "CTLFUNAMAYUSCULAS_" + sGXsfl_77_idx;
         chkavCtlfunamayusculas.Name = GXCCtl;
         chkavCtlfunamayusculas.WebTags = "";
         chkavCtlfunamayusculas.Caption = "Mayúsculas";
         // Sends the caption to the client as the "TitleCaption" property; the last argument is
         // the negation of bGXsfl_77_Refreshing, so it differs during a grid refresh.
         AssignProp("", false, chkavCtlfunamayusculas_Internalname, "TitleCaption", chkavCtlfunamayusculas.Caption, !bGXsfl_77_Refreshing);
         chkavCtlfunamayusculas.CheckedValue = "N";
         GXCCtl = "CTLFUNATABLA_" + sGXsfl_77_idx;
         cmbavCtlfunatabla.Name = GXCCtl;
         cmbavCtlfunatabla.WebTags = "";
         // The tabla combo follows the same pattern as the tipo combo above, with two codes, and
         // the same 1-based guard on AV57GXV1.
         cmbavCtlfunatabla.addItem("C", "Cargo", 0);
         cmbavCtlfunatabla.addItem("F", "Funcionario", 0);
         if ( cmbavCtlfunatabla.ItemCount > 0 )
         {
            if ( ( AV57GXV1 > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) && String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1)).gxTpr_Funatabla)) )
            {
               ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1)).gxTpr_Funatabla = cmbavCtlfunatabla.getValidValue(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1)).gxTpr_Funatabla);
            }
         }
         // The obligatorio checkbox is set up the same way as the mayúsculas checkbox:
         // row-suffixed name, caption pushed through AssignProp, and "N" as its checked value.
         GXCCtl = "CTLFUNAOBLIGATORIO_" + sGXsfl_77_idx;
         chkavCtlfunaobligatorio.Name = GXCCtl;
         chkavCtlfunaobligatorio.WebTags = "";
         chkavCtlfunaobligatorio.Caption = "Obligatorio";
         AssignProp("", false, chkavCtlfunaobligatorio_Internalname, "TitleCaption", chkavCtlfunaobligatorio.Caption, !bGXsfl_77_Refreshing);
         chkavCtlfunaobligatorio.CheckedValue = "N";
      }

      /// <summary>
      /// Assigns the base internal names that the other setup code refers to. The grid column
      /// controls get names here without a row suffix, while init_web_controls gives the per-row
      /// instances names with the row index appended.
      /// </summary>
      protected void init_default_properties( )
      {
         divGroup2table_Internalname = "GROUP2TABLE";
         grpGroup2_Internalname = "GROUP2";
         lblTextblock1_Internalname = "TEXTBLOCK1";
         edtavFuntelef_Internalname = "vFUNTELEF";
         lblTextblock3_Internalname = "TEXTBLOCK3";
         edtavFuncelular_Internalname = "vFUNCELULAR";
         lblTextblock2_Internalname = "TEXTBLOCK2";
         edtavFunemail_Internalname = "vFUNEMAIL";
         lblTextblock4_Internalname = "TEXTBLOCK4";
         edtavFunemailinst_Internalname = "vFUNEMAILINST";
         lblTextblock6_Internalname = "TEXTBLOCK6";
         edtavFundomici1_Internalname = "vFUNDOMICI1";
         edtavFundomici2_Internalname = "vFUNDOMICI2";
         lblTextblock9_Internalname = "TEXTBLOCK9";
         edtavFunnrocalle_Internalname = "vFUNNROCALLE";
         lblTextblock10_Internalname = "TEXTBLOCK10";
         edtavFunnrodepto_Internalname = "vFUNNRODEPTO";
         lblTextblock7_Internalname = "TEXTBLOCK7";
         edtavFunlocalidad_Internalname = "vFUNLOCALIDAD";
         lblTextblock11_Internalname = "TEXTBLOCK11";
         edtavFundepto_Internalname = "vFUNDEPTO";
         lblTextblock12_Internalname = "TEXTBLOCK12";
         edtavFuncp_Internalname = "vFUNCP";
         divGroup3table_Internalname = "GROUP3TABLE";
         grpGroup3_Internalname = "GROUP3";
         edtavCtlfunaid_Internalname = "CTLFUNAID";
         edtavCtlfunadescripcion_Internalname = "CTLFUNADESCRIPCION";
         edtavCtlfunavalor_Internalname = "CTLFUNAVALOR";
         edtavSelvalatrcod_Internalname = "vSELVALATRCOD";
         edtavCtlfunavalidacion_Internalname = "CTLFUNAVALIDACION";
         cmbavCtlfunatipo_Internalname = "CTLFUNATIPO";
         edtavCtlfunavalorant_Internalname = "CTLFUNAVALORANT";
         edtavCtlfunalongitud_Internalname = "CTLFUNALONGITUD";
         edtavCtlfunadecimales_Internalname = "CTLFUNADECIMALES";
         edtavCtlfunaayuda_Internalname = "CTLFUNAAYUDA";
         chkavCtlfunamayusculas_Internalname = "CTLFUNAMAYUSCULAS";
         cmbavCtlfunatabla_Internalname = "CTLFUNATABLA";
         chkavCtlfunaobligatorio_Internalname = "CTLFUNAOBLIGATORIO";
         edtavCtlfunavalinicializacion_Internalname = "CTLFUNAVALINICIALIZACION";
         lblTbayuda_Internalname = "TBAYUDA";
         divTable5_Internalname = "TABLE5";
         divTable6_Internalname = "TABLE6";
         grpGroup1_Internalname = "GROUP1";
         divTableatradic_Internalname = "TABLEATRADIC";
         bttButton1_Internalname = "BUTTON1";
         bttButton2_Internalname = "BUTTON2";
         divTable2_Internalname = "TABLE2";
         divTable8_Internalname = "TABLE8";
         tblTable7_Internalname = "TABLE7";
         divMaintable_Internalname = "MAINTABLE";
         Form.Internalname = "FORM";
         subGrid1_Internalname = "GRID1";
      }

      public override void initialize_properties( )
      {
         // The theme is set before any control property, and JavaScript output is suppressed for
         // SPA requests until the matching enableJsOutput at the end of this method.
         context.SetDefaultTheme("FennovanCarmine");
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         // Internal names are assigned before the remaining defaults, so every control is already
         // named when its properties are set.
         init_default_properties( ) ;
         edtavCtlfunavalinicializacion_Jsonclick = "";
         chkavCtlfunaobligatorio.Caption = "";
         cmbavCtlfunatabla_Jsonclick = "";
         chkavCtlfunamayusculas.Caption = "";
         edtavCtlfunaayuda_Jsonclick = "";
         edtavCtlfunadecimales_Jsonclick = "";
         edtavCtlfunalongitud_Jsonclick = "";
         edtavCtlfunavalorant_Jsonclick = "";
         cmbavCtlfunatipo_Jsonclick = "";
         edtavCtlfunavalidacion_Jsonclick = "";
         edtavCtlfunavalor_Jsonclick = "";
         // Visible and Enabled flags here use 1, 0 and -1; the valor column is the only grid
         // column left editable by this method.
         edtavCtlfunavalor_Visible = -1;
         edtavCtlfunavalor_Enabled = 1;
         edtavCtlfunadescripcion_Jsonclick = "";
         edtavCtlfunaid_Jsonclick = "";
         divTableatradic_Visible = 1;
         subGrid1_Allowcollapsing = 0;
         subGrid1_Allowhovering = -1;
         subGrid1_Allowselection = 1;
         // These grid column controls are first set to 0 and then set again to -1 further down.
         // Because the later assignments run last in the same method, -1 is the value that remains
         // for each of them.
         edtavCtlfunavalinicializacion_Enabled = 0;
         chkavCtlfunaobligatorio.Enabled = 0;
         cmbavCtlfunatabla.Enabled = 0;
         chkavCtlfunamayusculas.Enabled = 0;
         edtavCtlfunaayuda_Enabled = 0;
         edtavCtlfunadecimales_Enabled = 0;
         edtavCtlfunalongitud_Enabled = 0;
         edtavCtlfunavalorant_Enabled = 0;
         cmbavCtlfunatipo.Enabled = 0;
         edtavCtlfunavalidacion_Enabled = 0;
         edtavCtlfunadescripcion_Enabled = 0;
         edtavCtlfunaid_Enabled = 0;
         // Grid header, CSS class "Grid" and background color style are defaults for the GRID1
         // grid.
         subGrid1_Header = "";
         edtavSelvalatrcod_Visible = -1;
         subGrid1_Class = "Grid";
         subGrid1_Backcolorstyle = 0;
         edtavFuncp_Jsonclick = "";
         edtavFuncp_Enabled = 1;
         edtavFundepto_Jsonclick = "";
         edtavFundepto_Enabled = 1;
         edtavFunlocalidad_Jsonclick = "";
         edtavFunlocalidad_Enabled = 1;
         edtavFunnrodepto_Jsonclick = "";
         edtavFunnrodepto_Enabled = 1;
         edtavFunnrocalle_Jsonclick = "";
         edtavFunnrocalle_Enabled = 1;
         edtavFundomici2_Jsonclick = "";
         edtavFundomici2_Enabled = 1;
         edtavFundomici1_Jsonclick = "";
         edtavFundomici1_Enabled = 1;
         edtavFunemailinst_Jsonclick = "";
         edtavFunemailinst_Enabled = 1;
         lblTextblock4_Visible = 1;
         edtavFunemail_Jsonclick = "";
         edtavFunemail_Enabled = 1;
         edtavFuncelular_Jsonclick = "";
         edtavFuncelular_Enabled = 1;
         edtavFuntelef_Jsonclick = "";
         edtavFuntelef_Enabled = 1;
         // The help label's caption "Ayuda" and the institutional e-mail field's visibility are
         // set after the editable address and contact fields.
         lblTbayuda_Caption = "Ayuda";
         edtavFunemailinst_Visible = 1;
         subGrid1_Sortable = 0;
         edtavCtlfunavalinicializacion_Enabled = -1;
         chkavCtlfunaobligatorio.Enabled = -1;
         cmbavCtlfunatabla.Enabled = -1;
         chkavCtlfunamayusculas.Enabled = -1;
         edtavCtlfunaayuda_Enabled = -1;
         edtavCtlfunadecimales_Enabled = -1;
         edtavCtlfunalongitud_Enabled = -1;
         edtavCtlfunavalorant_Enabled = -1;
         cmbavCtlfunatipo.Enabled = -1;
         edtavCtlfunavalidacion_Enabled = -1;
         edtavCtlfunadescripcion_Enabled = -1;
         edtavCtlfunaid_Enabled = -1;
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         // Form background color 0xFFFFFF, with the text color at 0.
         Form.Backcolor = (int)(0x0FFFFFF) ;
         Form.Caption = "Mantenimiento de datos personales";
         // The grid shows at most 10 rows per page.
         subGrid1_Rows = 10;
         context.GX_msglist.DisplayMode = 1;
         // Re-enables JavaScript output only for SPA requests, matching the disableJsOutput at the
         // start of the method.
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      /// <summary>
      /// Always reports that the form handles Ajax events, regardless of request.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// The fixed string "Warn" is the behavior this form requests when the session times out
      /// during an Ajax call.
      /// </summary>
      public override string AjaxOnSessionTimeout( )
      {
         return "Warn";
      }

   }

}
