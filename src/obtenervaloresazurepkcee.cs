/*
 * Returns one configuration string chosen by a filter name. It reads a file name from
 * leeconfiguraentraid under the key "nombreArchivoAzure". It builds a path from the
 * getpathapplication result, that name and ".json", then loads the file into an
 * SdtAzureAdSettingsPKCE object. If the load succeeds, the ProcessUri, LogoutUri and RedirectUri
 * filters append a page name to the request's BaseURL. The ClientId, TenantId, Instance and
 * ClientSecret filters pass the matching stored field through pdecryp64entraid. An unmatched
 * filter or a failed load leaves the result empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Web.UI.WebControls;
using GeneXus.Application;
using GeneXus.Http;
using System.Web.UI.HtmlControls;
using System.Threading;
using GeneXus.Programs;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Security;
using GeneXus.Web.Security;
namespace GeneXus.Programs
{
	public class obtenervaloresazurepkcee : GXProcedure
	{
		/// <summary>
		/// Shares the caller's context; IsMain false stops cleanup from closing the caller's
		/// connections.
		/// </summary>
		public obtenervaloresazurepkcee( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public obtenervaloresazurepkcee( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public override void initialize( )
		{
			AV18campo = "";
			AV20nombreArchivo = "";
			AV16path = "";
			// The file object only gets its Source path in executePrivate, after the full path is
			// built.
			AV9File = new GxFile(context.GetPhysicalPath());
			AV22AzureAdSettingsPKCE = new SdtAzureAdSettingsPKCE(context);
			// Wraps the current request; only its BaseURL is read, to build the three URI results.
			AV23httpRequest = new GxHttpRequest( context);
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		/// <summary>
		/// aP0_filtro must match one of the seven names exactly, or aP1_campo comes back empty.
		/// </summary>
		public void execute( string aP0_filtro ,
							 out string aP1_campo )
		{
			this.AV17filtro = aP0_filtro;
			this.AV18campo = "" ;
			initialize();
			executePrivate();
			aP1_campo=this.AV18campo;
		}

		public string executeUdp( string aP0_filtro )
		{
			execute(aP0_filtro, out aP1_campo);
			return AV18campo ;
		}

		public void executeSubmit( string aP0_filtro ,
								   out string aP1_campo )
		{
			obtenervaloresazurepkcee objobtenervaloresazurepkcee;
			objobtenervaloresazurepkcee = new obtenervaloresazurepkcee();
			objobtenervaloresazurepkcee.AV17filtro = aP0_filtro;
			objobtenervaloresazurepkcee.AV18campo = "" ;
			objobtenervaloresazurepkcee.context.SetSubmitInitialConfig(context);
			objobtenervaloresazurepkcee.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objobtenervaloresazurepkcee);
			aP1_campo=this.AV18campo;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((obtenervaloresazurepkcee)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Exceptions from the background run are logged under "PlanCapacitacion" and
				// rethrown on the worker thread.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Reset here so that every branch which sets nothing returns an empty string.
			AV18campo = "" ;
			new GeneXus.Programs.leeconfiguraentraid(context ).execute( "nombreArchivoAzure", out  AV20nombreArchivo, out  AV21retN) ;
			GXt_char1 = AV16path;
			new GeneXus.Programs.getpathapplication(context ).execute( out  GXt_char1) ;
			// No separator is inserted between the pieces. For example, an application path
			// "C:\app\" and a name "cfg" give "C:\app\cfg.json", so the application path must end
			// with a separator.
			AV16path = GXt_char1 + AV20nombreArchivo + ".json";
			AV9File.Source = AV16path;
			// If reading or parsing the JSON fails, no branch runs and the result stays empty.
			AV13isOk = AV22AzureAdSettingsPKCE.FromJSonFile(AV9File, null) ;
			if ( AV13isOk )
			{
				// The filters are tested in order against fixed names, and the first exact match
				// sets the result.
				if ( StringUtil.StrCmp(AV17filtro, "ProcessUri") == 0 )
				{
					// The page name is appended directly, so the result is only well formed if
					// BaseURL ends with a slash.
					AV18campo = AV23httpRequest.BaseURL + "process_tokenpkcee.aspx";
				}
				else if ( StringUtil.StrCmp(AV17filtro, "LogoutUri") == 0 )
				{
					AV18campo = AV23httpRequest.BaseURL + "fennovan.aspx";
				}
				else if ( StringUtil.StrCmp(AV17filtro, "RedirectUri") == 0 )
				{
					AV18campo = AV23httpRequest.BaseURL + "puenteauthpkcee.aspx";
				}
				else if ( StringUtil.StrCmp(AV17filtro, "ClientId") == 0 )
				{
					GXt_char1 = AV18campo;
					// GXt_char1 is preloaded with the current, still empty result before the call
					// overwrites it through its out parameter.
					new GeneXus.Programs.pdecryp64entraid(context ).execute( AV22AzureAdSettingsPKCE.gxTpr_Clientid, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
				else if ( StringUtil.StrCmp(AV17filtro, "TenantId") == 0 )
				{
					GXt_char1 = AV18campo;
					new GeneXus.Programs.pdecryp64entraid(context ).execute( AV22AzureAdSettingsPKCE.gxTpr_Tenantid, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
				else if ( StringUtil.StrCmp(AV17filtro, "Instance") == 0 )
				{
					GXt_char1 = AV18campo;
					new GeneXus.Programs.pdecryp64entraid(context ).execute( AV22AzureAdSettingsPKCE.gxTpr_Instance, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
				else if ( StringUtil.StrCmp(AV17filtro, "ClientSecret") == 0 )
				{
					GXt_char1 = AV18campo;
					new GeneXus.Programs.pdecryp64entraid(context ).execute( AV22AzureAdSettingsPKCE.gxTpr_Clientsecret, out  GXt_char1) ;
					AV18campo = GXt_char1;
				}
			}
			// Runs whether or not the file loaded, so connections are closed on every path.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if (IsMain)
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		private short AV21retN ;
		private string AV18campo ;
		private string AV17filtro ;
		private string AV16path ;
		/// <summary>
		/// Scratch variable reused, first for the application path and then for each value returned
		/// by pdecryp64entraid.
		/// </summary>
		private string GXt_char1 ;
		private bool AV13isOk ;
		private string AV20nombreArchivo ;
		private string aP1_campo ;
		private SdtAzureAdSettingsPKCE AV22AzureAdSettingsPKCE ;
		private GeneXus.Http.Server.GxHttpRequest AV23httpRequest ;
		private GxFile AV9File ;
	}

}
