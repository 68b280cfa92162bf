/*
 * Loads an SdtSDT_Datos_Conexion object from the XML held in the web session under the key
 * "datos_conexion" and returns it to the caller. The caller can use execute, which fills an out
 * parameter, or executeUdp, which returns the object. It can also use executeSubmit, which runs
 * the load on a separate instance on a thread-pool worker. Each path creates a new object and
 * calls initialize to bind the current session, then executePrivate parses the XML and calls
 * cleanup.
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
	public class get_sdt_datos_conexion : GXProcedure
	{
		/// <summary>
		/// Used when another program calls this one: it shares the caller's context, and IsMain
		/// false keeps cleanup from closing that context's connections.
		/// </summary>
		public get_sdt_datos_conexion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Entry point when run on its own: it builds its own context and data stores, so cleanup
		/// closes its connections.
		/// </summary>
		public get_sdt_datos_conexion( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public override void initialize( )
		{
			AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
			AV9Session = context.GetSession();
			context.Gx_err = 0;
		}

		public void execute( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			this.AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
			// initialize replaces the object created just above and also takes the session, so it
			// must run before executePrivate reads from it.
			initialize();
			executePrivate();
			aP0_SDT_Datos_Conexion=this.AV8SDT_Datos_Conexion;
		}

		public SdtSDT_Datos_Conexion executeUdp( )
		{
			execute(out aP0_SDT_Datos_Conexion);
			return AV8SDT_Datos_Conexion ;
		}

		public void executeSubmit( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			get_sdt_datos_conexion objget_sdt_datos_conexion;
			objget_sdt_datos_conexion = new get_sdt_datos_conexion();
			objget_sdt_datos_conexion.AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
			objget_sdt_datos_conexion.context.SetSubmitInitialConfig(context);
			objget_sdt_datos_conexion.initialize();
			// The worker receives the separately initialized instance; executePrivateCatch logs
			// any exception and rethrows it on that thread.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objget_sdt_datos_conexion);
			aP0_SDT_Datos_Conexion=this.AV8SDT_Datos_Conexion;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((get_sdt_datos_conexion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Whatever string the session holds under this key is parsed directly, with no check
			// for a missing entry.
			AV8SDT_Datos_Conexion.FromXml(AV9Session.Get("datos_conexion"), null, "", "");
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

		private IGxSession AV9Session ;
		private SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion ;
		private SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
	}

}
