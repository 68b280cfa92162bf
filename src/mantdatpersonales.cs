/*
               File: MantDatPersonales
        Description: Mantenimiento de datos personales
*/
using System;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   public partial class mantdatpersonales : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Standalone construction: creates and owns a context, loads its data stores and sets
      /// IsMain, so cleanup will close the connections.
      /// </summary>
      public mantdatpersonales( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Embedded construction: shares the caller's context and leaves its connections open at
      /// cleanup.
      /// </summary>
      public mantdatpersonales( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// createObjects must come first because sendrow_772 reads the combo box and check box it
      /// creates. Each later stage runs only while GxWebError is still 0. cleanup runs in every
      /// case, so a rejected POST still releases connections.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
         initialize_properties( ) ;
         if ( ( GxWebError == 0 ) )
         {
            PA3M2( ) ;
            START3M2( ) ;
            if ( ( GxWebError == 0 ) )
            {
               WS3M2( ) ;
               if ( ( GxWebError == 0 ) )
               {
                  WE3M2( ) ;
               }
            }
         }
         cleanup();
      }

      protected void createObjects( )
      {
         cmbavCtlfunatipo = new GXCombobox();
         chkavCtlfunamayusculas = new GXCheckbox();
         cmbavCtlfunatabla = new GXCombobox();
         chkavCtlfunaobligatorio = new GXCheckbox();
      }

      /// <summary>
      /// Ensures the GX_SESSION_ID cookie exists. Its value is the encryption key encrypted with
      /// the server key, and send_integrity_footer_hashes later decrypts it to get the key for the
      /// page hash. It then points the grid control names at row 1.
      /// </summary>
      protected void PA3M2( )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            // The cookie's secure flag follows GetHttpSecure for the current request.
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
         }
         nGXsfl_77_idx = 1;
         // Row suffixes are four digits padded with zeros: index 1 becomes "0001", and 27 becomes
         // "0027".
         sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
         SubsflControlProps_772( ) ;
         init_web_controls( ) ;
      }

      /// <summary>
      /// Clears wbLoad, which WS3M2 tests before calling RF3M2, and zeroes the start and end
      /// counters before STRUP3M0 runs.
      /// </summary>
      protected void START3M2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         STRUP3M0( ) ;
      }

      /// <summary>
      /// Events are dispatched before the refresh, so event code can change values that RF3M2 then
      /// renders. A 403 from dispatch, or wbLoad already true, skips the refresh.
      /// </summary>
      protected void WS3M2( )
      {
         EVT3M2( ) ;
         if ( ( GxWebError == 0 ) && ! wbLoad )
         {
            RF3M2( ) ;
         }
      }

      /// <summary>
      /// Only POST requests dispatch events; a GET goes straight on to rendering. An unhandled
      /// event while the response carries status 403 sets GxWebError, which makes WS3M2 skip RF3M2
      /// and webExecute skip WE3M2.
      /// </summary>
      protected void EVT3M2( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            if ( ! DispatchEvent( ) && ( context.HttpContext.Response.StatusCode == 403 ) )
            {
               GxWebError = 1;
            }
         }
      }

      /// <summary>
      /// Hidden values are written after the body so they carry the state left by events and the
      /// refresh.
      /// </summary>
      protected void WE3M2( )
      {
         send_hidden_vars( ) ;
      }

      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      protected void clear_multi_value_controls( )
      {
      }

      protected void fix_multi_value_controls( )
      {
      }

      /// <summary>
      /// Resets GRID1_nCurrentRecord to 0 before RF3M2. Afterward it rewrites the footer hash so
      /// the hash matches the refreshed values.
      /// </summary>
      protected void gxgrGrid1_refresh( int subGrid1_Rows ,
                                        string AV43refresh ,
                                        string AV39CambiaDatos ,
                                        int AV40FunId ,
                                        string AV10FunCelular ,
                                        int AV11FunCP ,
                                        string AV12FunDepto ,
                                        string AV13FunDomici1 ,
                                        string AV14FunDomici2 ,
                                        string AV15FunEmail ,
                                        string AV16FunLocalidad ,
                                        string AV17FunNroCalle ,
                                        string AV18FunNroDepto ,
                                        string AV19FunTelef ,
                                        GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> AV22SDTMantDatPersAdicionales ,
                                        string AV21msgAvisos ,
                                        string AV31AudFunTelef ,
                                        string AV26AudFunCelular ,
                                        string AV29AudFunDomici1 ,
                                        string AV35AudFunDomici2 ,
                                        string AV33AudFunNroCalle ,
                                        string AV32AudFunNroDepto ,
                                        string AV34AudFunLocalidad ,
                                        string AV28AudFunDepto ,
                                        int AV27AudFunCP ,
                                        string AV30AudFunEmail ,
                                        string AV53selValAtrCod ,
                                        string AV5FunActEgr ,
                                        DateTime AV8FunFecUltActDatPers ,
                                        string AV45FunEmailInst )
      {
         initialize_formulas( ) ;
         GRID1_nCurrentRecord = 0;
         RF3M2( ) ;
         send_integrity_footer_hashes( ) ;
         /* End function gxgrGrid1_refresh */
      }

      /// <summary>
      /// Builds every grid control's HTML name from its base name plus the current four-digit row
      /// suffix; for example, row "0003" gives CTLFUNAVALOR_0003. It must run after every change to
      /// sGXsfl_77_idx so the names follow the row.
      /// </summary>
      protected void SubsflControlProps_772( )
      {
         edtavCtlfunaid_Internalname = "CTLFUNAID_"+sGXsfl_77_idx;
         edtavCtlfunadescripcion_Internalname = "CTLFUNADESCRIPCION_"+sGXsfl_77_idx;
         edtavCtlfunavalor_Internalname = "CTLFUNAVALOR_"+sGXsfl_77_idx;
         edtavSelvalatrcod_Internalname = "vSELVALATRCOD_"+sGXsfl_77_idx;
         edtavCtlfunavalidacion_Internalname = "CTLFUNAVALIDACION_"+sGXsfl_77_idx;
         cmbavCtlfunatipo_Internalname = "CTLFUNATIPO_"+sGXsfl_77_idx;
         edtavCtlfunavalorant_Internalname = "CTLFUNAVALORANT_"+sGXsfl_77_idx;
         edtavCtlfunalongitud_Internalname = "CTLFUNALONGITUD_"+sGXsfl_77_idx;
         edtavCtlfunadecimales_Internalname = "CTLFUNADECIMALES_"+sGXsfl_77_idx;
         edtavCtlfunaayuda_Internalname = "CTLFUNAAYUDA_"+sGXsfl_77_idx;
         chkavCtlfunamayusculas_Internalname = "CTLFUNAMAYUSCULAS_"+sGXsfl_77_idx;
         cmbavCtlfunatabla_Internalname = "CTLFUNATABLA_"+sGXsfl_77_idx;
         chkavCtlfunaobligatorio_Internalname = "CTLFUNAOBLIGATORIO_"+sGXsfl_77_idx;
         edtavCtlfunavalinicializacion_Internalname = "CTLFUNAVALINICIALIZACION_"+sGXsfl_77_idx;
      }

      /// <summary>
      /// Uses the same naming, but from sGXsfl_77_fel_idx, so names can be built for a row other
      /// than the one sGXsfl_77_idx points to.
      /// </summary>
      protected void SubsflControlProps_fel_772( )
      {
         edtavCtlfunaid_Internalname = "CTLFUNAID_"+sGXsfl_77_fel_idx;
         edtavCtlfunadescripcion_Internalname = "CTLFUNADESCRIPCION_"+sGXsfl_77_fel_idx;
         edtavCtlfunavalor_Internalname = "CTLFUNAVALOR_"+sGXsfl_77_fel_idx;
         edtavSelvalatrcod_Internalname = "vSELVALATRCOD_"+sGXsfl_77_fel_idx;
         edtavCtlfunavalidacion_Internalname = "CTLFUNAVALIDACION_"+sGXsfl_77_fel_idx;
         cmbavCtlfunatipo_Internalname = "CTLFUNATIPO_"+sGXsfl_77_fel_idx;
         edtavCtlfunavalorant_Internalname = "CTLFUNAVALORANT_"+sGXsfl_77_fel_idx;
         edtavCtlfunalongitud_Internalname = "CTLFUNALONGITUD_"+sGXsfl_77_fel_idx;
         edtavCtlfunadecimales_Internalname = "CTLFUNADECIMALES_"+sGXsfl_77_fel_idx;
         edtavCtlfunaayuda_Internalname = "CTLFUNAAYUDA_"+sGXsfl_77_fel_idx;
         chkavCtlfunamayusculas_Internalname = "CTLFUNAMAYUSCULAS_"+sGXsfl_77_fel_idx;
         cmbavCtlfunatabla_Internalname = "CTLFUNATABLA_"+sGXsfl_77_fel_idx;
         chkavCtlfunaobligatorio_Internalname = "CTLFUNAOBLIGATORIO_"+sGXsfl_77_fel_idx;
         edtavCtlfunavalinicializacion_Internalname = "CTLFUNAVALINICIALIZACION_"+sGXsfl_77_fel_idx;
      }

      /// <summary>
      /// Renders one grid row from the collection's CurrentItem. The caller must therefore position
      /// AV22SDTMantDatPersAdicionales on the wanted item before each call.
      /// </summary>
      protected void sendrow_772( )
      {
         // Row number within the page: with GRID1_nCurrentRecord 12 and GRID1_nFirstRecordOnPage
         // 10, the row is 12-10+1 = 3, suffix "0003".
         nGXsfl_77_idx = (int)(GRID1_nCurrentRecord-GRID1_nFirstRecordOnPage+1);
         sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
         SubsflControlProps_772( ) ;
         init_web_controls( ) ;
         Grid1Row = new GXWebRow();
         Grid1Row.Class = subGrid1_Class;
         SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem item = AV22SDTMantDatPersAdicionales.CurrentItem;
         // Clicking a display cell raises GRID1.ONLINEACTIVATE and passes this row's number.
         string activate = " onclick=\"gx.evt('GRID1.ONLINEACTIVATE','GRID1',"+nGXsfl_77_idx+")\"";
         string cell = " data-row=\""+nGXsfl_77_idx+"\"";
         // The id is formatted as a number of up to 4 digits; the text columns that follow are
         // HTML-encoded.
         Grid1Row.AddColumnProperties("<td"+activate+"><span data-gxv=\"GXV2\""+cell+">"+StringUtil.LTrimStr( (decimal)(item.gxTpr_Funaid), 4, 0)+"</span></td>");
         Grid1Row.AddColumnProperties("<td"+activate+"><span data-gxv=\"GXV3\""+cell+">"+HttpUtility.HtmlEncode( item.gxTpr_Funadescripcion)+"</span></td>");
         // Editable value cell: the current value is HTML-encoded into the attribute, and the
         // input becomes readonly when edtavCtlfunavalor_Enabled is 0. Any change raises
         // CTLFUNAVALOR.CONTROLVALUECHANGED for this row.
         Grid1Row.AddColumnProperties("<td><input type=\"text\" name=\""+edtavCtlfunavalor_Internalname+"\" data-gxv=\"GXV4\""+cell+" value=\""+HttpUtility.HtmlEncode( item.gxTpr_Funavalor)+"\""+((edtavCtlfunavalor_Enabled==0) ? " readonly" : "")+" onchange=\"gx.evt('CTLFUNAVALOR.CONTROLVALUECHANGED','GRID1',"+nGXsfl_77_idx+")\"></td>");
         // The "..." button appears only when edtavSelvalatrcod_Visible is nonzero. The event name
         // is quoted with &quot; because it sits inside a double-quoted attribute.
         Grid1Row.AddColumnProperties("<td>"+((edtavSelvalatrcod_Visible==0) ? "" : "<input type=\"button\" name=\""+edtavSelvalatrcod_Internalname+"\" value=\"...\" onclick=\"gx.evt(&quot;'BUSCAVALORATRADIC'&quot;,'GRID1',"+nGXsfl_77_idx+")\">")+"</td>");
         // Shows the combo box's description for the stored type code, not the raw code.
         Grid1Row.AddColumnProperties("<td"+activate+">"+HttpUtility.HtmlEncode( cmbavCtlfunatipo.getDescription( item.gxTpr_Funatipo))+"</td>");
         // Only the exact value "S" shows the check box caption; any other value, including an
         // empty one, leaves the cell blank.
         Grid1Row.AddColumnProperties("<td"+activate+">"+((StringUtil.StrCmp(item.gxTpr_Funaobligatorio, "S")==0) ? chkavCtlfunaobligatorio.Caption : "")+"</td>");
         Grid1Container.AddRow(Grid1Row);
         // On the last page the index wraps to 1 once it would pass the rows per page. With 10
         // rows per page, row 10 is followed by 1, while row 4 is followed by 5.
         nGXsfl_77_idx = ((subGrid1_Islastpage==1)&&(nGXsfl_77_idx+1>subGrid1_fnc_Recordsperpage( )) ? 1 : nGXsfl_77_idx+1);
         sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
         SubsflControlProps_772( ) ;
         /* End function sendrow_772 */
      }

      /// <summary>
      /// Writes the page layout: contact fields, address fields, the optional additional-data grid
      /// and the confirm button. The grid row count is captured first so send_hidden_vars reports
      /// how many rows this response holds.
      /// </summary>
      protected void WB3M0( )
      {
         nRC_GXsfl_77 = Grid1Container.Rows.Count;
         context.WriteHtmlText( "<div id=\""+divMaintable_Internalname+"\"><h1>"+HttpUtility.HtmlEncode( Form.Caption)+"</h1>") ;
         context.WriteHtmlText( "<fieldset id=\""+grpGroup2_Internalname+"\"><legend>Datos de contacto</legend><table id=\""+divGroup2table_Internalname+"\">") ;
         WB3M0_edit( lblTextblock1_Internalname, "Teléfono", 1, edtavFuntelef_Internalname, AV19FunTelef, edtavFuntelef_Enabled, 1, 20) ;
         WB3M0_edit( lblTextblock3_Internalname, "Celular", 1, edtavFuncelular_Internalname, AV10FunCelular, edtavFuncelular_Enabled, 1, 20) ;
         WB3M0_edit( lblTextblock2_Internalname, "Correo-e", 1, edtavFunemail_Internalname, AV15FunEmail, edtavFunemail_Enabled, 1, 100) ;
         // Unlike the other fields, the institutional e-mail label and input have their own
         // visibility flags.
         WB3M0_edit( lblTextblock4_Internalname, "Correo-e institucional", lblTextblock4_Visible, edtavFunemailinst_Internalname, AV45FunEmailInst, edtavFunemailinst_Enabled, edtavFunemailinst_Visible, 100) ;
         context.WriteHtmlText( "</table></fieldset>") ;
         context.WriteHtmlText( "<fieldset id=\""+grpGroup3_Internalname+"\"><legend>Domicilio</legend><table id=\""+divGroup3table_Internalname+"\">") ;
         WB3M0_edit( lblTextblock6_Internalname, "Calle", 1, edtavFundomici1_Internalname, AV13FunDomici1, edtavFundomici1_Enabled, 1, 40) ;
         // The second address line has no label of its own, so its label name and caption are
         // empty.
         WB3M0_edit( "", "", 1, edtavFundomici2_Internalname, AV14FunDomici2, edtavFundomici2_Enabled, 1, 40) ;
         WB3M0_edit( lblTextblock9_Internalname, "Nº puerta", 1, edtavFunnrocalle_Internalname, AV17FunNroCalle, edtavFunnrocalle_Enabled, 1, 10) ;
         WB3M0_edit( lblTextblock10_Internalname, "Apto.", 1, edtavFunnrodepto_Internalname, AV18FunNroDepto, edtavFunnrodepto_Enabled, 1, 10) ;
         WB3M0_edit( lblTextblock7_Internalname, "Localidad", 1, edtavFunlocalidad_Internalname, AV16FunLocalidad, edtavFunlocalidad_Enabled, 1, 40) ;
         WB3M0_edit( lblTextblock11_Internalname, "Departamento", 1, edtavFundepto_Internalname, AV12FunDepto, edtavFundepto_Enabled, 1, 20) ;
         // A postal code of 0 is shown as an empty field, while 11200 is shown as "11200".
         WB3M0_edit( lblTextblock12_Internalname, "Código postal", 1, edtavFuncp_Internalname, ((0==AV11FunCP) ? "" : StringUtil.LTrimStr( (decimal)(AV11FunCP), 8, 0)), edtavFuncp_Enabled, 1, 8) ;
         context.WriteHtmlText( "</table></fieldset>") ;
         // The whole additional-data section, grid and pager included, is written only when
         // divTableatradic_Visible is nonzero.
         if ( divTableatradic_Visible != 0 )
         {
            context.WriteHtmlText( "<div id=\""+divTableatradic_Internalname+"\"><fieldset id=\""+grpGroup1_Internalname+"\"><legend>Datos adicionales</legend>") ;
            context.WriteHtmlText( "<table id=\""+subGrid1_Internalname+"\" class=\""+subGrid1_Class+"\"><tr><th>Id</th><th>Dato</th><th>Valor</th><th></th><th>Tipo</th><th></th></tr>") ;
            // Rows were built by sendrow_772, and each cell string already holds its own td
            // markup, so the cells are concatenated as they are.
            foreach ( GXWebRow row in Grid1Container.Rows )
            {
               context.WriteHtmlText( "<tr class=\""+row.Class+"\">"+String.Concat( row.Cells)+"</tr>") ;
            }
            context.WriteHtmlText( "</table><div id=\""+divTable5_Internalname+"\">") ;
            GxWebStd.gx_button_ctrl( context, "GRID1_FIRSTPAGE", "|<", "GRID1_FIRSTPAGE") ;
            GxWebStd.gx_button_ctrl( context, "GRID1_PREVPAGE", "<", "GRID1_PREVPAGE") ;
            // Page indicator between the first/previous and next/last buttons, for example "
            // Página 2 de 5 ".
            context.WriteHtmlText( " Página "+subGrid1_fnc_Currentpage( )+" de "+subGrid1_fnc_Pagecount( )+" ") ;
            GxWebStd.gx_button_ctrl( context, "GRID1_NEXTPAGE", ">", "GRID1_NEXTPAGE") ;
            GxWebStd.gx_button_ctrl( context, "GRID1_LASTPAGE", ">|", "GRID1_LASTPAGE") ;
            context.WriteHtmlText( "</div><div id=\""+divTable6_Internalname+"\">") ;
            GxWebStd.gx_label_ctrl( context, lblTbayuda_Internalname, lblTbayuda_Caption, 1) ;
            context.WriteHtmlText( "</div></fieldset></div>") ;
         }
         context.WriteHtmlText( "<div id=\""+divTable2_Internalname+"\">") ;
         // The Confirmar button raises the ENTER event.
         GxWebStd.gx_button_ctrl( context, bttButton1_Internalname, "Confirmar", "ENTER") ;
         context.WriteHtmlText( "</div></div>") ;
         // Marks the layout as written; WS3M2 checks this flag and skips RF3M2 once it is set.
         wbLoad = true;
      }

      /// <summary>
      /// Writes one two-cell table row, with the label in the first cell and a single-line edit in
      /// the second. nLength is the field length given to the edit control.
      /// </summary>
      protected void WB3M0_edit( string sLblName ,
                                 string sCaption ,
                                 int nLblVisible ,
                                 string sCtrlName ,
                                 string sValue ,
                                 int nEnabled ,
                                 int nVisible ,
                                 int nLength )
      {
         context.WriteHtmlText( "<tr><td>") ;
         GxWebStd.gx_label_ctrl( context, sLblName, sCaption, nLblVisible) ;
         context.WriteHtmlText( "</td><td>") ;
         GxWebStd.gx_single_line_edit( context, sCtrlName, sValue, nEnabled, nVisible, nLength) ;
         context.WriteHtmlText( "</td></tr>") ;
      }

      protected void send_hidden_vars( )
      {
         // The additional-data collection is written into a hidden field as JSON, so the page
         // carries all of its items.
         GxWebStd.gx_hidden_field( context, "vSDTMANTDATPERSADICIONALES", AV22SDTMantDatPersAdicionales.ToJSonString(false));
         // The row count comes from WB3M0, and the first-record position and end flag describe the
         // grid's paging state.
         GxWebStd.gx_hidden_field( context, "nRC_GXsfl_77", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_77), 8, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nFirstRecordOnPage), 15, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GRID1_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nEOF), 1, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, subGrid1_Internalname+"_ROW", "0");
         GxWebStd.gx_hidden_field( context, "vREFRESH", StringUtil.RTrim( AV43refresh));
         GxWebStd.gx_hidden_field( context, "vCAMBIADATOS", StringUtil.RTrim( AV39CambiaDatos));
         GxWebStd.gx_hidden_field( context, "vMSGAVISOS", AV21msgAvisos);
         // Level hashes are sent before the footer hash.
         send_integrity_lvl_hashes3M2( ) ;
         send_integrity_footer_hashes( ) ;
      }

      protected void send_integrity_footer_hashes( )
      {
         // The page key is the GX_SESSION_ID cookie set in PA3M2, decrypted with the server key,
         // so the hash is tied to that session cookie.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         forbiddenHiddens = new GXProperties();
         // The hashed properties are a fixed salt and the current institutional e-mail value,
         // formatted and right-trimmed, so a different e-mail value yields a different hsh.
         forbiddenHiddens.Add("hshsalt", "hshMantDatPersonales");
         forbiddenHiddens.Add("FunEmailInst", StringUtil.RTrim( context.localUtil.Format( AV45FunEmailInst, "")));
         // The property list is serialized, then hashed and encrypted with the page key into the
         // hsh hidden field.
         GxWebStd.gx_hidden_field( context, "hsh", GetEncryptedHash( forbiddenHiddens.ToString(), GXKey));
         GXUtil.WriteLogInfo("mantdatpersonales:[ SendSecurityCheck value for]"+forbiddenHiddens.ToJSonString());
      }

      /// <summary>
      /// Closes connections only when this page created its own context (IsMain).
      /// </summary>
      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Gives every string field an empty value, every date DateTime.MinValue and every object a
      /// fresh instance, so event and rendering code meets no null. It also binds the web session
      /// and builds the data store provider.
      /// </summary>
      public void initialize( )
      {
         GXKey = "";
         GXCCtl = "";
         GXEncryptionTmp = "";
         GX_FocusControl = "";
         hsh = "";
         forbiddenHiddens = new GXProperties();
         AV5FunActEgr = "";
         AV7FunAValor = "";
         AV8FunFecUltActDatPers = DateTime.MinValue;
         AV10FunCelular = "";
         AV12FunDepto = "";
         AV13FunDomici1 = "";
         AV14FunDomici2 = "";
         AV15FunEmail = "";
         AV16FunLocalidad = "";
         AV17FunNroCalle = "";
         AV18FunNroDepto = "";
         AV19FunTelef = "";
         AV20mal = "";
         AV21msgAvisos = "";
         AV22SDTMantDatPersAdicionales = new GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem>( context, "SDTMantDatPersAdicionalesItem", "MantDatPersonales");
         AV23SDTMantDatPersAdicionalesItem = new SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem(context);
         AV24TipoControl = "";
         AV25fechaAux = DateTime.MinValue;
         AV26AudFunCelular = "";
         AV28AudFunDepto = "";
         AV29AudFunDomici1 = "";
         AV30AudFunEmail = "";
         AV31AudFunTelef = "";
         AV32AudFunNroDepto = "";
         AV33AudFunNroCalle = "";
         AV34AudFunLocalidad = "";
         AV35AudFunDomici2 = "";
         AV36Auditoria = "";
         AV37FunAAyuda = "";
         AV39CambiaDatos = "";
         AV43refresh = "";
         AV44WebSession = context.GetSession();
         AV45FunEmailInst = "";
         AV46SDTDatPersonales = new SdtSDTDatPersonales(context);
         AV47state = "";
         AV50json = "";
         AV51LoginUrl = "";
         AV52SessionId = "";
         AV53selValAtrCod = "";
         AV54v2EntraIdAuthWrapper = new SdtEntraIdAuthWrapper(context);
         AV71Pgmname = "";
         AV72Selvalatrcod_GXI = "";
         AV9SdtGlobal = new SdtSDTGlobal(context);
         Gx_msg = "";
         GXt_char3 = "";
         GXt_char4 = "";
         A1293AtrCCod = "";
         lblTbayuda_Caption = "";
         Grid1Container = new GXWebGrid();
         Grid1Row = new GXWebRow();
         // Single-slot buffers that getResults fills for cursor H003M2: AtrCCod as a string and
         // FunAId as a short.
         H003M2_A1293AtrCCod = new string[] {""} ;
         H003M2_A1205FunAId = new short[1] ;
         // Buffers are registered in the same order getResults writes them, buf[0] then buf[1].
         // Changing one list without the other sends the columns to the wrong arrays.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.mantdatpersonales__default(),
            new Object[][] {
                new Object[] {
               H003M2_A1293AtrCCod, H003M2_A1205FunAId
               }
            }
         );
         context.Gx_err = 0;
      }

      /// <summary>
      /// Becomes nonzero when an unhandled POST event meets status 403; webExecute checks it
      /// between its stages.
      /// </summary>
      private short GxWebError ;
      private short gxcookieaux ;
      private short wbEnd ;
      private short wbStart ;
      private short GRID1_nEOF ;
      private short subGrid1_Backcolorstyle ;
      private short subGrid1_Allowselection ;
      private short subGrid1_Allowhovering ;
      private short subGrid1_Allowcollapsing ;
      private short subGrid1_Sortable ;
      private short subGrid1_Islastpage ;
      private short GRID1_nGridOutOfScope ;
      private short AV49AutenticacionEntraID ;
      private short GXt_int5 ;
      private short AV76GXLvl327 ;
      private short A1205FunAId ;
      /// <summary>
      /// Number of grid rows written in the last layout pass, sent to the client as nRC_GXsfl_77.
      /// </summary>
      private int nRC_GXsfl_77 ;
      private int subGrid1_Rows ;
      /// <summary>
      /// Current grid row within the page, counting from 1. sGXsfl_77_idx holds the same number as
      /// four zero-padded digits, which is why both start at 1 and "0001".
      /// </summary>
      private int nGXsfl_77_idx=1 ;
      private int nGXsfl_77_fel_idx=1 ;
      private int nGXsfl_77_bak_idx=1 ;
      private int AV11FunCP ;
      private int AV27AudFunCP ;
      private int AV40FunId ;
      private int AV57GXV1 ;
      private int AV73GXV15 ;
      private int AV75GXV16 ;
      private int GXt_int1 ;
      private int lblTextblock4_Visible ;
      private int edtavFunemailinst_Visible ;
      private int edtavFunemailinst_Enabled ;
      private int edtavFuntelef_Enabled ;
      private int edtavFuncelular_Enabled ;
      private int edtavFunemail_Enabled ;
      private int edtavFundomici1_Enabled ;
      private int edtavFundomici2_Enabled ;
      private int edtavFunnrocalle_Enabled ;
      private int edtavFunnrodepto_Enabled ;
      private int edtavFunlocalidad_Enabled ;
      private int edtavFundepto_Enabled ;
      private int edtavFuncp_Enabled ;
      private int divTableatradic_Visible ;
      private int edtavSelvalatrcod_Visible ;
      private int edtavCtlfunaid_Enabled ;
      private int edtavCtlfunadescripcion_Enabled ;
      private int edtavCtlfunavalor_Enabled ;
      private int edtavCtlfunavalor_Visible ;
      private int edtavCtlfunavalidacion_Enabled ;
      private int edtavCtlfunavalorant_Enabled ;
      private int edtavCtlfunalongitud_Enabled ;
      private int edtavCtlfunadecimales_Enabled ;
      private int edtavCtlfunaayuda_Enabled ;
      private int edtavCtlfunavalinicializacion_Enabled ;
      /// <summary>
      /// Absolute record number of the first row on the current page. sendrow_772 subtracts it from
      /// GRID1_nCurrentRecord to get the row within the page.
      /// </summary>
      private long GRID1_nFirstRecordOnPage ;
      private long GRID1_nCurrentRecord ;
      private long GRID1_nRecordCount ;
      private decimal AV6FunAValN ;
      private string GXKey ;
      private string GXCCtl ;
      private string GXEncryptionTmp ;
      private string GX_FocusControl ;
      private string hsh ;
      private string sGXsfl_77_idx="0001" ;
      private string sGXsfl_77_fel_idx="0001" ;
      private string AV5FunActEgr ;
      private string AV10FunCelular ;
      private string AV12FunDepto ;
      private string AV13FunDomici1 ;
      private string AV14FunDomici2 ;
      private string AV16FunLocalidad ;
      private string AV17FunNroCalle ;
      private string AV18FunNroDepto ;
      private string AV19FunTelef ;
      private string AV20mal ;
      private string AV24TipoControl ;
      private string AV26AudFunCelular ;
      private string AV28AudFunDepto ;
      private string AV29AudFunDomici1 ;
      private string AV31AudFunTelef ;
      private string AV32AudFunNroDepto ;
      private string AV33AudFunNroCalle ;
      private string AV34AudFunLocalidad ;
      private string AV35AudFunDomici2 ;
      private string AV39CambiaDatos ;
      private string AV43refresh ;
      private string AV47state ;
      private string AV71Pgmname ;
      private string Gx_msg ;
      private string GXt_char3 ;
      private string GXt_char4 ;
      private string A1293AtrCCod ;
      private string lblTbayuda_Caption ;
      private string AV7FunAValor ;
      private string AV15FunEmail ;
      private string AV21msgAvisos ;
      private string AV30AudFunEmail ;
      private string AV36Auditoria ;
      private string AV37FunAAyuda ;
      private string AV45FunEmailInst ;
      private string AV50json ;
      private string AV51LoginUrl ;
      private string AV52SessionId ;
      private string AV53selValAtrCod ;
      private string AV72Selvalatrcod_GXI ;
      private string subGrid1_Header ;
      private string subGrid1_Class ;
      private string edtavCtlfunaid_Jsonclick ;
      private string edtavCtlfunadescripcion_Jsonclick ;
      private string edtavCtlfunavalor_Jsonclick ;
      private string edtavCtlfunavalidacion_Jsonclick ;
      private string cmbavCtlfunatipo_Jsonclick ;
      private string edtavCtlfunavalorant_Jsonclick ;
      private string edtavCtlfunalongitud_Jsonclick ;
      private string edtavCtlfunadecimales_Jsonclick ;
      private string edtavCtlfunaayuda_Jsonclick ;
      private string cmbavCtlfunatabla_Jsonclick ;
      private string edtavCtlfunavalinicializacion_Jsonclick ;
      private string edtavFuntelef_Jsonclick ;
      private string edtavFuncelular_Jsonclick ;
      private string edtavFunemail_Jsonclick ;
      private string edtavFunemailinst_Jsonclick ;
      private string edtavFundomici1_Jsonclick ;
      private string edtavFundomici2_Jsonclick ;
      private string edtavFunnrocalle_Jsonclick ;
      private string edtavFunnrodepto_Jsonclick ;
      private string edtavFunlocalidad_Jsonclick ;
      private string edtavFundepto_Jsonclick ;
      private string edtavFuncp_Jsonclick ;
      private string divGroup2table_Internalname ;
      private string grpGroup2_Internalname ;
      private string lblTextblock1_Internalname ;
      private string edtavFuntelef_Internalname ;
      private string lblTextblock3_Internalname ;
      private string edtavFuncelular_Internalname ;
      private string lblTextblock2_Internalname ;
      private string edtavFunemail_Internalname ;
      private string lblTextblock4_Internalname ;
      private string edtavFunemailinst_Internalname ;
      private string lblTextblock6_Internalname ;
      private string edtavFundomici1_Internalname ;
      private string edtavFundomici2_Internalname ;
      private string lblTextblock9_Internalname ;
      private string edtavFunnrocalle_Internalname ;
      private string lblTextblock10_Internalname ;
      private string edtavFunnrodepto_Internalname ;
      private string lblTextblock7_Internalname ;
      private string edtavFunlocalidad_Internalname ;
      private string lblTextblock11_Internalname ;
      private string edtavFundepto_Internalname ;
      private string lblTextblock12_Internalname ;
      private string edtavFuncp_Internalname ;
      private string divGroup3table_Internalname ;
      private string grpGroup3_Internalname ;
      private string edtavCtlfunaid_Internalname ;
      private string edtavCtlfunadescripcion_Internalname ;
      private string edtavCtlfunavalor_Internalname ;
      private string edtavSelvalatrcod_Internalname ;
      private string edtavCtlfunavalidacion_Internalname ;
      private string cmbavCtlfunatipo_Internalname ;
      private string edtavCtlfunavalorant_Internalname ;
      private string edtavCtlfunalongitud_Internalname ;
      private string edtavCtlfunadecimales_Internalname ;
      private string edtavCtlfunaayuda_Internalname ;
      private string chkavCtlfunamayusculas_Internalname ;
      private string cmbavCtlfunatabla_Internalname ;
      private string chkavCtlfunaobligatorio_Internalname ;
      private string edtavCtlfunavalinicializacion_Internalname ;
      private string lblTbayuda_Internalname ;
      private string divTable5_Internalname ;
      private string divTable6_Internalname ;
      private string grpGroup1_Internalname ;
      private string divTableatradic_Internalname ;
      private string bttButton1_Internalname ;
      private string bttButton2_Internalname ;
      private string divTable2_Internalname ;
      private string divTable8_Internalname ;
      private string tblTable7_Internalname ;
      private string divMaintable_Internalname ;
      private string subGrid1_Internalname ;
      private DateTime AV8FunFecUltActDatPers ;
      private DateTime AV25fechaAux ;
      /// <summary>
      /// Set once WB3M0 has written the layout, and cleared by START3M2.
      /// </summary>
      private bool wbLoad ;
      private bool wbErr ;
      private bool returnInSub ;
      private bool bGXsfl_77_Refreshing=false ;
      private bool gxdyncontrolsrefreshing ;
      private bool gx_refresh_fired ;
      private bool gx_BV77 ;
      private bool AV38IsValid ;
      private bool GXt_boolean2 ;
      /// <summary>
      /// Property list that is hashed into hsh; it is rebuilt on every footer hash.
      /// </summary>
      private GXProperties forbiddenHiddens ;
      private GXWebGrid Grid1Container ;
      private GXWebRow Grid1Row ;
      private GXCombobox cmbavCtlfunatipo ;
      private GXCheckbox chkavCtlfunamayusculas ;
      private GXCombobox cmbavCtlfunatabla ;
      private GXCheckbox chkavCtlfunaobligatorio ;
      private IGxSession AV44WebSession ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] H003M2_A1293AtrCCod ;
      private short[] H003M2_A1205FunAId ;
      /// <summary>
      /// Source of the grid rows: sendrow_772 reads its CurrentItem, and send_hidden_vars
      /// serializes all of it.
      /// </summary>
      private GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> AV22SDTMantDatPersAdicionales ;
      private SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem AV23SDTMantDatPersAdicionalesItem ;
      private SdtSDTDatPersonales AV46SDTDatPersonales ;
      private SdtSDTGlobal AV9SdtGlobal ;
      private SdtEntraIdAuthWrapper AV54v2EntraIdAuthWrapper ;
   }

   /// <summary>
   /// Defines cursor H003M2, which returns the AtrCod rows whose FunAId and AtrCCod both equal the
   /// given values. A row comes back only when that code exists for that attribute id.
   /// </summary>
   public class mantdatpersonales__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static cache: the definitions are built on the first getCursors call and reused by every
      /// instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH003M2;
            // Binds the attribute id as a 16-bit integer and the value as a variable-length string
            // of up to 200 characters, in the order the placeholders appear.
            prmH003M2 = new Object[] {
            new ParDef("@AV23Sdtm_1Funaid", GXType.Int16, 4, 0) ,
            new ParDef("@AV23Sdtm_2Funavalor", GXType.NVarChar, 200, 0)
            };
            def= new CursorDef[] {
                new CursorDef("H003M2", "SELECT [AtrCCod], [FunAId] FROM [AtrCod] WHERE [FunAId] = @AV23Sdtm_1Funaid and [AtrCCod] = @AV23Sdtm_2Funavalor ORDER BY [FunAId], [AtrCCod]", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003M2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      /// <summary>
      /// Copies column 1 (AtrCCod) into buf[0][0] and column 2 (FunAId) into buf[1][0], matching
      /// the buffers registered in initialize.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  return;
         }
      }

      /// <summary>
      /// Binding is handed to the base helper with the values passed when the cursor runs.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}
