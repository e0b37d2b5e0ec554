using System;

namespace Torlalia
{
	/// <summary>
	/// Sizes and selects filter-driers: sealed liquid line (type 1, LCA) and suction line (type 2,
	/// SCA) filter-driers, replaceable core shells (type 3, SFC) and suction filter shells (type 4,
	/// SFF). The liquid types are rated with the first coefficient pair of cavalve, the suction
	/// types with the second.
	/// </summary>
	public class CAproc : PRVproc
	{
		/// <summary>
		/// Filter-drier catalogue (placeholder rows, not ratings): design, high-pressure (R410A)
		/// flag, connection size in eighths of an inch, type ('L' LCA, 'S' SCA, 'C' SFC, 'F' SFF),
		/// number of cores or elements, liquid pair (rhocoef1, logwint1) and vapour pair (rhocoef2,
		/// logwint2) of the flow equation log w = rhocoef * log(dp/v) + logwint. Rows of a type run
		/// from the smallest size up, so the first one that carries the load is selected.
		/// </summary>
		public static CAspec[] cavalve = new CAspec[]
		{
			new CAspec(3, false, 2, 'L', 1, 0.5f, -0.45f, 0.5f, -0.45f),
			new CAspec(8, true, 3, 'L', 1, 0.5f, 0.02f, 0.5f, 0.02f),
			new CAspec(16, true, 4, 'L', 1, 0.5f, 0.32f, 0.5f, 0.32f),
			new CAspec(16, true, 5, 'L', 1, 0.5f, 0.42f, 0.5f, 0.42f),
			new CAspec(30, true, 5, 'L', 1, 0.5f, 0.55f, 0.5f, 0.55f),
			new CAspec(30, true, 7, 'L', 1, 0.5f, 0.78f, 0.5f, 0.78f),
			new CAspec(16, true, 5, 'S', 1, 0.5f, 0.87f, 0.5f, 0.87f),
			new CAspec(30, true, 7, 'S', 1, 0.5f, 1.24f, 0.5f, 1.24f),
			new CAspec(48, true, 9, 'S', 1, 0.5f, 1.47f, 0.5f, 1.47f),
			new CAspec(48, false, 11, 'S', 1, 0.5f, 1.62f, 0.5f, 1.62f),
			new CAspec(48, true, 5, 'C', 1, 0.5f, 0.60f, 0.5f, 0.60f),
			new CAspec(48, true, 7, 'C', 1, 0.5f, 0.85f, 0.5f, 0.85f),
			new CAspec(96, true, 9, 'C', 2, 0.5f, 1.15f, 0.5f, 1.15f),
			new CAspec(144, false, 11, 'C', 3, 0.5f, 1.40f, 0.5f, 1.40f),
			new CAspec(48, true, 7, 'F', 1, 0.5f, 1.30f, 0.5f, 1.30f),
			new CAspec(48, true, 9, 'F', 1, 0.5f, 1.50f, 0.5f, 1.50f),
			new CAspec(96, true, 11, 'F', 2, 0.5f, 1.72f, 0.5f, 1.72f),
			new CAspec(96, false, 13, 'F', 2, 0.5f, 1.85f, 0.5f, 1.85f),
			new CAspec(144, false, 17, 'F', 3, 0.5f, 2.08f, 0.5f, 2.08f)
		};
		/// <summary>
		/// Line sizes a filter-drier connects to; refcode says which lines use the size: 'L'
		/// liquid, 'S' suction, 'B' both.
		/// </summary>
		public static LSspec[] calsize = new LSspec[]
		{
			new LSspec("1/4", 250, 'L'),
			new LSspec("3/8", 375, 'L'),
			new LSspec("1/2", 500, 'B'),
			new LSspec("5/8", 625, 'B'),
			new LSspec("7/8", 875, 'B'),
			new LSspec("1-1/8", 1125, 'S'),
			new LSspec("1-3/8", 1375, 'S'),
			new LSspec("1-5/8", 1625, 'S'),
			new LSspec("2-1/8", 2125, 'S')
		};
		private static int nocas = cavalve.GetLength(0);
		private static int nocals = calsize.GetLength(0);
		/// <summary>
		/// Rated drop of the liquid types in psi.
		/// </summary>
		private const double CADPLIQ = 1.0;
		/// <summary>
		/// Filter type of the current job (1 LCA, 2 SCA, 3 SFC, 4 SFF); cass and rlcas list its sizes.
		/// </summary>
		public byte catype = 1;
		private int ind1cas;
		private int ind2cas;
		private double catvol;
		private double catsvol;
		/// <summary>
		/// Rated drop (psi) at the current conditions: CADPLIQ for liquid types, the drop worth
		/// 2 °F (1.111 K) of saturation temperature at te for suction types.
		/// </summary>
		private double cadprated;
		private double[] cadps = new double[nocas];
		private double[] cacaps = new double[nocas];

