/*
 * Saturation properties are computed by sending each request to a per-refrigerant correlation
 * routine chosen by refno, with several refrigerant numbers sharing one family routine. Inputs go
 * through conv_p or conv_t before the call. For some families, results come back through Units
 * converters, using MW where the correlation works per mass, so the caller gets molar values.
 * tdp_t and tdp_p fill the pressure and temperature pair and then call tdp_sat. tdp_sat finds the
 * vapor volume and liquid density and hands them to _tdp_sat for enthalpies and entropies; tdp_liq
 * does the same with the liquid volume. A non-positive volume or density counts as failure and
 * zeroes the outputs.
 */
using Torlalia;

namespace Torlalia
{
	/// <summary>	
	/// Base calculations of thermophysical properties via Refprop function map.
	/// </summary>
	public partial class RefProp
	{
		//==============================
		//==> Rootfinders
		//==============================

		#region vapor pressure
		/// <summary>Saturation temperature from vapor pressure</summary>
		/// <param name="p">Pressure</param>
		/// <param name="type">Vapor pressure type</param>
		private double tvsp1(double p, int type)
		{	
			// The pressure is converted before dispatch. Only the two branches that go through
			// Units.rtok convert their result back; every other branch returns its value as the
			// routine produced it.
			double pc=this.conv_p(p);
			double vp;
			switch(this.refno)
			{
				// type (1 dew, 0 bubble) reaches only the families whose routine takes it. For
				// refno 11, 12, 22, 114, 134, 717, the listed families without a type argument,
				// and the default, tvsp and tvspbubble return the same value.
				case 4:
					vp=this.tvsphx4(pc, type);
					break;
				case 11:
				case 12:
				case 22:
					vp=this.tvsp11(pc);
					break;
				case 114:
					vp=this.tvsp114(pc);
					break;
				case 20:
				case 32:
				case 50:
				case 123:
				case 124:
				case 125:
				case 143:
					// The result for these two families is passed through Units.rtok before it is
					// returned.
					vp=Units.rtok(this.tvsp_50(pc));
					break;
				case 60:
				case 61:
				case 4075:
					vp=Units.rtok(this.tvsp407(pc,type));
					break;
				case 95:
				case 910:
					vp=this.tvsp410b(pc, type);
					break;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					vp=this.tvsp39(pc, type);
					break;
				case 10:
				case 56:
					vp=this.tvsp408a(pc, type);
					break;
				case 134:
					vp=this.tvsp134(pc);
					break;
				case 717: //Ammonia
					vp = this.tvsp717(pc);
					break;
				// Any refno not listed here, including 131, which has its own branches elsewhere
				// in this file, falls to the generic tvsp_m.
				default:
					vp=this.tvsp_m(pc);
					break;
			}
			return vp;
		}

		/// <summary>Saturation temperature at pressure p - dew point</summary>
		/// <param name="p">Pressure</param>
		public double tvsp(double p)
		{
			// Dew point is type 1; tvspbubble passes 0.
			return tvsp1(p, 1);
		}
		/// <summary>Saturation temperature at pressure p - bubble point</summary>
		/// <param name="p">Pressure</param>
		public double tvspbubble(double p)
		{
			return tvsp1(p, 0);
		}

		/// <summary>vapor pressure</summary>
		/// <param name="tt">Temperature</param>
		/// <param name="type">Vapor pressure type</param>
		private double _pvst1(double tt, int type)
		{
			double p;
			// The temperature is converted here, but the pressure is returned unconverted; pvst1
			// applies si_p to it.
			double t = this.conv_t(tt);
			switch(this.refno)
			{
				case 4:
					p=pvsthx4(t, type);
					break;
				case 11:
				case 12:
				case 22:
					p=this.pvst11(t);
					break;
				case 114:
					p=this.pvst114(t);
					break;
				case 20:
				case 32:
				case 50:
				case 123:
				case 124:
				case 125:
				case 143:
					p=this.pvst_50(t);
					break;
				case 60:
				case 61:
				case 4075:
					p=this.pvst407(t,type);
					break;
				case 95:
				case 910:
					p=this.pvst410b(t, type);
					break;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					p=this.pvst39(t,type);
					break;
				case 10:
				case 56:
					p=this.pvst408a(t, type);
					break;
				case 134:
					p=this.pvst134(t);
					break;
				case 717: //Ammonia
					p = pvst717(t);
					break;
				// As in tvsp1, 131 and every unlisted refno use the generic routine.
				default:
					p=this.pvst_m(t);
					break;
			}
			return p;
		}
		/// <summary>Vapor pressure at temperature t - dew point</summary>
		/// <param name="t">Temperature</param>
		private double _pvst(double t)
		{
			// Returns the raw dew pressure without the si_p step that pvst applies.
			return _pvst1(t,1);
		}

