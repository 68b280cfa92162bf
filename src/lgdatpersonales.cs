/*
 * Loads or saves one record's contact fields and its list of extra attributes, depending on a mode
 * code. In mode "L" it reads the first matching contact row into the ref parameters, or blanks
 * them all if there is none. It then rebuilds the attribute collection from every attribute
 * definition, filling each item's current value by type from a second query. In mode "G" it writes
 * the contact fields with one update and passes each collection item to pgrafavalores, committing
 * after each. Any other mode only runs cleanup, and all paths leave through cleanup.
 */
using GeneXus;
using System;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Programs
{
	/// <summary>
	/// Procedure object whose fields carry the call's inputs and outputs. execute, executeUdp and
	/// executeSubmit copy the parameters into these fields, and executePrivate works only on the
	/// fields.
	/// </summary>
	public class lgdatpersonales : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds its own context and loads the data stores, so IsMain
		/// is true and cleanup closes the connections this instance opened.
		/// </summary>
		public lgdatpersonales( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Constructor for use inside a caller's context. IsMain is false, so cleanup commits but
		/// leaves the shared connections open for the caller.
		/// </summary>
		public lgdatpersonales( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Synchronous entry point: modo selects load ("L") or save ("G"), FunId keys the record,
		/// and the date is written only in save mode. The ref parameters are overwritten with
		/// loaded values in "L" mode and come back unchanged in "G" mode.
		/// </summary>
		public void execute( string aP0_modo ,
							int aP1_FunId ,
							DateTime aP2_FunFecUltActDatPers ,
							ref string aP3_FunCelular ,
							ref int aP4_FunCP ,
							ref string aP5_FunDepto ,
							ref string aP6_FunDomici1 ,
							ref string aP7_FunDomici2 ,
							ref string aP8_FunEmail ,
							ref string aP9_FunEmailInst ,
							ref string aP10_FunLocalidad ,
							ref string aP11_FunNroCalle ,
							ref string aP12_FunNroDepto ,
							ref string aP13_FunTelef ,
							ref GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> aP14_SDTMantDatPersAdicionales ,
							out string aP15_FunActEgr )
		{
			this.AV22modo = aP0_modo;
			this.AV16FunId = aP1_FunId;
			this.AV15FunFecUltActDatPers = aP2_FunFecUltActDatPers;
			this.AV9FunCelular = aP3_FunCelular;
			this.AV10FunCP = aP4_FunCP;
			this.AV11FunDepto = aP5_FunDepto;
			this.AV12FunDomici1 = aP6_FunDomici1;
			this.AV13FunDomici2 = aP7_FunDomici2;
			this.AV14FunEmail = aP8_FunEmail;
			this.AV24FunEmailInst = aP9_FunEmailInst;
			this.AV17FunLocalidad = aP10_FunLocalidad;
			this.AV18FunNroCalle = aP11_FunNroCalle;
			this.AV19FunNroDepto = aP12_FunNroDepto;
			this.AV20FunTelef = aP13_FunTelef;
			this.AV21SDTMantDatPersAdicionales = aP14_SDTMantDatPersAdicionales;
			// FunActEgr is an output only; it stays empty unless "L" mode finds a row.
			this.AV8FunActEgr = "" ;
			// initialize must run before executePrivate because it allocates the cursor buffers
			// and creates pr_default.
			initialize();
			executePrivate();
			// Copy results back only after executePrivate has finished, so the caller sees what
			// the load wrote into the fields.
			aP3_FunCelular=this.AV9FunCelular;
			aP4_FunCP=this.AV10FunCP;
			aP5_FunDepto=this.AV11FunDepto;
			aP6_FunDomici1=this.AV12FunDomici1;
			aP7_FunDomici2=this.AV13FunDomici2;
			aP8_FunEmail=this.AV14FunEmail;
			aP9_FunEmailInst=this.AV24FunEmailInst;
			aP10_FunLocalidad=this.AV17FunLocalidad;
			aP11_FunNroCalle=this.AV18FunNroCalle;
			aP12_FunNroDepto=this.AV19FunNroDepto;
			aP13_FunTelef=this.AV20FunTelef;
			aP14_SDTMantDatPersAdicionales=this.AV21SDTMantDatPersAdicionales;
			aP15_FunActEgr=this.AV8FunActEgr;
		}

		/// <summary>
		/// Same call as execute, except that FunActEgr is handed back as the return value instead
		/// of an out parameter.
		/// </summary>
		public string executeUdp( string aP0_modo ,
								 int aP1_FunId ,
								 DateTime aP2_FunFecUltActDatPers ,
								 ref string aP3_FunCelular ,
								 ref int aP4_FunCP ,
								 ref string aP5_FunDepto ,
								 ref string aP6_FunDomici1 ,
								 ref string aP7_FunDomici2 ,
								 ref string aP8_FunEmail ,
								 ref string aP9_FunEmailInst ,
								 ref string aP10_FunLocalidad ,
								 ref string aP11_FunNroCalle ,
								 ref string aP12_FunNroDepto ,
								 ref string aP13_FunTelef ,
								 ref GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> aP14_SDTMantDatPersAdicionales )
		{
			execute(aP0_modo, aP1_FunId, aP2_FunFecUltActDatPers, ref aP3_FunCelular, ref aP4_FunCP, ref aP5_FunDepto, ref aP6_FunDomici1, ref aP7_FunDomici2, ref aP8_FunEmail, ref aP9_FunEmailInst, ref aP10_FunLocalidad, ref aP11_FunNroCalle, ref aP12_FunNroDepto, ref aP13_FunTelef, ref aP14_SDTMantDatPersAdicionales, out aP15_FunActEgr);
			// Returns the field that execute has already copied into the local out argument, so
			// both hold the same value.
			return AV8FunActEgr ;
		}

		/// <summary>
		/// Asynchronous entry point: a fresh standalone instance gets copies of the inputs and then
		/// runs executePrivate on a thread-pool thread.
		/// </summary>
		public void executeSubmit( string aP0_modo ,
								  int aP1_FunId ,
								  DateTime aP2_FunFecUltActDatPers ,
								  ref string aP3_FunCelular ,
								  ref int aP4_FunCP ,
								  ref string aP5_FunDepto ,
								  ref string aP6_FunDomici1 ,
								  ref string aP7_FunDomici2 ,
								  ref string aP8_FunEmail ,
								  ref string aP9_FunEmailInst ,
								  ref string aP10_FunLocalidad ,
								  ref string aP11_FunNroCalle ,
								  ref string aP12_FunNroDepto ,
								  ref string aP13_FunTelef ,
								  ref GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> aP14_SDTMantDatPersAdicionales ,
								  out string aP15_FunActEgr )
		{
			lgdatpersonales objlgdatpersonales;
			objlgdatpersonales = new lgdatpersonales();
			objlgdatpersonales.AV22modo = aP0_modo;
			objlgdatpersonales.AV16FunId = aP1_FunId;
			objlgdatpersonales.AV15FunFecUltActDatPers = aP2_FunFecUltActDatPers;
			objlgdatpersonales.AV9FunCelular = aP3_FunCelular;
			objlgdatpersonales.AV10FunCP = aP4_FunCP;
			objlgdatpersonales.AV11FunDepto = aP5_FunDepto;
			objlgdatpersonales.AV12FunDomici1 = aP6_FunDomici1;
			objlgdatpersonales.AV13FunDomici2 = aP7_FunDomici2;
			objlgdatpersonales.AV14FunEmail = aP8_FunEmail;
			objlgdatpersonales.AV24FunEmailInst = aP9_FunEmailInst;
			objlgdatpersonales.AV17FunLocalidad = aP10_FunLocalidad;
			objlgdatpersonales.AV18FunNroCalle = aP11_FunNroCalle;
			objlgdatpersonales.AV19FunNroDepto = aP12_FunNroDepto;
			objlgdatpersonales.AV20FunTelef = aP13_FunTelef;
			objlgdatpersonales.AV21SDTMantDatPersAdicionales = aP14_SDTMantDatPersAdicionales;
			objlgdatpersonales.AV8FunActEgr = "" ;
			// The new instance's own context takes its submit settings from the caller's context
			// before initialize builds its providers on it.
			objlgdatpersonales.context.SetSubmitInitialConfig(context);
			objlgdatpersonales.initialize();
			// PropagateCulture wraps the callback, and the queued instance is passed as the state
			// object that executePrivateCatch casts back.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objlgdatpersonales);
			// These assignments read this instance's fields, not those of the queued instance, and
			// run without waiting for it. The background run's results therefore do not reach
			// these parameters.
			aP3_FunCelular=this.AV9FunCelular;
			aP4_FunCP=this.AV10FunCP;
			aP5_FunDepto=this.AV11FunDepto;
			aP6_FunDomici1=this.AV12FunDomici1;
			aP7_FunDomici2=this.AV13FunDomici2;
			aP8_FunEmail=this.AV14FunEmail;
			aP9_FunEmailInst=this.AV24FunEmailInst;
			aP10_FunLocalidad=this.AV17FunLocalidad;
			aP11_FunNroCalle=this.AV18FunNroCalle;
			aP12_FunNroDepto=this.AV19FunNroDepto;
			aP13_FunTelef=this.AV20FunTelef;
			aP14_SDTMantDatPersAdicionales=this.AV21SDTMantDatPersAdicionales;
			aP15_FunActEgr=this.AV8FunActEgr;
		}

		/// <summary>
		/// Thread-pool wrapper around executePrivate for the instance passed in stateInfo.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((lgdatpersonales)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log under the name "PlanCapacitacion" and
				// then rethrown unchanged.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		/// <summary>
		/// Core logic: it branches on the mode code with an exact string comparison, so for example
		/// "l" or "L " matches neither branch.
		/// </summary>
		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV22modo, "L") == 0 )
			{
				// Found flag for the contact query: it stays 0 unless cursor 0, run with FunId as
				// its parameter, yields a row. The loop reads status 101 as meaning that no row
				// remains.
				AV27GXLvl5 = 0;
				/* Using cursor P006M2 */
				pr_default.execute(0, new Object[] {AV16FunId});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A81FunId = P006M2_A81FunId[0];
					A1274FunCelular = P006M2_A1274FunCelular[0];
					A534FunCp = P006M2_A534FunCp[0];
					n534FunCp = P006M2_n534FunCp[0];
					A502FunDepto = P006M2_A502FunDepto[0];
					n502FunDepto = P006M2_n502FunDepto[0];
					A496FunDomici1 = P006M2_A496FunDomici1[0];
					n496FunDomici1 = P006M2_n496FunDomici1[0];
					A497FunDomici2 = P006M2_A497FunDomici2[0];
					n497FunDomici2 = P006M2_n497FunDomici2[0];
					A535FunEmail = P006M2_A535FunEmail[0];
					n535FunEmail = P006M2_n535FunEmail[0];
					A1496FunEmailIn = P006M2_A1496FunEmailIn[0];
					n1496FunEmailIn = P006M2_n1496FunEmailIn[0];
					A501FunLocalid = P006M2_A501FunLocalid[0];
					n501FunLocalid = P006M2_n501FunLocalid[0];
					A498FunNroCall = P006M2_A498FunNroCall[0];
					n498FunNroCall = P006M2_n498FunNroCall[0];
					A499FunNroDept = P006M2_A499FunNroDept[0];
					n499FunNroDept = P006M2_n499FunNroDept[0];
					A500FunTelef = P006M2_A500FunTelef[0];
					n500FunTelef = P006M2_n500FunTelef[0];
					A118FunActEgr = P006M2_A118FunActEgr[0];
					n118FunActEgr = P006M2_n118FunActEgr[0];
					// A row was found, so the blanking step after the loop is skipped.
					AV27GXLvl5 = 1;
					// Text columns are trimmed before being returned. The postal code and
					// FunActEgr are copied as they are.
					AV9FunCelular = StringUtil.Trim( A1274FunCelular);
					AV10FunCP = A534FunCp;
					AV11FunDepto = StringUtil.Trim( A502FunDepto);
					AV12FunDomici1 = StringUtil.Trim( A496FunDomici1);
					AV13FunDomici2 = StringUtil.Trim( A497FunDomici2);
					AV14FunEmail = StringUtil.Trim( A535FunEmail);
					AV24FunEmailInst = StringUtil.Trim( A1496FunEmailIn);
					AV17FunLocalidad = StringUtil.Trim( A501FunLocalid);
					AV18FunNroCalle = StringUtil.Trim( A498FunNroCall);
					AV19FunNroDepto = StringUtil.Trim( A499FunNroDept);
					AV20FunTelef = StringUtil.Trim( A500FunTelef);
					// Only the first row is used: the loop breaks at once and never calls
					// readNext.
					AV8FunActEgr = A118FunActEgr;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(0);
				// Example: an unknown FunId leaves the flag at 0, so every contact output becomes
				// "" and the postal code 0. Without this step the caller's input values would come
				// back as if they had been loaded.
				if ( AV27GXLvl5 == 0 )
				{
					AV9FunCelular = "";
					AV10FunCP = 0;
					AV11FunDepto = "";
					AV12FunDomici1 = "";
					AV13FunDomici2 = "";
					AV14FunEmail = "";
					AV24FunEmailInst = "";
					AV17FunLocalidad = "";
					AV18FunNroCalle = "";
					AV19FunNroDepto = "";
					AV20FunTelef = "";
					AV8FunActEgr = "";
				}
				// The collection passed in is emptied and refilled, so its earlier items are
				// discarded. Cursor 1 takes no parameter and lists attribute definitions
				// regardless of FunId.
				AV21SDTMantDatPersAdicionales.Clear();
				/* Using cursor P006M3 */
				pr_default.execute(1);
				while ( (pr_default.getStatus(1) != 101) )
				{
					A1206FunATipo = P006M3_A1206FunATipo[0];
					A1211FunADecima = P006M3_A1211FunADecima[0];
					A1205FunAId = P006M3_A1205FunAId[0];
					A1275FunAMantFu = P006M3_A1275FunAMantFu[0];
					A1218FunAAyuda = P006M3_A1218FunAAyuda[0];
					A1215FunADescri = P006M3_A1215FunADescri[0];
					A1212FunALongit = P006M3_A1212FunALongit[0];
					A1219FunAMayusc = P006M3_A1219FunAMayusc[0];
					A1214FunAObliga = P006M3_A1214FunAObliga[0];
					A1207FunATabla = P006M3_A1207FunATabla[0];
					A1216FunAValida = P006M3_A1216FunAValida[0];
					A1213FunAValIni = P006M3_A1213FunAValIni[0];
					A1356FunACod = P006M3_A1356FunACod[0];
					// Each definition row gets a new item, so items added earlier are not changed
					// by later rows.
					AV23SDTMantDatPersAdicionalesItem = new SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem(context);
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funaayuda = StringUtil.Trim( A1218FunAAyuda);
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadecimales = A1211FunADecima;
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadescripcion = StringUtil.Trim( A1215FunADescri);
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funaid = A1205FunAId;
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funalongitud = A1212FunALongit;
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funamayusculas = A1219FunAMayusc;
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funaobligatorio = A1214FunAObliga;
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatabla = A1207FunATabla;
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo = A1206FunATipo;
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalidacion = StringUtil.Trim( A1216FunAValida);
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalinicializacion = StringUtil.Trim( A1213FunAValIni);
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funacod = A1356FunACod;
					// Found flag for the value query. Cursor 2 is keyed by the attribute id and by
					// A81FunId, which was last set from the contact row; with no contact row it
					// keeps its earlier value.
					AV29GXLvl51 = 0;
					/* Using cursor P006M4 */
					pr_default.execute(2, new Object[] {A1205FunAId, A81FunId});
					// Every value row is visited, so if several match, the last one decides the
					// value and the description.
					while ( (pr_default.getStatus(2) != 101) )
					{
						A82FunAL = P006M4_A82FunAL[0];
						A81FunId = P006M4_A81FunId[0];
						A1210FunAValN = P006M4_A1210FunAValN[0];
						A1209FunAValF = P006M4_A1209FunAValF[0];
						A1208FunAValor = P006M4_A1208FunAValor[0];
						AV29GXLvl51 = 1;
						// Type "NU" values are formatted by pedfunavaln from the numeric column
						// and the definition's decimal count.
						if ( StringUtil.StrCmp(A1206FunATipo, "NU") == 0 )
						{
							GXt_char1 = "";
							new pedfunavaln(context ).execute(  A1210FunAValN,  A1211FunADecima, out  GXt_char1) ;
							AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor = GXt_char1;
						}
						else if ( StringUtil.StrCmp(A1206FunATipo, "FE") == 0 )
						{
							// Type "FE" values are rendered from the date column with the mask
							// "99/99/9999".
							AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor = context.localUtil.Format( A1209FunAValF, "99/99/9999");
						}
						else
						{
							// Any other type uses the trimmed text column.
							AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor = StringUtil.Trim( A1208FunAValor);
						}
						GXt_char1 = "";
						// The description comes from pgetatrcdes, which is given the attribute id
						// and the untrimmed text value. When no value row exists it is never set
						// and keeps the new item's default.
						new pgetatrcdes(context ).execute(  A1205FunAId,  A1208FunAValor, out  GXt_char1) ;
						AV23SDTMantDatPersAdicionalesItem.gxTpr_Atrcdes = GXt_char1;
						// Advances cursor 2; without it the loop would never see status 101 and
						// would not end.
						pr_default.readNext(2);
					}
					pr_default.close(2);
					// No stored value: the definition's trimmed initial value becomes the item's
					// value.
					if ( AV29GXLvl51 == 0 )
					{
						AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor = StringUtil.Trim( A1213FunAValIni);
					}
					// Keeps a copy of the value as loaded next to the value that can be edited.
					AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalorant = AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor;
					// Appends the finished item, so the collection ends up in the same order as
					// cursor 1 returns the definitions.
					AV21SDTMantDatPersAdicionales.Add(AV23SDTMantDatPersAdicionalesItem, 0);
					pr_default.readNext(1);
				}
				pr_default.close(1);
			}
			else if ( StringUtil.StrCmp(AV22modo, "G") == 0 )
			{
				// Every null indicator is cleared, so each column is written as a value; an empty
				// string is stored as empty text, not as null. Cursor 3 receives the update date
				// first, then a null flag with each value, then the cell phone without a flag, and
				// FunId last.
				n500FunTelef = false;
				n499FunNroDept = false;
				n498FunNroCall = false;
				n501FunLocalid = false;
				n1496FunEmailIn = false;
				n535FunEmail = false;
				n497FunDomici2 = false;
				n496FunDomici1 = false;
				n502FunDepto = false;
				n534FunCp = false;
				/* Using cursor P006M5 */
				pr_default.execute(3, new Object[] {AV15FunFecUltActDatPers, n500FunTelef, AV20FunTelef, n499FunNroDept, AV19FunNroDepto, n498FunNroCall, AV18FunNroCalle, n501FunLocalid, AV17FunLocalidad, n1496FunEmailIn, AV24FunEmailInst, n535FunEmail, AV14FunEmail, n497FunDomici2, AV13FunDomici2, n496FunDomici1, AV12FunDomici1, n502FunDepto, AV11FunDepto, n534FunCp, AV10FunCP, AV9FunCelular, AV16FunId});
				// Cursor 3 returns no rows, so it is closed straight after executing.
				pr_default.close(3);
				// Marks cached data for "Funciona" as updated on the default store after the
				// write.
				dsDefault.SmartCacheProvider.SetUpdated( "Funciona") ;
				// One-based index over the collection. Example: with 3 items the loop handles
				// items 1, 2 and 3 and stops when the index reaches 4. An empty collection skips
				// the loop.
				AV31GXV1 = 1;
				while ( AV31GXV1 <= AV21SDTMantDatPersAdicionales.Count )
				{
					// Item takes a one-based position, which matches the counter starting at 1.
					AV23SDTMantDatPersAdicionalesItem = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV21SDTMantDatPersAdicionales.Item(AV31GXV1));
					// The record id, the constant 0, and the item's id, type and value are passed
					// on; the loaded copy and the description are not sent.
					new pgrafavalores(context ).execute(  AV16FunId,  0,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funaid,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor) ;
					// Committing after each item means items saved earlier stay committed if a
					// later call throws.
					context.CommitDataStores("lgdatpersonales",pr_default);
					AV31GXV1 = (int)(AV31GXV1+1);
				}
			}
			// Both branches, and an unknown mode, end here, so the final commit and the connection
			// handling always run.
			cleanup();
		}

		/// <summary>
		/// Final commit and shutdown. Connections are closed only when this instance created its
		/// own context.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("lgdatpersonales",pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			// ExitApp is reached on every path, including after the commit.
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates the one-element buffers that the cursors fill row by row and resets the values
		/// read. It runs on every execute, so a reused instance starts fresh.
		/// </summary>
		public override void initialize( )
		{
			AV8FunActEgr = "";
			scmdbuf = "";
			P006M2_A81FunId = new int[1] ;
			P006M2_A1274FunCelular = new string[] {""} ;
			P006M2_A534FunCp = new int[1] ;
			P006M2_n534FunCp = new bool[] {false} ;
			P006M2_A502FunDepto = new string[] {""} ;
			P006M2_n502FunDepto = new bool[] {false} ;
			P006M2_A496FunDomici1 = new string[] {""} ;
			P006M2_n496FunDomici1 = new bool[] {false} ;
			P006M2_A497FunDomici2 = new string[] {""} ;
			P006M2_n497FunDomici2 = new bool[] {false} ;
			P006M2_A535FunEmail = new string[] {""} ;
			P006M2_n535FunEmail = new bool[] {false} ;
			P006M2_A1496FunEmailIn = new string[] {""} ;
			P006M2_n1496FunEmailIn = new bool[] {false} ;
			P006M2_A501FunLocalid = new string[] {""} ;
			P006M2_n501FunLocalid = new bool[] {false} ;
			P006M2_A498FunNroCall = new string[] {""} ;
			P006M2_n498FunNroCall = new bool[] {false} ;
			P006M2_A499FunNroDept = new string[] {""} ;
			P006M2_n499FunNroDept = new bool[] {false} ;
			P006M2_A500FunTelef = new string[] {""} ;
			P006M2_n500FunTelef = new bool[] {false} ;
			P006M2_A118FunActEgr = new string[] {""} ;
			P006M2_n118FunActEgr = new bool[] {false} ;
			A1274FunCelular = "";
			A502FunDepto = "";
			A496FunDomici1 = "";
			A497FunDomici2 = "";
			A535FunEmail = "";
			A1496FunEmailIn = "";
			A501FunLocalid = "";
			A498FunNroCall = "";
			A499FunNroDept = "";
			A500FunTelef = "";
			A118FunActEgr = "";
			P006M3_A1206FunATipo = new string[] {""} ;
			P006M3_A1211FunADecima = new short[1] ;
			P006M3_A1205FunAId = new short[1] ;
			P006M3_A1275FunAMantFu = new string[] {""} ;
			P006M3_A1218FunAAyuda = new string[] {""} ;
			P006M3_A1215FunADescri = new string[] {""} ;
			P006M3_A1212FunALongit = new short[1] ;
			P006M3_A1219FunAMayusc = new string[] {""} ;
			P006M3_A1214FunAObliga = new string[] {""} ;
			P006M3_A1207FunATabla = new string[] {""} ;
			P006M3_A1216FunAValida = new string[] {""} ;
			P006M3_A1213FunAValIni = new string[] {""} ;
			P006M3_A1356FunACod = new string[] {""} ;
			A1206FunATipo = "";
			A1275FunAMantFu = "";
			A1218FunAAyuda = "";
			A1215FunADescri = "";
			A1219FunAMayusc = "";
			A1214FunAObliga = "";
			A1207FunATabla = "";
			A1216FunAValida = "";
			A1213FunAValIni = "";
			A1356FunACod = "";
			// Placeholder item; the "L" branch replaces it with a new item for each definition.
			AV23SDTMantDatPersAdicionalesItem = new SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem(context);
			P006M4_A1205FunAId = new short[1] ;
			P006M4_A82FunAL = new short[1] ;
			P006M4_A81FunId = new int[1] ;
			P006M4_A1210FunAValN = new decimal[1] ;
			P006M4_A1209FunAValF = new DateTime[] {DateTime.MinValue} ;
			P006M4_A1208FunAValor = new string[] {""} ;
			A1209FunAValF = DateTime.MinValue;
			A1208FunAValor = "";
			GXt_char1 = "";
			A1273FunFecUltA = DateTime.MinValue;
			// Providers for the two other stores are built with no cursors.
			pr_tellavio_master = new DataStoreProvider(context, new GeneXus.Programs.lgdatpersonales__tellavio_master(),
			   new Object[][]{
			   });
			pr_master = new DataStoreProvider(context, new GeneXus.Programs.lgdatpersonales__master(),
			   new Object[][]{
			   });
			// Buffers are bound by position, one group per cursor in cursor order: 24 for the
			// contact read, 13 for the definitions, 6 for the values, and none for the update.
			// Their order has to match the columns that each cursor yields.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.lgdatpersonales__default(),
			   new Object[][]{
				   new Object[]{
				   P006M2_A81FunId, P006M2_A1274FunCelular, P006M2_A534FunCp, P006M2_n534FunCp, P006M2_A502FunDepto, P006M2_n502FunDepto, P006M2_A496FunDomici1, P006M2_n496FunDomici1, P006M2_A497FunDomici2, P006M2_n497FunDomici2,
				   P006M2_A535FunEmail, P006M2_n535FunEmail, P006M2_A1496FunEmailIn, P006M2_n1496FunEmailIn, P006M2_A501FunLocalid, P006M2_n501FunLocalid, P006M2_A498FunNroCall, P006M2_n498FunNroCall, P006M2_A499FunNroDept, P006M2_n499FunNroDept,
				   P006M2_A500FunTelef, P006M2_n500FunTelef, P006M2_A118FunActEgr, P006M2_n118FunActEgr
				   }
				   ,new Object[] {
				   P006M3_A1206FunATipo, P006M3_A1211FunADecima, P006M3_A1205FunAId, P006M3_A1275FunAMantFu, P006M3_A1218FunAAyuda, P006M3_A1215FunADescri, P006M3_A1212FunALongit, P006M3_A1219FunAMayusc, P006M3_A1214FunAObliga, P006M3_A1207FunATabla,
				   P006M3_A1216FunAValida, P006M3_A1213FunAValIni, P006M3_A1356FunACod
				   }
				   ,new Object[] {
				   P006M4_A1205FunAId, P006M4_A82FunAL, P006M4_A81FunId, P006M4_A1210FunAValN, P006M4_A1209FunAValF, P006M4_A1208FunAValor
				   }
				   ,new Object[] {
				   }
			   }
			);
			// Clears any error code left in the context before executePrivate runs.
			context.Gx_err = 0;
		}

		/// <summary>
		/// Set to 1 when the contact query returned a row.
		/// </summary>
		private short AV27GXLvl5 ;
		private short A1211FunADecima ;
		private short A1205FunAId ;
		private short A1212FunALongit ;
		/// <summary>
		/// Set to 1 when the value query returned at least one row for the current attribute.
		/// </summary>
		private short AV29GXLvl51 ;
		private short A82FunAL ;
		private int AV16FunId ;
		private int AV10FunCP ;
		private int A81FunId ;
		private int A534FunCp ;
		/// <summary>
		/// One-based position in the save loop.
		/// </summary>
		private int AV31GXV1 ;
		private decimal A1210FunAValN ;
		private string AV22modo ;
		private string AV9FunCelular ;
		private string AV11FunDepto ;
		private string AV12FunDomici1 ;
		private string AV13FunDomici2 ;
		private string AV17FunLocalidad ;
		private string AV18FunNroCalle ;
		private string AV19FunNroDepto ;
		private string AV20FunTelef ;
		private string AV8FunActEgr ;
		private string scmdbuf ;
		private string A1274FunCelular ;
		private string A502FunDepto ;
		private string A496FunDomici1 ;
		private string A497FunDomici2 ;
		private string A501FunLocalid ;
		private string A498FunNroCall ;
		private string A499FunNroDept ;
		private string A500FunTelef ;
		private string A118FunActEgr ;
		private string A1206FunATipo ;
		private string A1275FunAMantFu ;
		private string A1218FunAAyuda ;
		private string A1215FunADescri ;
		private string A1219FunAMayusc ;
		private string A1214FunAObliga ;
		private string A1207FunATabla ;
		private string A1216FunAValida ;
		private string A1213FunAValIni ;
		private string A1356FunACod ;
		private string A1208FunAValor ;
		/// <summary>
		/// Scratch target for the out results of pedfunavaln and pgetatrcdes, reset to "" before
		/// each call.
		/// </summary>
		private string GXt_char1 ;
		private DateTime AV15FunFecUltActDatPers ;
		private DateTime A1209FunAValF ;
		private DateTime A1273FunFecUltA ;
		private bool n534FunCp ;
		private bool n502FunDepto ;
		private bool n496FunDomici1 ;
		private bool n497FunDomici2 ;
		private bool n535FunEmail ;
		private bool n1496FunEmailIn ;
		private bool n501FunLocalid ;
		private bool n498FunNroCall ;
		private bool n499FunNroDept ;
		private bool n500FunTelef ;
		private bool n118FunActEgr ;
		private string AV14FunEmail ;
		private string AV24FunEmailInst ;
		private string A535FunEmail ;
		private string A1496FunEmailIn ;
		/// <summary>
		/// Data stores looked up in both constructors; dsDefault is used to flag the updated cache.
		/// </summary>
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private string aP3_FunCelular ;
		private int aP4_FunCP ;
		private string aP5_FunDepto ;
		private string aP6_FunDomici1 ;
		private string aP7_FunDomici2 ;
		private string aP8_FunEmail ;
		private string aP9_FunEmailInst ;
		private string aP10_FunLocalidad ;
		private string aP11_FunNroCalle ;
		private string aP12_FunNroDepto ;
		private string aP13_FunTelef ;
		private GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> aP14_SDTMantDatPersAdicionales ;
		/// <summary>
		/// Runs all four cursors: the contact read (0), the definitions (1), the values (2) and the
		/// update (3).
		/// </summary>
		private IDataStoreProvider pr_default ;
		private int[] P006M2_A81FunId ;
		private string[] P006M2_A1274FunCelular ;
		private int[] P006M2_A534FunCp ;
		private bool[] P006M2_n534FunCp ;
		private string[] P006M2_A502FunDepto ;
		private bool[] P006M2_n502FunDepto ;
		private string[] P006M2_A496FunDomici1 ;
		private bool[] P006M2_n496FunDomici1 ;
		private string[] P006M2_A497FunDomici2 ;
		private bool[] P006M2_n497FunDomici2 ;
		private string[] P006M2_A535FunEmail ;
		private bool[] P006M2_n535FunEmail ;
		private string[] P006M2_A1496FunEmailIn ;
		private bool[] P006M2_n1496FunEmailIn ;
		private string[] P006M2_A501FunLocalid ;
		private bool[] P006M2_n501FunLocalid ;
		private string[] P006M2_A498FunNroCall ;
		private bool[] P006M2_n498FunNroCall ;
		private string[] P006M2_A499FunNroDept ;
		private bool[] P006M2_n499FunNroDept ;
		private string[] P006M2_A500FunTelef ;
		private bool[] P006M2_n500FunTelef ;
		private string[] P006M2_A118FunActEgr ;
		private bool[] P006M2_n118FunActEgr ;
		private string[] P006M3_A1206FunATipo ;
		private short[] P006M3_A1211FunADecima ;
		private short[] P006M3_A1205FunAId ;
		private string[] P006M3_A1275FunAMantFu ;
		private string[] P006M3_A1218FunAAyuda ;
		private string[] P006M3_A1215FunADescri ;
		private short[] P006M3_A1212FunALongit ;
		private string[] P006M3_A1219FunAMayusc ;
		private string[] P006M3_A1214FunAObliga ;
		private string[] P006M3_A1207FunATabla ;
		private string[] P006M3_A1216FunAValida ;
		private string[] P006M3_A1213FunAValIni ;
		private string[] P006M3_A1356FunACod ;
		private short[] P006M4_A1205FunAId ;
		private short[] P006M4_A82FunAL ;
		private int[] P006M4_A81FunId ;
		private decimal[] P006M4_A1210FunAValN ;
		private DateTime[] P006M4_A1209FunAValF ;
		private string[] P006M4_A1208FunAValor ;
		private string aP15_FunActEgr ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
		/// <summary>
		/// Shared between the parameters and the logic: it is rebuilt in "L" mode and read item by
		/// item in "G" mode.
		/// </summary>
		private GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> AV21SDTMantDatPersAdicionales ;
		/// <summary>
		/// Current item being built in "L" mode or sent on in "G" mode.
		/// </summary>
		private SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem AV23SDTMantDatPersAdicionalesItem ;
	}

}
