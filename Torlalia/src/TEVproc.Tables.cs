/*
 * Links each expansion-valve record in tvalve to the capacity coefficient array it should use.
 * tabchk takes each valve's type and icoef, looks up a row number in the index structure for that
 * type (ref1indx or ref2indx selected by ctable, r717indx, or a few standalone arrays), then uses
 * ctable again to pick the vcap table that row comes from. ctable, nocap, the index arrays and the
 * vcap tables must all be set before tabchk runs. The rest of the class holds per-refrigerant
 * temperature lists and fixed-size load and selection buffers.
 */
namespace Torlalia
{
    public partial class TEVproc:Distproc
    {
        /// <summary>
        /// Sets rcoef on each of the first nocap valves, so nocap must not exceed the length of
        /// tvalve or the loop throws IndexOutOfRangeException.
        /// </summary>
        private void tabchk()
        {
            for (int i = 0; i < nocap; i++)
            {
                // icoef is not a row in a capacity table; it is a position in whichever index
                // array the valve type selects below.
                int j = tvalve[i].icoef;
                int it;
                int vtype = tvalve[i].vtype;
                // An _E type reads the index array of its standard type.
                if (vtype >= TV_BI_E && vtype <= TV_PHC_E)
                    vtype -= TV_BI_E;
                // Several types share one index array, so TV_R, TV_ER and TV_SR resolve exactly as
                // TV_BBI does.
                switch (vtype)
                {
                    case TV_BI:
                    case TV_CBI:
                        it = ref1indx[ctable].bicap[j];
                        break;
                    case TV_BBI:
                    case TV_R:
                    case TV_ER:
                    case TV_SR:
                    case TV_CBBI:
                        it = ref1indx[ctable].bbicap[j];
                        break;
                    // rccap, like ricap and the phccap arrays, does not depend on ctable, yet the
                    // row it returns is still read from the table that ctable picks.
                    case TV_RC:
                        it = rccap[j];
                        break;
                    case TV_I:
                        it = ref1indx[ctable].icap[j];
                        break;
                    case TV_RI:
                        it = ricap[j];
                        break;
                    case TV_NI:
                        it = ref1indx[ctable].nicap[j];
                        break;
                    case TV_F:
                    case TV_EF:
                        it = ref1indx[ctable].fcap[j];
                        break;
                    case TV_FB:
                        it = ref1indx[ctable].fbcap[j];
                        break;
                    case TV_FE:
                    case TV_EFE:
                        it = ref1indx[ctable].fecap[j];
                        break;
                    case TV_BF:
                    case TV_EBF:
                    case TV_SBF:
                    case TV_BG:
                    case TV_EBG:
                    case TV_BQ:
                    case TV_EBQ:
                    case TV_SBQ:
                        it = ref1indx[ctable].bfcap[j];
                        break;
                    case TV_EBS:
                        it = ref1indx[ctable].bscap[j];
                        break;
                    case TV_G:
                    case TV_EG:
                        it = ref2indx[ctable].gcap[j];
                        break;
                    case TV_GE:
                    case TV_EGE:
                        it = ref2indx[ctable].gecap[j];
                        break;
                    case TV_C:
                        it = ref2indx[ctable].ccap[j];
                        break;
                    case TV_X:
                        it = ref1indx[ctable].xcap[j];
                        break;
                    case TV_S:
                        it = ref2indx[ctable].scap[j];
                        break;
                    case TV_P:
                    case TV_H:
                        it = ref2indx[ctable].phcap[j];
                        break;
                    case TV_O:
                        it = ref1indx[ctable].ocap[j];
                        break;
                    case TV_M:
                        it = ref1indx[ctable].mcap[j];
                        break;
                    case TV_V:
                    case TV_K:
                        it = ref1indx[ctable].kvcap[j];
                        break;
                    case TV_W:
                        it = ref1indx[ctable].wcap[j];
                        break;
                    // r717indx is a single structure, so TV_D and TV_A ignore ctable here and only
                    // the table lookup below depends on it.
                    case TV_D:
                        it = r717indx.dcap[j];
                        break;
                    case TV_A:
                        it = r717indx.acap[j];
                        break;
                    case TV_Q:
                    case TV_EQ:
                    case TV_SQ:
                        it = ref1indx[ctable].qcap[j];
                        break;
                    case TV_MC:
                    case TV_EMC:
                        it = ref1indx[ctable].mccap[j];
                        break;
                    case TV_PC:
                    case TV_PEC:
                    case TV_PSC:
                        it = ref1indx[ctable].pccap[j];
                        break;
                    case TV_PH:
                    case TV_PHC:
                        // The R410A substitute check runs first, so a refrigerant that passes both
                        // checks uses phccap410A; refrigerants that pass neither fall back to
                        // phccap.
                        if(RefProp.R410ATEVsub(rpin.Refno))
                            it = phccap410A[j];
                        else if (RefProp.R22TEVsub(rpin.Refno) )
                            it = phccap22[j];
                        else
                            it = phccap[j];
                        break;
                    case TV_PN:
                        it = ref1indx[ctable].pncap[j];
                        break;
                    // An unrecognised type gets row 0, which is a real row, so its valve receives
                    // the first table's coefficients rather than null.
                    default:
                        it = 0;
                        break;
                }
                float[] lt;
                // An index array entry of -1 means no rated row exists, and the valve ends up with
                // a null rcoef.
                if (it == -1)
                    lt = null;
                else
                {
                    // Each ctable value has its own table family, for example ctable 3 with it 5
                    // gives vcap502s[5].rcap; ctable 9, 10 and any value not listed give null even
                    // when it is valid.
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
                // Arrays are reference types, so rcoef shares the table's rcap array and changes
                // made through either one are seen by both.
                tvalve[i].rcoef = lt;
            }
        }
        /// <summary>
        /// Each refrigerant has its own descending temperature list, and the lists differ in
        /// length, six entries for r22stemp but three for r500temp.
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
        /// <summary>
        /// distsel holds 25 slots and trevload is sized by notrev, so any indexing into them must
        /// stay within those bounds.
        /// </summary>
        private int[] distsel = new int[25];
        private int pctbasetrev = 90;
        private int[] trevload = new int[notrev];
        private double tiafactor = 44.444444;
        private double rexfactor = 27.777777;
        private char vclass = 'Z';
        private int[] bpload = new int[8];
        /// <summary>
        /// bpload and tevload are fixed at 8 and 31 entries, and writes beyond those sizes throw.
        /// </summary>
        private int[] tevload = new int[31];

        /// <summary>
        /// tvalve has room for 110 valves, and tabchk fills only the rcoef of the first nocap of
        /// them.
        /// </summary>
        public TEVID[] tvalve = new TEVID[110];
    }
}