		/// <summary>Vapor pressure at temperature t - bubble point</summary>
		/// <param name="t">Temperature</param>
		private double _pvstbubble(double t)
		{
			// Same as _pvst but with bubble type 0, also without si_p.
			return _pvst1(t,0);
		}

		/// <summary>vapor pressure</summary>
		/// <param name="t">Temperature</param>
		/// <param name="type">Vapor pressure type</param>
		private double pvst1(double t,int type)
		{
			// _pvst1 yields pressure in the correlation's units, so si_p is applied last to give
			// the public result.
			double vp = this._pvst1(t,type);

			return this.si_p(vp);
		}

		/// <summary>Vapor pressure at temperature t - dew point</summary>
		/// <param name="t">Temperature</param>
		public double pvst(double t)
		{
			return pvst1(t,1);
		}
		/// <summary>Vapor pressure at temperature t - bubble point</summary>
		/// <param name="t">Temperature</param>
		public double pvstbubble(double t)
		{
			return pvst1(t,0);
		}
		#endregion

		#region rf density selection of rho calcaulted from vpr or eos density
		/// <summary>Rho as a function of T</summary>
		/// <param name="t">Temperature</param>
		public double rf(double t)
		{double rho;
			// t is converted in place, so every branch receives the converted temperature.
			t=conv_t(t);
			switch(this.refno)
			{
				case 4:
					rho=this.rf_hx4(t);
					break;
				case 11:
				case 12:
				case 22:
					rho=this.rf_11(t);
					break;
				case 114:
					// The 114 and 717 routines also need a pressure, taken from their own
					// vapor-pressure routine at the same converted t.
					rho=this.rf_114(pvst114(t), t);
					break;
				case 20:
				case 32:
				case 50:
				case 123:
				case 124:
				case 125:
				case 143:
					rho=this.rf_50(t);
					break;
				case 60:
				case 61:
				case 4075:
					rho=this.rf_407(t);
					break;
				case 95:
				case 910:
					rho=this.rf_410b(t);
					break;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					rho=this.rf_39(t);
					break;
				case 10:
				case 56:
					rho=this.rf_408a(t);
					break;
				case 134:
					rho=rf134(t);
					break;
				case 131:
					rho=this.rf13b1(t);
					break;
				case 717: //Ammonia
					rho = rf_717(pvst717(t),t);
					break;
				default:
					rho=this.rf_m(t);
					break;
			}
			// A non-positive density is reported as 0 without conversion. Families 11, 12, 22,
			// 114, 131 and the default are absent from the inner switch, so their density is
			// returned exactly as the routine gave it.
			if(rho>0)
			{
				switch(this.refno)
				{	
					case 4:
					case 10:
					case 39:
					case 56:
					case 62:
					case 66:
					case 80:
					case 81:
					case 900:
						rho=Units.molm3_moll(rho);
						break;
					case 20:
					case 32: 
					case 50:
					case 60:
					case 61:
					case 123:
					case 124: 
					case 125: 
					case 143: 
					case 4075:
						rho=Units.lbft3_moll(rho,this.MW);
						break;
					case 95:
					case 134:
					case 910:
						rho=Units.kgm3_moll(rho,this.MW);
						break;
					case 717: //Ammonia
						rho=Units.gmcm3_moll(rho,this.MW);
						break;
				}
			}else rho=0;
			return rho;
		}
		#endregion

