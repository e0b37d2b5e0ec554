/*
 * Sizes refrigerant liquid, suction and discharge lines and analyses the vapour-compression cycle.
 * For each tube or pipe diameter it computes the friction pressure drop, velocity, Reynolds number
 * and the matching saturation-temperature drop. rlodinp turns the size string into an index range
 * (indl1..indl2) or a user inside diameter. rlcalc then sets flow rate, density and viscosity for
 * the line type, fills the per-diameter arrays through rleqns, and hands off to rltab (capacity
 * table) or rlout (results list). carmain is separate: it computes cycle state enthalpies and
 * entropy terms per component and prints them through carout.
 */
using System;
using System.Text;
using System.Windows.Forms;
namespace Torlalia {
	public class RLproc : Commonproc {
		/// <summary>
		/// Per-diameter results indexed like the active size table: Reynolds number, velocity,
		/// pressure drop (or -1 when the velocity limit in rleqns is exceeded) and temperature
		/// drop.
		/// </summary>
		private float[] areyno = new float[maxrl], avel = new float[maxrl], arlpd = new float[maxrl], arltd = new float[maxrl];
		/// <summary>
		/// dorrino is set by rlodinp when the size string starts with 'I', meaning an explicit
		/// inside diameter rather than a table size.
		/// </summary>
		private bool dorrino; protected bool showdetails;
		/// <summary>
		/// Inclusive index range into rlodc or rlod717 that rlcalc and rlout loop over; both are 0
		/// for a user-defined diameter.
		/// </summary>
		private int indl1, indl2;
		/// <summary>
		/// reyno, epsilon and rlidf are shared working state: rleqns and rleqnstab set them and
		/// churchill reads them, so they must be set before any rbrent call that uses churchill.
		/// </summary>
		private double mu, rho, trho, reyno, rlidf, epsilon, rlfrtab, rlpdtab, userdef_rlid, hgc, hgi, sfcsat, quality, stev, sgh, icomp, icond, ievap, itev, itotal, tdcond, tdevap;

		public RLproc() {}

