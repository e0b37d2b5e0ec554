/*
 * Checks and decodes valve selections. vlvchk finds the entered model in vtypes and filters it by
 * refrigerant, platform and the parkertev flag. When dpd is set it may swap the index for a paired
 * one, then confirms that ctable appears in that row's table list before storing intvtype and
 * calling tevidf. vncinp and eevinp split the capacity text at '%' into a capacity part and a MOP
 * value in bp. They also set the sertype and esxtype flags that bpvchk and vncchk read, before
 * passing those lookups to finp. tevdef picks indv and stddensity from the refrigerant number, and
 * p1settingcalc derives p1setting from bubble pressures.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace Torlalia
{
    public partial class TEVproc : Distproc
    {
        /*********************************
         * Valve check - Jalneza TEV
         *********************************/
        public bool vlvchk()
        {
            // vfound carries the result through three stages (name search, row rejection, table
            // check), and each stage runs only if the one before left it true.
            bool vfound = false;
            int vc = 0, vt = 0; /* Valve cap type number */

            // When intlflag is set, nofe is refreshed from the first dimension of fevalve before
            // the search.
            if (intlflag)
                nofe = fevalve.GetLength(0);

            // Linear search that stops at the first row whose vmodel equals tevtype, ignoring
            // case, and whose vclass differs from this object's vclass. With parkertev set, name
            // matches whose btype is neither 'P' nor 'B' are skipped and the search goes on.
            // Without it, the first name match is taken whatever its btype. If nothing matches, vc
            // ends at novtypes and vfound stays false.
            while (vfound == false && vc < novtypes)
            {
                if (String.Compare(tevtype, vtypes[vc].vmodel, true) == 0 && vtypes[vc].vclass != vclass)
                {
                    if ((parkertev && vtypes[vc].btype == 'P') || (parkertev && vtypes[vc].btype == 'B'))
                        vfound = true;
                    else if (parkertev == false)
                        vfound = true;
                    else
                        vc++;
                }
                else
                    vc++;
            }

            if (vfound)
            {
                // The chosen row is rejected rather than replaced if refrigerant 20 lacks r410A,
                // the platform differs, or btype conflicts with parkertev. So a non-parkertev
                // match with btype 'P' ends the check false even if a later row has the same
                // model.
                if ((rpin.Refno == 20 && !vtypes[vc].r410A)
                    || (platform != vtypes[vc].platform)
                    || (parkertev && vtypes[vc].btype == 'S')
                    || (!parkertev && vtypes[vc].btype == 'P'))
                    vfound = false;
            }


            if (this.dpd != 0)
            {
                if (vfound)
                {
                    // When dpd is nonzero, some valve type indices are swapped for a paired index
                    // before the table check runs. Cases TV_NI and TV_NI_E also set tevtype to "i", so
                    // any later use of tevtype sees that model name instead of the one entered.
                    switch (vc)
                    {
                        case TV_NI:
                            vc = 5;
                            tevtype = "i";
                            break;

                        case TV_F:
                            vc = 10;
                            break;

                        case TV_G:
                            vc = 17;
                            break;

                        case TV_EG:
                            vc = 18;
                            break;

                        case TV_EF:
                            vc = TV_EFE;
                            break;

                        case TV_NI_E:
                            vc = TV_I_E;
                            tevtype = "i";
                            break;

                        case TV_F_E:
                            vc = TV_FE_E;
                            break;

                        case TV_G_E:
                            vc = TV_GE_E;
                            break;

                        case TV_EG_E:
                            vc = TV_EGE_E;
                            break;

                        case TV_EF_E:
                            vc = TV_EFE_E;
                            break;

                        // Indices without a listed pair keep the row found by the search.
                        default:
                            break;
                    }
                }
            }

            if (vfound)
            {
                vfound = false;
                // Scans the vtable of the final row, after any remap, until the -1 sentinel; every
                // row's vtable must end in -1 because the loop has no other bound. vfound is reset
                // first so that only a matching ctable entry passes.
                while (vfound == false && vtypes[vc].vtable[vt] != -1)
                {
                    if (ctable == vtypes[vc].vtable[vt])
                        vfound = true;
                    else
                        vt++;
                }
            }
            // Only on full success are intvtype changed and tevidf run; on failure intvtype keeps
            // its earlier value.
            if (vfound)
            {
                intvtype = vc;
                tevidf();
            }

            return vfound;
        }

        /*********************************
         * Valve check - ESX/RSE TEV
         *********************************/
        public void eevchk()
        {
            // All table checks are skipped; the type is fixed to TV_SEI before tevidf runs.
            intvtype = TV_SEI;
            tevidf();
        }

        /*****************************************
         * MOP chamber cap designation check
         *****************************************/
        private int bpvchk(string vnc)
        {
            // Returns the index in tvalve whose vcstr equals vnc ignoring case, or -1. With
            // sertype or esxtype set, eevvalve at the same index must also have vtype 'R' or 'X',
            // so both arrays are read in parallel up to nocap.
            bool vfound = false;
            int vt = 0; /* Valve cap type number */

            if (sertype)
            {
                while (vfound == false && vt < nocap)
                {
                    if (String.Compare(vnc, tvalve[vt].vcstr, true) == 0 && eevvalve[vt].vtype == 'R')
                        vfound = true;
                    else
                        vt++;
                }
            }
            else if (esxtype)
            {
                while (vfound == false && vt < nocap)
                {
                    if (String.Compare(vnc, tvalve[vt].vcstr, true) == 0 && eevvalve[vt].vtype == 'X')
                        vfound = true;
                    else
                        vt++;
                }
            }
            else
            {
                while (vfound == false && vt < nocap)
                {
                    if (String.Compare(vnc, tvalve[vt].vcstr, true) == 0)
                        vfound = true;
                    else
                        vt++;
                }
            }

            // -1 is the not-found signal; a found index is always below nocap.
            if (!vfound)
                vt = -1;

            return vt;

        } /* End of bpvchk */

        /*****************************************
        * Regular capacity designation check
        *****************************************/
        private int vncchk(double vnc)
        {
            bool vfound = false;
            int nmin;
            int vt = 0; /* Valve cap type number */

            // Capacity is compared as whole hundredths. The 0.01 offset stops float error from
            // truncating down: 0.29 * 100 gives 28.999999999999996, adding 0.01 lifts it past 29,
            // and the cast yields 29.
            nmin = (int)(vnc * 100.0 + 0.01);

            // Same series filtering as bpvchk, but matching vnum instead of vcstr.
            if (sertype)
            {
                while (vfound == false && vt < nocap)
                {
                    if (nmin == tvalve[vt].vnum && eevvalve[vt].vtype == 'R')
                        vfound = true;
                    else
                        vt++;
                }
            }
            else if (esxtype)
            {
                while (vfound == false && vt < nocap)
                {
                    if (nmin == tvalve[vt].vnum && eevvalve[vt].vtype == 'X')
                        vfound = true;
                    else
                        vt++;
                }
            }
            else
            {
                while (vfound == false && vt < nocap)
                {
                    if (nmin == tvalve[vt].vnum)
                        vfound = true;
                    else
                        vt++;
                }
            }

            if (!vfound)
                vt = -1;

            return vt;

        } /* End of vncchk */

        /*****************************************
         * Jalneza TEV valve cap & MOP input
         *****************************************/
        public bool vncinp()
        {
            bool err = false;
            bool vfound = false;
            int si;
            string vc;

            // bp stays 0 when the text has no '%' suffix.
            bp = 0;
            // The series letter is eevinp's alone; a TEV runs without its filter.
            sertype = false;
            esxtype = false;

            // The four MC types never split at '%', so their whole text, '%' included, goes to the
            // lookup.
            if ((si = vncstr.IndexOf('%')) != -1 && intvtype != TV_MC &&
                intvtype != TV_EMC && intvtype != TV_MC_E && intvtype != TV_EMC_E)
            {
                try
                {
                    bp = Convert.ToInt32(vncstr.Substring(si + 1));
                    // Only these MOP values pass; any other number sets err, the lookup is skipped
                    // and vncinp returns false.
                    switch (bp)
                    {
                        case 5:
                        case 10:
                        case 15:
                        case 20:
                        case 30:
                        case 40:
                            break;
                        default:
                            err = true;
                            break;
                    }
                }
                catch
                {
                    // A non-numeric suffix is accepted only as "RPB" (any case) for type TV_RI or
                    // TV_RI_E, and it is then treated as MOP 15.
                    if (String.Compare(vncstr.Substring(si + 1), "RPB", true) == 0 && 
                        (intvtype == TV_RI || intvtype == TV_RI_E))
                        bp = 15;
                    else
                        err = true;
                }

                // vc is the text before '%'; for "1.5%15" it is "1.5", with bp set to 15.
                vc = vncstr.Substring(0, si);
            }
            else
                vc = vncstr;

            // An empty capacity, as in "%15", returns false without calling finp.
            if (!err && vc.Length > 0)
            {
                // The listed types are looked up by their capacity string through bpvchk; all
                // other types go through vncchk, which takes a double. indvc1 and indvc2 are
                // whatever finp writes out.
                switch (intvtype)
                {
                    case TV_BF:
                    case TV_EBF:
                    case TV_SBF:
                    case TV_BG:
                    case TV_EBG:
                    case TV_PSC:
                    case TV_MC:
                    case TV_EMC:
                    case TV_BQ:
                    case TV_EBQ:
                    case TV_SBQ:
                    case TV_PC:
                    case TV_PEC:
                    case TV_BF_E:
                    case TV_EBF_E:
                    case TV_SBF_E:
                    case TV_BG_E:
                    case TV_EBG_E:
                    case TV_MC_E:
                    case TV_EMC_E:
                    case TV_BQ_E:
                    case TV_EBQ_E:
                    case TV_SBQ_E:
                    case TV_PC_E:
                    case TV_PEC_E:
                    case TV_PSC_E:
                        vfound = finp(out indvc1, out indvc2, vc, new funcchks(bpvchk));
                        break;

                    default:
                        vfound = finp(out indvc1, out indvc2, vc, new funcchkf(vncchk));
                        break;
                }
            }

            return vfound;

        } /* End of vncinp */

        /*****************************************
         * ESX/RSE TEV valve cap & MOP input
         *****************************************/
        public bool eevinp()
        {
            bool err = false;
            bool r = false;
            int si;
            string vc;

            bp = 0;

            // vncstr must not be empty, since indexing [0] throws on an empty string. A leading
            // 'R' or 'X', in either case, selects the series filter that bpvchk and vncchk apply
            // and is cut off: "X2%20" leaves "2%20".
            if (Char.ToUpper(vncstr[0]) == 'R')
            {
                sertype = true;
                esxtype = false;
                vc = vncstr.Length > 1 ? vncstr.Substring(1) : "";
            }
            else if (Char.ToUpper(vncstr[0]) == 'X')
            {
                sertype = false;
                esxtype = true;
                vc = vncstr.Length > 1 ? vncstr.Substring(1) : "";
            }
            else
            {
                sertype = false;
                esxtype = false;
                vc = vncstr;
            }

            // Unlike vncinp, no type is exempt from the '%' split and no text suffix is accepted;
            // any parse failure sets err.
            if ((si = vc.IndexOf('%')) != -1)
            {
                try
                {
                    bp = Convert.ToInt32(vc.Substring(si + 1));
                    switch (bp)
                    {
                        case 5:
                        case 10:
                        case 15:
                        case 20:
                        case 30:
                        case 40:
                            break;
                        default:
                            err = true;
                            break;
                    }
                    vc = vc.Substring(0, si);
                }
                catch
                {
                    err = true;
                }
            }

            if (!err && vc.Length > 0)
            {
                // Unlike vncinp, both lookups are handed to finp whatever intvtype is.
                r = finp(out indvc1, out indvc2, vc, new funcchkf(vncchk), new funcchks(bpvchk));
            }

            return r;
        } /* End of eevinp */

        /// <summary>
        /// Returns the exponential of an expression with reciprocal, linear and square terms in t,
        /// so t must be nonzero. p1settingcalc uses only the difference of two calls.
        /// </summary>
        private double ptR218(double t)
        {
            return Math.Exp(20.5054913 - (3641.5578 / t) - 0.0426510616 * t + 4.81833286e-5 * t * t);
        }

        public void tevdef()
        {
            // The chain tests the refrigerant groups in order and stops at the first that contains
            // Refno. For 717 only stddensity is set, and any unmatched refrigerant gets stddensity
            // 0; both cases leave indv at its previous value.
            if (RefProp.R12TEVsub(rpin.Refno))
            {
                this.indv = 0; this.stddensity = 78.831;
            }
            else if (RefProp.R12TEVcat(rpin.Refno))
            {
                this.indv = 0; this.stddensity = 76.963;
            }
            else if (RefProp.R22TEVsub(rpin.Refno))
            {
                this.indv = 1; this.stddensity = 71.061;
            }
            else if (rpin.Refno == 500)
            {
                this.indv = 2; this.stddensity = 69.296;
            }
            else if (RefProp.R502TEVsub(rpin.Refno))
            {
                this.indv = 3; this.stddensity = 71.968;
            }
            else if (RefProp.R410ATEVsub(rpin.Refno))
            {
                this.indv = 4; this.stddensity = 71.061;
            }
            else if (rpin.Refno == 717)
            {
                this.stddensity = 37.168;
            }
            else
            {
                this.stddensity = 0.0;
            }

            /******************************************************/
            /* Setting assumed to be 50 F evaporator temperature  */
            /******************************************************/
        }

        private double p1settingcalc()
        { 
            double tev, te, cp;
            double d_p = 0;

            // tev is the evaporating temperature plus opsuper, and te is 50 °F converted by
            // Units.ftok.
            tev = svar.te + this.opsuper;
            te = Units.ftok(50.0);
            // d_p is the pressure difference between tev and te: from ptR218 for the R22 group, or
            // from refrigerant "125" bubble pressure for the R410A group. Other refrigerants leave
            // it 0, so p1setting is then just rpin's bubble pressure at svar.te.
            if (RefProp.R22TEVsub(rpin.Refno))
            {
                d_p = ptR218(tev) - ptR218(te);
            }
            else if (RefProp.R410ATEVsub(rpin.Refno))
            {
                RefProp rp125 = new RefProp("125", this);
                d_p = NISTcalcs ? rp125.NISTpvstbubble(tev) - rp125.NISTpvstbubble(te) : rp125.pvstbubble(tev) - rp125.pvstbubble(te);
            }

            // NISTcalcs chooses the bubble-pressure routine here as it does in the branch above.
            // The result is stored in p1setting as well as returned.
            cp = NISTcalcs ? rpin.NISTpvstbubble(svar.te) : rpin.pvstbubble(svar.te);
            p1setting = Units.mpa_psia(cp - d_p);
            return(p1setting);
        }
    }
}
