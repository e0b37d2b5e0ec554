/*
 * Copies valve data into the shared tvalve list for the equipment kind chosen by intvtype. tevidf
 * reads one type-specific source array, such as bivalve, fvalve or gvalve, and writes each entry's
 * number, code string and inlet/outlet sizes into the matching tvalve slot. It then sets nocap to
 * the number of tvalve entries that count for that kind. For some kinds it also shortens tcharge
 * to its first character plus a suffix and clears tcharge1. A final pass stamps every counted
 * entry with the type and its position, so intvtype, indv and the per-kind counts must be set
 * before the call.
 */
using System.Windows.Forms;

namespace Torlalia {
	//
	//  TEV ==============================================================================
	//
	/// <summary>Definition data for equipments that can be controlled by an actuator.</summary>
	public partial class TEVproc : Distproc {
		/// <summary>tvalve set processing</summary>
		public void tevidf() {
			// Loop index reused by every branch and by the final stamping loop after the switch.
			int kk;
            // If intvtype matches no case, nocap and the tvalve entries keep their earlier values,
            // and the closing loop stamps those old entries with the current type.
            switch (intvtype)
            {
                case TV_BI:
                case TV_CBI:
                case TV_BI_E:
                case TV_CBI_E:
					// 1 Boiler number
					kk = 0;
					for(; kk < nobi; kk++)
                    {
                        // indv selects which column of the source's vnum and vcstr arrays is
                        // copied, so those arrays need more than indv elements.
                        tvalve[kk].vnum = bivalve[kk].vnum[indv];
                        tvalve[kk].vcstr = bivalve[kk].vcstr[indv];
                        // csize is allocated only when missing. An existing two-element array is
                        // overwritten in place, so anything else that holds the same array sees
                        // the new sizes.
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = bivalve[kk].insize;
                        tvalve[kk].csize[1] = bivalve[kk].outsize;
					}
					// Only types TV_BI and TV_BI_E list every boiler (nobi). The other boiler types
					// (40 and 94) fill the same nobi entries but report only nocbi of them.
					this.nocap = ( this.intvtype == TV_BI) || (this.intvtype == TV_BI_E ) ? nobi : nocbi;	// Number of equipment list components
					break;
                case TV_BBI:
                case TV_R:
                case TV_ER:
                case TV_SR:
                case TV_CBBI:
                case TV_BBI_E:
                case TV_R_E:
                case TV_ER_E:
                case TV_SR_E:
                case TV_CBBI_E:
					// Number of bidirectional boilers
					kk = 0;
					// The loop fills nobbi entries for all ten types in this group, even when
					// nocap below is set to the smaller nocbbi.
					for(; kk < nobbi; kk++) {
                        tvalve[kk].vnum = bbivalve[kk].vnum[indv];
                        tvalve[kk].vcstr = bbivalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = bbivalve[kk].insize;
                        tvalve[kk].csize[1] = bbivalve[kk].outsize;
					}
					// Six types count every bidirectional boiler: TV_BBI, TV_ER and TV_R, each
					// with its _E form. TV_SR, TV_CBBI and their _E forms count only nocbbi
					// entries.
					this.nocap = ( this.intvtype == TV_BBI) || (this.intvtype == TV_BBI_E) || (this.intvtype == TV_ER) || (this.intvtype == TV_ER_E) || (this.intvtype == TV_R) || (this.intvtype == TV_R_E)   ? nobbi : nocbbi;	// Number of equipment list components
					break;
                case TV_RC:
                case TV_RC_E:
					// Number of refrigerators
					kk = 0;
					for(; kk < norc; kk++) {
                        // Refrigerator data sits in bbivalve starting at index 4, and column 1 is
                        // used whatever indv is. For example, tvalve[0] reads bbivalve[4] and
                        // tvalve[1] reads bbivalve[5], so bbivalve needs norc + 4 entries.
                        tvalve[kk].vnum = bbivalve[kk + 4].vnum[1];
                        tvalve[kk].vcstr = bbivalve[kk + 4].vcstr[1];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = bbivalve[kk + 4].insize;
                        tvalve[kk].csize[1] = bbivalve[kk + 4].outsize;
					}
					this.nocap = norc;	// Number of equipment list components
					// tcharge[0] is a char, and adding a string concatenates, so only the first
					// character is kept; for example "AB" becomes "AGA". tcharge must hold at
					// least one character, or the indexer throws.
					this.tcharge = this.tcharge[0] + "GA";
					this.tcharge1 = "";
					break;
                case TV_I:
                case TV_I_E:
					// Number of heat exchangers
					kk = 0;
					for(; kk < noi; kk++) {
                        tvalve[kk].vnum = ivalve[kk].vnum[indv];
                        tvalve[kk].vcstr = ivalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = ivalve[kk].insize;
                        tvalve[kk].csize[1] = ivalve[kk].outsize;
					}
					this.nocap = noi;	// Number of equipment list components
					break;
                case TV_RI:
                case TV_RI_E:
					// The first slot takes ivalve[5] and slots 1 to 3 take ivalve[7] to ivalve[9],
					// all from column 1 whatever indv is.
					tvalve[0].vnum = ivalve[5].vnum[1];
					tvalve[0].vcstr = ivalve[5].vcstr[1];
					// kk + 6 maps kk = 1, 2, 3 to ivalve indices 7, 8, 9, skipping ivalve[6].
					for(kk = 1 ; kk < 4 ; kk++) {
                        tvalve[kk].vnum = ivalve[kk + 6].vnum[1];
                        tvalve[kk].vcstr = ivalve[kk + 6].vcstr[1];
					}
					// Each pass fills two slots: kk = 0 sets tvalve[0] and tvalve[2], and kk = 1
					// sets tvalve[1] and tvalve[3]. Slots 0 and 1 get fvalve[5]'s sizes, and slots
					// 2 and 3 get dvalve[0]'s.
					for(kk = 0 ; kk < 2 ; kk++) {
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = fvalve[5].insize;
                        tvalve[kk].csize[1] = fvalve[5].outsize;
                        if (tvalve[kk + 2].csize == null) tvalve[kk + 2].csize = new int[2];
                        tvalve[kk + 2].csize[0] = dvalve[0].insize;
                        tvalve[kk + 2].csize[1] = dvalve[0].outsize;
					}
					// This branch writes exactly four tvalve entries (0 to 3), while the count
					// reported is nori.
					this.nocap = nori;	// Number of equipment list components
					this.tcharge = this.tcharge[0] + "GA";
					this.tcharge1 = "";
					break;
                case TV_NI:
                    // This assignment changes the noni field itself, so later calls, including
                    // calls with indv 0, also see 3.
                    if (indv == 1)
                        noni = 3;
					kk = 0;
					for(; kk < noni; kk++) {
                        tvalve[kk].vnum = ivalve[kk].vnum[indv];
                        tvalve[kk].vcstr = ivalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        // Sizes in this branch come from fvalve at the same index, while the
                        // number and code come from ivalve.
                        tvalve[kk].csize[0] = fvalve[kk].insize;
                        tvalve[kk].csize[1] = fvalve[kk].outsize;
					}
					// For column 0 the fourth slot takes ivalve[4]'s number and code. Its csize is
					// written only if the loop above reached index 3, that is when noni is above
					// 3.
					if (indv == 0) {
						tvalve[3].vnum = ivalve[4].vnum[0];
						tvalve[3].vcstr = ivalve[4].vcstr[0];
					}
					this.nocap = noni;	// Number of equipment list components
					// The "C" suffix is applied only when accharge is set, and tcharge1 is cleared
					// with it.
					if (this.accharge) {
						tcharge = tcharge[0] + "C";
						tcharge1 = "";
					}
					break;
                case TV_F:
                case TV_EF:
                case TV_F_E:
                case TV_EF_E:
					// Component of train
					kk = 0;
					for(; kk < nof; kk++) {
                        tvalve[kk].vnum = fvalve[kk].vnum[indv];
                        tvalve[kk].vcstr = fvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = fvalve[kk].insize;
                        tvalve[kk].csize[1] = fvalve[kk].outsize;
					}
					this.nocap = nof;	// Number of equipment list components
					if (this.accharge) {
						tcharge = tcharge[0] + "C";
						tcharge1 = "";
					}
					break;
                case TV_FB:
                case TV_FB_E:
					// Component of train
					kk = 0;
					for(; kk < nofb; kk++) {
                        tvalve[kk].vnum = fbvalve[kk].vnum[indv];
                        tvalve[kk].vcstr = fbvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = fbvalve[kk].insize;
                        tvalve[kk].csize[1] = fbvalve[kk].outsize;
					}
					this.nocap = nofb;	// Number of equipment list components
					break;
				// Gas boiler with system exchanger
                case TV_FE:
                case TV_EFE:
                case TV_FE_E:
                case TV_EFE_E:
					// Component of train
					kk = 0;
					for(; kk < nofe; kk++) {
                        tvalve[kk].vnum = fevalve[kk].vnum[indv];
                        tvalve[kk].vcstr = fevalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = fevalve[kk].insize;
                        tvalve[kk].csize[1] = fevalve[kk].outsize;
					}
					this.nocap = nofe;	// Number of equipment list components
					// Unlike the other branches with the "C" suffix, this one also requires
					// intlflag to be false.
					if (this.accharge && !this.intlflag) {
						tcharge = tcharge[0] + "C";
						tcharge1 = "";
					}
					break;
                case TV_BF:
                case TV_EBF:
                case TV_SBF:
                case TV_BG:
                case TV_EBG:
                case TV_BQ:
                case TV_EBQ:
                case TV_SBQ:
                case TV_BF_E:
                case TV_EBF_E:
                case TV_SBF_E:
                case TV_BG_E:
                case TV_EBG_E:
                case TV_BQ_E:
                case TV_EBQ_E:
                case TV_SBQ_E:
					// Component of train
					kk = 0;
					for(; kk < nobf; kk++) {
                        tvalve[kk].vnum = bfvalve[kk].vnum[indv];
                        // The code string comes from the single vccode value, so indv only affects
                        // vnum in this branch.
                        tvalve[kk].vcstr = bfvalve[kk].vccode;
                        // The six listed types size each unit from its own bfvalve entry. The
                        // other ten types in the case list copy bfvalve[2]'s sizes into every
                        // slot.
                        if( (this.intvtype == TV_BF) || (this.intvtype == TV_BF_E) ||
                            (this.intvtype == TV_BG_E) || (this.intvtype == TV_BG) ||
                            (this.intvtype == TV_BQ) || (this.intvtype == TV_BQ_E)
                            ) {
                            if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                            tvalve[kk].csize[0] = bfvalve[kk].insize;
                            tvalve[kk].csize[1] = bfvalve[kk].outsize;
						} else {
                            if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                            // Fixed index 2 means bfvalve must have at least three entries for
                            // these types, whatever nobf is.
                            tvalve[kk].csize[0] = bfvalve[2].insize;
                            tvalve[kk].csize[1] = bfvalve[2].outsize;
						}
					}
					this.nocap = nobf;	// Number of equipment list components
                    // The "C" suffix depends on where intvtype falls relative to TV_BI_E. Below
                    // it, only types under TV_BG get the suffix. Above it, types up to TV_BG_E
                    // (excluding TV_SEI) get it. TV_BG_E itself and anything above it never do.
                    if (this.intvtype < TV_BI_E)
					{
                        // Below TV_BI_E, the suffix also needs intvtype to be under TV_BG.
                        if (this.accharge && this.intvtype < TV_BG)
						{
							tcharge = tcharge[0] + "C";
							tcharge1 = "";
						}
					} else if (this.intvtype > TV_BI_E && this.intvtype != TV_SEI && this.accharge && this.intvtype < TV_BG_E)
					{
						// Same suffix rule as other branches: keep tcharge's first character,
						// append "C" and clear tcharge1.
						tcharge = tcharge[0] + "C";
						tcharge1 = "";
					}
					break;
                case TV_EBS:
                case TV_EBS_E:
					// Number of storage tanks
					kk = 0;
					for(; kk < nobs; kk++) {
                        // Storage tank entries are copied one-to-one from bsvalve, using column
                        // indv.
                        tvalve[kk].vnum = bsvalve[kk].vnum[indv];
                        tvalve[kk].vcstr = bsvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = bsvalve[kk].insize;
                        tvalve[kk].csize[1] = bsvalve[kk].outsize;
					}
					this.nocap = nobs;	// Number of equipment list components
					break;
                case TV_G:
				case TV_EG:
				case TV_G_E:
                case TV_EG_E:
					// Number of heat collectors
					kk = 0;
					for(; kk < nog; kk++) {
                        tvalve[kk].vnum = gvalve[kk].vnum[indv];
                        tvalve[kk].vcstr = gvalve[kk].vcstr[indv];
                        // Types TV_G and TV_G_E size each collector individually. Types TV_EG and
                        // TV_EG_E use gvalve[5]'s sizes for all collectors, so gvalve needs at least
                        // 6 entries.
                        if (this.intvtype == TV_G || this.intvtype == TV_G_E) {
                            if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                            tvalve[kk].csize[0] = gvalve[kk].insize;
                            tvalve[kk].csize[1] = gvalve[kk].outsize;
						} else {
                            if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                            // Every slot gets the same sizes from gvalve[5]. For example, with nog
                            // = 3, slots 0, 1 and 2 all hold gvalve[5].insize and
                            // gvalve[5].outsize.
                            tvalve[kk].csize[0] = gvalve[5].insize;
                            tvalve[kk].csize[1] = gvalve[5].outsize;
						}
					}
					this.nocap = nog;	// Number of equipment list components
					if (this.accharge) {
						tcharge = tcharge[0] + "C";
						tcharge1 = "";
					}
					break;
                case TV_GE:
				case TV_EGE:
				case TV_GE_E:
				case TV_EGE_E:
					// Number of heat collectors
					kk = 0;
					for(; kk < noge; kk++) {
                        tvalve[kk].vnum = gevalve[kk].vnum[indv];
                        tvalve[kk].vcstr = gevalve[kk].vcstr[indv];
                        // Types TV_GE and TV_GE_E size each unit individually. The others copy
                        // gevalve[5].
                        if(this.intvtype == TV_GE || this.intvtype == TV_GE_E)
						{
                            if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                            tvalve[kk].csize[0] = gevalve[kk].insize;
                            tvalve[kk].csize[1] = gevalve[kk].outsize;
						} else {
                            if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                            // Same fixed index as the collector branch above, so gevalve needs at
                            // least six entries for these types.
                            tvalve[kk].csize[0] = gevalve[5].insize;
                            tvalve[kk].csize[1] = gevalve[5].outsize;
						}
					}
					this.nocap = noge;	// Number of equipment list components
					break;
                case TV_C:
				case TV_C_E:
					// Number of heat pumps
					kk = 0;
					for(; kk < noc; kk++) {
                        tvalve[kk].vnum = cvalve[kk].vnum[indv];
                        tvalve[kk].vcstr = cvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
						tvalve[kk].csize[0] = cvalve[kk].insize;
                        tvalve[kk].csize[1] = cvalve[kk].outsize;
					}
					this.nocap = noc;	// Number of equipment list components
					break;
                case TV_X:
                case TV_X_E:
					// Number of electric chillers
					kk = 0;
					for(; kk < nox; kk++) {
						tvalve[kk].vnum = xvalve[kk].vnum[indv];
						tvalve[kk].vcstr = xvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = xvalve[kk].insize;
                        tvalve[kk].csize[1] = xvalve[kk].outsize;
					}
					this.nocap = nox;	// Number of equipment list components
					break;
                case TV_S:
                case TV_S_E:
					// Number of storage tanks
					kk = 0;
					for(; kk < nos; kk++) {
						tvalve[kk].vnum = svalve[kk].vnum[indv];
						tvalve[kk].vcstr = svalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = svalve[kk].insize;
                        tvalve[kk].csize[1] = svalve[kk].outsize;
					}
					this.nocap = nos;	// Number of equipment list components
					break;
                case TV_P:
				case TV_H:
				case TV_P_E:
				case TV_H_E:
					// Number of hot-water supply machines
					kk = 0;
					for(; kk < noph; kk++) {
						tvalve[kk].vnum = phvalve[kk].vnum[indv];
						tvalve[kk].vcstr = phvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = phvalve[kk].insize;
                        tvalve[kk].csize[1] = phvalve[kk].outsize;
					}
					this.nocap = noph;	// Number of equipment list components
					// For TV_H and TV_H_E, slot 5 is then given phvalve[4]'s sizes, one index
					// lower. This replaces anything the loop wrote there and allocates slot 5's
					// csize even when noph is 5 or less.
					if(this.intvtype == TV_H || this.intvtype == TV_H_E) {
						if (tvalve[5].csize == null) tvalve[5].csize = new int[2];
						tvalve[5].csize[0] = phvalve[4].insize;
						tvalve[5].csize[1] = phvalve[4].outsize;
					}
					break;
                case TV_O:
				case TV_O_E:
					// Absorption refrigerator
					kk = 0;
					for(; kk < noo; kk++) {
						tvalve[kk].vnum = ovalve[kk].vnum[indv];
						tvalve[kk].vcstr = ovalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = ovalve[kk].insize;
                        tvalve[kk].csize[1] = ovalve[kk].outsize;
					}
					this.nocap = noo;	// Number of equipment list components
					break;
                case TV_M:
				case TV_M_E:
					// Electric chiller of absorption refrigerator
					kk = 0;
					for(; kk < nom; kk++) {
						tvalve[kk].vnum = mvalve[kk].vnum[indv];
						tvalve[kk].vcstr = mvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = mvalve[kk].insize;
                        tvalve[kk].csize[1] = mvalve[kk].outsize;
					}
					this.nocap =  nom;	// Number of equipment list components
					break;
                case TV_V:
                case TV_K:
                case TV_V_E:
                case TV_K_E:
					// The number of valves
					kk = 0;
					for(; kk < nokv; kk++) {
						tvalve[kk].vnum = kvvalve[kk].vnum[indv];
						tvalve[kk].vcstr = kvvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = kvvalve[kk].insize;
                        tvalve[kk].csize[1] = kvvalve[kk].outsize;
					}
					this.nocap = nokv;	// Number of equipment list components
					break;
                case TV_W:
				case TV_W_E:
					kk = 0;
					for(; kk < now; kk++) {
						tvalve[kk].vnum = wvalve[kk].vnum[indv];
						tvalve[kk].vcstr = wvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = wvalve[kk].insize;
                        tvalve[kk].csize[1] = wvalve[kk].outsize;
					}
					this.nocap = now;	// Number of equipment list components
					break;
                case TV_D:
                case TV_D_E:
					kk = 0;
					for(; kk < nod; kk++) {
						// dvalve's vnum and vcstr are read without a column index, so indv has no
						// effect on this branch.
						tvalve[kk].vnum = dvalve[kk].vnum;
						tvalve[kk].vcstr = dvalve[kk].vcstr;
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = dvalve[kk].insize;
                        tvalve[kk].csize[1] = dvalve[kk].outsize;
					}
					this.nocap = nod;	// Number of equipment list components
					break;
				case TV_A:
				case TV_A_E:
					kk = 0;
					for(; kk < noa; kk++) {
						// As with dvalve, avalve entries carry a single number and code, so indv
						// is ignored.
						tvalve[kk].vnum = avalve[kk].vnum;
						tvalve[kk].vcstr = avalve[kk].vcstr;
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = avalve[kk].insize;
                        tvalve[kk].csize[1] = avalve[kk].outsize;
					}
					this.nocap = noa;	// Number of equipment list components
					// tcharge is cut to its first character plus "L". Unlike the "C" branches,
					// tcharge1 is left unchanged.
					tcharge = tcharge[0] + "L";
					break;
                case TV_Q:
				case TV_EQ:
				case TV_SQ:
				case TV_Q_E:
				case TV_EQ_E:
				case TV_SQ_E:
					// Boiler FP type part of train
					kk = 0;
					for(; kk < noq; kk++) {
						tvalve[kk].vnum = qvalve[kk].vnum[indv];
						tvalve[kk].vcstr = qvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = qvalve[kk].insize;
                        tvalve[kk].csize[1] = qvalve[kk].outsize;
					}
					this.nocap = noq;	// Number of equipment list components
					break;
                case TV_MC:
				case TV_EMC:
				case TV_MC_E:
				case TV_EMC_E:
					// Cogeneration component of train
					kk = 0;
					for(; kk < nomc; kk++) {
						// Cogeneration entries use a single vnum and the vccode string, so indv is
						// not used here.
						tvalve[kk].vnum = mcvalve[kk].vnum;
						tvalve[kk].vcstr = mcvalve[kk].vccode;
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = mcvalve[kk].insize;
                        tvalve[kk].csize[1] = mcvalve[kk].outsize;
					}
					this.nocap = nomc;	// Number of equipment list components
					break;
                case TV_P1:
				case TV_P1C:
				case TV_P1_E:
				case TV_P1C_E:
					// Reset known type cogeneration component of train
					kk = 0;
					for(; kk < nop1; kk++) {
						tvalve[kk].vnum = p1valve[kk].vnum[indv];
						tvalve[kk].vcstr = p1valve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = p1valve[kk].insize;
                        tvalve[kk].csize[1] = p1valve[kk].outsize;
					}
					this.nocap = nop1;	// Number of equipment list components
					// The "CM" suffix is appended without clearing tcharge1, and accharge is not
					// checked.
					tcharge = tcharge[0] + "CM";
					break;
                case TV_PC:
				case TV_PEC:
				case TV_PSC:
				case TV_PC_E:
				case TV_PEC_E:
				case TV_PSC_E:
					// Train heat pump component
					kk = 0;
					for(; kk < nopc; kk++) {
						tvalve[kk].vnum = pcvalve[kk].vnum[indv];
						// The number depends on indv, but the code string is the single vccode
						// value.
						tvalve[kk].vcstr = pcvalve[kk].vccode;
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = pcvalve[kk].insize;
                        tvalve[kk].csize[1] = pcvalve[kk].outsize;
					}
					this.nocap = nopc;	// Number of equipment list components
					break;
                case TV_PH:
				case TV_PHC:
				case TV_PH_E:
				case TV_PHC_E:
					// Heat pump chiller cool mode Component of train
					kk = 0;
					for(; kk < nophc; kk++) {
						tvalve[kk].vnum = phcvalve[kk].vnum[indv];
						tvalve[kk].vcstr = phcvalve[kk].vcstr[indv];
						if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = phcvalve[kk].insize;
                        tvalve[kk].csize[1] = phcvalve[kk].outsize;
					}
					this.nocap = nophc;	// Number of equipment list components
					break;
                case TV_PN:
				case TV_PN_E:
					// Component of train cogeneration
					kk = 0;
					for(; kk < nopn; kk++) {
						tvalve[kk].vnum = pnvalve[kk].vnum[indv];
						tvalve[kk].vcstr = pnvalve[kk].vcstr[indv];
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = pnvalve[kk].insize;
                        tvalve[kk].csize[1] = pnvalve[kk].outsize;
					}
					this.nocap = nopn;	// Number of equipment list components
					break;
                case TV_SEI:
					// Outlet temperature judgment type storage tank component of train
					kk = 0;
					for(; kk < noeev; kk++) {
						tvalve[kk].vnum = eevvalve[kk].vnum;
						// Only this branch also copies svalve into the tvalve entry. Every other
						// branch leaves that field as it was.
						tvalve[kk].vcstr = eevvalve[kk].vccode;
						// indv is not used here; number, code and svalve are single values per
						// eevvalve entry.
						tvalve[kk].svalve = eevvalve[kk].svalve;
                        if (tvalve[kk].csize == null) tvalve[kk].csize = new int[2];
                        tvalve[kk].csize[0] = eevvalve[kk].insize;
                        tvalve[kk].csize[1] = eevvalve[kk].outsize;
					}
					this.nocap = noeev;	// Number of equipment list components
					break;
			}
			// command value
			kk = 0;
			// Runs for every branch, over the first nocap entries. Entries at or beyond nocap keep
			// whatever vtype and icoef they had.
			for(; kk < nocap; kk++) {
                tvalve[kk].vtype = this.intvtype;
                // icoef records each entry's position. For example, nocap = 3 gives icoef values
                // 0, 1 and 2 on tvalve[0] to tvalve[2].
                tvalve[kk].icoef = kk;
			}
		}
	}
}
