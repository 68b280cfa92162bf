using System;
using System.Web;
using System.Timers;
using System.Web.UI.WebControls;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Web.Security;
namespace GeneXus.Programs
{
   public partial class mantdatpersonales : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Disables the institutional e-mail field and every editable column of grid 77. AV71Pgmname
      /// is reset on each call.
      /// </summary>
      protected void initialize_formulas( )
      {
         /* GeneXus formulas. */
         AV71Pgmname = "MantDatPersonales" ;
         context.Gx_err = 0 ;
         edtavFunemailinst_Enabled = 0;
         // The last argument is always true for this field, which sits outside the grid. The
         // grid-column controls pass it only while grid 77 is not refreshing.
         AssignProp("", false, edtavFunemailinst_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavFunemailinst_Enabled), 5, 0), true);
         edtavCtlfunaid_Enabled = 0;
         AssignProp("", false, edtavCtlfunaid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunaid_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunadescripcion_Enabled = 0;
         AssignProp("", false, edtavCtlfunadescripcion_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunadescripcion_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunavalidacion_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalidacion_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunavalidacion_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         cmbavCtlfunatipo.Enabled = 0;
         AssignProp("", false, cmbavCtlfunatipo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbavCtlfunatipo.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunavalorant_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalorant_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunavalorant_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunalongitud_Enabled = 0;
         AssignProp("", false, edtavCtlfunalongitud_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunalongitud_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunadecimales_Enabled = 0;
         AssignProp("", false, edtavCtlfunadecimales_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunadecimales_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunaayuda_Enabled = 0;
         AssignProp("", false, edtavCtlfunaayuda_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunaayuda_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         chkavCtlfunamayusculas.Enabled = 0;
         AssignProp("", false, chkavCtlfunamayusculas_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkavCtlfunamayusculas.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         cmbavCtlfunatabla.Enabled = 0;
         AssignProp("", false, cmbavCtlfunatabla_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbavCtlfunatabla.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         chkavCtlfunaobligatorio.Enabled = 0;
         AssignProp("", false, chkavCtlfunaobligatorio_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkavCtlfunaobligatorio.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunavalinicializacion_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalinicializacion_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunavalinicializacion_Enabled), 5, 0), !bGXsfl_77_Refreshing);
      }

      /// <summary>
      /// Loads grid 77. The order matters: formulas and control state are set first, then the user
      /// event runs, then rows are produced.
      /// </summary>
      protected void RF3M2( )
      {
         initialize_formulas( ) ;
         clear_multi_value_controls();
         // In Ajax mode the container keeps the rows from the previous response. Clearing them
         // stops the new rows from being appended after the old ones.
         if ( isAjaxCallMode( ) )
         {
            Grid1Container.ClearRows();
         }
         wbStart = 77;
         /* Execute user event: E143M2 */
         E143M2 ();
         nGXsfl_77_idx = 1;
         // Row index as a zero-padded 4-character suffix, for example 1 becomes "0001", used in
         // the per-row control names.
         sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
         SubsflControlProps_772( ) ;
         bGXsfl_77_Refreshing = true;
         Grid1Container.AddObjectProperty("GridName", "Grid1");
         Grid1Container.AddObjectProperty("CmpContext", "");
         Grid1Container.AddObjectProperty("InMasterPage", "false");
         Grid1Container.AddObjectProperty("Class", "Grid");
         Grid1Container.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
         Grid1Container.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
         Grid1Container.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Backcolorstyle), 1, 0, ".", "")));
         Grid1Container.AddObjectProperty("Sortable", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Sortable), 1, 0, ".", "")));
         Grid1Container.PageSize = subGrid1_fnc_Recordsperpage( );
         // The flag is raised only around fix_multi_value_controls so that call can tell a grid
         // refresh apart from a normal pass.
         gxdyncontrolsrefreshing = true;
         fix_multi_value_controls();
         gxdyncontrolsrefreshing = false;
         // On a redirect or user return, no rows are loaded, but the refreshing flag is still left
         // set as it is at the normal exit.
         if ( ( context.WillRedirect( ) ) || ( context.nUserReturn == 1 ) )
         {
            bGXsfl_77_Refreshing = true;
            return  ;
         }
         if ( 1 != 0 )
         {
            SubsflControlProps_772( ) ;
            /* Execute user event: E173M2 */
            E173M2 ();
            // A stored offset with the index still at 1 means the load emitted no row, so the page
            // lay past the data. The grid is reset to the first page and loaded once more. Setting
            // GRID1_nGridOutOfScope to 1 stops this retry from repeating.
            if ( ( GRID1_nCurrentRecord > 0 ) && ( GRID1_nGridOutOfScope == 0 ) && ( nGXsfl_77_idx == 1 ) )
            {
               GRID1_nCurrentRecord = 0;
               GRID1_nGridOutOfScope = 1;
               subgrid1_firstpage( ) ;
               /* Execute user event: E173M2 */
               E173M2 ();
            }
            wbEnd = 77;
            WB3M0( ) ;
         }
         // Left true after loading, so the later AssignProp calls for the grid-column controls
         // pass false as their last argument.
         bGXsfl_77_Refreshing = true;
      }

      /// <summary>
      /// Each hidden value is paired with a gxhash_ field holding a signed token of the value
      /// formatted with the shown picture. Renaming a field or changing a picture changes the
      /// token, so both lines of a pair must change together.
      /// </summary>
      protected void send_integrity_lvl_hashes3M2( )
      {
         GxWebStd.gx_hidden_field( context, "vFUNACTEGR", StringUtil.RTrim( AV5FunActEgr));
         GxWebStd.gx_hidden_field( context, "gxhash_vFUNACTEGR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV5FunActEgr, "@!")), context));
         GxWebStd.gx_hidden_field( context, "vFUNFECULTACTDATPERS", context.localUtil.DToC( AV8FunFecUltActDatPers, 0, "/"));
         GxWebStd.gx_hidden_field( context, "gxhash_vFUNFECULTACTDATPERS", GetSecureSignedToken( "", AV8FunFecUltActDatPers, context));
         // Nine digits here match the nine positions of the ZZZZZZZZ9 picture used for the token.
         GxWebStd.gx_hidden_field( context, "vFUNID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV40FunId), 9, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vFUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV40FunId), "ZZZZZZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNTELEF", StringUtil.RTrim( AV31AudFunTelef));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNTELEF", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV31AudFunTelef, "")), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNCELULAR", StringUtil.RTrim( AV26AudFunCelular));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNCELULAR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV26AudFunCelular, "")), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNDOMICI1", StringUtil.RTrim( AV29AudFunDomici1));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDOMICI1", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV29AudFunDomici1, "")), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNDOMICI2", StringUtil.RTrim( AV35AudFunDomici2));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDOMICI2", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV35AudFunDomici2, "")), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNNROCALLE", StringUtil.RTrim( AV33AudFunNroCalle));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNNROCALLE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV33AudFunNroCalle, "")), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNNRODEPTO", StringUtil.RTrim( AV32AudFunNroDepto));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNNRODEPTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV32AudFunNroDepto, "")), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNLOCALIDAD", StringUtil.RTrim( AV34AudFunLocalidad));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNLOCALIDAD", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV34AudFunLocalidad, "")), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNDEPTO", StringUtil.RTrim( AV28AudFunDepto));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDEPTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV28AudFunDepto, "")), context));
         // Eight digits here match the eight positions of the ZZZZZZZ9 picture.
         GxWebStd.gx_hidden_field( context, "vAUDFUNCP", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV27AudFunCP), 8, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNCP", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV27AudFunCP), "ZZZZZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vAUDFUNEMAIL", AV30AudFunEmail);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNEMAIL", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV30AudFunEmail, "")), context));
      }

      /// <summary>
      /// Returns the page count by ceiling division of the collection size by the page size. For
      /// example, 25 records give 2.5, truncated to 2, plus 1 for the remainder, so 3 pages. 20
      /// records give exactly 2. An empty collection gives 0.
      /// </summary>
      protected int subGrid1_fnc_Pagecount( )
      {
         GRID1_nRecordCount = subGrid1_fnc_Recordcount( );
         if ( ((int)((GRID1_nRecordCount) % (subGrid1_fnc_Recordsperpage( )))) == 0 )
         {
            // NumberUtil.Int truncates the quotient, so this branch applies only when the division
            // is exact.
            return (int)(NumberUtil.Int( (long)(Math.Round((decimal)(GRID1_nRecordCount/ (decimal)(subGrid1_fnc_Recordsperpage( ))), 18, MidpointRounding.ToEven)))) ;
         }
         return (int)(NumberUtil.Int( (long)(Math.Round((decimal)(GRID1_nRecordCount/ (decimal)(subGrid1_fnc_Recordsperpage( ))), 18, MidpointRounding.ToEven)))+1) ;
      }

      /// <summary>
      /// Paging counts the in-memory collection, not database rows, so the page math only sees what
      /// that collection holds.
      /// </summary>
      protected int subGrid1_fnc_Recordcount( )
      {
         return AV22SDTMantDatPersAdicionales.Count ;
      }

      /// <summary>
      /// Every paging calculation in this file depends on this fixed value of 10.
      /// </summary>
      protected int subGrid1_fnc_Recordsperpage( )
      {
         return 10;
      }

      /// <summary>
      /// Derives the 1-based page from the offset of the first row. For example, offset 20 with 10
      /// rows per page gives page 3. Offsets that are not multiples of the page size are truncated
      /// to the page they fall in.
      /// </summary>
      protected int subGrid1_fnc_Currentpage( )
      {
         return (int)(NumberUtil.Int( (long)(Math.Round((decimal)(GRID1_nFirstRecordOnPage/ (decimal)(subGrid1_fnc_Recordsperpage( ))), 18, MidpointRounding.ToEven)))+1) ;
      }

      protected short subgrid1_firstpage( )
      {
         GRID1_nFirstRecordOnPage = 0;
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Advances one page only when at least a full page of records exists and GRID1_nEOF is 0.
      /// Returns 2 when it does not move, or when EOF was already set after moving, and 0
      /// otherwise.
      /// </summary>
      protected short subgrid1_nextpage( )
      {
         GRID1_nRecordCount = subGrid1_fnc_Recordcount( );
         if ( ( GRID1_nRecordCount >= subGrid1_fnc_Recordsperpage( ) ) && ( GRID1_nEOF == 0 ) )
         {
            GRID1_nFirstRecordOnPage = (long)(GRID1_nFirstRecordOnPage+subGrid1_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         // The offset goes out as a hidden field so the next request starts from the same page.
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nFirstRecordOnPage), 15, 0, ".", "")));
         Grid1Container.AddObjectProperty("GRID1_nFirstRecordOnPage", GRID1_nFirstRecordOnPage);
         // Only in full Ajax mode are the rows rebuilt here, from the current values of all listed
         // variables. Their order must match the gxgrGrid1_refresh parameters.
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
         }
         // Hashes are re-sent after every page move so they cover the new hidden offset.
         send_integrity_footer_hashes( ) ;
         return (short)(((GRID1_nEOF==0) ? 0 : 2)) ;
      }

      /// <summary>
      /// From an offset below the page size, for example the first page, this returns 2 without
      /// touching the offset, the hidden field or the integrity hashes.
      /// </summary>
      protected short subgrid1_previouspage( )
      {
         if ( GRID1_nFirstRecordOnPage >= subGrid1_fnc_Recordsperpage( ) )
         {
            GRID1_nFirstRecordOnPage = (long)(GRID1_nFirstRecordOnPage-subGrid1_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Puts the offset at the start of the last page. For example, 25 records give 25 - 5 = 20,
      /// and 30 records give 30 - 10 = 20. With 10 or fewer records the offset is 0.
      /// </summary>
      protected short subgrid1_lastpage( )
      {
         GRID1_nRecordCount = subGrid1_fnc_Recordcount( );
         if ( GRID1_nRecordCount > subGrid1_fnc_Recordsperpage( ) )
         {
            if ( ((int)((GRID1_nRecordCount) % (subGrid1_fnc_Recordsperpage( )))) == 0 )
            {
               GRID1_nFirstRecordOnPage = (long)(GRID1_nRecordCount-subGrid1_fnc_Recordsperpage( ));
            }
            else
            {
               GRID1_nFirstRecordOnPage = (long)(GRID1_nRecordCount-((int)((GRID1_nRecordCount) % (subGrid1_fnc_Recordsperpage( )))));
            }
         }
         else
         {
            GRID1_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// nPageNo is 1-based. For example, page 3 gives offset 20. Zero or negative values fall back
      /// to the first page.
      /// </summary>
      protected int subgrid1_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            GRID1_nFirstRecordOnPage = (long)(subGrid1_fnc_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRID1_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Does the same as initialize_formulas, then also runs fix_multi_value_controls, which here
      /// runs without the gxdyncontrolsrefreshing flag.
      /// </summary>
      protected void before_start_formulas( )
      {
         AV71Pgmname = "MantDatPersonales" ;
         context.Gx_err = 0 ;
         edtavFunemailinst_Enabled = 0;
         AssignProp("", false, edtavFunemailinst_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavFunemailinst_Enabled), 5, 0), true);
         edtavCtlfunaid_Enabled = 0;
         AssignProp("", false, edtavCtlfunaid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunaid_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunadescripcion_Enabled = 0;
         AssignProp("", false, edtavCtlfunadescripcion_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunadescripcion_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunavalidacion_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalidacion_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunavalidacion_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         cmbavCtlfunatipo.Enabled = 0;
         AssignProp("", false, cmbavCtlfunatipo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbavCtlfunatipo.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunavalorant_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalorant_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunavalorant_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunalongitud_Enabled = 0;
         AssignProp("", false, edtavCtlfunalongitud_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunalongitud_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunadecimales_Enabled = 0;
         AssignProp("", false, edtavCtlfunadecimales_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunadecimales_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunaayuda_Enabled = 0;
         AssignProp("", false, edtavCtlfunaayuda_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunaayuda_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         chkavCtlfunamayusculas.Enabled = 0;
         AssignProp("", false, chkavCtlfunamayusculas_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkavCtlfunamayusculas.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         cmbavCtlfunatabla.Enabled = 0;
         AssignProp("", false, cmbavCtlfunatabla_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbavCtlfunatabla.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         chkavCtlfunaobligatorio.Enabled = 0;
         AssignProp("", false, chkavCtlfunaobligatorio_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkavCtlfunaobligatorio.Enabled), 5, 0), !bGXsfl_77_Refreshing);
         edtavCtlfunavalinicializacion_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalinicializacion_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunavalinicializacion_Enabled), 5, 0), !bGXsfl_77_Refreshing);
         fix_multi_value_controls( ) ;
      }

   }

}