		#region hf enthalpy
		/// <summary>hf Enthalpy as a function of t</summary>
		/// <parameter name="t">Temperature</parameter>
		public double qhf(double t)
		{int flag=0;
			// flag becomes 1 only when a branch completes, and hf is zeroed at the end unless it
			// does.
			double p, d,r, hf=0, h98, h298;
		
			t=conv_t(t);
			switch(this.refno)
			{
				case 4 :
					// Bubble type 0 is used here because the result is the liquid-side enthalpy.
					p = pvsthx4(t, 0);
			
					// The liquid density r must be positive before hf_hx4 is called; otherwise
					// flag stays 0.
					if ((r = this.rf_hx4(t)) > 0)
					{	hf = hf_hx4(p, t, r);
						flag= 1;
					}
					break;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					p=this.pvst39(t, 0);
					if ((r = this.rf_39(t)) > 0)
					{	hf = this.hf_39(p, t, r);
						flag = 1;
					}
					break;
				case 11:
				case 12:
				case 22:
					if ((r = this.rf_11(t)) > 0)
					{	hf = this.hf_11(t,r);
						flag=1;
					}
					break;
				case 20:
				case 32:
				case 50:
				case 123:
				case 124:
				case 125:
				case 143:
					p=this.pvst_50(t);
					// These families need the vapor density d from eos2 and the vapor enthalpy h98
					// or h298 as inputs to the liquid enthalpy. Both d and r must be positive, or
					// hf is left unset. This group uses eos2_m, the generic vapor routine.
					if((d=this.eos2_m(p, t))>0)
					{	if((r = this.rf_50(t))>0)
						{	h98 = this.hg_50(p, t, d);
							hf = this.hf_50(p, t, d, r, h98);
							flag = 1;
						}
					}
					break;
				case 10:
				case 56:
					p=this.pvst408a(t, 0);
					if((d=this.eos2_408a(p, t))>0)
					{	if((r = this.rf_408a(t))>0)
						{	h298 = this.hg_408a(p, t, d);
							hf = this.hf_408a(p, t, d, r, h298);
							flag = 1;
						}
					}
					break;
				case 60:
				case 61:
				case 4075:
					// The 407 and 410b families compute hf from temperature alone and set flag
					// unconditionally, so a zero or negative hf is still converted and returned.
					hf=this.hf_407(t);
					flag=1;
					break;
				case 95:
				case 910:
					hf=this.hf_410b(t);
					flag=1;
					break;
				case 114:
					p=this.pvst114(t);
					if((d=this.eos2_114(p, t))>0)
					{	if((r = this.rf_114(p, t))>0)
						{	h298 = this.hg_114(t, d);
							hf = this.hf_114(p, t, d, r, h298);
							flag = 1;
						}
					}
					break;
				case 134:
					p=this.pvst134(t);
					if((d=this.eos2_134(p, t))>0)
					{	if((r = rf134(t))>0)
						{	h98 = hg1_134(t, d);
							hf = hf_134(p, t, d, r, h98);
							flag = 1;
						}
					}
					break;
				case 131: 
					// 131 pairs the generic vapor pressure and hf_m with its own eos2, rf and hg
					// routines.
					p=this.pvst_m(t);
					if((d=this.eos2_13b1(p, t))>0)
					{	if((r = this.rf13b1(t))>0)
						{	h98 = this.hg1_13b1(t, d);
							hf = this.hf_m(p, t, d, r, h98);
							flag = 1;
						}
					}
					break;
				case 717: //Ammonia
					p=pvst717(t);
					if((d=this.eos2_717(p, t))>0)
					{	if((r = rf_717(p, t))>0)
						{	h298 = hg1_717(t, d);
							hf = hf_717(p, t, d, r, h298);
							flag = 1;
						}
					}
					break;
				default:
					p=this.pvst_m(t);
					if((d=this.eos2_m(p, t))>0)
					{	if((r = this.rf_m(t))>0)
						{	h298 = this.hg_m(p, t, d);
							hf = this.hf_m(p, t, d, r, h298);
							flag = 1;
						}
					}
					break;
			}
			// Per-mass enthalpies are converted to molar using MW. Families not listed keep the
			// value as computed.
			if (flag == 1)
			{
				switch(this.refno)
				{	
					case 20:
					case 32: 
					case 50:
					case 60:
					case 61:
					case 123: 
					case 124: 
					case 125: 
					case 143:
					case 4075: 
						hf = Units.blb_jmol(hf, this.MW);
						break;
					case 95:
					case 134:
					case 717: //Ammonia
					case 910:
						hf  = Units.jgm_jmol(hf, this.MW);
						break;				
				}
			}else hf=0.0;		
			return hf;
		}
		#endregion

		#region saturation properties
		//==========================================
		//==> Vapor Pressure - temperature -volume
		//==========================================

