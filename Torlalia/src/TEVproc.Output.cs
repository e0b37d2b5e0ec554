using System;
using System.Windows.Forms;

namespace Torlalia
{
	public partial class TEVproc:Distproc
	{
		/// <summary>
		/// Runs the valve calculation, then builds two outputs from fields: ScreenOut gets the
		/// operating conditions, TEV data and column headers, and ListBoxOut gets one row per table
		/// entry from indvc1 to indvc2 that has coefficients. It then picks a default row into rvar
		/// and lbSelIndex and appends the disclaimers, plus the error text when any figure was
		/// flagged.
		/// </summary>
		private void tout(char valvetype)
		{
			int f;
			// stype is the column for the percent-load figure and ptype the column for its
			// high/low marker; only the default valve types set them here, and the Q, MC and P1
			// families set them per row inside the loop before they are read.
			int stype = 0;
			int ptype = 0; // Flag for printing percents
			int lflag;             // low total load flag
			int fb = 0;
			int llen;              // text length
			string vlstr;
			string ststr;
			string bpstr;
            // Set whenever a high, low or flash marker is written anywhere below; at the end it
            // adds the ERR_HILOW_TEXT lines once.
            bool ErrFlag = false;

			ststr = string.Empty;
			bpstr = string.Empty;

			// Calculation comes first; everything after this reads and formats values held in
			// fields.
			tevcalc(valvetype);

			// tablabel is a field, so the caller's tab caption follows the EEV/TEV choice made
			// here.
			if (this.intvtype == TV_SEI)
			{
				vlstr = Properties.Resources.IDTEV_EEVDATA;
				tablabel = Properties.Resources.IDTAB_EEV;
			}
			else
			{
				vlstr = Properties.Resources.IDTEV_TEVDATA;
				tablabel = Properties.Resources.IDTAB_TEV;
			}

			// Both lists are cleared so each call rebuilds the output from scratch rather than
			// appending to an earlier run.
			ScreenOut.Clear();
			ListBoxOut.Clear();

			ScreenOut.Add(string.Empty);
			ScreenOut.Add(PgmUtils.fmtstr(null, vlstr, 40, 16));
			if (NISTcalcs)
			{
				vlstr = "(" + Properties.Resources.IDTDP_USENIST + ")";
				ScreenOut.Add(PgmUtils.fmtstr(null, vlstr, 40, 16));
			}
			ScreenOut.Add(string.Empty);
			// display operating conditions

			f = tvalve[indvc1].vtype;
			// Each fmtstr(ststr, ..., 70, ...) call joins a left item at column 31 with a right
			// item at column 70 on one line. The P1 family adds operating superheat and puts the
			// refrigerant name on a line of its own; the other types pair the refrigerant with the
			// liquid temperature.
			switch (f)
			{
				case TV_P1:
				case TV_P1_E:
				case TV_P1C:
				case TV_P1C_E:
					ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno)));
					vlstr = string.Format("{0,3:f0}", to_uc(svar.te));
					ststr = fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 31, 't', vlstr);
					vlstr = string.Format("{0,3:f0}", to_uc(svar.tl));
					ScreenOut.Add(fmtstr(ststr, Properties.Resources.IDS_LIQTEMP, 70, 't', vlstr));
					vlstr = PgmUtils.modfstr("{0,3:f&}", tdo_uc(opsuper), 2);
					ststr = fmtstr(null, Properties.Resources.IDTEV_OPSUPER, 31, 't', vlstr);
					// The high-side drop shown is dpd + llpd, the same sum tevmain subtracts when
					// it derives the drop across the valve.
					vlstr = PgmUtils.modfstr("{0,3:f&}", pdo_uc(dpd + llpd), 2);
					ScreenOut.Add(fmtstr(ststr, Properties.Resources.IDTEV_HIGHSIDEDP2, 70, 'p', vlstr));
					vlstr = string.Format("{0,3:f0}", to_uc(svar.tc));
					ststr = fmtstr(null, Properties.Resources.IDS_CONDTEMP, 31, 't', vlstr);
					vlstr = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
					ScreenOut.Add(fmtstr(ststr, Properties.Resources.IDS_EVAPCAP, 70, 'e', vlstr));
					break;
				default:
					ststr = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno));
					vlstr = string.Format("{0,3:f0}", to_uc(svar.tl));
					ScreenOut.Add(fmtstr(ststr, Properties.Resources.IDS_LIQTEMP, 70, 't', vlstr));
					vlstr = string.Format("{0,3:f0}", to_uc(svar.te));
					ststr = fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 31, 't', vlstr);
					vlstr = PgmUtils.modfstr("{0,3:f&}", pdo_uc(dpd + llpd), 2);
					ScreenOut.Add(fmtstr(ststr, Properties.Resources.IDTEV_HIGHSIDEDP2, 70, 'p', vlstr));
					vlstr = string.Format("{0,3:f0}", to_uc(svar.tc));
					ststr = fmtstr(null, Properties.Resources.IDS_CONDTEMP, 31, 't', vlstr);
					vlstr = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
					ScreenOut.Add(fmtstr(ststr, Properties.Resources.IDS_EVAPCAP, 70, 'e', vlstr));
					break;
			}
			ScreenOut.Add(string.Empty);

			// display tev data

			if (f == TV_W || f == TV_W_E)
			{
				// W types never print a suggested-charge line, so only the charge field is
				// adjusted here. Assigning tcharge1 changes the field itself, so toutex and later
				// calls see the replaced charge.
				if (string.Compare(tcharge, "VGA", false) == 0)
				{
					tcharge = tcharge1;
				}
			}
			else
			{
				vlstr = tcharge;
				// The alternative charge is offered only when the heat exchanger is not in use:
				// hhx empty, hhx starting with N, or hussflag false.
				if ((string.IsNullOrEmpty(hhx) || char.ToUpper(hhx[0]) == 'N' || !hussflag))
				{
					if (!string.IsNullOrEmpty(tcharge1))
					{
						vlstr = vlstr + " or " + tcharge1;
					}
				}
			}

			string ltev;
			string ltsubc;
			string ltdptev;
			string liqtevt;
			// ltdptev shows the drop in display units, but the limits below test tdptev, the same
			// drop in psia, so 20/300/400 are psi whatever units are displayed.
			ltdptev = string.Format("{0 :f0}", pdo_uc(dptev));
			// Limits: below 20 psi is low for every refrigerant; the upper limit is 300 psi unless
			// this flag is true, when it is 400. For example, a 350 psi drop is flagged high for
			// most refrigerants but passes when isR410A is true.
			bool isR410A = RefProp.R410ATEVsub(rpin.Refno);
			//R410A TEV sizing limits are different but convoluted to explain
			if (tdptev < 20)
			{
				ltdptev = ltdptev + " " + Properties.Resources.ERR_LOWF;
				ErrFlag = true;
			}
			else if ((tdptev > 300 && isR410A == false) || (tdptev > 400 && isR410A != false))
				{
					ltdptev = ltdptev + " " + Properties.Resources.ERR_HIGHF;
					ErrFlag = true;
				}
			if (dpsubc < 0)
			{
				// dpsubc < 0 means the pressure reaching the valve is below the bubble pressure at
				// the liquid temperature (see tevmain), so flash gas is reported instead of a
				// subcooling value.
				ltsubc = Properties.Resources.ERR_FLASH;
				ErrFlag = true;
			}
			else
			{
				ltsubc = string.Format("{0,3:f0}", tdo_uc(dtsubc));
			}
			// lflag is the lowest acceptable percent load for this type. It is used both to mark
			// rows low and to reject rows when choosing the default selection.
			lflag = TEVlflag(f);
			// Load Flag
			if (hussflag && !string.IsNullOrEmpty(hhx) && char.ToUpper(hhx[0]) == 'Y')
			{
				// With the heat exchanger in use, the liquid temperature at the valve (hhxltemp)
				// shares a line with the pressure drop, and subcooling moves to its own line. The
				// listed types get no suggested charge.
				liqtevt = string.Format("{0,3:f0}", to_uc(hhxltemp));
				ltev = fmtstr(null, Properties.Resources.IDTEV_LIQTEMPTEV2, 31, 't', liqtevt);
				ScreenOut.Add(fmtstr(ltev, Properties.Resources.IDTEV_DPTEV, 70, 'p', ltdptev));
				ltev = fmtstr(null, Properties.Resources.IDTEV_SUBCOOLTEV, 31, 't', ltsubc);
				switch (f)
				{
					case TV_W:
					case TV_W_E:
					case TV_SEI:
					case TV_RC:
					case TV_RC_E:
					case TV_RI:
					case TV_RI_E:
					case TV_P1:
					case TV_P1_E:
					case TV_P1C:
					case TV_P1C_E:
						ScreenOut.Add(ltev);
						break;
					default:
						ScreenOut.Add(fmtstr(ltev, Properties.Resources.IDTEV_SUGTCHARGE, 70, ' ', vlstr));
						break;
				}
			}
			else
			{
				// Without the heat exchanger, subcooling and pressure drop share a line. P1 types
				// then show the computed setting, the listed types show nothing more, and all
				// others show the suggested charge built above.
				ltev = fmtstr(null, Properties.Resources.IDTEV_SUBCOOLTEV, 31, 't', ltsubc);
				ScreenOut.Add(fmtstr(ltev, Properties.Resources.IDTEV_DPTEV, 70, 'p', ltdptev));
				switch (f)
				{
					case TV_P1:
					case TV_P1_E:
					case TV_P1C:
					case TV_P1C_E:
						ScreenOut.Add(PgmUtils.fmtstr(null, fmtstr(Properties.Resources.IDTEV_SETTING, ' ', string.Format("{0,4:f1}", p1settingcalc())), 40, 16));
						break;
					case TV_W:
					case TV_W_E:
					case TV_SEI:
					case TV_RC:
					case TV_RC_E:
					case TV_RI:
					case TV_RI_E:
						break;
					default:
						ScreenOut.Add(PgmUtils.fmtstr(null, fmtstr(Properties.Resources.IDTEV_SUGTCHARGE, ' ', vlstr), 40, 16));
						break;
				}
			}
			ScreenOut.Add(string.Empty);

			// tev output header
			switch (f)
			{
				// Header layouts: MC types use three columns at 19/39/59 ending in bleed; the Q
				// and P1 families also use three, with a nominal-valve or stroke middle column;
				// every other type uses two columns at 29/49.
				case TV_MC:
				case TV_MC_E:
				case TV_EMC:
				case TV_EMC_E:
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_VALVE, 19, 16);
					vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_PERCENTOF, 39, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDTEV_PERCENTOFL, 59, 16));
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, 19, 16);
					vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_TOTALCAP, 39, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDTEV_BLEED, 59, 16));
					break;
				case TV_Q:
				case TV_Q_E:
				case TV_EQ:
				case TV_EQ_E:
				case TV_SQ:
				case TV_SQ_E:
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_VALVE, 19, 16);
					vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.IDTEV_NOMVALVE, 39, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_PERCENTOF, 59, 16));
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, 19, 16);
					vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.IDTEV_CAPACITYT, 39, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_RATECAP, 59, 16));
					break;
				case TV_P1:
				case TV_P1_E:
				case TV_P1C:
				case TV_P1C_E:
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_VALVE, 19, 16);
					vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_VALVE, 39, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_PERCENTOF, 59, 16));
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, 19, 16);
					vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.IDTEV_STROKE, 39, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_RATECAP, 59, 16));
					break;
				default:
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_VALVE, 29, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_PERCENTOF, 49, 16));
					vlstr = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, 29, 16);
					ScreenOut.Add(PgmUtils.fmtstr(vlstr, Properties.Resources.IDS_RATECAP, 49, 16));
					break;
			}
			ScreenOut.Add(string.Empty);

			// display tev data

			switch (f)
			{
				case TV_Q:
				case TV_Q_E:
				case TV_EQ:
				case TV_EQ_E:
				case TV_SQ:
				case TV_SQ_E:
				case TV_MC:
				case TV_MC_E:
				case TV_EMC:
				case TV_EMC_E:
					// llen is the width given to the model-code text when each row is started.
					llen = 16;
					break;
				case TV_P1:
				case TV_P1_E:
				case TV_P1C:
				case TV_P1C_E:
					llen = 10;
					break;
				default:
					llen = 26;
					ptype = 53;
					stype = 48;
					break;
			}

			// A nonzero bp is added to the model code: for bp = 15, P1 types get "-B15" and others
			// " (BP/15)". RI and RC names ignore bpstr; RI instead adds "-RPB" when bp is exactly
			// 15.
			if (bp != 0)
			{
				switch (f)
				{
					case TV_P1:
					case TV_P1_E:
					case TV_P1C:
					case TV_P1C_E:
						bpstr = string.Format("-B{0 :d}", bp);
						break;
					default:
						bpstr = string.Format(" (BP/{0 :d})", bp);
						break;
				}
			}

			string vncStr;

			// The loop walks the field indvnc over the table range and skips entries with no
			// coefficients, so list box row numbers can run behind table indexes. The selection
			// scan and SetTEVrvar both count these skips back in.
			for (indvnc = indvc1; indvnc <= indvc2; indvnc++)
			{
				f = tvalve[indvnc].vtype;
				vncStr = tvalve[indvnc].vcstr;

				if (tvalve[indvnc].rcoef == null) continue;
				
				switch (f)
				{
					case TV_W:
					case TV_W_E:
						// Only table entry 0 carries the charge, without its first character;
						// every other entry gets "-G". Substring(1) needs tcharge to hold at least
						// one character.
						if (indvnc != 0)
						{
							vlstr = string.Format("{0}{1}-G{2}", vdesc, vncStr, bpstr);
						}
						else
						{
							vlstr = string.Format("{0}{1}-{2}{3}",
								vdesc, vncStr, tcharge.Substring(1), bpstr);
						}
						break;

					case TV_RI:
					case TV_RI_E:
						if (bp != 15)
						{
							vlstr = string.Format("{0}{1}-GA", vdesc, vncStr);
						}
						else
						{
							vlstr = string.Format("{0}{1}-GA-RPB", vdesc, vncStr);
						}
						break;

					case TV_RC:
					case TV_RC_E:
						vlstr = string.Format("{0}{1}-GA", vdesc, vncStr);
						break;

					case TV_Q:
					case TV_Q_E:
					case TV_EQ:
					case TV_EQ_E:
					case TV_SQ:
					case TV_SQ_E:
						// Q-family names use the table index number; vcstr is placed separately at
						// column 38 further down.
						vlstr = string.Format("{0}{1 :d}{2}",
							vdesc, indvnc, bpstr);
						break;
					case TV_SEI:
						// The prefix depends on eevvalve[indvnc].vtype, so eevvalve is indexed in
						// step with tvalve. 'R' and '2' both give SER, and any character not
						// listed falls back to SEI.
						if (eevvalve[indvnc].vtype == 'R' || eevvalve[indvnc].vtype == '2')
						{
							vlstr = string.Format("SER-{0}{1}", vncStr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == 'X')
						{
							vlstr = string.Format("ESX-{0}{1}", vncStr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == 'H')
						{
							vlstr = string.Format("SEH-{0}{1}", vncStr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == '0')
						{
							vlstr = string.Format("SERI-{0}{1}", vncStr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == '9')
						{
							vlstr = string.Format("SEHI-{0}{1}", vncStr, bpstr);
						}
						else
						{
							vlstr = string.Format("SEI-{0}{1}", vncStr, bpstr);
						}
						// This clears svalve in every tvalve entry, not just the displayed range,
						// and repeats it for each SEI row.
						for (int x = 0; x < tvalve.Length; x++)
						{
							tvalve[x].svalve = "";
						} // we don't want any percentages with this output, and this is the easiest way to do so
						break;
					case TV_P1:
					case TV_P1_E:
					case TV_P1C:
					case TV_P1C_E:
						// Stroke is derived from the psia drop. The last field is the stroke in
						// thousandths, rounded: 0.0456 becomes 45.6 + 0.5 = 46.1, truncated to 46.
						// A p1setting of 12.5 prints as 012.5.
						p1stroke = teveqnp1ex(tdptev);
						vlstr = string.Format("{0}{1}-{2}{3}-{4:000.0}-{5,2:d}",vdesc,vncStr,tcharge,bpstr,  p1setting, (int)((p1stroke * 1000.0) + 0.5));
						break;
					default:
						vlstr = string.Format("{0}{1}{2}", vdesc, vncStr, bpstr);
						break;
				}
				vlstr = PgmUtils.fmtstr(null, vlstr, llen);
				if (f == TV_Q || f == TV_Q_E || f == TV_EQ || f == TV_EQ_E || f == TV_SQ || f == TV_SQ_E)
				{
					stype = 57;
					ptype = 63;
					vlstr = PgmUtils.fmtstr(vlstr, vncStr, 38);
				}
				if (f == TV_MC || f == TV_MC_E || f == TV_EMC || f == TV_EMC_E)
				{
					stype = 37;
					ptype = 43;
				}


				switch (f)
				{
					case TV_P1:
					case TV_P1_E:
					case TV_P1C:
					case TV_P1C_E:
						stype = 57;
						ptype = 63;
						ststr = string.Format("{0,6:f3}", p1stroke);
						vlstr = PgmUtils.fmtstr(vlstr, ststr, 37);
						break;
				}
				// A load of -1 marks an undefined result and prints ERR_UNDEF at column 57.
				// Otherwise a load strictly above TEVpctbase(f) is high and one strictly below
				// lflag is low, so loads equal to either limit are left unmarked.
				if (tevload[indvnc] != -1)
				{
					ststr = string.Format("{0,4:d}", tevload[indvnc]);
					// vtypes is indexed by the type code itself. SEI rows never get the obsolete
					// tag.
					if (f != TV_SEI && vtypes[f].visobsolete)
						ststr = ststr + " " + Properties.Resources.isObsolete;
					vlstr = PgmUtils.fmtstr(vlstr, ststr, stype);
					if (tevload[indvnc] > TEVpctbase(f))
					{
						vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.ERR_HIGHF, ptype);
						ErrFlag = true;
					}
					else if (tevload[indvnc] < lflag)
					{
						vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.ERR_LOWF, ptype);
						ErrFlag = true;
					}
				}
				else
				{
					vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.ERR_UNDEF, 57);
				}
				switch (f)
				{
					case TV_MC:
					case TV_MC_E:
					case TV_EMC:
					case TV_EMC_E:
						// MC types also show the bleed load at column 57; it is only ever flagged
						// high (above 75), never low.
						if (bpload[indvnc] != -1)
						{
							ststr = string.Format("{0,4:d}", bpload[indvnc]);
							vlstr = PgmUtils.fmtstr(vlstr, ststr, 57);
							if (bpload[indvnc] > 75)
							{
								vlstr = PgmUtils.fmtstr(vlstr, Properties.Resources.ERR_HIGHF, 63);
								ErrFlag = true;
							}
						}
						break;
				}
				ListBoxOut.Add(vlstr);
			}

			// display selected valve
			rvar.indvc = 99;
			// 99 and -1 stand for no selection when no row qualifies.
			lbSelIndex = -1;

			// A vncstr starting with '?' (set by tevmain in automatic mode) takes the first entry
			// when its load lies within lflag and TEVpctbase inclusive; otherwise the first
			// qualifying row is searched for. vncstr must be non-empty here.
			if (vncstr[0] == '?' && tevload[indvc1] >= lflag && tevload[indvc1] <= TEVpctbase(tvalve[indvc1].vtype))
			{
				lbSelIndex = 0;
				rvar.indvc = indvc1;
				rvar.tload = tevload[rvar.indvc];
			}
			else
			{
				fb = 0;

				for (indvnc = indvc1; indvnc <= indvc2; indvnc++)
				{
					// valve exists and is big enough
					if (tvalve[indvnc].rcoef != null)
					{
						// The upper bound is strict here, unlike the first-entry test above, so a
						// row exactly at TEVpctbase is not chosen by this scan.
						if ((tevload[indvnc] != -1) && (tevload[indvnc] >= lflag) &&(TEVpctbase(tvalve[indvnc].vtype) > tevload[indvnc]))
						{
							// fb counts only rows that were actually added to the list box (rcoef
							// != null), so it is the list box index.
							lbSelIndex = fb;
							rvar.indvc = indvnc;
							rvar.tload = tevload[rvar.indvc];
							break;
						}
						fb++;
					}
				}
			}


            //disclaimer
			if (tvalve[indvc1].vtype == TV_SEI)
			{
				// SEI output gets its disclaimer rows at the end of the list box, after all valve
				// rows.
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.EEV_Disclaimer_1, 8));
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.EEV_Disclaimer_2, 10));
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.EEV_Disclaimer_2a, 9));
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.EEV_Disclaimer_3, 18));
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.EEV_Disclaimer_3a, 24));
			}

			//Disclaimer for fluid temps over 50F
			if (tvalve[indvc1].vtype.ToString() != TV_SEI.ToString())
				if (to_uc(svar.te) >= 50d)
				{
				// The threshold is compared with to_uc(svar.te), the evaporating temperature in
				// display units, and applies to every type except SEI.
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.TEV_over_50F_Disclaimer1, 8));
				ListBoxOut.Add(PgmUtils.fmtstr(null, Properties.Resources.TEV_over_50F_Disclaimer2, 16));
				}
			
			if (ErrFlag == true)
			{
				// A blank row separates the valve rows from the error text, which comes from
				// application settings rather than resources.
				ListBoxOut.Add(string.Empty);
                foreach (string text in Properties.Settings.Default.ERR_HILOW_TEXT)
                {
                    vlstr = PgmUtils.fmtstr(null, text, 8, 0);
                    ListBoxOut.Add(vlstr);
                }

            }

		}

		/// <summary>
		/// Runs the same calculation but returns one string for the first table entry only: the
		/// model code, plus, when showpctload is set, the percent load in brackets and any high/low
		/// marker. It returns "" when that entry has no coefficients. It applies the same VGA
		/// charge replacement as tout.
		/// </summary>
		protected string toutex(char valvetype)
		{
			int f;
			string etcharge;
			string ltstr;
			string ltstr2;
			int lflag;
			
			string bpstr;
			ltstr = string.Empty;
			bpstr = string.Empty;
			ltstr2 = string.Empty;

			tevcalc(valvetype);

			f = tvalve[indvc1].vtype;
			switch (f)
			{
				case TV_W:
				case TV_W_E:
					if (string.Compare(tcharge, "VGA", false) == 0)
					{
						tcharge = tcharge1;
					}
					break;
			}

			lflag = TEVlflag(f);

			if (bp != 0)
			{
				switch (f)
				{
					case TV_P1:
					case TV_P1_E:
					case TV_P1C:
					case TV_P1C_E:
						bpstr = string.Format("-B{0 :d}", bp);
						break;
					default:
						bpstr = string.Format(" (BP/{0 :d})", bp);
						break;
				}
			}

			// Sets the shared indvnc field to the first entry so the name is built for indvc1
			// alone.
			indvnc = indvc1;
			f = tvalve[indvnc].vtype;
			// generate valve string

			if (tvalve[indvnc].rcoef != null)
			{
				switch (f)
				{
					case TV_W:
					case TV_W_E:
						if (indvnc != 0)
						{
							etcharge = string.Format("{0}{1}-G{2}",
								vdesc, tvalve[indvnc].vcstr, bpstr);
						}
						else
						{
							etcharge = string.Format("{0}{1}-{2}{3}",
								vdesc, tvalve[indvnc].vcstr, tcharge.Substring(1), bpstr);
						}
						break;
					case TV_RI:
					case TV_RI_E:
						if (bp != 15)
						{
							etcharge = string.Format("{0}{1}-GA",
								vdesc, tvalve[indvnc].vcstr);
						}
						else
						{
							etcharge = string.Format("{0}{1}-GA-RPB",
								vdesc, tvalve[indvnc].vcstr);
						}
						break;
					case TV_RC:
					case TV_RC_E:
						etcharge = string.Format("{0}{1}-GA",
							vdesc, tvalve[indvnc].vcstr);
						break;
					case TV_MC:
					case TV_MC_E:
					case TV_EMC:
					case TV_EMC_E:
						// Unlike the list rows, MC and Q names here include the full charge; the
						// default case uses the charge without its first character.
						etcharge = string.Format("{0}{1}-{2}{3}",
							vdesc, tvalve[indvnc].vcstr, tcharge, bpstr);
						break;
					case TV_Q:
					case TV_Q_E:
					case TV_EQ:
					case TV_EQ_E:
					case TV_SQ:
					case TV_SQ_E:
						// Q names read as index, then vcstr in parentheses followed by T, then the
						// charge and any back-pressure text.
						etcharge = string.Format("{0}{1 :d} ({2}T)-{3}{4}",
							vdesc, indvnc, tvalve[indvnc].vcstr, tcharge, bpstr);
						break;
					case TV_SEI:
						if (eevvalve[indvnc].vtype == 'R' || eevvalve[indvnc].vtype == '2')
						{
							etcharge = string.Format("SER-{0}{1}", tvalve[indvnc].vcstr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == 'X')
						{
							etcharge = string.Format("ESX-{0}{1}", tvalve[indvnc].vcstr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == 'H')
						{
							etcharge = string.Format("SEH-{0}{1}", tvalve[indvnc].vcstr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == '0')
						{
							etcharge = string.Format("SERI-{0}{1}", tvalve[indvnc].vcstr, bpstr);
						}
						else if (eevvalve[indvnc].vtype == '9')
						{
							etcharge = string.Format("SEHI-{0}{1}", tvalve[indvnc].vcstr, bpstr);
						}
						else
						{
							etcharge = string.Format("SEI-{0}{1}", tvalve[indvnc].vcstr, bpstr);
						}
						for (int x = 0; x < tvalve.Length; x++)
						{
							tvalve[x].svalve = "";
						} // we don't want any percentages with this output, and this is the easiest way to do so
						break;
					case TV_P1:
					case TV_P1_E:
					case TV_P1C:
					case TV_P1C_E:
						p1stroke = teveqnp1ex(tdptev);
						etcharge = string.Format("{0}{1}-{2}{3}-{4:000.0}-{5,2:d}",
							vdesc, tvalve[indvnc].vcstr, tcharge, bpstr, p1setting, (int)((p1stroke * 1000.0) + 0.5));
						break;
					default:
						etcharge = string.Format("{0}{1}-{2}{3}",
							vdesc, tvalve[indvnc].vcstr, tcharge.Substring(1), bpstr);
						break;
				}

				// ltstr2 stays empty within limits, so a load of 85 yields the name, " [85%]" and
				// a trailing space.
				if (showpctload)
				{
					if (tevload[indvnc] != -1)
					{
						if (tevload[indvnc] > TEVpctbase(f))
						{
							ltstr2 = Properties.Resources.ERR_HIGHF;
						}
						else if (tevload[indvnc] < lflag)
						{
							ltstr2 = Properties.Resources.ERR_LOWF;
						}

						ltstr = string.Format("{0} [{1 :d}%] {2}",
								etcharge, tevload[indvnc], ltstr2);
					}
					else
					{
						ltstr = string.Format("{0} [{1}]",
							etcharge, Properties.Resources.ERR_UNDEF);
					}
				}
				else
				{
					ltstr = etcharge;
				}

				return ltstr;

			}
			return "";
		}

		/// <summary>
		/// index is a list box row; table entries without coefficients that produced no row are
		/// counted back in to find the matching table index.
		/// </summary>
		public void SetTEVrvar(int index)
		{
			// Example: indvc1 = 0, index = 1 and tvalve[1].rcoef null. At i = 1 skipped becomes 1,
			// which raises the bound to 2; i = 2 has coefficients, the loop ends, and rvar.indvc =
			// 2, matching list row 1. The loop never goes past indvc2.
			int skipped = 0;
			for (int i = indvc1; i <= indvc1 + index + skipped && i <= indvc2; i++)
			{
				if (tvalve[i].rcoef == null) skipped++;
			}
			rvar.indvc = indvc1 + index + skipped;
			rvar.tload = tevload[rvar.indvc];
		}

		public void tevmain(char valvetype)
		{
			// Calculation of Mass Flow
			fr = (NISTcalcs) ? rpin.NISTfrm(scap) : rpin.frm(scap);
			if (eunit == (int)DisplayUnits.P6)
			{
				fr = scap;
			}

			// Condensing pressure is the bubble pressure at the condensing temperature; the drops
			// and subcooling below are all measured from it.
			svar.pc = (NISTcalcs) ? rpin.NISTpvstbubble(svar.tc) : rpin.pvstbubble(svar.tc);

			// Runs before the density and drop calculations that follow.
			tabchk();
			
			// Liquid density comes from svar.ldensity without the heat exchanger, or is recomputed
			// at hhxltemp with it; both are converted using the molecular weight.
			if ((string.IsNullOrEmpty(hhx) || char.ToUpper(hhx[0]) == 'N' || !hussflag))
			{
				ldensity = Units.moll_lbft3(svar.ldensity, rpin.Molwt);
			}
			else
			{
				tevdensity = (NISTcalcs) ? rpin.NISTrf(hhxltemp) : rpin.rf(hhxltemp);
				ldensity = Units.moll_lbft3(tevdensity, rpin.Molwt);
			}
			// Drop across the valve is condensing minus evaporating pressure, less the line drops.
			// For example, 2.0 - 0.5 - 0.2 = 1.3 MPa, about 188.5 psia, which lies inside the
			// 20–300 psi range tout accepts.
			dptev = svar.pc - svar.pe - (dpd + llpd);
			tdptev = Units.mpa_psia(dptev);

			dpl = Units.mpa_psia(svar.pc - svar.pl);

			if (NISTcalcs)
			{
				// Subcooling is taken at pc - llpd against the liquid temperature hhxltemp, as a
				// pressure margin (dpsubc) and a temperature margin (dtsubc).
				dpsubc = svar.pc - rpin.NISTpvstbubble(hhxltemp) - llpd;
				dtsubc = rpin.NISTtvspbubble(svar.pc - llpd) - hhxltemp;
			}
			else
			{
				dpsubc = svar.pc - rpin.pvstbubble(hhxltemp) - llpd;
				dtsubc = rpin.tvspbubble(svar.pc - llpd) - hhxltemp;
			}

			// In automatic mode a "\\" request is turned into "?" and nothing is output; that "?"
			// is what later lets tout pick the first valve. Otherwise "\\" shows the table and any
			// other value produces the sized output.
			if (autoflag)
			{
				if (vncstr == "\\")
				{
					vncstr = "?";
					return;
				}
			}
			else
			{
				if (vncstr == "\\")
					tevtab();
				else
					tout(valvetype);
			}
		}
	}
}
