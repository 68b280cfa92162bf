/*
 * Drives the start and postback of a GeneXus web panel that maintains a person's contact and
 * address data and a grid of additional attributes. E123M2 runs first on every request: it
 * resolves AV40FunId, checks authorization, loads the data, and keeps signed audit copies of the
 * loaded values. On a POST, STRUP3M0 then reads the fields and grid back from the request, checks
 * the postal code, positions the grid's current item, and answers 403 when the signed hash over
 * the institutional email fails. E133M2 builds a help caption for the selected grid row. The
 * routines share the AV fields and the returnInSub flag, which E123M2 sets to halt processing for
 * unauthorized users.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Encryption;
using System.Xml.Serialization;
namespace GeneXus.Programs
{
	public partial class mantdatpersonales : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Start routine: runs the start event, then either rebuilds page state from a POST or, on
		/// any other method, runs dynload_actions.
		/// </summary>
		protected void STRUP3M0( )
		{
			before_start_formulas( ) ;
			// wbGlbDoneStart stays 0 while E123M2 runs and becomes 1 afterwards, marking the start
			// event as in progress.
			context.wbGlbDoneStart = 0;
			E123M2 ();
			context.wbGlbDoneStart = 1;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				// The additional-attributes collection is read from both hidden field names into
				// the same AV22 collection, so the grid rows below can be matched against it.
				ajax_req_read_hidden_sdt(cgiGet( "Sdtmantdatpersadicionales"), AV22SDTMantDatPersAdicionales);
				ajax_req_read_hidden_sdt(cgiGet( "vSDTMANTDATPERSADICIONALES"), AV22SDTMantDatPersAdicionales);
				// nRC_GXsfl_77 is the number of grid rows the client rendered; it bounds the row
				// loop that follows.
				nRC_GXsfl_77 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_77"), ",", "."));
				GRID1_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRID1_nFirstRecordOnPage"), ",", "."));
				GRID1_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID1_nEOF"), ",", "."));
				nRC_GXsfl_77 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_77"), ",", "."));
				nGXsfl_77_fel_idx = 0;
				while ( nGXsfl_77_fel_idx < nRC_GXsfl_77 )
				{
					// Advances the row index by one, but on the last page it wraps back to 1 once
					// it passes the records per page; for example, with 5 records per page and
					// index 5, the next value is 1 instead of 6.
					nGXsfl_77_fel_idx = ((subGrid1_Islastpage==1)&&(nGXsfl_77_fel_idx+1>subGrid1_fnc_Recordsperpage( )) ? 1 : nGXsfl_77_fel_idx+1);
					// The row suffix used in control names is the index left-padded to four
					// digits, so row 7 gives "0007".
					sGXsfl_77_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_fel_idx), 4, 0), 4, "0");
					SubsflControlProps_fel_772( ) ;
					// Maps the on-page row to a 1-based collection position; row 3 with
					// GRID1_nFirstRecordOnPage 10 gives item 13.
					AV57GXV1 = (int)(nGXsfl_77_fel_idx+GRID1_nFirstRecordOnPage);
					// Only positions within 1..Count select an item; any other row leaves
					// CurrentItem unchanged.
					if ( ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) && ( AV57GXV1 > 0 ) )
					{
						AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
						AV53selValAtrCod = cgiGet( edtavSelvalatrcod_Internalname);
					}
				}
				// When no rows were posted, row 1's control names are still set up so later reads
				// of grid controls have valid names.
				if ( nGXsfl_77_fel_idx == 0 )
				{
					nGXsfl_77_idx = 1;
					sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
					SubsflControlProps_772( ) ;
				}
				nGXsfl_77_fel_idx = 1;
				// Each form field is read from the request and pushed back to the client with
				// AssignAttri, so client and server hold the same value.
				AV19FunTelef = cgiGet( edtavFuntelef_Internalname);
				AssignAttri("", false, "AV19FunTelef", AV19FunTelef);
				AV10FunCelular = cgiGet( edtavFuncelular_Internalname);
				AssignAttri("", false, "AV10FunCelular", AV10FunCelular);
				AV15FunEmail = cgiGet( edtavFunemail_Internalname);
				AssignAttri("", false, "AV15FunEmail", AV15FunEmail);
				AV45FunEmailInst = cgiGet( edtavFunemailinst_Internalname);
				AssignAttri("", false, "AV45FunEmailInst", AV45FunEmailInst);
				AV13FunDomici1 = cgiGet( edtavFundomici1_Internalname);
				AssignAttri("", false, "AV13FunDomici1", AV13FunDomici1);
				AV14FunDomici2 = cgiGet( edtavFundomici2_Internalname);
				AssignAttri("", false, "AV14FunDomici2", AV14FunDomici2);
				AV17FunNroCalle = cgiGet( edtavFunnrocalle_Internalname);
				AssignAttri("", false, "AV17FunNroCalle", AV17FunNroCalle);
				AV18FunNroDepto = cgiGet( edtavFunnrodepto_Internalname);
				AssignAttri("", false, "AV18FunNroDepto", AV18FunNroDepto);
				AV16FunLocalidad = cgiGet( edtavFunlocalidad_Internalname);
				AssignAttri("", false, "AV16FunLocalidad", AV16FunLocalidad);
				AV12FunDepto = cgiGet( edtavFundepto_Internalname);
				AssignAttri("", false, "AV12FunDepto", AV12FunDepto);
				// The postal code must lie in 0..99999999; for example 123456789 fails, adds a
				// bad-number message, moves focus to the field, sets wbErr and resets AV11FunCP to
				// 0.
				if ( ( ( context.localUtil.CToN( cgiGet( edtavFuncp_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavFuncp_Internalname), ",", ".") > Convert.ToDecimal( 99999999 )) ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFUNCP");
					GX_FocusControl = edtavFuncp_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV11FunCP = 0;
					AssignAttri("", false, "AV11FunCP", StringUtil.LTrimStr( (decimal)(AV11FunCP), 8, 0));
				}
				else
				{
					AV11FunCP = (int)(context.localUtil.CToN( cgiGet( edtavFuncp_Internalname), ",", "."));
					AssignAttri("", false, "AV11FunCP", StringUtil.LTrimStr( (decimal)(AV11FunCP), 8, 0));
				}
				// The "_ROW" hidden field holds the grid row the event came from; a value of 4
				// selects row suffix "0004".
				nGXsfl_77_idx = (int)(context.localUtil.CToN( cgiGet( subGrid1_Internalname+"_ROW"), ",", "."));
				sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
				SubsflControlProps_772( ) ;
				AV57GXV1 = (int)(nGXsfl_77_idx+GRID1_nFirstRecordOnPage);
				// A zero row means the event did not come from a grid row, so the current item is
				// left as it was.
				if ( nGXsfl_77_idx > 0 )
				{
					AV57GXV1 = (int)(nGXsfl_77_idx+GRID1_nFirstRecordOnPage);
					if ( ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) && ( AV57GXV1 > 0 ) )
					{
						AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
						AV53selValAtrCod = cgiGet( edtavSelvalatrcod_Internalname);
					}
					if ( ( AV57GXV1 > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) )
					{
						AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
					}
				}
				// The hash key is the session cookie decrypted with the server key, so a hash made
				// for one session does not verify in another.
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				forbiddenHiddens = new GXProperties();
				// The checked string combines the fixed salt with the formatted institutional
				// email, so changing that value on the client makes the hash check fail.
				forbiddenHiddens.Add("hshsalt", "hshMantDatPersonales");
				AV45FunEmailInst = cgiGet( edtavFunemailinst_Internalname);
				AssignAttri("", false, "AV45FunEmailInst", AV45FunEmailInst);
				forbiddenHiddens.Add("FunEmailInst", StringUtil.RTrim( context.localUtil.Format( AV45FunEmailInst, "")));
				hsh = cgiGet( "hsh");
				// On a failed check the request is logged, marked with GxWebError and answered
				// with a 403 status and a short HTML body.
				if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens.ToString(), hsh, GXKey) )
				{
					GXUtil.WriteLogError("mantdatpersonales:[ SecurityCheckFailed (403 Forbidden) value for]"+forbiddenHiddens.ToJSonString());
					GxWebError = 1;
					context.HttpContext.Response.StatusDescription = 403.ToString();
					context.HttpContext.Response.StatusCode = 403;
					context.WriteHtmlText( "<title>403 Forbidden</title>") ;
					context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
					context.WriteHtmlText( "<p /><hr />") ;
					GXUtil.WriteLog("send_http_error_code " + 403.ToString());
				}
			}
			else
			{
				// Requests other than POST skip form reading and hash checking.
				dynload_actions( ) ;
			}
		}

		/// <summary>
		/// Runs the start event; returnInSub tells whether E123M2 stopped early for an unauthorized
		/// user.
		/// </summary>
		protected void GXStart( )
		{
			E123M2 ();
			if ( returnInSub )
			{
				return ;
			}
		}

		/// <summary>
		/// Start event: resolves the id, redirects when it is 0, rejects unauthorized users, and
		/// otherwise loads the data in "L" mode, records signed audit copies, may replace fields
		/// with values kept in the web session, and sets the visibility of optional controls.
		/// </summary>
		protected void E123M2( )
		{
			returnInSub = false;
			GXt_int1 = AV40FunId;
			// The id comes back through the GXt_int1 temporary because execute uses an out
			// parameter.
			new getfunidglobal(context ).execute( out  GXt_int1) ;
			AV40FunId = GXt_int1;
			AssignAttri("", false, "AV40FunId", StringUtil.LTrimStr( (decimal)(AV40FunId), 9, 0));
			// The id is also written as a signed token in a hidden field, so a changed value can
			// be detected on postback.
			GxWebStd.gx_hidden_field( context, "gxhash_vFUNID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV40FunId), "ZZZZZZZZ9"), context));
			// An id of 0 redirects to genteag.aspx and disables the form; the code below still
			// runs in this request.
			if ( (0==AV40FunId) )
			{
				CallWebObject(formatLink("genteag.aspx") );
				context.wjLocDisableFrm = 1;
			}
			GXt_boolean2 = AV38IsValid;
			// Authorization is checked against the program name in AV71Pgmname.
			new isauthorized(context ).execute(  AV71Pgmname, out  GXt_boolean2) ;
			AV38IsValid = GXt_boolean2;
			if ( ! AV38IsValid )
			{
				// Unauthorized users get empty return parameters and a disabled form, and
				// returnInSub stops the callers.
				context.setWebReturnParms(new Object[] {});
				context.setWebReturnParmsMetadata(new Object[] {});
				context.wjLocDisableFrm = 1;
				context.nUserReturn = 1;
				returnInSub = true;
				return ;
			}
			else
			{
				new get_sdtglobal(context ).execute( out  AV9SdtGlobal) ;
				// Mode "L" fills every ref parameter with the stored contact data and the
				// additional-attributes collection, and sets AV5FunActEgr through its out
				// parameter.
				new lgdatpersonales(context ).execute(  "L",  AV40FunId,  AV8FunFecUltActDatPers, ref  AV10FunCelular, ref  AV11FunCP, ref  AV12FunDepto, ref  AV13FunDomici1, ref  AV14FunDomici2, ref  AV15FunEmail, ref  AV45FunEmailInst, ref  AV16FunLocalidad, ref  AV17FunNroCalle, ref  AV18FunNroDepto, ref  AV19FunTelef, ref  AV22SDTMantDatPersAdicionales, out  AV5FunActEgr) ;
				gx_BV77 = true;
				AssignAttri("", false, "AV10FunCelular", AV10FunCelular);
				AssignAttri("", false, "AV11FunCP", StringUtil.LTrimStr( (decimal)(AV11FunCP), 8, 0));
				AssignAttri("", false, "AV12FunDepto", AV12FunDepto);
				AssignAttri("", false, "AV13FunDomici1", AV13FunDomici1);
				AssignAttri("", false, "AV14FunDomici2", AV14FunDomici2);
				AssignAttri("", false, "AV15FunEmail", AV15FunEmail);
				AssignAttri("", false, "AV45FunEmailInst", AV45FunEmailInst);
				AssignAttri("", false, "AV16FunLocalidad", AV16FunLocalidad);
				AssignAttri("", false, "AV17FunNroCalle", AV17FunNroCalle);
				AssignAttri("", false, "AV18FunNroDepto", AV18FunNroDepto);
				AssignAttri("", false, "AV19FunTelef", AV19FunTelef);
				AssignAttri("", false, "AV5FunActEgr", AV5FunActEgr);
				GxWebStd.gx_hidden_field( context, "gxhash_vFUNACTEGR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV5FunActEgr, "@!")), context));
				// The trimmed institutional email is kept in the web session under "FunEmailInst"
				// for later requests.
				AV44WebSession.Set("FunEmailInst", StringUtil.Trim( AV45FunEmailInst));
				// With no additional attributes, the whole attributes table is hidden.
				if ( AV22SDTMantDatPersAdicionales.Count == 0 )
				{
					divTableatradic_Visible = 0;
					AssignProp("", false, divTableatradic_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTableatradic_Visible), 5, 0), true);
				}
				// Each Aud variable keeps the value as loaded, before any session override below,
				// and gets a signed hidden token so the original values reach the postback
				// unchanged.
				AV26AudFunCelular = AV10FunCelular;
				AssignAttri("", false, "AV26AudFunCelular", AV26AudFunCelular);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNCELULAR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV26AudFunCelular, "")), context));
				AV27AudFunCP = AV11FunCP;
				AssignAttri("", false, "AV27AudFunCP", StringUtil.LTrimStr( (decimal)(AV27AudFunCP), 8, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNCP", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV27AudFunCP), "ZZZZZZZ9"), context));
				AV28AudFunDepto = AV12FunDepto;
				AssignAttri("", false, "AV28AudFunDepto", AV28AudFunDepto);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDEPTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV28AudFunDepto, "")), context));
				AV29AudFunDomici1 = AV13FunDomici1;
				AssignAttri("", false, "AV29AudFunDomici1", AV29AudFunDomici1);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDOMICI1", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV29AudFunDomici1, "")), context));
				AV35AudFunDomici2 = AV14FunDomici2;
				AssignAttri("", false, "AV35AudFunDomici2", AV35AudFunDomici2);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDOMICI2", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV35AudFunDomici2, "")), context));
				AV30AudFunEmail = AV15FunEmail;
				AssignAttri("", false, "AV30AudFunEmail", AV30AudFunEmail);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNEMAIL", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV30AudFunEmail, "")), context));
				AV34AudFunLocalidad = AV16FunLocalidad;
				AssignAttri("", false, "AV34AudFunLocalidad", AV34AudFunLocalidad);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNLOCALIDAD", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV34AudFunLocalidad, "")), context));
				AV33AudFunNroCalle = AV17FunNroCalle;
				AssignAttri("", false, "AV33AudFunNroCalle", AV33AudFunNroCalle);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNNROCALLE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV33AudFunNroCalle, "")), context));
				AV32AudFunNroDepto = AV18FunNroDepto;
				AssignAttri("", false, "AV32AudFunNroDepto", AV32AudFunNroDepto);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNNRODEPTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV32AudFunNroDepto, "")), context));
				AV31AudFunTelef = AV19FunTelef;
				AssignAttri("", false, "AV31AudFunTelef", AV31AudFunTelef);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNTELEF", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV31AudFunTelef, "")), context));
				// Data left in the session under "SDTDatPErsonales" is read once and removed, so
				// it applies to one request only.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44WebSession.Get("SDTDatPErsonales"))) )
				{
					AV46SDTDatPersonales.FromXml(AV44WebSession.Get("SDTDatPErsonales"), null, "", "");
					AV44WebSession.Remove("SDTDatPErsonales");
					AV47state = context.GetCookie( "auth_state");
					// Session values replace the loaded ones only when the stored check value and
					// the "auth_state" cookie are both non-blank and differ.
					if ( ( StringUtil.StrCmp(AV46SDTDatPersonales.gxTpr_Compruebacambio, AV47state) != 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV46SDTDatPersonales.gxTpr_Compruebacambio)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV47state)) )
					{
						// AV43refresh and AV39CambiaDatos mark that the displayed values came from
						// the session rather than from the load above.
						AV43refresh = "CambiaDatos";
						AssignAttri("", false, "AV43refresh", AV43refresh);
						AV39CambiaDatos = "S";
						AssignAttri("", false, "AV39CambiaDatos", AV39CambiaDatos);
						AV10FunCelular = AV46SDTDatPersonales.gxTpr_Funcelular;
						AssignAttri("", false, "AV10FunCelular", AV10FunCelular);
						AV11FunCP = AV46SDTDatPersonales.gxTpr_Funcp;
						AssignAttri("", false, "AV11FunCP", StringUtil.LTrimStr( (decimal)(AV11FunCP), 8, 0));
						AV12FunDepto = AV46SDTDatPersonales.gxTpr_Fundepto;
						AssignAttri("", false, "AV12FunDepto", AV12FunDepto);
						AV13FunDomici1 = AV46SDTDatPersonales.gxTpr_Fundomici1;
						AssignAttri("", false, "AV13FunDomici1", AV13FunDomici1);
						AV14FunDomici2 = AV46SDTDatPersonales.gxTpr_Fundomici2;
						AssignAttri("", false, "AV14FunDomici2", AV14FunDomici2);
						AV15FunEmail = AV46SDTDatPersonales.gxTpr_Funemail;
						AssignAttri("", false, "AV15FunEmail", AV15FunEmail);
						AV45FunEmailInst = AV46SDTDatPersonales.gxTpr_Funemailinst;
						AssignAttri("", false, "AV45FunEmailInst", AV45FunEmailInst);
						AV8FunFecUltActDatPers = AV46SDTDatPersonales.gxTpr_Funfecultactdatpers;
						AssignAttri("", false, "AV8FunFecUltActDatPers", context.localUtil.Format(AV8FunFecUltActDatPers, "99/99/99"));
						GxWebStd.gx_hidden_field( context, "gxhash_vFUNFECULTACTDATPERS", GetSecureSignedToken( "", AV8FunFecUltActDatPers, context));
						AV16FunLocalidad = AV46SDTDatPersonales.gxTpr_Funlocalidad;
						AssignAttri("", false, "AV16FunLocalidad", AV16FunLocalidad);
						AV17FunNroCalle = AV46SDTDatPersonales.gxTpr_Funnrocalle;
						AssignAttri("", false, "AV17FunNroCalle", AV17FunNroCalle);
						AV18FunNroDepto = AV46SDTDatPersonales.gxTpr_Funnrodepto;
						AssignAttri("", false, "AV18FunNroDepto", AV18FunNroDepto);
						AV19FunTelef = AV46SDTDatPersonales.gxTpr_Funtelef;
						AssignAttri("", false, "AV19FunTelef", AV19FunTelef);
						// The additional attributes are replaced from the JSON kept under
						// "SDTMantDatPersAdicionales".
						AV22SDTMantDatPersAdicionales.FromJSonString(AV44WebSession.Get("SDTMantDatPersAdicionales"));
					}
					// This session key is removed whether or not the values were applied.
					AV44WebSession.Remove("SDTMantDatPersAdicionales");
				}
				// A blank institutional email hides both its label and its field.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV45FunEmailInst)) || ( StringUtil.StrCmp(AV45FunEmailInst, "") == 0 ) )
				{
					lblTextblock4_Visible = 0;
					AssignProp("", false, lblTextblock4_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTextblock4_Visible), 5, 0), true);
					edtavFunemailinst_Visible = 0;
					AssignProp("", false, edtavFunemailinst_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavFunemailinst_Visible), 5, 0), true);
				}
				AV53selValAtrCod = context.GetImagePath( "f5b04895-0024-488b-8e3b-b687ca4598ee", "", context.GetTheme( ));
				// The select column shows the themed image; when the path is empty, the URL in
				// AV72Selvalatrcod_GXI is used instead.
				AssignProp("", false, edtavSelvalatrcod_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV53selValAtrCod)) ? AV72Selvalatrcod_GXI : context.convertURL( context.PathToRelativeUrl( AV53selValAtrCod))), !bGXsfl_77_Refreshing);
				AssignProp("", false, edtavSelvalatrcod_Internalname, "SrcSet", context.GetImageSrcSet( AV53selValAtrCod), true);
				// AV72Selvalatrcod_GXI is set here and the bitmap is assigned again, so the
				// fallback URL is set when the path is empty.
				AV72Selvalatrcod_GXI = GXDbFile.PathToUrl( context.GetImagePath( "f5b04895-0024-488b-8e3b-b687ca4598ee", "", context.GetTheme( )), null);
				AssignProp("", false, edtavSelvalatrcod_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV53selValAtrCod)) ? AV72Selvalatrcod_GXI : context.convertURL( context.PathToRelativeUrl( AV53selValAtrCod))), !bGXsfl_77_Refreshing);
				AssignProp("", false, edtavSelvalatrcod_Internalname, "SrcSet", context.GetImageSrcSet( AV53selValAtrCod), true);
				// The help caption and AV37FunAAyuda start empty until a grid row is chosen in
				// E133M2.
				lblTbayuda_Caption = "";
				AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
				AV37FunAAyuda = "";
			}
		}

		/// <summary>
		/// Grid row event: makes the clicked row the current item, then sets lblTbayuda's caption
		/// from that item's type code and help text.
		/// </summary>
		protected void E133M2( )
		{
			AV57GXV1 = (int)(nGXsfl_77_idx+GRID1_nFirstRecordOnPage);
			// An out-of-range position keeps the previous CurrentItem, so the caption then
			// describes that item.
			if ( ( AV57GXV1 > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) )
			{
				AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
			}
			returnInSub = false;
			// Type codes are compared exactly: "CH", "FE", "NU" and "AN" each get a type prefix;
			// any other code shows only the help text.
			if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funatipo, "CH") == 0 )
			{
				lblTbayuda_Caption = "Tipo: S=Si, N=No"+((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funaayuda;
				AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
			}
			else if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funatipo, "FE") == 0 )
			{
				lblTbayuda_Caption = "Tipo: Fecha"+((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funaayuda;
				AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
			}
			else if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funatipo, "NU") == 0 )
			{
				// The help text is appended directly after the prefix; length 12 and decimals 2
				// give "Tipo: Numérico, longitud: 12, decimales: 2" followed by the help text.
				lblTbayuda_Caption = "Tipo: Numérico, longitud: "+StringUtil.Trim( StringUtil.Str( (decimal)(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funalongitud), 4, 0))+", decimales: "+StringUtil.Trim( StringUtil.Str( (decimal)(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funadecimales), 2, 0))+((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funaayuda;
				AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
			}
			else if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funatipo, "AN") == 0 )
			{
				lblTbayuda_Caption = "Tipo: Alfanumérico, longitud: "+StringUtil.Trim( StringUtil.Str( (decimal)(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funalongitud), 4, 0))+((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funaayuda;
				AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
			}
			else
			{
				// For an unrecognized type the caption is just the item's help text.
				lblTbayuda_Caption = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funaayuda;
				AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
			}
			// The raw help text is also kept in AV37FunAAyuda apart from the caption.
			AV37FunAAyuda = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)(AV22SDTMantDatPersAdicionales.CurrentItem)).gxTpr_Funaayuda;
		}

		/// <summary>
		/// Enter event: runs E113M2 and stops when it sets returnInSub.
		/// </summary>
		public void GXEnter( )
		{
			E113M2 ();
			if ( returnInSub )
			{
				return ;
			}
		}

	}

}