		/// <summary>Find vapor pressure and call for TDP properties</summary>
		/// <param name="tp"></param>
		public void tdp_t(ref TdpVars tp)
		{
			// Both the dew pressure p and the bubble pressure pb are stored, but tdp_sat reads
			// only tp.p and tp.t.
			tp.p=this.pvst(tp.t);	
			tp.pb=this.pvstbubble(tp.t);	
			this.tdp_sat(ref tp);
		}

		//==========================================
		//==> Vapor pressure - temperature - volume
		//==========================================

		/// <summary>Find temperature from vapor pressure</summary>
		/// <param name="tp"></param>
		public void tdp_p(ref TdpVars tp)
		{	
			// t is the dew temperature from tp.p, and tb is the bubble temperature. If either is
			// non-positive, both are zeroed and tdp_sat is skipped, so the other fields of tp keep
			// whatever they held before.
			if((tp.t=this.tvsp(tp.p))>0)
			{	if((tp.tb=this.tvspbubble(tp.p))>0)
				{	this.tdp_sat(ref tp);
				}
				else
				{	tp.t = 0.0;
					tp.tb = 0.0;
				}
			}
			else
			{	tp.t = 0.0;
				tp.tb = 0.0;
			}
		}

		/// <summary>Fill in remaining TDP</summary>
		/// <param name="tp"></param>
		private void _tdp_sat(ref TdpVars tp)
		{	
			// On entry, tp.v and tp.ldensity must hold values in the correlation's units, as
			// tdp_sat and tdp_liq set them. For converting families, this method overwrites them
			// with converted values, so running it twice on the same tp would convert twice.
			double cpc=this.conv_p(tp.p);
			double tc=this.conv_t(tp.t);
			double v=tp.v;
			double d=tp.ldensity;

			double hg=0.0,hf=0.0;
			double sg=0.0,sf=0.0;
			switch(this.refno)
			{
				case 4 :
					hg=hg_hx4(cpc, tc, v);
					hf=hf_hx4(cpc, tc, d);	
					sg=sg_hx4(tc,v);
					sf=sf_hx4(tc,d);	
					break;
				case 11:
				case 12:
				case 22:
					hg=hg1_11(tc,v);
					hf=hf_11(tc,d);
					sg=sg1_11(tc,v);
					sf=sf_11(tc, d);
					break;
				case 114:
					hg=hg_114(tc,v);
					// For several families, hf and sf take the hg and sg just computed as
					// arguments, so hg must be computed before hf and sg before sf.
					hf=this.hf_114(cpc, tc, v, d, hg);
					sg=sg1_114(tc,v);
					sf=sf_114(cpc,tc, v, d, sg);
					break;
				case 20:
				case 32:
				case 50:
				case 123:
				case 124:
				case 125:
				case 143:
					hg=hg_50(cpc, tc, v);
					hf=hf_50(cpc, tc, v, d, hg);
					sg=sg1_50(tc, v);
					sf=sf_50(cpc, tc, v, d,sg);
					break;
				case 60:
				case 61:
				case 4075:
					hg=hg1_407(cpc,tc,v);
					hf=hf_407(tc);
					sg=sg1_407(tc,v);
					sf=sf_407(cpc,v,d,sg);
					break;
				case 95:
				case 910:
					hg=hg1_410b(cpc,tc,v);
					hf=hf_410b(tc);
					sg=sg1_410b(tc,v);
					sf=sf_410b(cpc,tc, v, d, sg);
					break;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					hg=hg_39(cpc, tc, v);
					hf=this.hf_39(cpc, tc, d);
					sg=sg_39(tc,v);
					sf=sf_39(tc,d);
					break;
				case 10:
				case 56:
					hg=hg_408a(cpc, tc, v);
					hf=hf_408a(cpc,tc, v, d, hg);
					sg=sg_408a(cpc, tc, v);
					sf=sf_408a(cpc, tc, v, d, sg);
					break;
				case 134:
					hg=hg1_134(tc,v);
					hf=hf_134(cpc, tc, v, d, hg);
					sg=sg1_134(tc,v);
					sf=sf_134(cpc,tc, v, d, sg);
					break;
				case 131:
					hg=hg1_13b1(tc, v);
					hf=hf_m(cpc, tc, v, d, hg);
					sg=sg1_13b1(tc,v);
					sf=sf_m(cpc, tc, v, d, sg);
					break;
				case 717: //Ammonia
					hg=hg1_717(tc, v);
					hf=hf_717(cpc, tc, v, d, hg);
					sg=sg1_717(tc,v);
					sf=sf_717(cpc, tc, v, d, sg);
					break;
				default:
					hg=hg_m(cpc, tc, v);
					hf=hf_m(cpc, tc, v, d, hg);
					sg=sg1_m(tc,v);
					sf=sf_m(cpc, tc, v, d, sg);
					break;
			}

			// Results are converted back per family. For refno 11, 12, 22, 114, 131 and unlisted
			// numbers, the default copies them unchanged.
			switch(this.refno)
			{	
				case 4 :
				case 10:
				case 39:
				case 56:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					// In this group, only the volume and density are unit-converted; enthalpies
					// and entropies are stored as computed.
					tp.v=Units.m3mol_lmol(v,this.MW);
					tp.ldensity=Units.molm3_moll(d);
					tp.hg=hg;
					tp.sg=sg;
					tp.hf=hf;
					tp.sf=sf;
					break;
				case 20:
				case 32: 
				case 50:
				case 60:
				case 61:
				case 123:
				case 124: 
				case 125: 
				case 143: 
				case 4075: 
					tp.v=Units.ft3lb_lmol(v,this.MW);
					tp.ldensity=Units.lbft3_moll(d,this.MW);
					tp.hg=Units.blb_jmol(hg,this.MW);
					tp.sg=Units.blbr_jmolk(sg,this.MW);
					tp.hf=Units.blb_jmol(hf,this.MW);
					tp.sf=Units.blbr_jmolk(sf,this.MW);
					break;
				case 95:
				case 134:
				case 910:
					tp.v=Units.m3kg_lmol(v,this.MW);
					tp.ldensity=Units.kgm3_moll(d,this.MW);
					tp.hg=Units.jgm_jmol(hg,this.MW);
					tp.sg=Units.jgmk_jmolk(sg,this.MW);
					tp.hf=Units.jgm_jmol(hf,this.MW);
					tp.sf=Units.jgmk_jmolk(sf,this.MW);
					break;
				case 717: //Ammonia
					tp.v=Units.cm3gm_lmol(v,this.MW);
					tp.ldensity=Units.gmcm3_moll(d,this.MW);
					tp.hg=Units.jgm_jmol(hg,this.MW);
					tp.sg=Units.jgmk_jmolk(sg,this.MW);
					tp.hf=Units.jgm_jmol(hf,this.MW);
					tp.sf=Units.jgmk_jmolk(sf,this.MW);
					break;
				default :
					tp.v=v;
					tp.ldensity=d;
					tp.hg=hg;
					tp.sg=sg;
					tp.hf=hf;
					tp.sf=sf;
					break;
			}
		}

