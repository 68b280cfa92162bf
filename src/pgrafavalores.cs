/*
 * Saves or removes one attribute value in the FunAtrVa table, keyed by FunId, FunAL and FunAId.
 * When the given value is non-blank, executePrivate parses it by type into a number or a date. It
 * then tries an UPDATE and, if no row matched, INSERTs the key with all three value columns. When
 * the value is blank, it selects the matching rows under an update lock and deletes them one by
 * one. pgrafavalores__default defines the four cursors, indexed 0 to 3, that pr_default runs, and
 * builds the select's WHERE clause from the non-zero key parts.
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
	public class pgrafavalores : GXProcedure
	{
		/// <summary>
		/// All three data stores come from the caller's context. IsMain is false, so closing its
		/// connections is left to the caller.
		/// </summary>
		public pgrafavalores( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public pgrafavalores( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public override void initialize( )
		{
			AV10FunAValF = DateTime.MinValue;
			A1209FunAValF = DateTime.MinValue;
			A1208FunAValor = "";
			Gx_emsg = "";
			scmdbuf = "";
			P005D4_A1205FunAId = new short[1] ;
			P005D4_A82FunAL = new short[1] ;
			P005D4_A81FunId = new int[1] ;
			P005D4_A1208FunAValor = new string[] {""} ;
			// The provider gets one buffer group per cursor index. Only index 2, the select, has
			// output buffers, and getResults fills exactly these four single-element arrays on
			// each row read.
			pr_default = new DataStoreProvider(context, new pgrafavalores__default(),
				new Object[][]{
					new Object[]{
					}
					, new Object[]{
					}
					, new Object[]{
					P005D4_A1205FunAId, P005D4_A82FunAL, P005D4_A81FunId, P005D4_A1208FunAValor
					}
					, new Object[]{
					}
				}
			);
			context.Gx_err = 0;
		}

		public void execute( int aP0_FunId ,
							 short aP1_FunAl ,
							 short aP2_FunAId ,
							 string aP3_FunATipo ,
							 string aP4_FunAValor )
		{
			this.AV12FunId = aP0_FunId;
			this.AV13FunAl = aP1_FunAl;
			this.AV14FunAId = aP2_FunAId;
			this.AV9FunATipo = aP3_FunATipo;
			this.AV8FunAValor = aP4_FunAValor;
			initialize();
			executePrivate();
		}

		public void executeSubmit( int aP0_FunId ,
								   short aP1_FunAl ,
								   short aP2_FunAId ,
								   string aP3_FunATipo ,
								   string aP4_FunAValor )
		{
			pgrafavalores objpgrafavalores;
			objpgrafavalores = new pgrafavalores();
			objpgrafavalores.AV12FunId = aP0_FunId;
			objpgrafavalores.AV13FunAl = aP1_FunAl;
			objpgrafavalores.AV14FunAId = aP2_FunAId;
			objpgrafavalores.AV9FunATipo = aP3_FunATipo;
			objpgrafavalores.AV8FunAValor = aP4_FunAValor;
			objpgrafavalores.context.SetSubmitInitialConfig(context);
			objpgrafavalores.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpgrafavalores);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pgrafavalores)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The text value is always stored as given in FunAValor. For type "NU" it is also
			// parsed as a number and for "FE" as a date; other types parse nothing.
			if ( StringUtil.StrCmp(AV9FunATipo, "NU") == 0 )
			{
				// Commas become dots before parsing with a dot separator, so "12,5" and "12.5"
				// both give 12.5.
				AV11FunAValN = NumberUtil.Val( StringUtil.StringReplace( AV8FunAValor, ",", "."), ".");
			}
			else if ( StringUtil.StrCmp(AV9FunATipo, "FE") == 0 )
			{
				AV10FunAValF = context.localUtil.CToD( AV8FunAValor, 2);
			}
			// A value that is empty or only spaces means delete; anything else means update or
			// insert.
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV8FunAValor))) )
			{
				AV17GXLvl14 = 0;
				/* Using cursor P005D2 */
				pr_default.execute(0, new Object[] {AV10FunAValF, AV11FunAValN, AV8FunAValor, AV12FunId, AV13FunAl, AV14FunAId});
				// Status 101 is taken to mean no row was updated. Any other status marks the
				// update as done, so the insert is skipped.
				if ( (pr_default.getStatus(0) != 101) )
				{
					AV17GXLvl14 = 1;
				}
				pr_default.close(0);
				// Flags FunAtrVa as updated in the data store's smart cache after the write.
				dsDefault.SmartCacheProvider.SetUpdated("FunAtrVa") ;
				// No row had the three-part key, so a new row is written with the number and date
				// from the parse step alongside the text.
				if ( AV17GXLvl14 == 0 )
				{
					/*
						INSERT RECORD ON TABLE FunAtrVa

					*/
					A81FunId = AV12FunId;
					A82FunAL = AV13FunAl;
					A1205FunAId = AV14FunAId;
					A1208FunAValor = AV8FunAValor;
					A1210FunAValN = AV11FunAValN;
					A1209FunAValF = AV10FunAValF;
					/* Using cursor P005D3 */
					pr_default.execute(1, new Object[] {A81FunId, A82FunAL, A1205FunAId, A1208FunAValor, A1209FunAValF, A1210FunAValN});
					pr_default.close(1);
					dsDefault.SmartCacheProvider.SetUpdated("FunAtrVa") ;
					// An insert status of 1 sets Gx_err to 1 and Gx_emsg to the GXM_noupdate
					// message. Any other status clears both.
					if ( (pr_default.getStatus(1) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
				}
			}
			else
			{
				/*
					DELETE Records
				*/
				pr_default.dynParam(2, new Object[]{ new Object[]{
													 AV13FunAl ,
													 AV14FunAId ,
													 A82FunAL ,
													 A1205FunAId ,
													 AV12FunId ,
													 A81FunId } ,
													 new int[]{
													 2, 2, 2, 2, 3, 3
													 }
				});
				/* Using cursor P005D4 */
				pr_default.execute(2, new Object[] {AV12FunId, AV13FunAl, AV14FunAId});
				// The key parts given to dynParam shape the select's WHERE, and a zero FunAl or
				// FunAId drops that filter. For example, FunId 5 with FunAl 0 and FunAId 3 matches
				// every row of FunId 5 that has FunAId 3, whatever its FunAL. Each row read is
				// deleted by its full key before the next row is read.
				while ( (pr_default.getStatus(2) != 101) )
				{
					// The row's key is copied out of the buffers that getResults filled, because
					// the delete cursor takes these values as parameters.
					A1205FunAId = P005D4_A1205FunAId[0];
					A82FunAL = P005D4_A82FunAL[0];
					A81FunId = P005D4_A81FunId[0];
					A1208FunAValor = P005D4_A1208FunAValor[0];
					/* Using cursor P005D5 */
					pr_default.execute(3, new Object[] {A81FunId, A82FunAL, A1205FunAId});
					pr_default.close(3);
					dsDefault.SmartCacheProvider.SetUpdated("FunAtrVa") ;
					pr_default.readNext(2);
				}
				pr_default.close(2);
			}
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

		private short AV13FunAl ;
		private short AV14FunAId ;
		private short AV17GXLvl14 ;
		private short A82FunAL ;
		private short A1205FunAId ;
		private int AV12FunId ;
		private int GX_INS110 ;
		private int A81FunId ;
		private decimal AV11FunAValN ;
		private decimal A1210FunAValN ;
		private string AV9FunATipo ;
		private string AV8FunAValor ;
		private string A1208FunAValor ;
		private string Gx_emsg ;
		private string scmdbuf ;
		private DateTime AV10FunAValF ;
		private DateTime A1209FunAValF ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private short[] P005D4_A1205FunAId ;
		private short[] P005D4_A82FunAL ;
		private int[] P005D4_A81FunId ;
		private string[] P005D4_A1208FunAValor ;
	}

	/// <summary>
	/// Holds the SQL and parameter definitions for the four cursors. Their order in getCursors must
	/// match the index used in each pr_default call: 0 update, 1 insert, 2 select, 3 delete.
	/// </summary>
	public class pgrafavalores__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0]) ,
				new UpdateCursor(def[1]) ,
				new ForEachCursor(def[2]) ,
				new UpdateCursor(def[3])
			 };
		}

		/// <summary>
		/// Only the select returns rows. Columns 1 to 4 go into the buffers registered at index 2,
		/// and the text column is read with a length of 200, matching the FunAValor parameter size.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 2 :
						((short[]) buf[0])[0] = rslt.getShort(1);
						((short[]) buf[1])[0] = rslt.getShort(2);
						((int[]) buf[2])[0] = rslt.getInt(3);
						((string[]) buf[3])[0] = rslt.getString(4, 200);
						return;
			}
		}

		/// <summary>
		/// Builds the select text at run time. FunId is always filtered, but FunAL and FunAId only
		/// when they are non-zero. For each part left out, the flag at its position in GXv_int7 is
		/// set, following the order of prmP005D4, and the flags are returned beside the SQL.
		/// </summary>
		protected Object[] conditional_P005D4(IGxContext context, short AV13FunAl, short AV14FunAId, short A82FunAL, short A1205FunAId, int AV12FunId, int A81FunId )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			short[] GXv_int7 = new short[3];
			Object[] GXv_Object8 = new Object[2];
			// UPDLOCK keeps update locks on the rows read, so other writers cannot change them
			// before the deletes in the same transaction.
			scmdbuf = "SELECT [FunAId], [FunAL], [FunId], [FunAValor] FROM [FunAtrVa] WITH (UPDLOCK)";
			AddWhere(sWhereString, "([FunId] = @AV12FunId)");
			if ( ! (0==AV13FunAl) )
			{
				AddWhere(sWhereString, "([FunAL] = @AV13FunAl)");
			}
			else
			{
				GXv_int7[1] = 1;
			}
			if ( ! (0==AV14FunAId) )
			{
				AddWhere(sWhereString, "([FunAId] = @AV14FunAId)");
			}
			else
			{
				GXv_int7[2] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			scmdbuf = scmdbuf + " ORDER BY [FunId]";
			GXv_Object8[0] = scmdbuf;
			GXv_Object8[1] = GXv_int7;
			return GXv_Object8;
		}

		public override Object[] getDynamicStatement( int cursor ,
													  IGxContext context ,
													  Object [] dynConstraints )
		{
			switch ( cursor )
			{
					case 2 :
						// Only cursor 2 has dynamic SQL, and its six constraints arrive in the
						// order they were given to dynParam.
						return conditional_P005D4(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (short)dynConstraints[2] , (short)dynConstraints[3] , (int)dynConstraints[4] , (int)dynConstraints[5] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		void IDataStoreHelper.setParameters( int cursor ,
											 IFieldSetter stmt ,
											 Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the definitions are built once and shared by every helper
			// instance.
			if ( def == null )
			{
				Object[] prmP005D2;
				 prmP005D2 = new Object[] {
				new ParDef("@FunAValF", GXType.Date, 8, 0) ,
				new ParDef("@FunAValN", GXType.Decimal, 18, 5) ,
				new ParDef("@FunAValor", GXType.NVarChar, 200, 0) ,
				new ParDef("@AV12FunId", GXType.Int32, 9, 0) ,
				new ParDef("@AV13FunAl", GXType.Int16, 4, 0) ,
				new ParDef("@AV14FunAId", GXType.Int16, 4, 0)
				};
				Object[] prmP005D3;
				 prmP005D3 = new Object[] {
				new ParDef("@FunId", GXType.Int32, 9, 0) ,
				new ParDef("@FunAL", GXType.Int16, 4, 0) ,
				new ParDef("@FunAId", GXType.Int16, 4, 0) ,
				new ParDef("@FunAValor", GXType.NVarChar, 200, 0) ,
				new ParDef("@FunAValF", GXType.Date, 8, 0) ,
				new ParDef("@FunAValN", GXType.Decimal, 18, 5)
				};
				Object[] prmP005D4;
				 prmP005D4 = new Object[] {
				new ParDef("@AV12FunId", GXType.Int32, 9, 0) ,
				new ParDef("@AV13FunAl", GXType.Int16, 4, 0) ,
				new ParDef("@AV14FunAId", GXType.Int16, 4, 0)
				};
				Object[] prmP005D5;
				 prmP005D5 = new Object[] {
				new ParDef("@FunId", GXType.Int32, 9, 0) ,
				new ParDef("@FunAL", GXType.Int16, 4, 0) ,
				new ParDef("@FunAId", GXType.Int16, 4, 0)
				};
				// The select is defined as dynamic and takes its SQL from getDynamicStatement. The
				// other three cursors have fixed SQL whose parameter names match their ParDef
				// lists.
				def= new CursorDef[] {
					new CursorDef("P005D2", "UPDATE [FunAtrVa] SET [FunAValF]=@FunAValF, [FunAValN]=@FunAValN, [FunAValor]=@FunAValor  WHERE [FunId] = @AV12FunId and [FunAL] = @AV13FunAl and [FunAId] = @AV14FunAId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP005D2)
					,new CursorDef("P005D3", "INSERT INTO [FunAtrVa]([FunId], [FunAL], [FunAId], [FunAValor], [FunAValF], [FunAValN]) VALUES(@FunId, @FunAL, @FunAId, @FunAValor, @FunAValF, @FunAValN)", GxErrorMask.GX_NOMASK,prmP005D3)
					,new CursorDef("P005D4", "scmdbuf", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP005D4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P005D5", "DELETE FROM [FunAtrVa]  WHERE [FunId] = @FunId AND [FunAL] = @FunAL AND [FunAId] = @FunAId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP005D5)
				};
			}
		}
	}

}
