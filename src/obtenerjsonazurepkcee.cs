/*
 * Builds a JSON settings object for a sign-in flow and returns it as a trimmed string.
 * executePrivate fills an SdtAzureAdSettingsPKCE in several steps: four values are looked up by
 * key through obtenervaloresazurepkcee, and three URIs are the current request's base URL plus a
 * page name. The logs flag comes from leeconfiguraentraid, and the force-login flag depends on the
 * web session. initialize must run first, because it creates the request and session objects that
 * executePrivate reads.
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
	public class obtenerjsonazurepkcee : GXProcedure
	{
		public obtenerjsonazurepkcee( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public obtenerjsonazurepkcee( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public override void initialize( )
		{
			AV11json = "";
			AV10AzureAdSettings = new SdtAzureAdSettingsPKCE(context);
			AV12httpRequest = new GxHttpRequest( context);
			GXt_char1 = "";
			AV13logsActivos = "";
			// The session is captured here and read only in executePrivate, where it decides the
			// force-login flag.
			AV15webSession = context.GetSession();
			context.Gx_err = 0;
		}

		public void execute( out string aP0_json )
		{
			this.AV11json = "" ;
			initialize();
			executePrivate();
			aP0_json=this.AV11json;
		}

		public string executeUdp( )
		{
			execute(out aP0_json);
			return AV11json ;
		}

		public void executeSubmit( out string aP0_json )
		{
			obtenerjsonazurepkcee objobtenerjsonazurepkcee;
			objobtenerjsonazurepkcee = new obtenerjsonazurepkcee();
			objobtenerjsonazurepkcee.AV11json = "" ;
			objobtenerjsonazurepkcee.context.SetSubmitInitialConfig(context);
			objobtenerjsonazurepkcee.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objobtenerjsonazurepkcee);
			aP0_json=this.AV11json;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((obtenerjsonazurepkcee)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Failures from the background run are logged to the event log and rethrown.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// A new settings object is created on every run, so values from an earlier run on the
			// same instance do not carry over.
			AV10AzureAdSettings = new SdtAzureAdSettingsPKCE(context);
			GXt_char1 = "";
			// Each key's value comes back through GXt_char1 and is copied into the matching
			// property before the next lookup reuses that variable.
			new GeneXus.Programs.obtenervaloresazurepkcee(context ).execute( "ClientId", out  GXt_char1) ;
			AV10AzureAdSettings.gxTpr_Clientid = GXt_char1;
			GXt_char1 = "";
			new GeneXus.Programs.obtenervaloresazurepkcee(context ).execute( "TenantId", out  GXt_char1) ;
			AV10AzureAdSettings.gxTpr_Tenantid = GXt_char1;
			// Each of the three URIs is the request's BaseURL with a page name appended as it
			// stands; no separator is added between them.
			AV10AzureAdSettings.gxTpr_Redirecturi = AV12httpRequest.BaseURL + "puenteauthpkcee.aspx";
			AV10AzureAdSettings.gxTpr_Processuri = AV12httpRequest.BaseURL + "process_tokenpkcee.aspx";
			AV10AzureAdSettings.gxTpr_Logouturi = AV12httpRequest.BaseURL + "fennovan.aspx";
			GXt_char1 = "";
			new GeneXus.Programs.obtenervaloresazurepkcee(context ).execute( "Instance", out  GXt_char1) ;
			AV10AzureAdSettings.gxTpr_Instance = GXt_char1;
			GXt_char1 = "";
			new GeneXus.Programs.obtenervaloresazurepkcee(context ).execute( "ClientSecret", out  GXt_char1) ;
			AV10AzureAdSettings.gxTpr_Clientsecret = GXt_char1;
			AV13logsActivos = "N";
			new GeneXus.Programs.leeconfiguraentraid(context ).execute( "logsActivos", out  AV13logsActivos, out  AV14retN) ;
			AV10AzureAdSettings.gxTpr_Logsactivos = AV13logsActivos;
			// Force login is "S" when the session holds a non-blank SDTDatPErsonales entry. A
			// missing, empty or all-space value gives "N".
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15webSession.Get("SDTDatPErsonales"))) )
			{
				AV10AzureAdSettings.gxTpr_Forzarlogin = "S";
			}
			else
			{
				AV10AzureAdSettings.gxTpr_Forzarlogin = "N";
			}
			// The filled object is serialized and its surrounding spaces trimmed before execute
			// returns it.
			AV11json = StringUtil.Trim( AV10AzureAdSettings.ToJSonString(false, true));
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

		private short AV14retN ;
		private string GXt_char1 ;
		private string AV11json ;
		private string AV13logsActivos ;
		private IGxSession AV15webSession ;
		private string aP0_json ;
		private GeneXus.Http.Server.GxHttpRequest AV12httpRequest ;
		private SdtAzureAdSettingsPKCE AV10AzureAdSettings ;
	}

}
