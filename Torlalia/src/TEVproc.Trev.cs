/*
 * Chooses a distributor model string from the dmodel table, and computes and shows a load and
 * percent-of-capacity for Y1037 valves. It also parses the valve choice and lists valve capacities
 * and valve types as space-separated text. trevmain is the entry point: it sets the shared fields
 * fr, ldensity, dsprload, frdspr, dpsubc, dtsubc and tdptrev, then calls either trevtab or
 * trevout. trevout calls trevcalc, which reads frdspr and tdptrev and fills trevload for the valve
 * indices in ind1trev..ind2trev. treveqn reads the field indvnc rather than a parameter, so every
 * caller sets indvnc before calling it.
 */
using System;

namespace Torlalia
{
    public partial class TEVproc : Distproc
    {
        /// <summary>
        /// Scans dmodel for the model matching the 717 flag, side connection, nozzle-count range,
        /// csize, ctype, material and nozzle type, and whose capacity column for rvar.indt is at
        /// least the field nc. The result is "model-nc-tube-nozzle", plus an optional nozzle letter
        /// and a bracketed load part.
        /// </summary>
        protected string dmsolveex(int csize, char ctype, bool nozzletype)
        {
            bool r717;
            int i, noz;
            string dm, smodel;

            string str_modf = string.Empty;
            string str_modt = string.Empty;

            // 99 marks "no model found" and stays in rvar.inddm if nothing matches.
            rvar.inddm = 99;

            // Refrigerant 717 switches both the nozzle lookup here and the tube and nozzle strings
            // below to the noz717 and tod717 tables; both are indexed by rvar.indn.
            if (rpin.Refno != 717)	//	1  --  2  --  3  --
            {
                r717 = false;
                noz = Distproc.noz[rvar.indn].noznum;
            }
            else
            {
                r717 = true;
                noz = noz717[rvar.indn].noznum;
            }

            for (i = 0; i < nodmodel; ++i)
            {
                // The first model in dmodel order that passes every test wins, because rvar.inddm
                // is only assigned while it still holds 99. Reordering the table changes
                // which model is picked.
                if (r717 == dmodel[i].r717dist && sideconn == dmodel[i].sctype && noz <= dmodel[i].maxnoz && noz >= dmodel[i].minnoz && csize == dmodel[i].csize && ctype == dmodel[i].ctype)
                {
                    // When almodel is set, only models with matl 'A' can match; otherwise any
                    // material is accepted.
                    if (!almodel || (almodel && dmodel[i].matl == 'A'))
                    {
                        // Without a side connection, models whose nozzle type starts with 'K' are
                        // rejected.
                        if (sideconn || (!sideconn && dmodel[i].noztype[0] != 'K'))
                        {
                            if (rvar.inddm == 99)
                            {
                                // rvar.indt picks which max column is compared with nc; an indt
                                // outside 0 to 3 matches no case, so that model is skipped.
                                switch (rvar.indt)
                                {
                                    case 0:
                                        if (dmodel[i].max3_16 >= nc)
                                        {
                                            rvar.inddm = i;
                                        }
                                        break;
                                    case 1:
                                        if (dmodel[i].max1_4 >= nc)
                                        {
                                            rvar.inddm = i;
                                        }
                                        break;
                                    case 2:
                                        if (dmodel[i].max5_16 >= nc)
                                        {
                                            rvar.inddm = i;
                                        }
                                        break;
                                    case 3:
                                        if (dmodel[i].max3_8 >= nc)
                                        {
                                            rvar.inddm = i;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            // With no match the model part becomes the ERR_COM26 resource text, but the rest of
            // the string is still built from nc and the tables.
            if (rvar.inddm == 99)
            {
                dm = Torlalia.Properties.Resources.ERR_COM26;
            }
            else
            {
                dm = dmodel[rvar.inddm].model;
            }

            if (rpin.Refno != 717)	//	1  --  2  --  3  --
            {
                // For example, model "X", nc 4 and table strings "T" and "N" give "X-4-T-N"; {1:d}
                // prints nc as a plain integer.
                smodel = string.Format("{0}-{1:d}-{2}-{3}", dm, nc, Distproc.todf[rvar.indt].str, Distproc.noz[rvar.indn].str);
            }
            else
            {
                smodel = string.Format("{0}-{1:d}-{2}-{3}", dm, nc, Distproc.tod717[rvar.indt].str, Distproc.noz717[rvar.indn].str);
            }

            // A nozzle letter is appended only when a model was found and its type letter is not
            // 'K'.
            if (nozzletype && rvar.inddm != 99)
            {
                if (dmodel[rvar.inddm].noztype[0] != 'K')
                {
                    smodel += "-" + dmodel[rvar.inddm].noztype[0];
                }
            }

            // The tpd and npd flags use separate bands: npd is high above 55 and low below 6, tpd
            // is high above 30 and low below 3, and values inside a band get no flag. For example,
            // npd 60 with tpd 10 flags only the npd value.
            if (showpctload)
            {
                if (rvar.npd > 55.0f)
                {
                    str_modf = Torlalia.Properties.Resources.ERR_HIGHF;
                }
                else if (rvar.npd < 6.0f)
                {
                    str_modf = Torlalia.Properties.Resources.ERR_LOWF;
                }
                if (rvar.tpd > 30.0f)
                {
                    str_modt = Torlalia.Properties.Resources.ERR_HIGHF;
                }
                else if (rvar.tpd < 3.0f)
                {
                    str_modt = Torlalia.Properties.Resources.ERR_LOWF;
                }

                string Tpd = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(rvar.tpd), 2);
                string Npd = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(rvar.npd), 2);

                // The result looks like " [tpd flag/npd flag unit]", with empty flag strings when
                // the values are in range.
                dm = string.Format(" [{0}{1}/{2}{3} {4}]",
                    Tpd, str_modt, Npd, str_modf, getutype('p'));
                smodel += dm;
            }

            return smodel;
        }

        /// <summary>
        /// Capacity of valve row indvnc: r22fr scaled by the square root of ldensity * tdp /
        /// 7106.1, so the result equals r22fr exactly when ldensity * tdp is 7106.1. tdp is
        /// expected in psia, which trevmain and trevtab supply.
        /// </summary>
        private double treveqn(double tdp)
        {
            return y1037[indvnc].r22fr * Math.Sqrt(ldensity * tdp / 7106.1);
        }

        /// <summary>
        /// Builds a grid with one header row of pressure drops from t1 up to t2 (exclusive) in
        /// steps of t3, and one row per Y1037 valve giving its capacity at each drop, scaled by
        /// scap / fr.
        /// </summary>
        private void trevtab()
        {
            ScreenOut.Clear();
            ListBoxOut.Clear();
            ScreenOut.Add(string.Empty);
            tablabel = Torlalia.Properties.Resources.IDTAB_TREV;

            ScreenOut.Add(PgmUtils.fmtstr(null, Torlalia.Properties.Resources.IDS_REFR_R, 1, RefProp.getsname(rpin.Refno)));

            var str_btemp = string.Format("{0,3:f0}", to_uc(svar.te));
            ScreenOut.Add(fmtstr(null, Torlalia.Properties.Resources.IDS_EVAPTEMP, 1, 't', str_btemp));
            str_btemp = string.Format("{0,3:f0}", to_uc(svar.tl));
            ScreenOut.Add(fmtstr(null, Torlalia.Properties.Resources.IDS_LIQTEMP, 1, 't', str_btemp));

            str_btemp = string.Format("{0,3:f0}", (los_uc(tl)));
            var str_screen = fmtstr(null, Torlalia.Properties.Resources.IDS_VTYPE, 1, ' ', "Y1037");

            ScreenOut.Add(fmtstr(str_screen, Torlalia.Properties.Resources.IDU_CAPUNITS, 45, 'e', null));
            ScreenOut.Add(string.Empty);

            // The refrigerant's pressure class ui picks the column range. punit below 4 uses
            // whole-number ranges; otherwise a base range is multiplied by 100 for punit 4,
            // divided by 10 for punit 5, or used with one decimal.
            var ui = RefProp.getrefpress(rpin.Refno);
            double t1, t2, t3;
            string sformat;
            if (punit < 4)
            {
                sformat = "{0,6:f0}";
                if (ui == 2)
                {
                    // For example, ui 2 gives columns 75, 100, and so on up to 250; 260 itself is
                    // excluded because the loop test is t < t2.
                    t1 = 75.0; t2 = 260.0; t3 = 25.0;
                }
                else if (ui == 3)
                {
                    t1 = 80.0; t2 = 370.0; t3 = 40.0;
                }
                else if (ui == 0)
                {
                    t1 = 20.0; t2 = 170.0; t3 = 20.0;
                }
                else
                {
                    t1 = 40.0; t2 = 190.0; t3 = 20.0;
                }
            }
            else
            {
                if (ui == 2)
                {
                    t1 = 4.0; t2 = 19.0; t3 = 2.0;
                }
                else if (ui == 3)
                {
                    t1 = 5.0; t2 = 27.0; t3 = 3.0;
                }
                else if (ui == 0)
                {
                    t1 = 2.0; t2 = 10.0; t3 = 1.0;
                }
                else
                {
                    t1 = 2.5; t2 = 14.0; t3 = 1.5;
                }
                if (punit == 4)
                {
                    sformat = "{0,6:f0}";
                    // For example, ui 2 with punit 4 gives 400 to 1900 in steps of 200, so the
                    // columns are 400 through 1800, eight in all.
                    t1 *= 100.0; t2 *= 100.0; t3 *= 100.0;
                }
                else if (punit == 5)
                {
                    sformat = "{0,6:f2}";
                    t1 /= 10.0; t2 /= 10.0; t3 /= 10.0;
                }
                else
                {
                    sformat = "{0,6:f1}";
                }
            }

            str_screen = fmtstr(null, "DP", 1, 'p');
            // This local nc hides the class field nc that dmsolveex uses. Columns start at
            // position 11 and move 9 per step; the valve rows repeat the same sequence so each
            // value lines up under its header.
            var nc = 11;
            for (var t = t1; t < t2; t += t3, nc += 9)
            {
                str_btemp = string.Format(sformat, t);
                str_screen = PgmUtils.fmtstr(str_screen, str_btemp, nc);
            }
            ScreenOut.Add(str_screen);
            ScreenOut.Add(string.Empty);
            // The field indvnc is the loop variable because treveqn reads it; it equals notrev
            // when the loop ends.
            for (indvnc = 0; indvnc < notrev; ++indvnc)
            {
                str_btemp = string.Format("{0,-7}", y1037[indvnc].vcstr);	//	0'-7'
                str_screen = PgmUtils.fmtstr(null, str_btemp, 1);
                nc = 11;
                for (var t = t1; t < t2; t += t3, nc += 9)
                {
                    // Each column's displayed drop is converted back with pdie_uc into the field
                    // tdptrev before treveqn uses it. After the table, tdptrev holds the last
                    // column's value, not the one trevmain computed.
                    tdptrev = pdie_uc(t);
                    var sdf = eo_uc(treveqn(tdptrev) * scap / fr);
                    str_btemp = PgmUtils.modfstr("{0,6:f&}", sdf, 3);
                    str_screen = PgmUtils.fmtstr(str_screen, str_btemp, nc);
                }
                ScreenOut.Add(str_screen);
            }
        }

        /// <summary>
        /// Fills trevload with the percent load, 100 * frdspr / valve capacity, truncated toward
        /// zero; for example, 79.9 is stored as 79.
        /// </summary>
        private void trevcalc()
        {
            // the nearest valve
            if (trevstr[0] == '?')
            {
                indvnc = 0;

                var bDone = false;
                // Walks the valves in table order and stops at the first whose load is below
                // pctbasetrev; continue ends the loop because bDone is now true. For example, with
                // pctbasetrev 80 and loads 150, 95 and 60, it stops at index 2.
                while (!bDone && indvnc < notrev)
                {
                    trevload[indvnc] = (int)(100.0 * frdspr / treveqn(tdptrev));
                    if (pctbasetrev > trevload[indvnc])
                    {
                        bDone = true;
                        continue;
                    }
                    indvnc++;
                }
                // If no valve qualified, indvnc ran past the end, so the last valve is used; both
                // range ends point at the single chosen valve.
                ind1trev = indvnc == notrev ? indvnc - 1 : indvnc;
                ind2trev = ind1trev;
            }
            else // all valves between the controlling ones
            {
                // Uses the range that trevinp stored in ind1trev and ind2trev.
                for (indvnc = ind1trev; indvnc <= ind2trev; ++indvnc)
                {
                    trevload[indvnc] = (int)(100.0 * frdspr / treveqn(tdptrev));
                }
            }
        }

        /// <summary>
        /// Gives each non-empty valve name with a leading space, for example " a b"; the result is
        /// an empty string if every name is empty.
        /// </summary>
        public string trevncap()
        {
            int i;
            System.Text.StringBuilder str = new System.Text.StringBuilder(80);
            for (i = 0; i < notrev; ++i)
            {
                if (!string.IsNullOrEmpty(y1037[i].vcstr))
                {
                    str.Append(' ');
                    str.Append(y1037[i].vcstr);
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Maps a capacity value to the index of the first y1037 entry whose vnum equals it in
        /// hundredths, or -1 if none does; trevinp passes it to finp as the check.
        /// </summary>
        private int trevchk(double trevc)
        {
            bool bDone = false;
            int num;
            var ind = 0;

            // convert to number
            num = (int)(trevc * 100.0 + 0.01);
            while (!bDone && ind < notrev)
            {
                if (num == y1037[ind].vnum)
                {
                    bDone = true;
                }
                else ind++;
            }

            if (!bDone) ind = -1;

            return ind;
        }

        public bool trevinp()
        {
            // finp must assign ind1trev and ind2trev because they are out parameters; trevcalc and
            // trevout later read that range.
            return finp(out ind1trev, out ind2trev, trevstr, trevchk);
        }

        private void trevout()
        {
            int i;
            string str0, str1;
            bool warnflag = false;

            // trevcalc runs first so trevload and the index range are current before any rows are
            // written.
            trevcalc();

            tablabel = Torlalia.Properties.Resources.IDTAB_TREV;

            // clear the screen
            ScreenOut.Clear();
            ListBoxOut.Clear();
            ScreenOut.Add(string.Empty);
            ScreenOut.Add(PgmUtils.fmtstr(null, Torlalia.Properties.Resources.IDTEV_TREVDATA, 40, 16));

            if (NISTcalcs)
            {
                str1 = "(" + Torlalia.Properties.Resources.IDTDP_USENIST + ")";
                ScreenOut.Add(PgmUtils.fmtstr(null, str1, 40, 16));
            }

            ScreenOut.Add(string.Empty);

            ScreenOut.Add(PgmUtils.fmtstr(null, Torlalia.Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno)));

            str1 = string.Format("{0,3:f0}", (to_uc(svar.te)));
            var str_s = fmtstr(null, Torlalia.Properties.Resources.IDS_EVAPTEMP, 31, 't', str1);
            str1 = string.Format("{0,3:f0}", (to_uc(svar.tl)));
            ScreenOut.Add(fmtstr(str_s, Torlalia.Properties.Resources.IDS_LIQTEMP, 70, 't', str1));

            str1 = string.Format("{0,3:f0}", to_uc(svar.tc));
            str_s = fmtstr(null, Torlalia.Properties.Resources.IDS_CONDTEMP, 31, 't', str1);
            str1 = string.Format("{0,3:f0}", to_uc(svar.tsc));
            ScreenOut.Add(fmtstr(str_s, Torlalia.Properties.Resources.IDS_SVAPTEMP2, 70, 't', str1));

            str1 = string.Format("{0,3:f0}", to_uc(trevbtemp));
            str_s = fmtstr(null, Torlalia.Properties.Resources.IDTEV_TREVSET2, 31, 't', str1);
            str1 = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
            ScreenOut.Add(fmtstr(str_s, Torlalia.Properties.Resources.IDS_SYSCAP, 70, 'e', str1));
            ScreenOut.Add(string.Empty);

            // A negative pressure margin to the bubble point shows the flash text in place of the
            // subcooling and turns on the warning block.
            if (dpsubc < 0.0)
            {
                str1 = Torlalia.Properties.Resources.ERR_FLASH;
                warnflag = true;
            }
            else
            {
                str1 = string.Format("{0,3:f0}", tdo_uc(dtsubc));
            }

            str_s = fmtstr(null, Torlalia.Properties.Resources.IDTEV_SUBCOOLTREV, 31, 't', str1);
            str1 = string.Format("{0 :f0}", pdo_uc(dptrev));
            ScreenOut.Add(fmtstr(str_s, Torlalia.Properties.Resources.IDTEV_DPTREV, 70, 'p', str1));

            str1 = string.Format("{0,3:f0}", (to_uc(svar.td)));
            str_s = fmtstr(null, Torlalia.Properties.Resources.IDTEV_BTLDESUP, 31, 't', str1);
            str1 = PgmUtils.modfstr("{0,5:f&}", eo_uc(Units.ton_kw(dsprload)), 3);
            ScreenOut.Add(fmtstr(str_s, Torlalia.Properties.Resources.IDPRV_DESUPER, 70, 'e', str1));
            ScreenOut.Add(string.Empty);

            str_s = PgmUtils.fmtstr(null, Torlalia.Properties.Resources.IDS_VALVE, 29, 16);
            ScreenOut.Add(PgmUtils.fmtstr(str_s, Torlalia.Properties.Resources.IDS_PERCENTOF, 49, 16));

            str_s = PgmUtils.fmtstr(null, Torlalia.Properties.Resources.IDS_DESC, 29, 16);
            ScreenOut.Add(PgmUtils.fmtstr(str_s, Torlalia.Properties.Resources.IDS_RATECAP, 49, 16));
            ScreenOut.Add(string.Empty);

            // dsprload is zero when trevmain found the discharge temperature not above the
            // setpoint; then a single message replaces the valve rows.
            if (dsprload > 0.0)
            {
                for (indvnc = ind1trev; indvnc <= ind2trev; ++indvnc)
                {
                    str0 = string.Format("Y1037-FV-{0}", y1037[indvnc].vcstr);
                    str1 = PgmUtils.fmtstr(null, str0, 24);
                    str0 = string.Format("{0,4:d}", trevload[indvnc]);
                    str1 = PgmUtils.fmtstr(str1, str0, 48);

                    // Loads above pctbasetrev are flagged high and loads below 20 are flagged low.
                    // Each valve adds two lines: its row and the IDTREV_R22MESSAGE line.
                    if (trevload[indvnc] > pctbasetrev)
                    {
                        str1 = PgmUtils.fmtstr(str1, Torlalia.Properties.Resources.ERR_HIGHF, 53);
                        warnflag = true;
                    }
                    else if (trevload[indvnc] < 20)
                    {
                        str1 = PgmUtils.fmtstr(str1, Torlalia.Properties.Resources.ERR_LOWF, 53);
                        warnflag = true;
                    }

                    ListBoxOut.Add(str1);
                    ListBoxOut.Add(PgmUtils.fmtstr(null, Torlalia.Properties.Resources.IDTREV_R22MESSAGE, 40, 16));
                }

                // set listbox item selection highlight
                lbSelIndex = -1;

                if (trevstr[0] == '?' && trevload[ind1trev] >= 20 && trevload[ind1trev] <= pctbasetrev)
                {
                    lbSelIndex = 0;
                }
                else
                {
                    i = 0;
                    for (indvnc = ind1trev; indvnc <= ind2trev; ++indvnc, ++i)
                    {
                        if (pctbasetrev > trevload[indvnc] && trevload[indvnc] >= 20)
                        {
                            lbSelIndex = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                ListBoxOut.Add(PgmUtils.fmtstr(null, Torlalia.Properties.Resources.IDTEV_DNR, 40, 16));
            }

            // output warnings
            if (warnflag)
            {
                ListBoxOut.Add(string.Empty);
                foreach (string sr in Properties.Settings.Default.ERR_HILOW_TEXT)
                {
                    str0 = PgmUtils.fmtstr(null, sr, 8, 0);
                    ListBoxOut.Add(str0);
                }
            }
        }

        public void trevmain()
        {
            // The bypass setpoint is kept (and saved) as the text the user gave.
            trevbtemp = ti_uc(inpchk(trevbtempstr));
            fr = NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap);
            // In P6 display units fr is scap itself rather than a computed flow.
            if (eunit == (int)DisplayUnits.P6) fr = scap;

            // ldensity is converted to lb/ft3, the density treveqn uses.
            ldensity = Units.moll_lbft3(svar.ldensity, rpin.Molwt);

            if (NISTcalcs)
                rpin.NISTisen_tv1();
            else
                rpin.isen_tv1();

            // The isen_tv1 call runs before svar.ti is read here; td is that value shifted by
            // tiafactor and rexfactor.
            svar.td = svar.ti + tiafactor - rexfactor;

            // The setpoint is shifted back by -tiafactor + rexfactor before the entropy lookup,
            // the reverse of the shift applied to td. If tdsat is below the setpoint, the target
            // lies beyond saturation and hgtrev comes from an isentropic temperature. Otherwise
            // quality q blends hg and vhf; for example, sgdesired 1.5, sfsat 1.0 and sgsat 2.0
            // give q = 0.5.
            if (svar.td > trevbtemp)
            {
                double hgtrev;
                if (NISTcalcs)
                {
                    hgcomp = rpin.NISThg_tv(svar.tsc, svar.vsc);
                    rpin.NISTsfsg_sat(ref sgsat, ref sfsat);

                    tdsat = rpin.NISTisen_tv2(svar.pe, sgsat) + tiafactor - rexfactor;
                    sgdesired = rpin.NISTsg_pt(svar.pc, trevbtemp - tiafactor + rexfactor);

                    if (tdsat < trevbtemp)
                    {
                        var it = rpin.NISTisen_tv2(svar.pe, sgdesired);
                        var vt = rpin.NISTvvspt(svar.pe, it);
                        hgtrev = rpin.NISThg_tv(it, vt);
                    }
                    else
                    {
                        q = (sgdesired - sfsat) / (sgsat - sfsat);
                        rpin.NISTtwoph();
                        hgtrev = q * svar.hg + (1.0 - q) * svar.vhf;
                    }
                }
                else
                {
                    hgcomp = rpin.hg_tv(svar.pe, svar.tsc, svar.vsc);
                    rpin.sfsg_sat(ref sgsat, ref sfsat);

                    tdsat = rpin.isen_tv2(svar.pe, sgsat) + tiafactor - rexfactor;
                    sgdesired = rpin.sg_pt(svar.pc, trevbtemp - tiafactor + rexfactor);

                    if (tdsat < trevbtemp)
                    {
                        var it = rpin.isen_tv2(svar.pe, sgdesired);
                        var vt = rpin.vvspt(svar.pe, it);
                        hgtrev = rpin.hg_tv(svar.pe, it, vt);
                    }
                    else
                    {
                        q = (sgdesired - sfsat) / (sgsat - sfsat);
                        rpin.twoph();
                        hgtrev = q * svar.hg + (1.0 - q) * svar.vhf;
                    }
                }

                // The factor 200 here cancels the one in frdspr below, so frdspr = jmol_blb(hgcomp
                // - hgtrev) * fr / jmol_blb(hgcomp - hf), and frdspr is 0 when dsprload is 0.
                dsprload = Units.jmol_blb(hgcomp - hgtrev, rpin.Molwt) * fr / 200.0;
            }
            else
            {
                dsprload = 0.0;
            }

            frdspr = 200.0 * dsprload / Units.jmol_blb(hgcomp - svar.hf, rpin.Molwt);

            if (NISTcalcs)
            {
                // Both margins compare condensing conditions with the bubble point at the liquid
                // temperature: a pressure difference and a temperature difference.
                dpsubc = svar.pc - rpin.NISTpvstbubble(svar.tl);
                dtsubc = rpin.NISTtvspbubble(svar.pc) - svar.tl;
            }
            else
            {
                dpsubc = svar.pc - rpin.pvstbubble(svar.tl);
                dtsubc = rpin.tvspbubble(svar.pc) - svar.tl;
            }

            // The condensing-to-evaporating pressure drop is converted to psia in tdptrev because
            // treveqn's constant works in psia.
            dptrev = svar.pc - svar.pe;
            tdptrev = Units.mpa_psia(dptrev);

            // A trevstr of a single backslash shows the capacity table instead of the sizing
            // output.
            if (trevstr == "\\")
            {
                trevtab();
                return;
            }
            trevout();
        }

        /// <summary>
        /// Works like trevncap but over tvalve and nocap.
        /// </summary>
        public string tevncap()
        {
            int i;
            System.Text.StringBuilder str = new System.Text.StringBuilder(80);
            for (i = 0; i < nocap; ++i)
            {
                if (!string.IsNullOrEmpty(tvalve[i].vcstr))
                {
                    str.Append(' ');
                    str.Append(tvalve[i].vcstr);
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Collects vmodel for each valve type whose -1-terminated vtable contains ctable and whose
        /// vclass differs from the current one, then sorts the names and joins them, each with a
        /// leading space.
        /// </summary>
        public string tevtypes()
        {
            int i, k;
            System.Text.StringBuilder str = new System.Text.StringBuilder(80);

            var strlist = new System.Collections.ArrayList();

            for (k = 0; k < novtypes; ++k)
            {
                for (i = 0; vtypes[k].vtable[i] != -1; ++i)
                {
                    if (ctable == vtypes[k].vtable[i] && vtypes[k].vclass != vclass)
                    {
                        // && binds tighter than ||, so refrigerant 20 excludes only types without
                        // r410A. Types are also excluded on a platform mismatch, or when btype 'S'
                        // is used with parkertev or btype 'P' without it.
                        if (rpin.Refno == 20 && !vtypes[k].r410A || platform != vtypes[k].platform || (parkertev && vtypes[k].btype == 'S') || (!parkertev && vtypes[k].btype == 'P'))
                        {
                            break;
                        }

                        strlist.Add(vtypes[k].vmodel);
                        // Both paths break after the first ctable match, so each type is added at
                        // most once; equal vmodel names from different types are all kept.
                        break;
                    }
                }
            }

            strlist.Sort();

            for (k = 0; k < strlist.Count; ++k)
            {
                str.Append(' ');
                str.Append(strlist[k]);
            }

            return str.ToString();
        }
    }
}