		/// <summary>
		/// Builds a capacity table for one line type: rows are listed sizes, columns are eight
		/// temperature drops. Each cell turns the drop into an allowed pressure drop and solves
		/// rleqnstab for the flow that produces it. The capacity is that flow scaled against the
		/// design flow.
		/// </summary>
		private void rltab(int ptype) {
			int i, j, k, m;
			float[] dtnos;
			double dpa, ftab, rlest; string s, s1, s2;
			switch(ptype) {
				case 1: s=Properties.Resources.IDRLS_RLLCAP; tablabel=Properties.Resources.IDTAB_RLL; break;
				case 2: s=Properties.Resources.IDRLS_RLSCAP; tablabel=Properties.Resources.IDTAB_RLS; break;
				case 3: s=Properties.Resources.IDRLS_RLDCAP; tablabel=Properties.Resources.IDTAB_RLD; break;
                default: s = tablabel = string.Empty; break;
			}
			ScreenOut.Clear(); ListBoxOut.Clear(); ScreenOut.Add(string.Empty);
			s1=PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 1, RefProp.getsname(rpin.Refno));
			ScreenOut.Add(PgmUtils.fmtstr(s1, s, 40));
			s=string.Format("{0,3:f0}", to_uc(svar.te));
			ScreenOut.Add(this.fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 1, 't', s));
			s=string.Format("{0,3:f0}", to_uc(svar.tl));
			ScreenOut.Add(this.fmtstr(null, Properties.Resources.IDS_LIQTEMP, 1, 't', s));
			s=PgmUtils.modfstr("{0,3:f&}", lo_uc(rlel), 2);
			ScreenOut.Add(this.fmtstr(null, Properties.Resources.IDRLS_EQUIVLEN, 1, 'l', s));
			if(ptype == 1) {
				s2=PgmUtils.modfstr("{0,3:f&}", lo_uc(rlvh), 2);
				s1=this.fmtstr(null, Properties.Resources.IDRLS_VHEIGHT, 1, 'l', s2);
			} else if(ptype == 2) {
				s2=string.Format("{0,3:f0}", to_uc(svar.te));
				s1=this.fmtstr(null, Properties.Resources.IDS_SVAPTEMP2, 1, 't', s2);
			} else {
				s2=string.Format("{0,3:f0}", to_uc(svar.tc));
				s1=this.fmtstr(null, Properties.Resources.IDS_CONDTEMP, 1, 't', s2);
			}
			ScreenOut.Add(this.fmtstr(s1, Properties.Resources.IDU_CAPUNITS, 40, 'e', null));
			ScreenOut.Add(string.Empty);
			// Units 1 and 3 use the coarser step set. The arrays are cloned so the shared static
			// steps are never altered.
			if(tunit == 1 || tunit == 3) { dtnos=(float[])dtnos1.Clone(); s2="{0,6:f1}"; } else { dtnos=(float[])dtnos2.Clone(); s2="{0,6:f2}"; }
			// Columns start at position 11 and advance 9 characters per temperature drop.
			s1=this.fmtstr(null, "DT", 1, 't'); j=11;
			for(i=0; i < 8; i++) { s=string.Format(s2, dtnos[i]); s1=PgmUtils.fmtstr(s1, s, j); j+=9; }
			ScreenOut.Add(s1); ScreenOut.Add(string.Empty);
			// Refrigerant 717 uses the pipe table rlod717; every other refrigerant uses the tube
			// table rlodc.
			m = rpin.Refno == 717 ? maxrlod717 : maxrlod;
			for(j=0; j < m; j++) {
				if(rpin.Refno != 717) { rlidf=rlodc[j].rlid; s=rlodc[j].str; } else { rlidf=rlod717[j].rlid; s=rlod717[j].str; }
				s1=PgmUtils.fmtstr(null, s, 1);
				// rlest restarts at .015 for each size and then carries each solved friction
				// factor forward as the next column's starting guess.
				rlest=.015; k=11;
				for(i=0; i < 8; i++) {
					dpa=tdie_uc(dtnos[i]);
					rlpdtab=allowdptab(dpa, ptype);
					// If the solver throws, rlfrtab is zeroed so that cell shows zero capacity.
					try {
						rlest=PgmUtils.rbrent(rleqnstab, rlest, HTOL);
					} catch { rlfrtab=0; }
					// rleqnstab leaves the solved flow in rlfrtab, and capacity scales linearly
					// with flow. For example, rlfrtab 3, fr 2 and scap 10 give 15 before unit
					// conversion.
					ftab=eo_uc(rlfrtab*scap/fr);
					s1=PgmUtils.fmtstr(s1, PgmUtils.modfstr("{0,6:f&}", ftab, 3), k);
					k+=9;
				}
				ScreenOut.Add(s1);
			}
		}
		//----------------------------------------------------------------------------------
		public static RLspec[] rlodc=new RLspec[] {
			new RLspec("3/16",187,.1275),
			new RLspec("1/4",250,.190),
			new RLspec("5/16",312,.2485),
			new RLspec("3/8",375,.311),
			new RLspec("1/2",500,.430),
			new RLspec("5/8",625,.545),
			new RLspec("3/4",750,.660),
			new RLspec("7/8",875,.785),
			new RLspec("1-1/8",1125,1.025),
			new RLspec("1-3/8",1375,1.265),
			new RLspec("1-5/8",1625,1.505),
			new RLspec("2-1/8",2125,1.985),
			new RLspec("2-5/8",2625,2.465),
			new RLspec("3-1/8",3125,2.945),
			new RLspec("3-5/8",3625,3.425),
			new RLspec("4-1/8",4125,3.905),
			new RLspec("5-1/8",5125,4.875),
			new RLspec("6-1/8",6125,5.845),
			new RLspec("8-1/8",8125,7.725)};
		//----------------------------------------------------------------------------------
		public static RLspec[] rlod717=new RLspec[] {
			new RLspec("1/8",125,.215),
			new RLspec("1/4",250,.302),
			new RLspec("3/8",375,.423),
			new RLspec("1/2",500,.546),
			new RLspec("3/4",750,.742),
			new RLspec("1",1000,.957),
			new RLspec("1-1/4", 1250, 1.278),
			new RLspec("1-1/2", 1500, 1.500),
			new RLspec("2", 2000, 2.067),
			new RLspec("2-1/2", 2500, 2.469),
			new RLspec("3", 3000, 3.068),
			new RLspec("3-1/2", 3500, 3.548),
			new RLspec("4", 4000, 4.026),
			new RLspec("5", 5000, 5.047),
			new RLspec("6", 6000, 6.065),
			new RLspec("8", 8000, 7.981),
			new RLspec("10", 10000, 10.020),
			new RLspec("12", 12000, 12.0)};
		/// <summary>
		/// Temperature-drop columns for rltab; the second set is the first halved.
		/// </summary>
		private static float[] dtnos1 = { 0.5F, 1.0F, 1.5F, 2.0F, 2.5F, 3.0F, 4.0F, 5.0F } ;
		private static float[] dtnos2 = { 0.25F, 0.5F, 0.75F, 1.0F, 1.25F, 1.5F, 2.0F, 2.5F };
		/// <summary>
		/// These counts must follow the two tables because static initializers run in text order.
		/// maxrl takes the larger count so the instance arrays fit either table.
		/// </summary>
		private static int maxrlod = rlodc.GetLength(0), maxrlod717 = rlod717.GetLength(0),
		   maxrl = (maxrlod > maxrlod717) ? maxrlod : maxrlod717;
		/// <summary>
		/// Returns the labels of the size table in use, each preceded by a space.
		/// </summary>
		public string rlods() {
			int i; System.Text.StringBuilder sb=new System.Text.StringBuilder(80);
			if(rpin.Refno != 717) { 
				for(i=0; i < maxrlod; i++) { sb.Append(' '); sb.Append(rlodc[i].str); } 
			} else { 
				for(i=0; i < maxrlod717; i++) { sb.Append(' '); sb.Append(rlod717[i].str);} 
			}
			return sb.ToString();
		}
		/// <summary>
		/// Converts a diameter in inches to thousandths and searches the active table for that
		/// value; returns the index or -1. The +.01 absorbs floating error before truncation: .375
		/// gives 375.01 and then 375.
		/// </summary>
		public int rlodchk(double rlod) {
			bool fnd=false; int jj, rldiam=(int)(rlod*1000+.01);
			jj=0;
			if(rpin.Refno == 717) 
				while(!fnd && jj < maxrlod717) { if(rldiam == rlod717[jj].rldiam) fnd=true; else jj++; }
			else
				while(!fnd && jj < maxrlod) { if(rldiam == rlodc[jj].rldiam) fnd=true; else jj++; }
			if(!fnd) jj=-1;
			return jj;
		}
		/// <summary>
		/// A leading 'I' (any case) means the rest of the string is an inside diameter in inches.
		/// Anything else is parsed by finp with rlodchk into indl1 and indl2.
		/// </summary>
		public bool rlodinp() {
			var success=true; var str=(rlodstr.Trim()).Substring(0, 1).ToUpper();
			string substr;
			if(str=="I") {
				dorrino=true; substr=(rlodstr.Length > 1) ? rlodstr.Substring(1) : ""; 
			} else {
				dorrino=false; substr=rlodstr;
			}
			if(dorrino) {
				try {
					// A non-numeric diameter makes the method return false. A valid one uses slot
					// 0 of the result arrays.
					userdef_rlid=Convert.ToDouble(substr);
					indl1=indl2=0;
				} catch { return(false); }
			} else {
				success=finp(out indl1, out indl2, substr, rlodchk);
			}
			return success;
		}
		/// <summary>
		/// The allowed pressure drop equals the drop in saturation pressure for a fixed
		/// saturation-temperature loss: 1.0 for refrigerant 717 and 1.5 otherwise, converted by
		/// Units.rtok. The result is in psia.
		/// </summary>
		private double allowdp(int ptype) {
			double tol, ptol, dptol;
			tol=(rpin.Refno == 717) ? 1.0 : 1.5;
            var cdToTolerance = Units.rtok(tol);
			switch(ptype) {
				case 1: //liquid line
					ptol=svar.tl-cdToTolerance;
					// Liquid and discharge lines use the bubble-point pressure function; the
					// suction line uses pvst.
					ptol=NISTcalcs ? rpin.NISTpvstbubble(ptol) : rpin.pvstbubble(ptol);
					dptol=svar.pl-ptol;
					break;
				case 2: //suction line
					ptol=svar.te-cdToTolerance;
					ptol=NISTcalcs ? rpin.NISTpvst(ptol) : rpin.pvst(ptol);
					dptol=svar.pe-ptol;
					break;
				case 3: //discharge line
					ptol=svar.tc-cdToTolerance;
					ptol=NISTcalcs ? rpin.NISTpvstbubble(ptol) : rpin.pvstbubble(ptol);
					dptol=svar.pc-ptol;
					break;
                default: ptol = dptol = 0; break;
			}
			return Units.mpa_psia(dptol);
		}
		/// <summary>
		/// Same rule as allowdp, but the caller's temperature drop t replaces the fixed tolerance;
		/// rltab uses it for each table column.
		/// </summary>
		public double allowdptab(double t, int ptype) {
            var tToTolerance = Units.rtok(t);
			switch(ptype) {
				case 1: //liquid line
					var ptol=svar.tl-tToTolerance;
					ptol=NISTcalcs ? rpin.NISTpvstbubble(ptol) : rpin.pvstbubble(ptol);
					var dptol=svar.pl-ptol; return Units.mpa_psia(dptol);
				case 2: //suction line
					var ptol1=svar.te-tToTolerance;
					ptol1=NISTcalcs ? rpin.NISTpvst(ptol1) : rpin.pvst(ptol1);
					var dptol1=svar.pe-ptol1; return Units.mpa_psia(dptol1);
				case 3: //discharge line
					var ptol2=svar.tc-tToTolerance;
					ptol2=NISTcalcs ? rpin.NISTpvstbubble(ptol2) : rpin.pvstbubble(ptol2);
					var dptol2=svar.pc-ptol2; return Units.mpa_psia(dptol2);
                default: return 0;
			}
		}
		/// <summary>
		/// Inverse of allowdptab: subtracts the pressure drop (psia, converted to MPa) from the
		/// line pressure and returns how far the saturation temperature falls. A non-positive
		/// remaining pressure gives -1.
		/// </summary>
		private double linedt(double lpd, int ptype) {
			double pin, tin, pout, dt;
			pout=Units.psia_mpa(lpd);
			switch(ptype) {
				case 1: //liquid line
					pin=svar.pl-pout;
					tin=NISTcalcs ? rpin.NISTtvspbubble(pin) : rpin.tvspbubble(pin);
					dt=(pin > 0) ? svar.tl-tin : -1; break;
				case 2: //suction line
					pin=svar.pe-pout;
					tin=NISTcalcs ? rpin.NISTtvsp(pin) : rpin.tvsp(pin);
					dt=(pin > 0) ? svar.te-tin : -1; break;
				case 3: //discharge line
					pin=svar.pc-pout;
					tin=NISTcalcs ? rpin.NISTtvspbubble(pin) : rpin.tvspbubble(pin);
					dt=(pin > 0) ? svar.tc-tin : -1; break;
                default: dt = 0; break;
			}
			return(dt);
		}
		/// <summary>
		/// Computes the isentropic discharge state, sets svar.th a fixed offset above svar.ti, and
		/// stores the specific volume there in svar.vh. rlcalc reads svar.vh right after this for
		/// the discharge viscosity, so this must run first.
		/// </summary>
		private double condvol() {
			if(NISTcalcs) rpin.NISTisen_tv(); else rpin.isen_tv();
			svar.th=svar.ti+27.777778;
			svar.vh=NISTcalcs ? rpin.NISTvvspt(svar.pc, svar.th) : rpin.vvspt(svar.pc, svar.th);
			return(svar.vh);
		}
		/// <summary>Churchill equation to solve for friction factor</summary>
		public double churchill(double ff) {
			// Returns the Churchill friction factor minus ff, with powers written as
			// Exp(n*Log(x)). The result depends on ff only through the subtraction, so the root
			// rbrent finds is the Churchill value itself. reyno must be positive for the
			// logarithms.
			double aa, bb, junk;
			aa=Math.Exp(16.0*Math.Log(2.457*Math.Log(1.0/(Math.Exp(.9*Math.Log(7.0/reyno))+3.24*epsilon/rlidf))));
			bb=Math.Exp(16.0*Math.Log(37530.0/reyno));
			junk=8.0*Math.Exp(Math.Log(Math.Exp(12.0*Math.Log(8.0/reyno))+1.0/Math.Exp(1.5*Math.Log(aa+bb)))/12.0)-ff;
			return(junk);
		}
		/// <summary>
		/// Fills slot i for the current rlidf. The Reynolds number comes from mass flow and
		/// viscosity, and the velocity from flow over density times area (576 = 4 x 144, so rlidf
		/// is taken in inches). The pressure drop comes from Darcy friction plus lift head.
		/// </summary>
		private void rleqns(int i, int ptype) {
			//Equations for friction loss in horizontal pipes
			//Churchill equation valid over transitional region and where laminar values
			//are extrapolated to the transitional.
			reyno=.8*fr/(Units.cp_lbsft2(mu)*32.17404855643044*rlidf*Math.PI);
			double a=576*fr/(rho*rlidf*rlidf*Math.PI);
			// At or above 25000 the size is rejected with arlpd = -1, so the fit tests in rlcalc
			// and rlout, which need a non-negative drop, never pick it.
			if(a < 25000) {
				// The Blasius form .316/Re^0.25 gives the starting guess for the Churchill root.
				double ffest=.316/Math.Exp(.25*Math.Log(reyno)), ff, hl;
				try {
					ff=PgmUtils.rbrent(churchill, ffest, HTOL);
				} catch { ff=0; }
				// Darcy–Weisbach head f·L·V²/(D·g) with a fixed unit factor. rlel is the
				// equivalent length.
				var hl1=ff*rlel*a*a/(rlidf*32.17404855643044*600);
				// Vertical height rlvh is added to the friction head. Multiplying by density in
				// lb/ft³ and dividing by 144 turns feet of head into psi.
				hl=(hl1+rlvh)*rho/144;
				areyno[i]=(float)reyno; avel[i]=(float)a;
				arlpd[i]=(float)(hl); arltd[i]=(float)linedt(hl, ptype);
			} else arlpd[i]=-1;
		}
		/// <summary>Solve a single equation for a single diameter</summary>
		public double rleqnstab(double ff) {
			// Inverse of rleqns for a fixed allowed drop rlpdtab. Given a trial ff, it solves
			// Darcy–Weisbach for velocity and then for mass flow (left in rlfrtab). It recomputes
			// Reynolds and the Churchill factor and returns the mismatch with ff. A real root
			// needs 144*rlpdtab/rho to exceed rlvh.
			rlfrtab=Math.Sqrt(rlidf*32.17404855643044*600*(144*rlpdtab/rho-rlvh)/(ff*rlel))*rho*rlidf*rlidf*Math.PI/576;
			reyno=.8*rlfrtab/(Units.cp_lbsft2(mu)*32.17404855643044*rlidf*Math.PI);
			double ffest=.316/Math.Exp(.25*Math.Log(reyno)), junk=ff;
			return(PgmUtils.rbrent(churchill, ffest, HTOL)-junk);
		}
		/// <summary>
		/// Pipe roughness applies only to refrigerant 717 table sizes; tubes and user diameters use
		/// the smoother value.
		/// </summary>
		private double epssolve() {
			//epsilon is in inches
			return((rpin.Refno == 717 && !dorrino) ? .00015 : .000005);
		}
		/// <summary>
		/// Writes the header and one list row per index in indl1..indl2. It then sets lbSelIndex to
		/// the first row whose friction-only drop lies between 0 and the allowed drop, or -1.
		/// </summary>
		private void rlout(int ptype) {
			int ij;
			double vtas, test;
			string st1, st2, st3;
			double liqvol, flowrate, viscos;
			int j;
			switch(ptype) {
				case 1: st1=Properties.Resources.IDRLS_RLLDATA; tablabel=Properties.Resources.IDTAB_RLL; break;
				case 2: st1=Properties.Resources.IDRLS_RLSDATA; tablabel=Properties.Resources.IDTAB_RLS; break;
				case 3: st1=Properties.Resources.IDRLS_RLDDATA; tablabel=Properties.Resources.IDTAB_RLD; break;
                default: st1 = tablabel = string.Empty; break;
			}
			ScreenOut.Clear(); ListBoxOut.Clear(); ScreenOut.Add(string.Empty);
			ScreenOut.Add(PgmUtils.fmtstr(null, st1, 40, 16));
			if(NISTcalcs) {
				st1 = "(" + Properties.Resources.IDTDP_USENIST + ")";
				ScreenOut.Add(PgmUtils.fmtstr(null, st1, 40, 16));
			}
			ScreenOut.Add(string.Empty);
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno));
			st2=string.Format("{0,3:f0}", to_uc(svar.tl));
			if(ptype == 1) {
				st3=PgmUtils.modfstr("{0,3:f&}", lo_uc(rlvh), 2);
				st1=this.fmtstr(st1, Properties.Resources.IDRLS_VHEIGHT, 70, 'l', st3);
			} else if(ptype == 3) st1=this.fmtstr(st1, Properties.Resources.IDS_LIQTEMP, 70, 't', st2);
			ScreenOut.Add(st1);
			st3=string.Format("{0,3:f0}", to_uc(svar.te));
			st1=this.fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 31, 't', st3);
			st3=PgmUtils.modfstr("{0,3:f&}", lo_uc(rlel), 2);
			ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDRLS_EQUIVLEN, 70, 'l', st3));
			if(ptype == 3) {
				st3=string.Format("{0,3:f0}", to_uc(svar.tc)); st1=this.fmtstr(null, Properties.Resources.IDS_CONDTEMP, 31, 't', st3);
			} else st1=this.fmtstr(null, Properties.Resources.IDS_LIQTEMP, 31, 't', st2);
			st3=PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
			ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDS_LINECAP, 70, 'e', st3));
			ScreenOut.Add(string.Empty);
			if(ptype == 1) { 
                liqvol = vo_uc(1 / trho, rpin.Molwt);
				test=1/liqvol;
				st2=PgmUtils.modfstr("{0 :f&}", test, 4);
				st1=this.fmtstr(null, Properties.Resources.IDS_LDENSITY, 31, 'd', st2);
				flowrate=fo_uc(fr);
				st2=PgmUtils.modfstr("{0,5:f&}", flowrate, 3);
				ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDS_LFLOWRATE, 70, 'w', st2));
				viscos=mo_uc(mu);
				st3=string.Format("{0,5:e3}", viscos);
				st3=this.fmtstr(Properties.Resources.IDRLS_VISCOSITY, 'u', st3);
				st1=PgmUtils.fmtstr(null, st3, 40, 16);
			} else if(ptype == 2) {
                liqvol = vo_uc(1 / trho, rpin.Molwt);
				st2=PgmUtils.modfstr("{0 :f&}", liqvol, 4);
				st1=this.fmtstr(null, Properties.Resources.IDS_VAPVOL, 31, 'v', st2);
				flowrate=fo_uc(fr);
				st2=PgmUtils.modfstr("{0,5:f&}", flowrate, 3);
				ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDS_VFLOWRATE, 70, 'w', st2));
				viscos=mo_uc(mu);
				st3=string.Format("{0,5:e3}", viscos);
				st3=this.fmtstr(Properties.Resources.IDRLS_VISCOSITY, 'u', st3);
				st1=PgmUtils.fmtstr(null, st3, 40, 16);
			} else if(ptype == 3) {
				st3=string.Format("{0,3:f0}", to_uc(svar.ti));
				st1=this.fmtstr(null, Properties.Resources.IDRLS_ISENCOMP, 31, 't', st3);

				flowrate=fo_uc(fr);
				st2=PgmUtils.modfstr("{0,5:f&}", flowrate, 3);
				ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDS_VFLOWRATE, 70, 'w', st2));
				viscos=mo_uc(mu);
				st3=string.Format("{0,5:e3}", viscos);
				st1=this.fmtstr(null, Properties.Resources.IDRLS_VISCOSITY, 31, 'u', st3);
				liqvol=vo_uc(1 / trho, rpin.Molwt);
				st2=PgmUtils.modfstr("{0 :f&}", liqvol, 4);
				st1=this.fmtstr(st1, Properties.Resources.IDS_VAPVOL, 70, 'v', st2);
			}
			ScreenOut.Add(st1);
			ScreenOut.Add(string.Empty);
			// Tube headings apply to user diameters and non-717 refrigerants; 717 table sizes get
			// nominal pipe headings.
			if(dorrino || rpin.Refno != 717) {
				st1=PgmUtils.fmtstr(null, Properties.Resources.IDS_TUBEOD, 10, 16);
				st1=PgmUtils.fmtstr(st1, Properties.Resources.IDS_TUBEID, 21, 16);
				st3=string.Empty;
			} else {
				st1=PgmUtils.fmtstr(null, Properties.Resources.IDRLS_NOMPIPE, 10, 16);
				st1=PgmUtils.fmtstr(st1, Properties.Resources.IDRLS_PIPEID, 21, 16);
				st3=Properties.Resources.IDS_SIZE;
			}
			st1=PgmUtils.fmtstr(st1, Properties.Resources.IDRLS_REYNOLDS, 34, 16);
			ScreenOut.Add(PgmUtils.fmtstr(st1, Properties.Resources.IDRLS_VELOCITY, 47, 16));
			st1=this.fmtstr(null, st3, 10, 'n', null, 16);
			st1=this.fmtstr(st1, null, 21, 'n', null, 16);
			st1=PgmUtils.fmtstr(st1, Properties.Resources.IDS_NUMBER, 34, 16);
			if(lunit != 1) {
				st1=this.fmtstr(st1, null, 47, 'c', null, 16);
			} else st1=PgmUtils.fmtstr(st1, "(ft/min)", 47, 16);
			st1=this.fmtstr(st1, "DP", 60, 'p', null, 16);
			ScreenOut.Add(this.fmtstr(st1, "DT", 71, 'r', null, 16));
			ScreenOut.Add(string.Empty);
			for(ij=indl1; ij <= indl2; ij++) {
				if(dorrino) {
					rlidf=userdef_rlid; st3=string.Empty;
				} else if(rpin.Refno != 717) {
					rlidf=rlodc[ij].rlid; st3=rlodc[ij].str;
				} else {
					rlidf=rlod717[ij].rlid;  st3=rlod717[ij].str;
				}
				// Unit setting 1 shows velocity as stored; otherwise it is converted with
				// Units.feet_meter and divided by 60 for a per-second rate.
				vtas=(lunit == 1) ? avel[ij] : Units.feet_meter(avel[ij])/60;
				st1=string.Format("{0,12}{1,12:f4}{2,14:e3}", st3, rlidf, areyno[ij]);
				st1=PgmUtils.fmtstr(null, st1, 1, 16);
				st3=PgmUtils.modfstr("{0,7:f&}", vtas, 3);
				st1=PgmUtils.fmtstr(st1, st3, 42);
				st3=PgmUtils.modfstr("{0,7:f&}", pdoe_uc(arlpd[ij]), 2);
				st1=PgmUtils.fmtstr(st1, st3, 55);
				st3=PgmUtils.modfstr("{0,7:f&}", tdo_uc(arltd[ij]), 2);
				ListBoxOut.Add(PgmUtils.fmtstr(st1, st3, 66));
			}
			// Lift head rlvh*rho/144 is removed so only friction is compared with the allowance.
			// In '?' mode rlcalc leaves a single row, which is selected if it fits.
			double dpa, carDp=arlpd[indl1] - (rlvh * rho / 144.0), carAllowDp=allowdp(ptype);
			lbSelIndex=-1;
			if(rlodstr[0] == '?' && carDp >= 0 && carDp <= carAllowDp) lbSelIndex=0;
			else { j=0;
				for(ij=indl1; ij <= indl2; ij++) {
					dpa=arlpd[ij]-(rlvh*rho/144);
					if(dpa <= carAllowDp && dpa >= 0) { lbSelIndex=j; break; } else j++;
				}
			}
		}
		/// <summary>
		/// Builds a one-line summary of row indl1 with fixed English unit labels whatever the
		/// display units. strDiam holds the velocity text.
		/// </summary>
		protected string rloutex() {
			int ij=indl1;
			double vtas;
			string st1, st2=string.Empty;
			string rlidstr; string strDiam; string runum;
			string pdo; string tdo;
			if(dorrino) { rlidstr=userdef_rlid.ToString(); st2=rlodstr; }
			else if(rpin.Refno != 717) { rlidstr=rlodc[ij].rlid.ToString(); st2=rlodc[ij].str; }
			else { rlidstr=rlod717[ij].rlid.ToString(); st2=rlod717[ij].str; }
			runum=areyno[ij].ToString();
			vtas=(lunit == 1) ? avel[ij] : Units.feet_meter(avel[ij])/60;
			st1=PgmUtils.modfstr("{0,7:f&}", vtas, 3);  strDiam=st1;
			st1=PgmUtils.modfstr("{0,7:f&}", pdoe_uc(arlpd[ij]), 2); pdo=st1;
			st1=PgmUtils.modfstr("{0,7:f&}", tdo_uc(arltd[ij]), 2); tdo=st1;
			return st2 + "   Tube ID (in):  " + rlidstr + ",    Reynolds Number:  " + runum +
				",    Velocity (ft/min):" + strDiam + ",   Pressure Drop(psi):" + pdo +
				",   Temperature Drop(R):" + tdo;
		}
		/// <summary>
		/// Order matters: flow rate and roughness come first, then density and viscosity for the
		/// line type, then the allowed drop. Only after that does the diameter search or evaluation
		/// run, and output is chosen last.
		/// </summary>
		public void rlcalc(int ptype) {
			int i;
			double carDp;
			fr=NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap);
			// For display unit P6 the entered capacity is already a flow rate and is used
			// directly.
			if(eunit == (int)DisplayUnits.P6) fr=scap;
			epsilon=epssolve();
			switch(ptype) {
				case 1:
					trho=svar.ldensity;
					mu=NISTcalcs ? rpin.NISTmf(svar.tl) : rpin.mf(svar.tl);
					break;
				case 2:
					trho=1.0/svar.ve;
					mu=NISTcalcs ? rpin.NISTmge(svar.te) : rpin.mge(svar.te);
					break;
				case 3:
					trho=1/condvol();
					mu=NISTcalcs ? rpin.NISTkeating(svar.tc, svar.vh) : rpin.keating(svar.tc, svar.vh);
					break;
			}
			// Only the liquid line keeps a vertical height; suction and discharge ignore rlvh.
			if(ptype != 1) { rlvh=0; }
			rho=Units.moll_lbft3(trho, rpin.Molwt);
			var carAllowDp=allowdp(ptype);
			// '?' picks the first size from the smallest up whose frictional drop lies in [0,
			// allowed); when none fits, indl1/indl2 are held at the largest listed size.
			if(rlodstr[0] == '?') {
				if(rpin.Refno != 717) {
					for(i=0; i < maxrlod; i++) {
						rlidf=rlodc[i].rlid; rleqns(i, ptype);
						carDp=arlpd[i]-(rlvh*rho/144);
						if(carDp < carAllowDp && carDp >= 0) break;
					}
				} else {
					for(i=0; i < maxrlod717; i++) {
						rlidf=rlod717[i].rlid; rleqns(i, ptype);
						carDp=arlpd[i]-(rlvh*rho/144);
						if(carDp < carAllowDp && carDp >= 0) break;
					}
				}
				// The clamp covers the case where nothing fits: with 19 tube sizes the loop ends
				// at i = 19, which becomes index 18.
				indl1=indl2=Math.Min(i, ((rpin.Refno != 717) ? maxrlod : maxrlod717)-1);
			} else if(dorrino) {
				rlidf=userdef_rlid;
				// A user diameter is always evaluated into slot 0, matching indl1 = indl2 = 0 from
				// rlodinp.
				rleqns(0, ptype);
			} else if(rpin.Refno != 717) {
				for(i=indl1; i <= indl2; i++) {
					rlidf=rlodc[i].rlid; rleqns(i, ptype);
				}
			} else {
				for(i=indl1; i <= indl2; i++) {
					rlidf=rlod717[i].rlid; rleqns(i, ptype);
				}
			}
			// In auto mode a "\\" request is turned into "?" and nothing is printed. Otherwise
			// "\\" prints the capacity table and any other string prints the results list.
			if(autoflag) {
				if(rlodstr=="\\") rlodstr="?";
			} else if(rlodstr=="\\") rltab(ptype);
			else rlout(ptype);
		}
		//------------------------------------------------------
		private void carout() {
			// Prints one row per component. Each row gives heat or work relative to the evaporator
			// effect (hgc - hf), the entropy change, the term computed in carmain and its share of
			// the total, followed by the COP.
			string st1, st2; tablabel=Properties.Resources.IDTAB_TDP;
			ScreenOut.Clear(); ListBoxOut.Clear(); ScreenOut.Add(string.Empty);
			ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDTDP_VCCANALYSIS, 40, 16));
			if(NISTcalcs) {
				st1 = "(" + Properties.Resources.IDTDP_USENIST + ")";
				ScreenOut.Add(PgmUtils.fmtstr(null, st1, 40, 16));
			}
			ScreenOut.Add(string.Empty);
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno));
			st2=string.Format("{0,3:f0}", to_uc(svar.tl));
			ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDS_LIQTEMP, 70, 't', st2));
			st2=string.Format("{0,3:f0}", to_uc(svar.te));
			st1=this.fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 31, 't', st2);
			st2=string.Format("{0,3:f0}", to_uc(svar.tsc));
			ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDS_SVAPTEMP2, 70, 't', st2));
			st2=string.Format("{0,3:f0}", to_uc(svar.tc));
			st1=this.fmtstr(null, Properties.Resources.IDS_CONDTEMP, 31, 't', st2);
			st2=string.Format("{0,5:f2}", ie);
			ScreenOut.Add(this.fmtstr(st1, Properties.Resources.IDTDP_ISEFF, 70, ' ', st2));
			ScreenOut.Add(string.Empty);
			st1=PgmUtils.fmtstr(null, "Q/Qe", 40, 16);
			st1=PgmUtils.fmtstr(st1, "Ds", 50, 16);
			st1=PgmUtils.fmtstr(st1, "Di", 61, 16);
			ScreenOut.Add(PgmUtils.fmtstr(st1, "Di %", 72, 16));
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDTDP_COMPONENT, 5);
			st2=getutype('s');
			st1=PgmUtils.fmtstr(st1, st2, 50, 16);
			ScreenOut.Add(PgmUtils.fmtstr(st1, st2, 61, 16));
			ScreenOut.Add(string.Empty);
			// evaporator, cycle state 4-1
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDTDP_EVAP, 5);
			st2=string.Format("{0,8:f3}", 1.0);
			st1=PgmUtils.fmtstr(st1, st2, 35);
			st2=string.Format("{0,6:f4}", so_uc(svar.sg-stev, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 47);
			st2=string.Format("{0,8:e3}", so_uc(ievap, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 57);
			st2=string.Format("{0,6:f1}", ievap*100/itotal);
			ScreenOut.Add(PgmUtils.fmtstr(st1, st2, 68));
			// compressor, cycle state 1-2
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDTDP_COMP, 5);
			// Compressor work hgh - hgc divided by the refrigeration effect.
			st2=string.Format("{0,8:f3}", (svar.hgh-hgc)/(hgc-svar.hf));
			st1=PgmUtils.fmtstr(st1, st2, 35);
			st2=string.Format("{0,6:f4}", so_uc(sgh-svar.sg, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 47);
			st2=string.Format("{0,8:e3}", so_uc(icomp, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 57);
			st2=string.Format("{0,6:f1}", icomp*100/itotal);
			ScreenOut.Add(PgmUtils.fmtstr(st1, st2, 68));
			// condensor, cycle state 2-3
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDTDP_COND, 5);
			st2=string.Format("{0,8:f3}", (svar.hf-svar.hgh)/(hgc-svar.hf));
			st1=PgmUtils.fmtstr(st1, st2, 35);
			st2=string.Format("{0,6:f4}", so_uc(sfcsat-sgh, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 47);
			st2=string.Format("{0,8:e3}", so_uc(icond, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 57);
			st2=string.Format("{0,6:f1}", icond*100/itotal);
			ScreenOut.Add(PgmUtils.fmtstr(st1, st2, 68));
			// expansion device, cycle state 3-4
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDTDP_EXPDEVICE, 5);
			st2=string.Format("{0,8:f3}", 0.0);
			st1=PgmUtils.fmtstr(st1, st2, 35);
			st2=string.Format("{0,6:f4}", so_uc(stev-sfcsat, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 47);
			st2=string.Format("{0,8:e3}", so_uc(itev, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 57);
			st2=string.Format("{0,6:f1}", itev*100/itotal);
			ScreenOut.Add(PgmUtils.fmtstr(st1, st2, 68));
			ScreenOut.Add(string.Empty);
			// cycle totals
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDTDP_TOTALS, 5);
			st2=string.Format("{0,8:f3}", 0.0);
			st1=PgmUtils.fmtstr(st1, st2, 35);
			// Entropy changes around the closed cycle sum to zero, so the totals row prints 0.
			st2=string.Format("{0,6:f4}", 0.0);
			st1=PgmUtils.fmtstr(st1, st2, 47);
			st2=string.Format("{0,8:e3}", so_uc(itotal, rpin.Molwt));
			st1=PgmUtils.fmtstr(st1, st2, 57);
			st2=string.Format("{0,6:f1}", 100.0);
			ScreenOut.Add(PgmUtils.fmtstr(st1, st2, 68));
			ScreenOut.Add(string.Empty);
			// cop
			st1=PgmUtils.fmtstr(null, Properties.Resources.IDTDP_COP, 5);
			// COP is the refrigeration effect divided by compressor work, the reciprocal of the
			// compressor Q/Qe.
			st2=string.Format("{0,8:f3}", (hgc-svar.hf)/(svar.hgh-hgc));
			ScreenOut.Add(PgmUtils.fmtstr(st1, st2, 35));
		}
		//------------------------------------------------------
		public void carmain() {
			fr=NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap);
			if(eunit == (int)DisplayUnits.P6) fr=scap;
			if(NISTcalcs) {
				rpin.NISTisen_tv1();
				// Suction enthalpy is taken at the superheat temperature tsc when it is above te,
				// otherwise the saturated vapour value hg is used.
				hgc=(svar.tsc > svar.te) ? rpin.NISThg_tv(svar.tsc, svar.vsc) : svar.hg;
				hgi=rpin.NISThg_tv(svar.ti, svar.vi);
			} else {
				rpin.isen_tv1();
				hgc=(svar.tsc > svar.te) ? rpin.hg_tv(svar.pe, svar.tsc, svar.vsc) : svar.hg;
				hgi=rpin.hg_tv(svar.pc, svar.ti, svar.vi);
			}
			// Condenser and evaporator temperature differences are floored at Units.rtok(10).
			tdcond=svar.tc-svar.tl;
			if(tdcond < Units.rtok(10)) tdcond=Units.rtok(10);
			tdevap=svar.tsc-svar.te;
			if(tdevap < Units.rtok(10)) tdevap=Units.rtok(10);
			if(ie < 1) {
				// Isentropic efficiency scales the enthalpy rise. For example, ie 0.8 and an
				// isentropic rise of 20 give hgh = hgc + 25.
				svar.hgh=(hgi-hgc)/ie+hgc;
				if(NISTcalcs) {
					sgh=rpin.NISTphflsh(svar.pc, svar.hgh);
					svar.th=rpin.NISTisen_tv2(svar.pe, sgh);
					svar.vh=rpin.NISTvvspt(svar.pc, svar.th);
				} else {
					sgh=0;
					svar.th=rpin.isen_tv2(svar.pe, sgh);
					svar.vh=rpin.vvspt(svar.pc, svar.th);
				}
			} else { svar.hgh=hgi; sgh=svar.sg; }
			if(NISTcalcs) {
				sfcsat=rpin.NISTphflsh(svar.pc, svar.hf);
				rpin.NISTtwoph();
			} else {
				sfcsat=0;
				rpin.twoph();
			}
			// Quality is clamped to [0, 1].
			quality=(svar.hf-svar.vhf)/(svar.hg-svar.vhf);
			if(quality < 0) quality=0; else if(quality > 1) quality=1.0;
			stev=NISTcalcs ? rpin.NISTpqflsh(svar.pe, quality) : 0;
			// Each term is entropy change minus heat over a reservoir temperature. The condenser
			// uses tc - tdcond, and the evaporator uses te + tdevap with heat hgc - hf. The
			// throttling and compression terms are entropy changes alone.
			icond=sfcsat-sgh-(svar.hf-svar.hgh)/(svar.tc-tdcond);
			icomp=sgh-svar.sg;
			ievap=svar.sg-stev-(hgc-svar.hf)/(svar.te+tdevap);
			itev=stev-sfcsat;
			// itotal divides every percentage in carout.
			itotal=icond+icomp+ievap+itev;
			carout();
		}
	}
}
