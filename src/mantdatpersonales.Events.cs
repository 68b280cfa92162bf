/*
 * Handles the events of a web page where a person edits their own contact data and a grid of
 * additional attributes. E113M2 validates the form and each grid item through S122 and S132.
 * Depending on an Entra ID session and a parameter, it then either stashes the data in the web
 * session and redirects to a login URL, or opens a password popup that writes AV39CambiaDatos and
 * sets AV43refresh to "CambiaDatos". E143M2 saves only when both of those flags are set. It
 * reloads the stored values, logs the differences through S112 and clears the flags. E153M2 opens
 * a selection popup for the current grid row.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Mail.Message;
using GeneXus.Notifications;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebSockets;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.HttpResult;
using System.Web.SessionState;
using System.Web.Security;
using System.Linq;
namespace GeneXus.Programs
{
	public partial class mantdatpersonales : GeneXus.Http.GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		protected void E113M2( )
		{
			// The grid row index plus the first record shown on the page gives a 1-based position
			// in the collection. For example, row 3 on a page that starts at record 10 gives item
			// 13. The current item changes only when that position lies between 1 and Count.
			AV57GXV1 = (int)(nGXsfl_77_idx+GRID1_nFirstRecordOnPage);
			if ( ( AV57GXV1 > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) )
			{
				AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
			}
			returnInSub = false ;
			// AV20mal starts at "N" and any blocking error below turns it to "S". AV21msgAvisos
			// collects non-blocking warnings as HTML lines. Both are reset here so that results
			// from an earlier submit don't carry over.
			AV20mal = "N" ;
			AssignAttri("", false, "AV20mal", AV20mal);
			AV21msgAvisos = "" ;
			AssignAttri("", false, "AV21msgAvisos", AV21msgAvisos);
			// The three empty-field checks apply only when AV5FunActEgr is "A" or "G". Each check
			// asks pcamoblig for the control type of one field code (1, 2 or 3). "S" adds an error
			// and blocks the save. "A" only appends a warning. Any other value lets the empty
			// field pass silently.
			if ( ( StringUtil.StrCmp(AV5FunActEgr, "A") == 0 ) || ( StringUtil.StrCmp(AV5FunActEgr, "G") == 0 ) )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19FunTelef)) )
				{
					new pcamoblig(context ).execute(  1, ref  AV24TipoControl) ;
					AssignAttri("", false, "AV24TipoControl", AV24TipoControl);
					if ( StringUtil.StrCmp(AV24TipoControl, "S") == 0 )
					{
						GX_msglist.addItem("Debe ingresar el número de teléfono.");
						AV20mal = "S" ;
						AssignAttri("", false, "AV20mal", AV20mal);
					}
					else if ( StringUtil.StrCmp(AV24TipoControl, "A") == 0 )
					{
						AV21msgAvisos += "· No ingresó el número de teléfono <Br>" ;
						AssignAttri("", false, "AV21msgAvisos", AV21msgAvisos);
					}
				}
			}
			if ( ( StringUtil.StrCmp(AV5FunActEgr, "A") == 0 ) || ( StringUtil.StrCmp(AV5FunActEgr, "G") == 0 ) )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10FunCelular)) )
				{
					new pcamoblig(context ).execute(  2, ref  AV24TipoControl) ;
					AssignAttri("", false, "AV24TipoControl", AV24TipoControl);
					if ( StringUtil.StrCmp(AV24TipoControl, "S") == 0 )
					{
						GX_msglist.addItem("Debe ingresar el número de celular.");
						AV20mal = "S" ;
						AssignAttri("", false, "AV20mal", AV20mal);
					}
					else if ( StringUtil.StrCmp(AV24TipoControl, "A") == 0 )
					{
						AV21msgAvisos += "· No ingresó el número de celular <Br>" ;
						AssignAttri("", false, "AV21msgAvisos", AV21msgAvisos);
					}
				}
			}
			if ( ( StringUtil.StrCmp(AV5FunActEgr, "A") == 0 ) || ( StringUtil.StrCmp(AV5FunActEgr, "G") == 0 ) )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15FunEmail)) )
				{
					new pcamoblig(context ).execute(  3, ref  AV24TipoControl) ;
					AssignAttri("", false, "AV24TipoControl", AV24TipoControl);
					if ( StringUtil.StrCmp(AV24TipoControl, "S") == 0 )
					{
						GX_msglist.addItem("Debe ingresar el correo-e.");
						AV20mal = "S" ;
						AssignAttri("", false, "AV20mal", AV20mal);
					}
					else if ( StringUtil.StrCmp(AV24TipoControl, "A") == 0 )
					{
						AV21msgAvisos += "· No ingresó el correo electrónico <Br>" ;
						AssignAttri("", false, "AV21msgAvisos", AV21msgAvisos);
					}
				}
			}
			// Every grid item is checked, even after an item has failed, so the user sees all
			// messages at once. The loop returns early only if S122 or S132 sets returnInSub.
			if ( StringUtil.StrCmp(AV20mal, "N") == 0 )
			{
				AV73GXV15 = 1 ;
				while ( AV73GXV15 <= AV22SDTMantDatPersAdicionales.Count )
				{
					AV23SDTMantDatPersAdicionalesItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV73GXV15));
					S122 ();
					if (returnInSub) return;
					AV73GXV15 = (int)(AV73GXV15+1);
				}
			}
			// When this point is reached with AV20mal still "N", the field checks and the per-item
			// checks have all passed. pparln40 returns a numeric parameter for the given pair of
			// keys into AV49AutenticacionEntraID. The Entra ID path is taken only when that value
			// is 1 and the wrapper reports an active session.
			if ( StringUtil.StrCmp(AV20mal, "N") == 0 )
			{
				GXt_char3 = "GENTEAG";
				GXt_char4 = "AUTENTRAID";
				GXt_int5 = 0;
				new pparln40(context ).execute( ref  GXt_char3, ref  GXt_char4, ref  GXt_int5, ref  AV49AutenticacionEntraID) ;
				AssignAttri("", false, "AV49AutenticacionEntraID", StringUtil.LTrimStr( (decimal)(AV49AutenticacionEntraID), 4, 0));
				if ( AV54v2EntraIdAuthWrapper.hasactiveentraidsession() && ( AV49AutenticacionEntraID == 1 ) )
				{
					// The edited values are copied into an SDT, together with the auth_state
					// cookie. The SDT goes to the web session as XML and the grid collection as
					// JSON. Storing them in the session lets the data outlast the redirect to the
					// login page.
					AV46SDTDatPersonales = new SdtSDTDatPersonales(context);
					AV46SDTDatPersonales.gxTpr_Funcelular = AV10FunCelular;
					AV46SDTDatPersonales.gxTpr_Funcp = AV11FunCP;
					AV46SDTDatPersonales.gxTpr_Fundepto = AV12FunDepto;
					AV46SDTDatPersonales.gxTpr_Fundomici1 = AV13FunDomici1;
					AV46SDTDatPersonales.gxTpr_Fundomici2 = AV14FunDomici2;
					AV46SDTDatPersonales.gxTpr_Funemail = AV15FunEmail;
					AV46SDTDatPersonales.gxTpr_Funemailinst = AV45FunEmailInst;
					AV46SDTDatPersonales.gxTpr_Funfecultactdatpers = AV8FunFecUltActDatPers;
					AV46SDTDatPersonales.gxTpr_Funlocalidad = AV16FunLocalidad;
					AV46SDTDatPersonales.gxTpr_Funnrocalle = AV17FunNroCalle;
					AV46SDTDatPersonales.gxTpr_Funnrodepto = AV18FunNroDepto;
					AV46SDTDatPersonales.gxTpr_Funtelef = AV19FunTelef;
					AV47state = context.GetCookie( "auth_state");
					AV46SDTDatPersonales.gxTpr_Compruebacambio = AV47state;
					AV44WebSession.Set("SDTDatPErsonales", AV46SDTDatPersonales.ToXml(false, true, "", ""));
					AV44WebSession.Set("SDTMantDatPersAdicionales", AV22SDTMantDatPersAdicionales.ToJSonString(false));
					GXt_char4 = AV50json;
					new obtenerjsonazurepkcee(context ).execute( out  GXt_char4) ;
					AV50json = GXt_char4;
					AV52SessionId = "";
					// The session id comes from the SAICOAGEIDCK_SI cookie. When that cookie is
					// blank, a new GUID is used so that loginentra always gets a non-empty id.
					AV52SessionId = context.GetCookie( "SAICOAGEIDCK_SI");
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV52SessionId)) )
					{
						AV52SessionId = Guid.NewGuid( ).ToString();
					}
					AV51LoginUrl = AV54v2EntraIdAuthWrapper.loginentra( AV52SessionId,  AV50json);
					// A non-empty URL means the browser is redirected. An empty URL means no login
					// is taking place, so the two stashed session entries are removed and no stale
					// copy is left behind.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV51LoginUrl)) )
					{
						CallWebObject(formatLink(AV51LoginUrl) );
						context.wjLocDisableFrm = 0;
					}
					else
					{
						AV44WebSession.Remove("SDTDatPErsonales");
						AV44WebSession.Remove("SDTMantDatPersAdicionales");
					}
				}
				else
				{
					// PideContraFun is set to "S" and the login-attempt counter is cleared before
					// the password popup opens. The popup returns into AV39CambiaDatos. Setting
					// AV43refresh to "CambiaDatos" and forcing an Ajax refresh leads into E143M2,
					// which saves only if the popup left "S".
					AV44WebSession.Set("PideContraFun", "S");
					AV44WebSession.Remove("IntentosLoginManDatPersonales");
					// The GX_SESSION_ID cookie carries the per-session key that encrypts popup
					// URLs. If the cookie is missing, it is created from the encryption key
					// encrypted with the server key. It is then decrypted into GXKey. The target
					// URL plus a 6-character checksum is encrypted with GXKey and appended as the
					// query string.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
					{
						gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
					}
					GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
					GXEncryptionTmp = "pidecontrafun.aspx"+UrlEncode(StringUtil.RTrim(""));
					context.PopUp(formatLink("pidecontrafun.aspx") + "?" + UriEncrypt64(GXEncryptionTmp +Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV39CambiaDatos"});
					AV43refresh = "CambiaDatos";
					AssignAttri("", false, "AV43refresh", AV43refresh);
					context.DoAjaxRefresh();
				}
			}
			// The collection and current item are pushed into the Ajax response. Before the grid
			// is refreshed, the row index is saved. Afterwards it is restored and rebuilt as a
			// 4-digit zero-padded string, so 7 becomes "0007". SubsflControlProps_772 then
			// re-targets the row controls to that restored index.
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV23SDTMantDatPersAdicionalesItem", AV23SDTMantDatPersAdicionalesItem);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV22SDTMantDatPersAdicionales", AV22SDTMantDatPersAdicionales);
			nGXsfl_77_bak_idx = nGXsfl_77_idx;
			gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
			nGXsfl_77_idx = nGXsfl_77_bak_idx;
			sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
			SubsflControlProps_772( ) ;
		}

		protected void E143M2( )
		{
			/* Refresh Routine */
			if ( gx_refresh_fired )
			{
				return  ;
			}
			gx_refresh_fired = true;
			returnInSub = false ;
			// The save runs only when the password popup has set AV39CambiaDatos to "S" and E113M2
			// has set AV43refresh to "CambiaDatos".
			if ( StringUtil.StrCmp(AV43refresh, "CambiaDatos") == 0 )
			{
				if ( StringUtil.StrCmp(AV39CambiaDatos, "S") == 0 )
				{
					// The update date is the server date, shown as "99/99/99". Its signed token
					// goes into a hidden field so the posted value can be checked against
					// tampering.
					AV8FunFecUltActDatPers = DateTimeUtil.ServerDate( context, pr_default);
					AssignAttri("", false, "AV8FunFecUltActDatPers", context.localUtil.Format(AV8FunFecUltActDatPers, "99/99/99"));
					GxWebStd.gx_hidden_field( context, "gxhash_vFUNFECULTACTDATPERS", GetSecureSignedToken( "", AV8FunFecUltActDatPers, context));
					// FunEmailInst is read from the session and then removed, so the value is used
					// for one save only.
					AV45FunEmailInst = AV44WebSession.Get("FunEmailInst");
					AssignAttri("", false, "AV45FunEmailInst", AV45FunEmailInst);
					AV44WebSession.Remove("FunEmailInst");
					// lgdatpersonales is called with "G" and all the contact values by ref. Their
					// values after the call are pushed back to the page, and AV5FunActEgr is
					// refreshed through the out parameter. The grid collection is also passed by
					// ref.
					new lgdatpersonales(context ).execute(  "G",  AV40FunId,  AV8FunFecUltActDatPers, ref  AV10FunCelular, ref  AV11FunCP, ref  AV12FunDepto, ref  AV13FunDomici1, ref  AV14FunDomici2, ref  AV15FunEmail, ref  AV45FunEmailInst, ref  AV16FunLocalidad, ref  AV17FunNroCalle, ref  AV18FunNroDepto, ref  AV19FunTelef, ref  AV22SDTMantDatPersAdicionales, out  AV5FunActEgr) ;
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
					// S112 compares the reloaded values with the Aud* snapshot and writes an audit
					// entry. Its return is checked before the warnings popup is shown.
					S112 ();
					if (returnInSub) return;
					// Warnings gathered in E113M2 are shown in msgboxpop.aspx after a successful
					// save. The URL is built with the same GX_SESSION_ID key scheme used for the
					// password popup.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21msgAvisos)) )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
						{
							gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
						}
						GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
						GXEncryptionTmp = "msgboxpop.aspx"+UrlEncode(StringUtil.RTrim("Avisos")) + "," + UrlEncode(StringUtil.RTrim(AV21msgAvisos));
						context.PopUp(formatLink("msgboxpop.aspx") + "?" + UriEncrypt64(GXEncryptionTmp +Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
					}
					GX_msglist.addItem("Se han guardado los datos correctamente.");
					// Both flags are cleared so the next refresh does not save again.
					AV43refresh = "";
					AssignAttri("", false, "AV43refresh", AV43refresh);
					AV39CambiaDatos = "";
					AssignAttri("", false, "AV39CambiaDatos", AV39CambiaDatos);
				}
			}
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV22SDTMantDatPersAdicionales", AV22SDTMantDatPersAdicionales);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV23SDTMantDatPersAdicionalesItem", AV23SDTMantDatPersAdicionalesItem);
		}

		protected void S122( )
		{
			/* 'VALIDA' Routine */
			returnInSub = false ;
			// The raw value is normalized into AV7FunAValor by type. "CH" values, and "AN" values
			// with Funamayusculas "S", are uppercased. "FE" values are parsed with date format 2
			// and reformatted as "99/99/99" when valid. An unparsable date yields
			// DateTime.MinValue, so the raw text is kept. Every other type keeps its raw text.
			if ( ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "CH") == 0 ) || ( ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "AN") == 0 ) && ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funamayusculas, "S") == 0 ) ) )
			{
				AV7FunAValor = StringUtil.Upper( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor);
				AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
			}
			else if ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "FE") == 0 )
			{
				AV25fechaAux = context.localUtil.CToD( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor, 2);
				if ( ! (DateTime.MinValue==AV25fechaAux) )
				{
					AV7FunAValor = context.localUtil.Format( AV25fechaAux, "99/99/99");
					AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
				}
				else
				{
					AV7FunAValor = AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor;
				}
			}
			else
			{
				AV7FunAValor = AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor;
				AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
			}
			Gx_msg = "";
			// pvalfunavalor checks the normalized value against the item's type, required flag,
			// length, decimals and validation. Any message it returns becomes an error prefixed by
			// the item's description, for example "-Description- message", and sets AV20mal to
			// "S".
			new pvalfunavalor(context ).execute(  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funaobligatorio,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funalongitud,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadecimales,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadescripcion,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalidacion,  AV7FunAValor, out  Gx_msg) ;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Gx_msg)) )
			{
				GX_msglist.addItem("-"+StringUtil.Trim( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadescripcion)+"- "+Gx_msg);
				AV20mal = "S" ;
				AssignAttri("", false, "AV20mal", AV20mal);
			}
			// Numeric reformatting happens only while no error has been recorded. A failure in an
			// earlier item therefore also skips this step for later items. A comma is replaced by
			// a dot before parsing, so "12,5" becomes 12.5. pedfunavaln then formats the number
			// with the item's decimals.
			if ( StringUtil.StrCmp(AV20mal, "N") == 0 )
			{
				if ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "NU") == 0 )
				{
					AV6FunAValN = NumberUtil.Val( StringUtil.StringReplace( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor, ",", "."), ".");
					new pedfunavaln(context ).execute(  AV6FunAValN,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadecimales, out  AV7FunAValor) ;
					AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
				}
			}
			// Coded items with a non-empty value are also checked against their lookup table in
			// S132. Empty coded values skip this check.
			if ( ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funacod, "S") == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor)) )
			{
				S132 ();
				if (returnInSub) return;
			}
		}

		protected void S112( )
		{
			/* 'IFAUDITORIA' Routine */
			returnInSub = false ;
			// AV36Auditoria gathers one "label = value, " entry for each field whose current value
			// differs from its Aud* snapshot. The two address lines are compared together and
			// logged as one entry. The postal code is compared as a number and written through Str
			// with 8 digits, then trimmed.
			AV36Auditoria = "";
			if ( StringUtil.StrCmp(AV31AudFunTelef, AV19FunTelef) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Teléfono = " + AV19FunTelef + ", ";
			}
			if ( StringUtil.StrCmp(AV26AudFunCelular, AV10FunCelular) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Celular = " + AV10FunCelular + ", ";
			}
			if ( ( StringUtil.StrCmp(AV29AudFunDomici1, AV13FunDomici1) != 0 ) || ( StringUtil.StrCmp(AV35AudFunDomici2, AV14FunDomici2) != 0 ) )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-calle = " + AV13FunDomici1 + " " + AV14FunDomici2 + ", ";
			}
			if ( StringUtil.StrCmp(AV33AudFunNroCalle, AV17FunNroCalle) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-nº puerta = " + StringUtil.Trim( AV17FunNroCalle) + ", ";
			}
			if ( StringUtil.StrCmp(AV32AudFunNroDepto, AV18FunNroDepto) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-apto = " + AV18FunNroDepto + ", ";
			}
			if ( StringUtil.StrCmp(AV34AudFunLocalidad, AV16FunLocalidad) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-localidad = " + AV16FunLocalidad + ", ";
			}
			if ( StringUtil.StrCmp(AV28AudFunDepto, AV12FunDepto) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-departamento = " + AV12FunDepto + ", ";
			}
			if ( AV27AudFunCP != AV11FunCP )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-código postal = " + StringUtil.Trim( StringUtil.Str( (decimal)(AV11FunCP), 8, 0)) + ", ";
			}
			if ( StringUtil.StrCmp(AV30AudFunEmail, AV15FunEmail) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Correo-e = " + AV15FunEmail + ", ";
			}
			AV75GXV16 = 1;
			// Grid items count as changed when Funavalor differs from Funavalorant. Each changed
			// item is logged with its description as the label.
			while ( AV75GXV16 <= AV22SDTMantDatPersAdicionales.Count )
			{
				AV23SDTMantDatPersAdicionalesItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV75GXV16));
				if ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor, AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalorant) != 0 )
				{
					AV36Auditoria = AV36Auditoria + AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadescripcion + " = " + AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor + ", ";
				}
				AV75GXV16 = (int)(AV75GXV16+1);
			}
			// The log call happens only when something changed. The final character is dropped
			// from the accumulated text and a fixed prefix is added. For example, a changed phone
			// gives the prefix followed by "Teléfono = <value>,". The text is sent to pauditoriaw
			// with the code 25.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV36Auditoria)) )
			{
				AV36Auditoria = "Modificación de datos personales (autogestión): " + StringUtil.Substring( AV36Auditoria, 1, StringUtil.Len( AV36Auditoria) - 1);
				GXt_int5 = 25;
				new pauditoriaw(context ).execute( ref  GXt_int5, ref  AV36Auditoria) ;
			}
		}

		protected void S132( )
		{
			/* 'VALIDATABLAASOCIADAAID' Routine */
			returnInSub = false ;
			// AV76GXLvl327 stays 0 unless cursor H003M2 returns at least one row for the item's
			// Funaid and Funavalor. The loop stops after the first row, because only the row's
			// existence matters.
			AV76GXLvl327 = 0;
			/* Using cursor H003M2 */
			pr_default.execute(0, new Object[] {AV23SDTMantDatPersAdicionalesItem.gxTpr_Funaid, AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1293AtrCCod = H003M2_A1293AtrCCod[0];
				A1205FunAId = H003M2_A1205FunAId[0];
				AV76GXLvl327 = 1;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			pr_default.close(0);
			// If no row matches, the value is rejected: AV20mal is set to "S", an error message is
			// added, and AV43refresh is cleared.
			if ( AV76GXLvl327 == 0 )
			{
				AV20mal = "S" ;
				AssignAttri("", false, "AV20mal", AV20mal);
				GX_msglist.addItem("El valor "+AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor+" no es válido");
				AV43refresh = "" ;
				AssignAttri("", false, "AV43refresh", AV43refresh);
			}
		}

		protected void E153M2( )
		{
			/* Grid1_Popup Routine */
			AV57GXV1 = (int)(nGXsfl_77_idx+GRID1_nFirstRecordOnPage);
			if ( ( AV57GXV1 > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) )
			{
				AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
			}
			returnInSub = false ;
			// Only coded items ("S") open selfunatribcod.aspx. The item's Funaid is passed in the
			// encrypted query, and the popup returns into the grid variables GXV2 and GXV4. Other
			// items get a message instead, and AV43refresh is cleared.
			if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funacod, "S") == 0 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				GXEncryptionTmp = "selfunatribcod.aspx"+UrlEncode(StringUtil.LTrimStr( (decimal)(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funaid), 4, 0)) + "," + UrlEncode(StringUtil.RTrim(""));
				context.PopUp(formatLink("selfunatribcod.aspx") + "?" + UriEncrypt64(GXEncryptionTmp +Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"GXV2","GXV4"});
				context.DoAjaxRefresh();
			}
			else
			{
				GX_msglist.addItem("No corresponde desplegar la lista de selección para este dato");
				AV43refresh = "" ;
				AssignAttri("", false, "AV43refresh", AV43refresh);
			}
			// The grid refresh here follows the same save-and-restore of the row index as in
			// E113M2. The current item is sent last, after the refresh.
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV22SDTMantDatPersAdicionales", AV22SDTMantDatPersAdicionales);
			nGXsfl_77_bak_idx = nGXsfl_77_idx;
			gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
			nGXsfl_77_idx = nGXsfl_77_bak_idx;
			sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
			SubsflControlProps_772( ) ;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV23SDTMantDatPersAdicionalesItem", AV23SDTMantDatPersAdicionalesItem);
		}

	}

}