		/// <summary>
		/// Find saturated vapor volume and liquid density, then fill in remaining TDP
		/// </summary>
		/// <param name="tp"></param>
		public void tdp_sat(ref TdpVars tp)
		{
			// flag is set only when both the vapor volume and the liquid density are positive.
			int flag=0;
			double cpc=this.conv_p(tp.p);
			double tc=this.conv_t(tp.t);
			// dg is initialised because the && below can skip its assignment when eos2 fails, and
			// C# requires definite assignment.
			double vg,dg = 0;
			switch(this.refno)
			{
				case 4:
					// Short-circuit evaluation means the liquid-density routine does not run when
					// the vapor volume is non-positive.
					if((vg = this.eos2_hx4(cpc, tc)) > 0 && (dg = this.rf_hx4(tc)) > 0)
						flag = 1;
					break;
				case 11:
				case 12:
				case 22:
					if((vg = this.eos2_11(cpc, tc)) > 0 && (dg = this.rf_11(tc)) > 0)
						flag = 1;
					break;
				case 114:
					if((vg = this.eos2_114(cpc, tc)) > 0 && (dg = this.rf_114(cpc, tc)) > 0)
						flag = 1;
					break;
				case 20:
				case 32:
				case 50:
				case 123:
				case 124:
				case 125:
				case 143:
					if((vg = this.eos2_m(cpc, tc)) > 0 && (dg = this.rf_50(tc)) > 0)
						flag = 1;
					break;
				case 60:
				case 61:
				case 4075:
					if((vg= this.eos2_407(cpc, tc)) > 0 && (dg = this.rf_407(tc)) > 0)
						flag = 1;
					break;
				case 95:
				case 910:
					if((vg = this.eos2_410b(cpc, tc)) > 0 && (dg = this.rf_410b(tc)) > 0)
						flag = 1;
					break;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					if((vg = this.eos2_39(cpc, tc)) > 0 && (dg = this.rf_39(tc)) > 0)
						flag=1;
					break;
				case 10:
				case 56:
					if((vg = this.eos2_408a(cpc, tc)) > 0 && (dg = this.rf_408a(tc)) > 0)
						flag = 1;
					break;
				case 134:
					if((vg = this.eos2_134(cpc, tc)) > 0 && (dg = rf134(tc)) > 0)
						flag = 1;
					break;
				case 131:
					if((vg = this.eos2_13b1(cpc, tc)) > 0 && (dg = this.rf13b1(tc)) > 0)
						flag = 1;
					break;
				case 717: //Ammonia
					if((vg = this.eos2_717(cpc, tc)) > 0 && (dg = rf_717(cpc, tc)) > 0)
						flag = 1;
					break;
				default:
					// The nested ifs behave the same as the && form used in the other branches.
					if ((vg = this.eos2_m(cpc, tc)) > 0)
						if ((dg = this.rf_m(tc)) > 0)
							flag=1;
					break;
			}
			if (flag == 1) 
			{
				// The raw values are stored first because _tdp_sat reads them from tp and then
				// replaces them with converted ones.
				tp.v=vg;
				tp.ldensity=dg;
				_tdp_sat(ref tp);
			}
			else 
			{
				tp.v=0;
				tp.ldensity=0;
				tp.hg=0;
				tp.sg=0;
				tp.hf=0;
				tp.sf=0;
			}
			// cv, cp and vos are not computed here and are reset to 0 on both paths.
			tp.cv=0;
			tp.cp=0;
			tp.vos=0;
		}
		#endregion

