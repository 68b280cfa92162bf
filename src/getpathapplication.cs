/*
 * Returns the directory the current application domain was loaded from, either through an out
 * parameter or as the return value of executeUdp. Each call runs initialize, then executePrivate,
 * which reads AppDomain.CurrentDomain.BaseDirectory into AV8Path and then runs cleanup. execute
 * copies AV8Path to the caller afterwards.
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
	public class getpathapplication : GXProcedure
	{
		/// <summary>
		/// Runs on the caller's context. IsMain is false, so cleanup leaves that context's
		/// connections open for the caller.
		/// </summary>
		public getpathapplication( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Used on its own, the procedure builds and owns a new context, so cleanup closes that
		/// context's connections.
		/// </summary>
		public getpathapplication( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public override void initialize( )
		{
			AV8Path = "";
			context.Gx_err = 0;
		}

		public void execute( out string aP0_Path )
		{
			this.AV8Path = "" ;
			initialize();
			executePrivate();
			aP0_Path=this.AV8Path;
		}

		public string executeUdp( )
		{
			execute(out aP0_Path);
			return AV8Path ;
		}

		/// <summary>
		/// A fresh instance does the work on a thread pool thread with the caller's culture. The
		/// work is queued, not awaited, before this method returns.
		/// </summary>
		public void executeSubmit( out string aP0_Path )
		{
			getpathapplication objgetpathapplication;
			objgetpathapplication = new getpathapplication();
			objgetpathapplication.AV8Path = "" ;
			objgetpathapplication.context.SetSubmitInitialConfig(context);
			objgetpathapplication.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgetpathapplication);
			aP0_Path=this.AV8Path;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getpathapplication)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Any failure is written to the event log under this source name and then
				// rethrown.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV8Path = System.AppDomain.CurrentDomain.BaseDirectory ;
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

		private string AV8Path ;
		private string aP0_Path ;
	}

}
