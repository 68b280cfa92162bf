/*
 * Two grid event handlers on the personal-data maintenance page work over the
 * additional-attributes collection AV22SDTMantDatPersAdicionales. E173M2 walks every item. For
 * items whose code is "S" it fills the description through pgetatrcdes; for others it clears it,
 * toggling the selector column to match, and emits the rows that fall on the current page. E163M2
 * handles a single row: it selects the matching item, clears its description when its value is
 * blank, sends the collection back in the Ajax response and re-runs the grid refresh.
 */
using GeneXus.Http;
using GeneXus.Utils;
using System;
using System.Web.SessionState;
namespace GeneXus.Programs {
	public partial class mantdatpersonales : GXDataArea, IRequiresSessionState
	{
		protected void E163M2( )
		{
			// Row index plus the page's first record gives the 1-based collection position; for
			// example, row 3 on a page starting at record 10 selects item 13.
			AV57GXV1 = (int)(nGXsfl_77_idx+GRID1_nFirstRecordOnPage);
			// An out-of-range position leaves CurrentItem as it was, so the blank-value check
			// below reads the previously current item.
			if ( ( AV57GXV1 > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV57GXV1 ) )
			{
				AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
			}
			returnInSub = false;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funavalor)) )
			{
				((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Atrcdes = "";
			}
			AV43refresh = "";
			AssignAttri("", false, "AV43refresh", AV43refresh);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV22SDTMantDatPersAdicionales", AV22SDTMantDatPersAdicionales);
			// The refresh call can move nGXsfl_77_idx, so it is saved here, restored afterwards
			// and re-padded to four digits (7 becomes "0007").
			nGXsfl_77_bak_idx = nGXsfl_77_idx;
			gxgrGrid1_refresh( subGrid1_Rows, AV43refresh, AV39CambiaDatos, AV40FunId, AV10FunCelular, AV11FunCP, AV12FunDepto, AV13FunDomici1, AV14FunDomici2, AV15FunEmail, AV16FunLocalidad, AV17FunNroCalle, AV18FunNroDepto, AV19FunTelef, AV22SDTMantDatPersAdicionales, AV21msgAvisos, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail, AV53selValAtrCod, AV5FunActEgr, AV8FunFecUltActDatPers, AV45FunEmailInst) ;
			nGXsfl_77_idx = nGXsfl_77_bak_idx;
			sGXsfl_77_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_77_idx), 4, 0), 4, "0");
			SubsflControlProps_772( ) ;
		}

		private void E173M2( )
		{
			returnInSub = false;
			AV57GXV1 = 1;
			while ( AV57GXV1 <= AV22SDTMantDatPersAdicionales.Count )
			{
				AV22SDTMantDatPersAdicionales.CurrentItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.Item(AV57GXV1));
				if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funacod, "S") == 0 )
				{
					GXt_char4 = "";
					new pgetatrcdes(context ).execute(  ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funaid,  ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funavalor, out  GXt_char4) ;
					((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Atrcdes = GXt_char4;
					edtavSelvalatrcod_Visible = 1;
				}
				else
				{
					((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Atrcdes = "";
					edtavSelvalatrcod_Visible = 0;
				}
				if ( wbStart != -1 )
				{
					wbStart = 77;
				}
				// A row is sent when it lies inside the current page window, or on any record once
				// the last page is reached.
				if ( ( subGrid1_Islastpage == 1 ) || ( GRID1_nCurrentRecord >= GRID1_nFirstRecordOnPage ) && ( GRID1_nCurrentRecord < GRID1_nFirstRecordOnPage + subGrid1_fnc_Recordsperpage( ) ) )
				{
					sendrow_772( ) ;
					GRID1_nEOF = 0;
					GxWebStd.gx_hidden_field( context, "GRID1_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nEOF), 1, 0, ".", "")));
					// GRID1_nEOF becomes 1 when the next record would reach the total record
					// count.
					if ( GRID1_nCurrentRecord + 1 >= subGrid1_fnc_Recordcount( ) )
					{
						GRID1_nEOF = 1;
						GxWebStd.gx_hidden_field( context, "GRID1_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID1_nEOF), 1, 0, ".", "")));
					}
				}
				// The counter advances for every item, sent or not, keeping page offsets aligned
				// with collection positions.
				GRID1_nCurrentRecord = (long)(GRID1_nCurrentRecord+1);
				if ( isFullAjaxMode( ) && ! bGXsfl_77_Refreshing )
				{
					context.DoAjaxLoad(77, Grid1Row);
				}
				AV57GXV1 = (int)(AV57GXV1+1);
			}
		}
	}
}