		#region pt liq
		/// <summary>Set initial volume, calculate liquid properties</summary>
		/// <param name="tp"></param>
		public void tdp_liq(ref TdpVars tp)
		{int flag = 0;
			// cpc is only passed on in the 114 and 717 branches; the others need only temperature.
			double cpc=this.conv_p(tp.p);
			double tc=this.conv_t(tp.t);
			double dg;

			switch(this.refno)
			{
				case 4:
					if((dg = this.rf_hx4(tc))>0)
						flag = 1;
					break;
				case 11:
				case 12:
				case 22:
					if((dg = this.rf_11(tc))>0)
						flag = 1;
					break;
				case 114:
					if((dg = this.rf_114(cpc, tc))>0)
						flag = 1;
					break;
				case 20:
				case 32:
				case 50:
				case 123:
				case 124:
				case 125:
				case 143:
					if((dg = this.rf_50(tc))>0)
						flag = 1;
					break;
				case 60:
				case 61:
				case 4075:
					if((dg = this.rf_407(tc))>0)
						flag = 1;
					break;
				case 95:
				case 910:
					if((dg = this.rf_410b(tc))>0)
						flag = 1;
					break;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					if((dg = this.rf_39(tc))>0)
						flag=1;
					break;
				case 10:
				case 56:
					if((dg = this.rf_408a(tc))>0)
						flag = 1;
					break;
				case 134:
					if((dg = rf134(tc))>0)
						flag = 1;
					break;
				case 131:
					if((dg = this.rf13b1(tc))>0)
						flag = 1;
					break;
				case 717: //Ammonia
					if((dg = rf_717(cpc, tc))>0)
						flag = 1;
					break;
				default:
					if ((dg = this.rf_m(tc)) > 0) flag = 1;
					break;
			}
			if (flag == 1) 
			{
				// v is the reciprocal of the liquid density, so _tdp_sat evaluates its vapor-side
				// hg and sg at this liquid volume. For example, dg = 2 gives v = 0.5.
				tp.v=1.0/dg;
				tp.ldensity=dg;
				_tdp_sat(ref tp);
			}
			else 
			{
				tp.v=0;
				tp.ldensity=0;
				tp.hg=0;
				tp.sg=0;
				tp.hf=0;
				tp.sf=0;
			}
			// As in tdp_sat, these three are zeroed whether or not the density was found.
			tp.cv=0;
			tp.cp=0;
			tp.vos=0;
		}
		#endregion
	}
}