		private char catypechar()
		{
			return "LSCF"[catype - 1];
		}

		private bool caliquid()
		{
			return catype == 1 || catype == 3;
		}

		private int camodel(int i)
		{
			return cavalve[i].desgn * ((cavalve[i].csize < 10) ? 10 : 100) + cavalve[i].csize;
		}

		private string cadesgn(int i)
		{
			return string.Format("{0}-{1:d3}", tablabelcode(), camodel(i));
		}

		private string tablabelcode()
		{
			switch (catype)
			{
				case 1: return "LCA";
				case 2: return "SCA";
				case 3: return "SFC";
				default: return "SFF";
			}
		}

		private string casizestr(int i)
		{
			for (int j = 0; j < nocals; j++)
			{
				if (calsize[j].rldiam == cavalve[i].csize * 125)
					return calsize[j].str + " " + Properties.Resources.IDS_ODF;
			}
			return string.Empty;
		}

		/// <summary>
		/// True when row i is of the current type, suits the refrigerant (only high-pressure rows
		/// for R410A, Refno 20) and matches the line size ls (0 takes any size).
		/// </summary>
		private bool cafits(int i)
		{
			return cavalve[i].ctype == catypechar() && (rpin.Refno != 20 || cavalve[i].hp)
				&& (ls == 0 || cavalve[i].csize * 125 == ls);
		}

		/// <summary>
		/// Flow (lbm/min) of row i at drop dp (psi).
		/// </summary>
		private double cacapy(int i, double dp)
		{
			if (caliquid())
				return inprveqn(cavalve[i].rhocoef1, cavalve[i].logwint1, dp, catsvol);
			return inprveqn(cavalve[i].rhocoef2, cavalve[i].logwint2, dp, catsvol);
		}

		/// <summary>
		/// Drop (psi) of row i at flow fr, the inverse of cacapy.
		/// </summary>
		private double cadp(int i)
		{
			float m = caliquid() ? cavalve[i].rhocoef1 : cavalve[i].rhocoef2;
			float y = caliquid() ? cavalve[i].logwint1 : cavalve[i].logwint2;
			return (fr > 0.0) ? Math.Exp(LN10 * (Math.Log10(fr) - y) / m) * catsvol : 0.0;
		}

		private void cacalc()
		{
			for (int i = 0; i < nocas; i++)
			{
				if (cavalve[i].ctype == catypechar())
				{
					cadps[i] = cadp(i);
					cacaps[i] = cacapy(i, cadprated);
				}
			}
			if (casstr[0] == '?')
			{
				int last = -1;
				int i;
				for (i = 0; i < nocas; i++)
				{
					if (cafits(i))
					{
						last = i;
						if (cadps[i] <= cadprated)
							break;
					}
				}
				// With no size carrying the load, the largest fitting one is shown.
				ind1cas = ind2cas = (i == nocas) ? last : i;
			}
			else if (casstr[0] == '\\')
			{
				ind1cas = 0;
				ind2cas = nocas - 1;
			}
		}

		private int caschk(double cas)
		{
			int num = (int)(cas + 0.01);
			for (int i = 0; i < nocas; i++)
			{
				if (cavalve[i].ctype == catypechar() && camodel(i) == num)
					return i;
			}
			return -1;
		}

		private int calschk(double lod)
		{
			int rldiam = (int)(lod * 1000 + .01);
			for (int j = 0; j < nocals; j++)
			{
				if (rldiam == calsize[j].rldiam && calsuits(j))
					return j;
			}
			return -1;
		}

		private bool calsuits(int j)
		{
			return calsize[j].refcode == 'B' || calsize[j].refcode == (caliquid() ? 'L' : 'S');
		}

