namespace Torlalia
{
    public partial class TEVproc:Distproc
    {
        /// <summary>
        /// Sets rcoef for each of the first nocap valves, choosing the rating table from the valve
        /// type and the current ctable, so ctable, tvalve and the index arrays must already be set
        /// for the refrigerant.
        /// </summary>
        private void tabchk()
        {
            for (int i = 0; i < nocap; i++)
            {
                // j picks the model's row in the type's index array, and the value read there is a
                // row in the ctable's rating array, so both indices must be in range for that
                // refrigerant.
                int j = tvalve[i].icoef;
                int it;
                int vtype = tvalve[i].vtype;
                // An _E type reads the index array of its standard type.
                if (vtype >= TV_BI_E && vtype <= TV_PHC_E)
                    vtype -= TV_BI_E;
                switch (vtype)
                {
                    case 0:
                    case 40:
                        // Types that share a case read the same index array; adding a new vtype
                        // means adding it to one of these groups, or it falls to the default.
                        it = ref1indx[ctable].bicap[j];
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 41:
                        it = ref1indx[ctable].bbicap[j];
                        break;
                    case 42:
                        // Types 6 and 42 read arrays that are not chosen by ctable, unlike the
                        // ref1indx and ref2indx groups.
                        it = rccap[j];
                        break;
                    case 5:
                        it = ref1indx[ctable].icap[j];
                        break;
                    case 6:
                        it = ricap[j];
                        break;
                    case 7:
                        it = ref1indx[ctable].nicap[j];
                        break;
                    case 8:
                    case 38:
                        it = ref1indx[ctable].fcap[j];
                        break;
                    case 9:
                        it = ref1indx[ctable].fbcap[j];
                        break;
                    case 10:
                    case 39:
                        it = ref1indx[ctable].fecap[j];
                        break;
                    case 11:
                    case 12:
                    case 13:
                    case 19:
                    case 20:
                    case 43:
                    case 44:
                    case 45:
                        it = ref1indx[ctable].bfcap[j];
                        break;
                    case 14:
                        it = ref1indx[ctable].bscap[j];
                        break;
                    case 15:
                    case 16:
                        it = ref2indx[ctable].gcap[j];
                        break;
                    case 17:
                    case 18:
                        it = ref2indx[ctable].gecap[j];
                        break;
                    case 21:
                        it = ref2indx[ctable].ccap[j];
                        break;
                    case 22:
                        it = ref1indx[ctable].xcap[j];
                        break;
                    case 23:
                        it = ref2indx[ctable].scap[j];
                        break;
                    case 24:
                    case 25:
                        it = ref2indx[ctable].phcap[j];
                        break;
                    case 26:
                        it = ref1indx[ctable].ocap[j];
                        break;
                    case 27:
                        it = ref1indx[ctable].mcap[j];
                        break;
                    case 28:
                    case 29:
                        it = ref1indx[ctable].kvcap[j];
                        break;
                    case 30:
                        it = ref1indx[ctable].wcap[j];
                        break;
                    case 31:
                        // Types 31 and 32 read r717indx whatever ctable is, so a rating row is
                        // only found for them when ctable is 11.
                        it = r717indx.dcap[j];
                        break;
                    case 32:
                        it = r717indx.acap[j];
                        break;
                    case 33:
                    case 34:
                    case 35:
                        it = ref1indx[ctable].qcap[j];
                        break;
                    case 36:
                    case 37:
                        it = ref1indx[ctable].mccap[j];
                        break;
                    case 49:
                    case 50:
                    case 51:
                        it = ref1indx[ctable].pccap[j];
                        break;
                    case 52:
                    case 53:
                        // Types 52 and 53 pick their index array from the refrigerant number and
                        // not from ctable; phccap is used when neither test matches.
                        if(RefProp.R410ATEVsub(rpin.Refno))
                            it = phccap410A[j];
                        else if (RefProp.R22TEVsub(rpin.Refno) )
                            it = phccap22[j];
                        else
                            it = phccap[j];
                        break;
                    case 48:
                        it = ref1indx[ctable].pncap[j];
                        break;
                    default:
                        // An unknown vtype gives index 0, so such a valve gets the first row of
                        // the rating array, not null.
                        it = 0;
                        break;
                }
                float[] lt;
                // -1 marks a model with no ratings for this refrigerant; rcoef is then null, and
                // later code must allow for that.
                if (it == -1)
                    lt = null;
                else
                {
                    // Only these ctable values have rating arrays; any other value, 9 and 10
                    // included, leaves rcoef null.
                    switch (ctable)
                    {
                        case 0:
                            lt = vcap12s[it].rcap;
                            break;
                        case 1:
                            lt = vcap22s[it].rcap;
                            break;
                        case 2:
                            lt = vcap500[it].rcap;
                            break;
                        case 3:
                            lt = vcap502s[it].rcap;
                            break;
                        case 4:
                            lt = vcap12x[it].rcap;
                            break;
                        case 5:
                            lt = vcap22x[it].rcap;
                            break;
                        case 6:
                            lt = vcap502x[it].rcap;
                            break;
                        case 7:
                            lt = vcap124[it].rcap;
                            break;
                        case 8:
                            lt = vcap13[it].rcap;
                            break;
                        case 11:
                            lt = vcap717[it].rcap;
                            break;
                        default:
                            lt = null;
                            break;
                    }
                }
                tvalve[i].rcoef = lt;
            }
        }
        /// <summary>
        /// Evaporator temperature steps per refrigerant, warmest first; the s and x sets both hold
        /// -40, so the standard and extended ranges meet at that step.
        /// </summary>
        private int[] r22stemp = { 40, 20, 0, -10, -20, -40 };
        private int[] r22xtemp = { -40, -60, -80 };
        private int[] r12stemp = { 40, 20, 0, -10, -20, -40 };
        private int[] r12xtemp = { -40, -60 };
        private int[] r502stemp = { 40, 20, 0, -10, -20, -40 };
        private int[] r502xtemp = { -40, -60, -80 };
        private int[] r500temp = { 40, 20, 0 };
        private int[] r134atemp = { 40, 20, 0, -10, -20 };
        private int[] r13temp = { -60, -80, -100, -120 };
        private int[] r13b1temp = { -40, -60, -80 };
        private int[] r124temp = { 60, 40 };
        private int[] r717temp = { 40, 20, 5, -10, -20, -30 };
        private int[] distsel = new int[25];
        private int pctbasetrev = 90;
        /// <summary>
        /// One load entry for each of the notrev values.
        /// </summary>
        private int[] trevload = new int[notrev];
        private double tiafactor = 44.444444;
        private double rexfactor = 27.777777;
        private char vclass = 'Z';
        private int[] bpload = new int[8];
        private int[] tevload = new int[31];

        /// <summary>
        /// Fixed size, so the valve count nocap must not exceed 110.
        /// </summary>
        public TEVID[] tvalve = new TEVID[110];
    }
}
