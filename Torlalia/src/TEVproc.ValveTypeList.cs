/*
 * Fills the shared tvalve table with one row per valve entry drawn from the family arrays (dvalve,
 * avalve, bivalve, svalve, ovalve, kvvalve, wvalve, cvalve and others), then sets nocap to a row
 * count for that table. The layout is chosen by rpin.Refno first and, when that is not 717, by
 * ttype; some cases also branch on the sign of dpd. Each row gets the entry's vnum and vcstr,
 * mostly from the indv column, a TV_ tag in vtype, the entry's index within its own family in
 * icoef, and its insize and outsize in csize. The method takes no parameters and returns nothing,
 * so every input and result passes through fields of the partial class. The family arrays, their
 * counts and indv must be set before the call, and tvalve must already hold enough rows for the
 * chosen layout.
 */
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;

namespace Torlalia
{
    public partial class TEVproc : Distproc
    {
        //===TEVID: (Technology File Valve ID: e.g., TE_IntG20 ==================================================        
        public void tevidfnvt()
        {
            // k is the output row in tvalve and runs on across every block of a case, so each
            // block starts where the previous one stopped. kk is the index of the entry read from
            // the current source family, and it is the value icoef records. Neither is reset
            // between blocks except where a for statement sets it.
            int k, kk;

            // When rpin.Refno is 717, ttype, indv and dpd are ignored and the table is built from
            // the D and A families only. Their vnum and vcstr are read as single values, not as
            // indv columns, so the selected variant has no effect on these rows.
            if (rpin.Refno == 717)                   //tvidproc 20h20 1/21/20
            {
                // D rows fill rows 0 to nod - 1. icoef equals the row number because the table and
                // the D family start together.
                for (k = 0; k < nod; k++)
                {
                    tvalve[k].vnum = dvalve[k].vnum;
                    tvalve[k].vtype = TV_D;
                    tvalve[k].icoef = k;
                    tvalve[k].vcstr = dvalve[k].vcstr;
                    // A new two-slot array is made only when the row has none. A row that already
                    // has one from an earlier call keeps it, and both slots are overwritten.
                    // Throughout the method slot 0 takes insize and slot 1 takes outsize.
                    if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                    tvalve[k].csize[0] = dvalve[k].insize;
                    tvalve[k].csize[1] = dvalve[k].outsize;
                }

                // The A loop keeps k where the D loop ended, so A entry kk lands on row nod + kk,
                // while icoef restarts at 0 so it points into avalve.
                for (kk = 0; kk < nod; kk++, k++)
                {
                    tvalve[k].vnum = avalve[kk].vnum;
                    tvalve[k].vtype = TV_A;
                    tvalve[k].icoef = kk;
                    tvalve[k].vcstr = avalve[kk].vcstr;
                    if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                    tvalve[k].csize[0] = avalve[kk].insize;
                    tvalve[k].csize[1] = avalve[kk].outsize;
                }
                // nocap adds nod and noa, while the A loop above runs over nod entries. With nod =
                // noa = 3, rows 0 to 2 are D, rows 3 to 5 are A and nocap is 6.
                nocap = nod + noa;
            }
            else
            {
                // Each case rebuilds the table from row 0 and sets nocap at its end. A ttype with
                // no case label writes no rows and leaves nocap as it was. Rows past those a case
                // writes are not cleared, so they keep whatever an earlier call left in them.
                switch (ttype)
                {
                    // Layout for these two cases: nobi BI rows; then the last X entry, the last S
                    // entry and the last BS entry, one row each; then O entries from 3 up, one V
                    // row from kvvalve entry 2, and finally every W entry. With nobi = 4, noo = 5
                    // and now = 2, BI fills rows 0 to 3, X row 4, S row 5, BS row 6, O entries 3
                    // and 4 rows 7 and 8, V row 9 and W rows 10 and 11.
                    case OEM_AC:
                    case OEM_AC_CV:
                        // k ends at nobi, which is the row the X entry is written to below.
                        for (k = 0; k < nobi; k++)
                        {
                            // indv selects which element of an entry's vnum and vcstr arrays is
                            // copied. insize and outsize are single values per entry and do not
                            // depend on it.
                            tvalve[k].vnum = bivalve[k].vnum[indv];
                            // OEM_AC and OEM_AC_CV fill the same rows and differ only in the tag given
                            // to the BI rows. The same holds for OEM_BP_AC and OEM_BP_AC_CV below.
                            tvalve[k].vtype = (ttype == OEM_AC) ? TV_BI : TV_CBI;
                            // icoef is the BI entry index, and it equals the row number only
                            // because the BI rows start the table at row 0.
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = bivalve[k].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = bivalve[k].insize;
                            tvalve[k].csize[1] = bivalve[k].outsize;
                        }
                        // The X row uses only the last X entry, nox - 1, so nox must be at least
                        // 1. icoef records that entry index, not the row number.
                        tvalve[k].vnum = xvalve[nox - 1].vnum[indv]; //X
                        tvalve[k].vtype = TV_X;
                        tvalve[k].icoef = nox - 1;
                        tvalve[k].vcstr = xvalve[nox - 1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = xvalve[nox - 1].insize;
                        tvalve[k].csize[1] = xvalve[nox - 1].outsize;

                        // A single-row write leaves k on the row it just filled, so k is stepped
                        // here before the S row. Loops leave k one past their last row and need no
                        // such step.
                        k++;
                        tvalve[k].vnum = svalve[nos - 1].vnum[indv]; //S
                        tvalve[k].vtype = TV_S;
                        tvalve[k].icoef = nos - 1;
                        tvalve[k].vcstr = svalve[nos - 1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = svalve[nos - 1].insize;
                        tvalve[k].csize[1] = svalve[nos - 1].outsize;

                        k++;
                        // BS rows are tagged TV_EBS in every case of this method that writes them.
                        // Here only the last BS entry is used, so nobs must be at least 1.
                        tvalve[k].vnum = bsvalve[nobs - 1].vnum[indv];//BS
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = nobs - 1;
                        tvalve[k].vcstr = bsvalve[nobs - 1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[nobs - 1].insize;
                        tvalve[k].csize[1] = bsvalve[nobs - 1].outsize;

                        // The leading k++ moves past the BS row just written. O entries 0 to 2 are
                        // skipped in this case and in cases OEM_BP_AC to OEM_REF, while later cases
                        // start O at entry 1.
                        for (k++, kk = 3; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        // The V row comes from kvvalve entry 2, so kvvalve needs at least 3
                        // entries. It is tagged TV_K here, as in most cases, while the shared ODF
                        // and ODFS BP block and case FLG tag KV rows TV_V.
                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        // The leading k++ steps past the V row. W entries are copied from 0 to now
                        // - 1; they end the table, and k finishes one past the last row written.
                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // nobi BI rows, plus 3 for X, S and BS, plus noo - 3 O rows, one V row and
                        // now W rows give nobi + noo + now + 1. The 3 and the - 3 cancel only
                        // while noo is at least 3, so that the O loop writes noo - 3 rows. The
                        // example above gives 4 + 5 + 2 + 1 = 12.
                        nocap = nobi + noo + now + 1;
                        break;
                    // Layout: nobbi BBI rows, BS entries 1 to nobs - 1, O entries from 3 up, one V
                    // row from kvvalve entry 2, and all W entries. Unlike cases OEM_AC and
                    // OEM_AC_CV there are no X or S rows, and BS gives a run of entries rather
                    // than only the last one.
                    case OEM_BP_AC:
                    case OEM_BP_AC_CV:
                        for (k = 0; k < nobbi; k++)//BBI
                        {
                            tvalve[k].vnum = bbivalve[k].vnum[indv];
                            tvalve[k].vtype = (ttype == OEM_BP_AC) ? TV_BBI : TV_CBBI;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = bbivalve[k].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = bbivalve[k].insize;
                            tvalve[k].csize[1] = bbivalve[k].outsize;
                        }

                        // Starts at BS entry 1, so entry 0 is not listed. k carries on from nobbi
                        // and ends at nobbi + nobs - 1.
                        for (kk = 1; kk < nobs; k++, kk++)//BS
                        {
                            tvalve[k].vnum = bsvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_EBS;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = bsvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = bsvalve[kk].insize;
                            tvalve[k].csize[1] = bsvalve[kk].outsize;
                        }

                        // No leading k++ here, because the BS loop already left k on the next free
                        // row.
                        for (kk = 3; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        // After the O loop k is on the next free row, so the V row is written
                        // there directly and only the W loop needs the leading step.
                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // The rows written are nobbi BBI, nobs - 1 BS, noo - 3 O, one V and now W.
                        // nocap leaves out nobs, and the two agree when nobs is 4: nobbi = 2, nobs
                        // = 4, noo = 5, now = 1 writes 2 + 3 + 2 + 1 + 1 = 9 rows, and nocap is 2
                        // + 5 + 1 + 1 = 9.
                        nocap = nobbi + noo + now + 1;
                        break;

                    // Layout: nofb FB rows, the last two S entries, the last BS entry, O entries
                    // from 3 up, the V row from kvvalve entry 2, and all W entries.
                    case OEM_REF:
                        for (k = 0; k < nofb; k++)
                        {
                            tvalve[k].vnum = fbvalve[k].vnum[indv];
                            tvalve[k].vtype = TV_FB;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = fbvalve[k].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = fbvalve[k].insize;
                            tvalve[k].csize[1] = fbvalve[k].outsize;
                        }

                        // Reads S entries nos - 2 and nos - 1, so nos must be at least 2. Unlike
                        // the ODF and ODFS cases, which stop at nos - 2, these rows include the
                        // last S entry.
                        for (kk = nos - 2; kk < nos; k++, kk++) //S
                        {
                            tvalve[k].vnum = svalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_S;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = svalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = svalve[kk].insize;
                            tvalve[k].csize[1] = svalve[kk].outsize;
                        }
                        // The BS row falls on row nofb + 2 and holds the last BS entry, as in case
                        // OEM_AC.
                        tvalve[k].vnum = bsvalve[nobs - 1].vnum[indv];//BS
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = nobs - 1;
                        tvalve[k].vcstr = bsvalve[nobs - 1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[nobs - 1].insize;
                        tvalve[k].csize[1] = bsvalve[nobs - 1].outsize;

                        for (k++, kk = 3; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // nofb FB rows, 2 S, 1 BS, noo - 3 O, 1 V and now W add to nofb + noo +
                        // now + 1 while noo is at least 3. With nofb = 3, noo = 4 and now = 2: FB
                        // rows 0 to 2, S 3 and 4, BS 5, O entry 3 at row 6, V 7, W 8 and 9, so 10
                        // rows.
                        nocap = nofb + noo + now + 1;
                        break;
                    // Layout: noq Q rows tagged TV_EQ, S entries nos - 3 and nos - 2, BS entry 1,
                    // O entries from 1 up, the V row from kvvalve entry 2, and all W entries. Case
                    // ODFS_Q builds the same layout and differs only in tagging the Q rows TV_SQ.
                    case ODF_Q:
                        for (k = 0; k < noq; k++)
                        {
                            tvalve[k].vnum = qvalve[k].vnum[indv];
                            tvalve[k].vtype = TV_EQ;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = qvalve[k].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = qvalve[k].insize;
                            tvalve[k].csize[1] = qvalve[k].outsize;
                        }

                        // Takes the two S entries just before the last one (nos - 3 and nos - 2),
                        // so nos must be at least 3. The last S entry is not used here, nor in
                        // cases ODF_BP_AC_CV and ODFS_Q.
                        for (kk = nos - 3; kk < nos - 1; k++, kk++) //S
                        {
                            tvalve[k].vnum = svalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_S;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = svalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = svalve[kk].insize;
                            tvalve[k].csize[1] = svalve[kk].outsize;
                        }
                        // Only BS entry 1 is used, whatever nobs is, so bsvalve needs at least 2
                        // entries, and icoef is fixed at 1 to match.
                        tvalve[k].vnum = bsvalve[1].vnum[indv];//BS
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = 1;
                        tvalve[k].vcstr = bsvalve[1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[1].insize;
                        tvalve[k].csize[1] = bsvalve[1].outsize;

                        // O starts at entry 1 here, so only entry 0 is skipped and the loop writes
                        // noo - 1 rows.
                        for (k++, kk = 1; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // noq Q rows, 2 S, 1 BS, noo - 1 O, 1 V and now W sum to noq + noo + now +
                        // 3. With noq = 3, noo = 4 and now = 2: Q rows 0 to 2, S 3 and 4, BS 5, O
                        // 6 to 8, V 9 and W 10 and 11, so 12 rows.
                        nocap = noq + noo + now + 3;
                        break;
                    // Layout follows case ODF_Q with norc RC rows in place of the Q rows: S
                    // entries nos - 3 and nos - 2, BS entry 1, O from entry 1, the V row and all W
                    // entries.
                    case ODF_BP_AC_CV:
                        for (k = 0; k < norc; k++)
                        {
                            // Entries start at bbivalve[2], and the variant column is fixed at 1
                            // rather than indv, so the selected variant has no effect on these
                            // rows. bbivalve needs at least norc + 2 entries. icoef is the RC row
                            // k, as rccap is read by it.
                            tvalve[k].vnum = bbivalve[k + 2].vnum[1];
                            tvalve[k].vtype = TV_RC;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = bbivalve[k + 2].vcstr[1];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = bbivalve[k + 2].insize;
                            tvalve[k].csize[1] = bbivalve[k + 2].outsize;
                        }

                        // k starts at norc here, so these two S rows take rows norc and norc + 1.
                        for (kk = nos - 3; kk < nos - 1; k++, kk++) //S
                        {
                            tvalve[k].vnum = svalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_S;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = svalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = svalve[kk].insize;
                            tvalve[k].csize[1] = svalve[kk].outsize;
                        }
                        tvalve[k].vnum = bsvalve[1].vnum[indv];//BS
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = 1;
                        tvalve[k].vcstr = bsvalve[1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[1].insize;
                        tvalve[k].csize[1] = bsvalve[1].outsize;

                        for (k++, kk = 1; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // Counted the same way as case ODF_Q, with norc RC rows in place of the Q
                        // rows.
                        nocap = norc + noo + now + 3;
                        break;
                    // The leading rows have two sources. A positive dpd selects nofe FE rows
                    // tagged TV_EFE, and a zero or negative dpd selects nof F rows tagged TV_EF.
                    // Either branch leaves k and nocap equal to the number of rows it wrote, and
                    // the rest of the layout is shared.
                    case ODF_REF_F:
                        if (dpd > 0.0) //EQEVO
                        {
                            for (k = 0; k < nofe; k++)
                            {
                                tvalve[k].vnum = fevalve[k].vnum[indv];
                                tvalve[k].vtype = TV_EFE;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = fevalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                tvalve[k].csize[0] = fevalve[k].insize;
                                tvalve[k].csize[1] = fevalve[k].outsize;
                            }
                            // nocap holds the FE count only for a moment: the S loop below reads
                            // it, and it is replaced at the end of the case.
                            nocap = nofe;
                        }
                        else
                        {
                            for (k = 0; k < nof; k++)
                            {
                                tvalve[k].vnum = fvalve[k].vnum[indv];
                                tvalve[k].vtype = TV_EF;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = fvalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                tvalve[k].csize[0] = fvalve[k].insize;
                                tvalve[k].csize[1] = fvalve[k].outsize;
                            }
                            nocap = nof;
                        }
                        // kk starts two below the F or FE count and stops at nos - 2, so the S
                        // block writes nos + 1 - nocap rows and leaves k at nos + 1. With nof = 4
                        // and nos = 7, S entries 2 to 5 fill rows 4 to 7 and the BS row lands on
                        // row 8. At least 2 F or FE rows are needed, since a smaller count makes
                        // kk start below 0.
                        for (kk = nocap - 2; kk < nos - 1; k++, kk++) //S
                        {
                            tvalve[k].vnum = svalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_S;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = svalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = svalve[kk].insize;
                            tvalve[k].csize[1] = svalve[kk].outsize;
                        }
                        // As in case ODF_Q, only BS entry 1 is used, with icoef fixed at 1.
                        tvalve[k].vnum = bsvalve[1].vnum[indv];//BS
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = 1;
                        tvalve[k].vcstr = bsvalve[1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[1].insize;
                        tvalve[k].csize[1] = bsvalve[1].outsize;

                        // O again starts at entry 1, so this block writes noo - 1 rows.
                        for (k++, kk = 1; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // The final nocap is computed from nos, noo and now only. The FE or F
                        // count that the S loop read is overwritten here.
                        nocap = nos + noo + now + 4;
                        break;
                    // Same layout as case ODF_REF_F with G families in front: a positive dpd
                    // selects noge GE rows tagged TV_EGE, otherwise nog G rows tagged TV_EG.
                    case ODFS_G:
                        if (dpd > 0.0) //EQ GGE
                        {
                            for (k = 0; k < noge; k++)
                            {
                                tvalve[k].vnum = gevalve[k].vnum[indv];
                                tvalve[k].vtype = TV_EGE;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = gevalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                // Every GE row takes the connection sizes of entry 5, not its own,
                                // so gevalve must hold at least 6 entries even when noge is
                                // smaller. Case SAE_G reads each entry's own sizes instead.
                                tvalve[k].csize[0] = gevalve[5].insize;
                                tvalve[k].csize[1] = gevalve[5].outsize;
                            }
                            nocap = noge;
                        }
                        else
                        {
                            // Like the GE branch, the G branch copies the sizes of gvalve entry 5
                            // into every row, so gvalve needs at least 6 entries.
                            for (k = 0; k < nog; k++)
                            {
                                tvalve[k].vnum = gvalve[k].vnum[indv];
                                tvalve[k].vtype = TV_EG;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = gvalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                tvalve[k].csize[0] = gvalve[5].insize;
                                tvalve[k].csize[1] = gvalve[5].outsize;
                            }
                            nocap = nog;
                        }
                        // Same pattern as case ODF_REF_F: nocap is still the noge or nog count, so
                        // the S rows start two entries below it and k ends at nos + 1. With nog = 6
                        // and nos = 9, S entries 4 to 7 fill rows 6 to 9.
                        for (kk = nocap - 2; kk < nos - 1; k++, kk++) //S
                        {
                            tvalve[k].vnum = svalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_S;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = svalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = svalve[kk].insize;
                            tvalve[k].csize[1] = svalve[kk].outsize;
                        }
                        tvalve[k].vnum = bsvalve[1].vnum[indv];//B
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = 1;
                        tvalve[k].vcstr = bsvalve[1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[1].insize;
                        tvalve[k].csize[1] = bsvalve[1].outsize;

                        for (k++, kk = 1; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // As in case ODF_REF_F, nocap is rebuilt from nos, noo and now alone and
                        // replaces the G or GE count.
                        nocap = nos + noo + now + 4;
                        break;
                    // Identical to case ODF_Q apart from the TV_SQ tag on the Q rows, including
                    // the S, BS, O, V and W blocks and the nocap formula.
                    case ODFS_Q:
                        for (k = 0; k < noq; k++)
                        {
                            tvalve[k].vnum = qvalve[k].vnum[indv];
                            tvalve[k].vtype = TV_SQ;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = qvalve[k].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = qvalve[k].insize;
                            tvalve[k].csize[1] = qvalve[k].outsize;
                        }
                        for (kk = nos - 3; kk < nos - 1; k++, kk++) //S
                        {
                            tvalve[k].vnum = svalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_S;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = svalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = svalve[kk].insize;
                            tvalve[k].csize[1] = svalve[kk].outsize;
                        }
                        tvalve[k].vnum = bsvalve[1].vnum[indv];//BS
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = 1;
                        tvalve[k].vcstr = bsvalve[1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[1].insize;
                        tvalve[k].csize[1] = bsvalve[1].outsize;

                        for (k++, kk = 1; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        nocap = noq + noo + now + 3;
                        break;

                    // Five ttype values share one layout: nobf BF rows, BS entries 0 to nobs - 3,
                    // O entries from 1 up, the V row from kvvalve entry 2 tagged TV_V, and all W
                    // entries. The only difference between the five is the tag on the BF rows.
                    case ODF_BP_Q:
                    case ODF_BP_REF_F:
                    case ODFS_BP_G:
                    case ODFS_BP_Q:
                    case ODFS_BP_REF_F:
                        // icoef equals k because the BF rows start the table at row 0.
                        for (k = 0; k < nobf; k++)
                        {
                            tvalve[k].vnum = bfvalve[k].vnum[indv];
                            // The inner switch has a label for each of the five outer labels, so
                            // every BF row gets a tag from it.
                            switch (ttype)
                            {
                                case ODF_BP_Q:
                                    tvalve[k].vtype = TV_EBQ;
                                    break;
                                case ODF_BP_REF_F:
                                    tvalve[k].vtype = TV_EBF;
                                    break;
                                case ODFS_BP_G:
                                    tvalve[k].vtype = TV_EBG;
                                    break;
                                case ODFS_BP_Q:
                                    tvalve[k].vtype = TV_SBQ;
                                    break;
                                case ODFS_BP_REF_F:
                                    tvalve[k].vtype = TV_SBF;
                                    break;
                            }
                            tvalve[k].icoef = k;
                            // BF rows take vcstr from the single vccode value rather than an indv
                            // column, so here only vnum depends on indv.
                            tvalve[k].vcstr = bfvalve[k].vccode;
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            // Every BF row carries the sizes of bfvalve entry 2 rather than its
                            // own, so bfvalve needs at least 3 entries. The SAE BP cases read each
                            // entry's own sizes.
                            tvalve[k].csize[0] = bfvalve[2].insize;
                            tvalve[k].csize[1] = bfvalve[2].outsize;
                        }

                        // BS entries 0 to nobs - 3 are used and the last two are left out, so the
                        // loop writes nobs - 2 rows and writes none when nobs is 2 or less.
                        for (kk = 0; kk < nobs - 2; k++, kk++) //BS
                        {
                            tvalve[k].vnum = bsvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_EBS;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = bsvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = bsvalve[kk].insize;
                            tvalve[k].csize[1] = bsvalve[kk].outsize;
                        }

                        // Starts right after the BS rows without a leading k++, since the loop
                        // above left k on the next free row.
                        for (kk = 1; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        // This V row is tagged TV_V, where the other ODF, ODFS and OEM cases tag
                        // the row for kvvalve entry 2 TV_K.
                        tvalve[k].vtype = TV_V;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // The rows written are nobf BF, nobs - 2 BS, noo - 1 O, one V and now W.
                        // nocap leaves out nobs and matches that total when nobs is 4: nobf = 3,
                        // nobs = 4, noo = 3, now = 2 writes 3 + 2 + 2 + 1 + 2 = 10 rows, and nocap
                        // is 3 + 3 + 2 + 2 = 10.
                        nocap = nobf + noo + now + 2;
                        break;
                    // Layout: nomc MC rows tagged TV_EMC, S entries nos - 4 to nos - 2, BS entry
                    // 1, O from entry 1, the V row and all W entries.
                    case ODFS_REF_MC:
                        for (k = 0; k < nomc; k++)
                        {
                            // MC entries supply vnum and vccode as single values, so indv does not
                            // affect these rows, as with the D and A rows when rpin.Refno is 717.
                            tvalve[k].vnum = mcvalve[k].vnum;
                            tvalve[k].vtype = TV_EMC;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = mcvalve[k].vccode;
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = mcvalve[k].insize;
                            tvalve[k].csize[1] = mcvalve[k].outsize;
                        }
                        // There are three S rows here, entries nos - 4 to nos - 2, so nos must be
                        // at least 4. The last S entry is again left out.
                        for (kk = nos - 4; kk < nos - 1; k++, kk++) //S
                        {
                            tvalve[k].vnum = svalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_S;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = svalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = svalve[kk].insize;
                            tvalve[k].csize[1] = svalve[kk].outsize;
                        }
                        tvalve[k].vnum = bsvalve[1].vnum[indv];//BS
                        tvalve[k].vtype = TV_EBS;
                        tvalve[k].icoef = 1;
                        tvalve[k].vcstr = bsvalve[1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = bsvalve[1].insize;
                        tvalve[k].csize[1] = bsvalve[1].outsize;

                        for (k++, kk = 1; kk < noo; k++, kk++)//O
                        {
                            tvalve[k].vnum = ovalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_O;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = ovalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = ovalve[kk].insize;
                            tvalve[k].csize[1] = ovalve[kk].outsize;
                        }

                        tvalve[k].vnum = kvvalve[2].vnum[indv]; //V
                        tvalve[k].vtype = TV_K;
                        tvalve[k].icoef = 2;
                        tvalve[k].vcstr = kvvalve[2].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = kvvalve[2].insize;
                        tvalve[k].csize[1] = kvvalve[2].outsize;

                        for (k++, kk = 0; kk < now; k++, kk++)//W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        // nomc MC, 3 S, 1 BS, noo - 1 O, 1 V and now W sum to nomc + noo + now +
                        // 4. With nomc = 2, noo = 3 and now = 1: MC rows 0 and 1, S 2 to 4, BS 5,
                        // O 6 and 7, V 8 and W 9, so 10 rows.
                        nocap = nomc + noo + now + 4;
                        break;
                    // The SAE cases from here on end with C rows and write no BS, O, V or W rows.
                    // Here a positive dpd selects noge GE rows tagged TV_EGE, otherwise nog G rows
                    // tagged TV_EG.
                    case SAE_G:
                        if (dpd > 0.0) //EQ-U...
                        {
                            for (k = 0; k < noge; k++)
                            {
                                tvalve[k].vnum = gevalve[k].vnum[indv];
                                tvalve[k].vtype = TV_EGE;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = gevalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                // Each GE row here keeps its own sizes, unlike case ODFS_G, which
                                // copies entry 5 into every row.
                                tvalve[k].csize[0] = gevalve[k].insize;
                                tvalve[k].csize[1] = gevalve[k].outsize;
                            }
                            nocap = noge;
                        }
                        else
                        {
                            for (k = 0; k < nog; k++)
                            {
                                tvalve[k].vnum = gvalve[k].vnum[indv];
                                tvalve[k].vtype = TV_EG;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = gvalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                tvalve[k].csize[0] = gvalve[k].insize;
                                tvalve[k].csize[1] = gvalve[k].outsize;
                            }
                            nocap = nog;
                        }
                        // kk starts two below the G or GE count held in nocap and runs to the last
                        // C entry, so this block writes noc - nocap + 2 rows and k ends at noc +
                        // 2. With nog = 5 and noc = 6, C entries 3 to 5 fill rows 5 to 7. The
                        // count must be at least 2, or kk starts below 0.
                        for (kk = nocap - 2; kk < noc; k++, kk++) //C
                        {
                            tvalve[k].vnum = cvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_C;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = cvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = cvalve[kk].insize;
                            tvalve[k].csize[1] = cvalve[kk].outsize;
                        }
                        // nocap is computed from noc alone and replaces the G or GE count that the
                        // loop above read.
                        nocap = noc + 3;
                        break;
                    // Layout: noq Q rows tagged TV_Q, followed by the last two C entries.
                    case SAE_Q:   //EVOSIM
                        for (k = 0; k < noq; k++)
                        {
                            tvalve[k].vnum = qvalve[k].vnum[indv];
                            tvalve[k].vtype = TV_Q;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = qvalve[k].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = qvalve[k].insize;
                            tvalve[k].csize[1] = qvalve[k].outsize;
                        }
                        // Reads C entries noc - 2 and noc - 1, so noc must be at least 2. With noq
                        // = 4 and noc = 5, C entries 3 and 4 fill rows 4 and 5 and nocap is 6.
                        for (kk = noc - 2; kk < noc; k++, kk++) //C
                        {
                            tvalve[k].vnum = cvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_C;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = cvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = cvalve[kk].insize;
                            tvalve[k].csize[1] = cvalve[kk].outsize;
                        }
                        nocap = noq + 2;
                        break;
                    // Three ttype values share this layout: nobf BF rows whose tag depends on
                    // ttype, then one row for the last C entry.
                    case SAE_BP_G:
                    case SAE_BP_Q:
                    case SAE_BP_REF_F:
                        for (k = 0; k < nobf; k++)
                        {
                            tvalve[k].vnum = bfvalve[k].vnum[indv];
                            // TV_BG is written first, so a ttype reaching this loop without its own
                            // inner label still gets a value. The SAE_BP_G label below repeats it.
                            tvalve[k].vtype = TV_BG;
                            switch (ttype)
                            {
                                case SAE_BP_G:
                                    tvalve[k].vtype = TV_BG;
                                    break;
                                case SAE_BP_Q:
                                    tvalve[k].vtype = TV_BQ;
                                    break;
                                case SAE_BP_REF_F:
                                    tvalve[k].vtype = TV_BF;
                                    break;
                            }
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = bfvalve[k].vccode;
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            // These BF rows keep their own sizes, unlike the ODF and ODFS BP
                            // block, which copies entry 2 into every row. vcstr again comes from
                            // vccode, not an indv column.
                            tvalve[k].csize[0] = bfvalve[k].insize;
                            tvalve[k].csize[1] = bfvalve[k].outsize;
                        }
                        // The loop left k at nobf, so the last C entry lands on that row, and noc
                        // must be at least 1.
                        tvalve[k].vnum = cvalve[noc - 1].vnum[indv];
                        tvalve[k].vtype = TV_C;
                        tvalve[k].icoef = noc - 1;
                        tvalve[k].vcstr = cvalve[noc - 1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = cvalve[noc - 1].insize;
                        tvalve[k].csize[1] = cvalve[noc - 1].outsize;
                        // nobf BF rows plus the C row. With nobf = 5, rows 0 to 5 are written and
                        // nocap is 6.
                        nocap = nobf + 1;
                        break;
                    // Layout: norc RC rows read from bbivalve as in case ODF_BP_AC_CV, then one
                    // row for the last C entry at row norc.
                    case SAE_BP_AC_CV:
                        for (k = 0; k < norc; k++)
                        {
                            // Same bbivalve offset of 2, fixed column 1 and icoef k as case
                            // ODF_BP_AC_CV.
                            tvalve[k].vnum = bbivalve[k + 2].vnum[1];
                            tvalve[k].vtype = TV_RC;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = bbivalve[k + 2].vcstr[1];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = bbivalve[k + 2].insize;
                            tvalve[k].csize[1] = bbivalve[k + 2].outsize;
                        }
                        tvalve[k].vnum = cvalve[noc - 1].vnum[indv];
                        tvalve[k].vtype = TV_C;
                        tvalve[k].icoef = noc - 1;
                        tvalve[k].vcstr = cvalve[noc - 1].vcstr[indv];
                        if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                        tvalve[k].csize[0] = cvalve[noc - 1].insize;
                        tvalve[k].csize[1] = cvalve[noc - 1].outsize;
                        // norc RC rows plus the C row. With norc = 3 the C row is row 3 and nocap
                        // is 4.
                        nocap = norc + 1;
                        break;
                    case SAE_REF_F:
                        // A positive dpd selects FE rows tagged TV_FE, otherwise F rows tagged TV_F.
                        // These tags differ from the ones case ODF_REF_F gives the same families.
                        if (dpd > 0.0) //EQEVOZ - condenser
                        {
                            for (k = 0; k < nofe; k++)
                            {
                                tvalve[k].vnum = fevalve[k].vnum[indv];
                                tvalve[k].vtype = TV_FE;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = fevalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                tvalve[k].csize[0] = fevalve[k].insize;
                                tvalve[k].csize[1] = fevalve[k].outsize;
                            }
                            // nocap holds the FE count here and is raised by 4 once the C rows are
                            // written.
                            nocap = nofe;
                        }
                        else
                        {
                            for (k = 0; k < nof; k++)
                            {
                                tvalve[k].vnum = fvalve[k].vnum[indv];
                                tvalve[k].vtype = TV_F;
                                tvalve[k].icoef = k;
                                tvalve[k].vcstr = fvalve[k].vcstr[indv];
                                if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                                tvalve[k].csize[0] = fvalve[k].insize;
                                tvalve[k].csize[1] = fvalve[k].outsize;
                            }
                            nocap = nof;
                        }
                        // Takes the last four C entries, noc - 4 to noc - 1, so noc must be at
                        // least 4. k starts at the FE or F count.
                        for (kk = noc - 4; kk < noc; k++, kk++) //C
                        {
                            tvalve[k].vnum = cvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_C;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = cvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = cvalve[kk].insize;
                            tvalve[k].csize[1] = cvalve[kk].outsize;
                        }
                        // Adds the four C rows to the FE or F count set in the branch above. With
                        // nof = 3 and noc = 6, F rows 0 to 2 and C entries 2 to 5 at rows 3 to 6
                        // give nocap = 7.
                        nocap += 4;
                        break;
                    // Layout: nomc MC rows followed by the last four C entries, as in case
                    // SAE_REF_F.
                    case SAE_REF_MC:
                        for (k = 0; k < nomc; k++)
                        {
                            tvalve[k].vnum = mcvalve[k].vnum;
                            // MC rows are tagged TV_MC here and TV_EMC in case ODFS_REF_MC. vnum
                            // and vccode are single values, so indv is not used.
                            tvalve[k].vtype = TV_MC;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = mcvalve[k].vccode;
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = mcvalve[k].insize;
                            tvalve[k].csize[1] = mcvalve[k].outsize;
                        }
                        for (kk = noc - 4; kk < noc; k++, kk++) //C
                        {
                            tvalve[k].vnum = cvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_C;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = cvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = cvalve[kk].insize;
                            tvalve[k].csize[1] = cvalve[kk].outsize;
                        }
                        // nomc MC rows plus four C rows. With nomc = 2, C entries noc - 4 to noc -
                        // 1 fill rows 2 to 5 and nocap is 6.
                        nocap = nomc + 4;
                        break;
                    // Layout: every PH entry tagged TV_H, every M entry tagged TV_M, every KV
                    // entry tagged TV_V, and every W entry. Each family starts at its entry 0, so
                    // icoef equals the row number only within the PH block.
                    case FLG:
                        for (k = 0; k < noph; k++)
                        {
                            tvalve[k].vnum = phvalve[k].vnum[indv];
                            tvalve[k].vtype = TV_H;
                            tvalve[k].icoef = k;
                            tvalve[k].vcstr = phvalve[k].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = phvalve[k].insize;
                            tvalve[k].csize[1] = phvalve[k].outsize;
                        }
                        // Case FLG lists every entry of the PH, M, KV and W families in that order
                        // with nothing skipped, so nocap is just their sum. For example, noph = 2,
                        // nom = 3, nokv = 4, now = 1 gives 10 rows.
                        for (kk = 0; kk < nom; k++, kk++) //EM
                        {
                            tvalve[k].vnum = mvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_M;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = mvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = mvalve[kk].insize;
                            tvalve[k].csize[1] = mvalve[kk].outsize;
                        }
                        // The other cases copy only kvvalve entry 2, but case FLG lists all nokv
                        // KV entries.
                        for (kk = 0; kk < nokv; k++, kk++) //KV
                        {
                            tvalve[k].vnum = kvvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_V;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = kvvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = kvvalve[kk].insize;
                            tvalve[k].csize[1] = kvvalve[kk].outsize;
                        }
                        for (kk = 0; kk < now; k++, kk++) //W
                        {
                            tvalve[k].vnum = wvalve[kk].vnum[indv];
                            tvalve[k].vtype = TV_W;
                            tvalve[k].icoef = kk;
                            tvalve[k].vcstr = wvalve[kk].vcstr[indv];
                            if (tvalve[k].csize == null) tvalve[k].csize = new int[2];
                            tvalve[k].csize[0] = wvalve[kk].insize;
                            tvalve[k].csize[1] = wvalve[kk].outsize;
                        }
                        nocap = noph + nom + nokv + now;
                        break;
                }
            }
        }
    }
}