		/// <summary>
		/// The sizes of the current type, as typed into casstr.
		/// </summary>
		public string cass()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(80);
			for (int i = 0; i < nocas; i++)
			{
				if (cavalve[i].ctype == catypechar())
				{
					sb.Append(' ');
					sb.Append(string.Format("{0:d3}", camodel(i)));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// The line sizes of the current type, as typed into lsstr.
		/// </summary>
		public string rlcas()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(80);
			for (int j = 0; j < nocals; j++)
			{
				if (calsuits(j))
				{
					sb.Append(' ');
					sb.Append(calsize[j].str);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Sets the filter type (1 LCA, 2 SCA, 3 SFC, 4 SFF) and checks casstr against its sizes.
		/// </summary>
		public bool casinp(byte ptype)
		{
			catype = ptype;
			return finp(out ind1cas, out ind2cas, casstr, caschk);
		}

		/// <summary>
		/// Checks the line size in lsstr; "?" leaves ls 0 so that any connection is taken.
		/// </summary>
		public bool calsinp()
		{
			int ind1, ind2;
			bool rc = finp(out ind1, out ind2, lsstr, calschk);
			ls = (rc && lsstr[0] != '?' && lsstr[0] != '\\') ? calsize[ind1].rldiam : 0;
			return rc;
		}

		private void caout()
		{
			string s, tok, v;
			bool flag = false;
			switch (catype)
			{
				case 1:
					tok = Properties.Resources.IDCAS_LCADATA;
					break;
				case 2:
					tok = Properties.Resources.IDCAS_SCADATA;
					break;
				case 3:
					tok = Properties.Resources.IDCAS_SFCDATA;
					break;
				default:
					tok = Properties.Resources.IDCAS_SFFDATA;
					break;
			}
			ScreenOut.Add(string.Empty);
			ScreenOut.Add(PgmUtils.fmtstr(null, tok, 40, 16));
			if (NISTcalcs)
			{
				tok = "(" + Properties.Resources.IDTDP_USENIST + ")";
				ScreenOut.Add(PgmUtils.fmtstr(null, tok, 40, 16));
			}
			ScreenOut.Add(string.Empty);
			ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno)));
			tok = string.Format("{0,3:f0}", to_uc(svar.te));
			s = fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 31, 't', tok);
			if (caliquid())
				tok = string.Format("{0,3:f0}", to_uc(svar.tl));
			else
				tok = string.Format("{0,3:f0}", to_uc(svar.ts));
			ScreenOut.Add(fmtstr(s, caliquid() ? Properties.Resources.IDS_LIQTEMP : Properties.Resources.IDS_SVAPTEMP2, 70, 't', tok));
			v = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
			ScreenOut.Add(fmtstr(null, Properties.Resources.IDS_SYSCAP, 70, 'e', v));
			ScreenOut.Add(string.Empty);
			if (caliquid())
			{
				v = PgmUtils.modfstr("{0 :f&}", 1 / vo_uc(catvol, rpin.Molwt), 4);
				s = fmtstr(null, Properties.Resources.IDS_LDENSITY, 31, 'd', v);
				v = PgmUtils.modfstr("{0,5:f&}", fo_uc(fr), 3);
				s = fmtstr(s, Properties.Resources.IDS_LFLOWRATE, 70, 'w', v);
			}
			else
			{
				v = PgmUtils.modfstr("{0 :f&}", vo_uc(catvol, rpin.Molwt), 4);
				s = fmtstr(null, Properties.Resources.IDS_VAPVOL, 31, 'v', v);
				v = PgmUtils.modfstr("{0,5:f&}", fo_uc(fr), 3);
				s = fmtstr(s, Properties.Resources.IDS_VFLOWRATE, 70, 'w', v);
			}
			ScreenOut.Add(s);
			ScreenOut.Add(string.Empty);
			s = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, 12, 16);
			s = PgmUtils.fmtstr(s, Properties.Resources.IDS_SIZE, 26, 16);
			if (catype == 1 || catype == 2)
				tok = Properties.Resources.IDCAS_FILTERTYPE;
			else
				tok = (catype == 3) ? Properties.Resources.IDCAS_NOCORES : Properties.Resources.IDCAS_NOELEMENTS;
			s = PgmUtils.fmtstr(s, tok, 40, 16);
			s = fmtstr(s, "DP", 54, 'p', null, 16);
			ScreenOut.Add(PgmUtils.fmtstr(s, Properties.Resources.IDS_RATECAP2, 72, 16));
			v = PgmUtils.modfstr("{0 :f&}", pdoe_uc(cadprated), 2);
			ScreenOut.Add(PgmUtils.fmtstr(null, "@ " + v + " " + getutype('p'), 72, 16));
			ScreenOut.Add(string.Empty);
			// For "?" the smaller sizes of the type are listed before the selected one.
			int first = (casstr[0] == '?') ? 0 : ind1cas;
			lbSelIndex = -1;
			int k = 0;
			for (int i = first; i <= ind2cas && i >= 0; i++)
			{
				if (cavalve[i].ctype != catypechar() || (casstr[0] == '?' && !cafits(i)))
					continue;
				s = PgmUtils.fmtstr(null, cadesgn(i), 12, 16);
				s = PgmUtils.fmtstr(s, casizestr(i), 26, 16);
				if (catype == 1 || catype == 2)
					tok = Properties.Resources.IDCAS_SEALED;
				else
					tok = string.Format("{0:d}", cavalve[i].nocores);
				s = PgmUtils.fmtstr(s, tok, 40, 16);
				s = PgmUtils.fmtstr(s, PgmUtils.modfstr("{0,5:f&}", pdoe_uc(cadps[i]), 2), 54, 16);
				if (cadps[i] > cadprated)
				{
					s = PgmUtils.fmtstr(s, Properties.Resources.ERR_HIGHF, 59);
					flag = true;
				}
				else if (lbSelIndex == -1 && casstr[0] != '\\')
					lbSelIndex = k;
				s = PgmUtils.fmtstr(s, PgmUtils.modfstr("{0,5:f&}", eo_uc(cacaps[i] * scap / fr), 3), 72, 16);
				ListBoxOut.Add(s);
				k++;
			}
			if (ind1cas < 0)
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDTEV_DNR, 40, 16));
			if (flag)
			{
				ListBoxOut.Add("");
				foreach (string text in Properties.Settings.Default.ERR_HILOW_TEXT)
					ListBoxOut.Add(PgmUtils.fmtstr(null, text, 8, 0));
			}
		}

		/// <summary>
		/// Filter-drier main routine for type ptype (1 LCA, 2 SCA, 3 SFC, 4 SFF): checks casstr
		/// and lsstr, computes the drop of each size at the load and its capacity at the rated
		/// drop, and writes the output rows. A size or line size that is not listed gives its
		/// error text in ListBoxOut.
		/// </summary>
		public void camain(byte ptype)
		{
			ScreenOut.Clear();
			ListBoxOut.Clear();
			switch (ptype)
			{
				case 1:
					tablabel = Properties.Resources.IDTAB_LCA;
					break;
				case 2:
					tablabel = Properties.Resources.IDTAB_SCA;
					break;
				case 3:
					tablabel = Properties.Resources.IDTAB_SFC;
					break;
				default:
					tablabel = Properties.Resources.IDTAB_SFF;
					break;
			}
			if (string.IsNullOrEmpty(casstr) || !casinp(ptype))
			{
				ListBoxOut.Add(Properties.Resources.ERR_CASIZE + cass());
				return;
			}
			if (string.IsNullOrEmpty(lsstr) || !calsinp())
			{
				ListBoxOut.Add(Properties.Resources.ERR_CALS_RLOD + rlcas());
				return;
			}
			fr = NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap);
			if (eunit == (int)DisplayUnits.P6)
			{
				fr = scap;
			}
			if (caliquid())
			{
				catvol = 1.0 / svar.ldensity;
				cadprated = CADPLIQ;
			}
			else
			{
				svar.vs = NISTcalcs ? rpin.NISTvvspt(svar.pe, svar.ts) : rpin.vvspt(svar.pe, svar.ts);
				catvol = svar.vs;
				double p = svar.te - Units.rtok(2.0);
				p = NISTcalcs ? rpin.NISTpvst(p) : rpin.pvst(p);
				cadprated = Units.mpa_psia(svar.pe - p);
			}
			catsvol = Units.lmol_ft3lb(catvol, rpin.Molwt);
			if (autoflag && casstr == "\\")
			{
				casstr = "?";
			}
			cacalc();
			if (!autoflag)
			{
				caout();
			}
		}
	}
}
