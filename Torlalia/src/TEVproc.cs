/*
 * Chooses a valve charge code and rating table for a temperature and refrigerant, then lists the
 * distributor models that fit the chosen valve, tube and nozzle. etempchk, or p1chk for the P1
 * case, runs first and sets tcharge, tcharge1, accharge, ctable and the rtemp/nortemp table, which
 * tevbld later joins with vdesc and bp into the model text. dmsolve writes the heading through
 * distmodl, fills distsel with candidate models and calls dmout to list them and preselect one,
 * storing its dmodel index in rvar.inddm. SetDistmrvar maps a later list choice back to a dmodel
 * index the same way, and 99 in rvar.indvc means no valve, shown as N/A.
 */
namespace Torlalia
{
	using System;
	using System.Windows.Forms;
	using Torlalia.Properties;

	public partial class TEVproc : Distproc
	{
		/// <summary>
		/// Valve-type indices compared with intvtype, which also indexes vtypes; each _E constant
		/// is its base value plus 54, so TV_BI 0 pairs with TV_BI_E 54 and TV_PHC 53 with TV_PHC_E
		/// 107, and TV_SEI 108 follows them.
		/// </summary>
		public const int TV_BI = 0;
		public const int TV_BBI = 1;
		public const int TV_R = 2;
		public const int TV_ER = 3;
		public const int TV_SR = 4;
		public const int TV_I = 5;
		public const int TV_RI = 6;
		public const int TV_NI = 7;
		public const int TV_F = 8;
		public const int TV_FB = 9;
		public const int TV_FE = 10;
		public const int TV_BF = 11;
		public const int TV_EBF = 12;
		public const int TV_SBF = 13;
		public const int TV_EBS = 14;
		public const int TV_G = 15;
		public const int TV_EG = 16;
		public const int TV_GE = 17;
		public const int TV_EGE = 18;
		public const int TV_BG = 19;
		public const int TV_EBG = 20;
		public const int TV_C = 21;
		public const int TV_X = 22;
		public const int TV_S = 23;
		public const int TV_P = 24;
		public const int TV_H = 25;
		public const int TV_O = 26;
		public const int TV_M = 27;
		public const int TV_V = 28;
		public const int TV_K = 29;
		public const int TV_W = 30;
		public const int TV_D = 31;
		public const int TV_A = 32;
		public const int TV_Q = 33;
		public const int TV_EQ = 34;
		public const int TV_SQ = 35;
		public const int TV_MC = 36;
		public const int TV_EMC = 37;
		public const int TV_EF = 38;
		public const int TV_EFE = 39;
		public const int TV_CBI = 40;
		public const int TV_CBBI = 41;
		public const int TV_RC = 42;
		public const int TV_BQ = 43;
		public const int TV_EBQ = 44;
		public const int TV_SBQ = 45;
		public const int TV_P1 = 46;
		public const int TV_P1C = 47;
		public const int TV_PN = 48;
		public const int TV_PC = 49;
		public const int TV_PEC = 50;
		public const int TV_PSC = 51;
		public const int TV_PH = 52;
		public const int TV_PHC = 53;
		public const int TV_BI_E = 54;
		public const int TV_BBI_E = 55;
		public const int TV_R_E = 56;
		public const int TV_ER_E = 57;
		public const int TV_SR_E = 58;
		public const int TV_I_E = 59;
		public const int TV_RI_E = 60;
		public const int TV_NI_E = 61;
		public const int TV_F_E = 62;
		public const int TV_FB_E = 63;
		public const int TV_FE_E = 64;
		public const int TV_BF_E = 65;
		public const int TV_EBF_E = 66;
		public const int TV_SBF_E = 67;
		public const int TV_EBS_E = 68;
		public const int TV_G_E = 69;
		public const int TV_EG_E = 70;
		public const int TV_GE_E = 71;
		public const int TV_EGE_E = 72;
		public const int TV_BG_E = 73;
		public const int TV_EBG_E = 74;
		public const int TV_C_E = 75;
		public const int TV_X_E = 76;
		public const int TV_S_E = 77;
		public const int TV_P_E = 78;
		public const int TV_H_E = 79;
		public const int TV_O_E = 80;
		public const int TV_M_E = 81;
		public const int TV_V_E = 82;
		public const int TV_K_E = 83;
		public const int TV_W_E = 84;
		public const int TV_D_E = 85;
		public const int TV_A_E = 86;
		public const int TV_Q_E = 87;
		public const int TV_EQ_E = 88;
		public const int TV_SQ_E = 89;
		public const int TV_MC_E = 90;
		public const int TV_EMC_E = 91;
		public const int TV_EF_E = 92;
		public const int TV_EFE_E = 93;
		public const int TV_CBI_E = 94;
		public const int TV_CBBI_E = 95;
		public const int TV_RC_E = 96;
		public const int TV_BQ_E = 97;
		public const int TV_EBQ_E = 98;
		public const int TV_SBQ_E = 99;
		public const int TV_P1_E = 100;
		public const int TV_P1C_E = 101;
		public const int TV_PN_E = 102;
		public const int TV_PC_E = 103;
		public const int TV_PEC_E = 104;
		public const int TV_PSC_E = 105;
		public const int TV_PH_E = 106;
		public const int TV_PHC_E = 107;
		public const int TV_SEI = 108;
		/// <summary>
		/// Results of ttype, numbered from 1 so that 0 is free for the no-match case.
		/// </summary>
		public const int OEM_AC = 1;
		public const int OEM_AC_CV = 2;
		public const int OEM_BP_AC = 3;
		public const int OEM_BP_AC_CV = 4;
		public const int OEM_REF = 5;
		public const int ODF_Q = 6;
		public const int ODF_BP_Q = 7;
		public const int ODF_BP_AC_CV = 8;
		public const int ODF_REF_F = 9;
		public const int ODF_BP_REF_F = 10;
		public const int ODFS_G = 11;
		public const int ODFS_Q = 12;
		public const int ODFS_BP_G = 13;
		public const int ODFS_BP_Q = 14;
		public const int ODFS_REF_MC = 15;
		public const int ODFS_BP_REF_F = 16;
		public const int SAE_G = 17;
		public const int SAE_Q = 18;
		public const int SAE_BP_G = 19;
		public const int SAE_BP_Q = 20;
		public const int SAE_BP_AC_CV = 21;
		public const int SAE_REF_F = 22;
		public const int SAE_REF_MC = 23;
		public const int SAE_BP_REF_F = 24;
		public const int FLG = 25;
		/// <summary>
		/// Set true by etempchk when k is 40 in the branches that have a case 40, and cleared at
		/// the start of etempchk and p1chk.
		/// </summary>
		private bool accharge;
		private int nortemp;
		/// <summary>
		/// rtemp is the rating table chosen by etempchk or p1chk and nortemp its row count from
		/// GetLength(0); both keep their last values when a check fails.
		/// </summary>
		private int[] rtemp;
		/// <summary>
		/// Charge code and optional alternate that tevbld joins with " or "; tcharge1 is empty when
		/// there is no alternate.
		/// </summary>
		private string tcharge;
		private string tcharge1;
		/// <summary>
		/// Holds the accepted range, upper limit first, after etempchk rejects a temperature, and
		/// is empty otherwise.
		/// </summary>
		public string tevtemperr;
		private int ind1trev;
		private int ind2trev;
		private double tdsat;
		private double sgdesired;
		private double hgcomp;
		private double sgsat;
		private double sfsat;
		private double q;
		private double dsprload;
		private double tdptrev;
		private double dptrev;
		private double frdspr;
		private bool sertype;
		private bool esxtype;
		// The valve family and the program-selection type follow the TEV preferences that
		// Preferences/TEVTypeDialog set: TEVrefn 2 is the platform family, 3 the other family.
		public bool platform { get { return TEVrefn == 2; } }
		public bool parkertev { get { return TEVrefn == 3; } }
		/// <summary>
		/// Rating-table number set beside rtemp; 4, 5 and 6 go with the r12xtemp, r22xtemp and
		/// r502xtemp tables used below -40.
		/// </summary>
		private int ctable;
		private int nocap;
		private int indvnc;
		private int indv;
		private int indvc1;
		private int indvc2;
		private int ser2ind;
		/// <summary>
		/// Index into vtypes; dmout also compares it with TV_H, TV_D, TV_M, TV_V and TV_A to
		/// require fixed distributor inlet sizes.
		/// </summary>
		private int intvtype;
		/// <summary>
		/// When nonzero, tevbld appends "-BP/" and this number to the model text.
		/// </summary>
		private int bp;
		private int pctbase;
		// TEVconn (1 OEM, 2 ODF, 3 ODFS, 4 SAE, 5 FLG), TEVapp (1 AC, 2 Q, 3 REF, 4 G) and TEVfeatures
		// (1 none, 2 BP, 3 F, 4 BP+F, 5 CV, 6 BP+CV, 7 MC) name one of OEM_AC..SAE_BP_REF_F in order;
		// FLG takes no application or features, and a combination with no type gives 0.
		private static readonly int[] tevprefs = { 111, 115, 112, 116, 131, 221, 222, 216, 233, 234,
			341, 321, 342, 322, 337, 334, 441, 421, 442, 422, 416, 433, 437, 434 };
		public int ttype {
			get {
				if (TEVconn == 5)
					return FLG;
				// Example: TEVconn 2, TEVapp 2 and TEVfeatures 1 give key 221, found at position
				// 5, so ttype is 6, ODF_Q.
				return Array.IndexOf (tevprefs, TEVconn * 100 + TEVapp * 10 + TEVfeatures) + 1;
			}
		}
		private double ldensity;
		private double stddensity;
		private double tevdensity;
		private double dpl;
		private double dpsubc;
		private double dtsubc;
		private double p1setting;
		private double p1stroke;
		private double tepress;
		private double dptev;
		private double tdptev;
		/// <summary>
		/// Model prefix tevbld starts from; its first one or two letters choose the layout of the
		/// rest of the text.
		/// </summary>
		private string vdesc;

		/// <summary>
		/// Turns the upper limit j and lower limit k into user units through Units.ftok and to_uc
		/// and truncates each to int, after offsetting each by 0.01 away from zero (j of 0 gets
		/// +0.01, k of 0 gets -0.01). With parkertev set, a lower limit of zero or less is reported
		/// as -40 whatever k is.
		/// </summary>
		private void etemperr (int j, int k, out int temp1, out int temp2) {
			int ktemp = -40;

			if (j < 0) {
				temp1 = (int)to_uc (Units.ftok (j - 0.01));
			} else {
				temp1 = (int)to_uc (Units.ftok(j + 0.01));
			}

			if (k > 0) {
				temp2 = (int)to_uc (Units.ftok(k + 0.01));
			} else if (parkertev) {
				temp2 = (int)to_uc (Units.ftok(ktemp));
			} else {
				temp2 = (int)to_uc (Units.ftok(k - 0.01));
			}
		}

		/// <summary>
		/// Checks the temperature, converted by Units.ktof, against the range of the current
		/// refrigerant group and, when it fits, sets rtemp, nortemp, ctable, tcharge, tcharge1 and
		/// accharge for tevbld. Returns false and fills tevtemperr when it does not fit; a
		/// refrigerant that matches no branch returns true and changes only the cleared fields.
		/// </summary>
		public bool etempchk (double etemp) {
			bool flag = true;
			int i = 0, j = 0;
			double tk, tktemp;
			double t0temp;
			int k;

			tk = Units.ktof (etemp);
			// These round with a 0.01 tolerance, so a value within 0.01 of a whole degree counts
			// as that degree: tk 70.005 gives tktemp 70 and passes the 70 limit, and tk -80.005
			// gives t0temp -80 and passes the -80 limit.
			t0temp = (double)(int)(Math.Floor (tk + 0.01));
			tktemp = (double)(int)(Math.Ceiling (tk - 0.01));
			// k is the ten-degree step at or below tk, nudged up by 0.001 of a step: tk 45 gives
			// floor(4.501)*10 = 40, tk -35 gives floor(-3.499)*10 = -40, and tk 39.995 gives 40.
			k = (int)(Math.Floor (tk / 10.0 + 0.001) * 10.0);
			// Cleared so a failed check or a charge with no alternate keeps no value from an
			// earlier call; tcharge is not cleared, so a k that matches no case keeps the previous
			// code.
			accharge = false;
			tcharge1 = string.Empty;
			tevtemperr = string.Empty;

			if (RefProp.R22TEVsub (rpin.Refno)) {
				if (tktemp > 70.0 || t0temp < -80.0) {
					flag = false;
					etemperr (70, -80, out i, out j);
				} else if (tktemp >= -40.0) {
					nortemp = r22stemp.GetLength (0);
					rtemp = r22stemp;
					ctable = 1;
					switch (k) {
					case -40:
					case -30:
					case -20:
					case -10:
						tcharge = "VZ";
						tcharge1 = "VZP40";
						break;
					case 0:
					case 10:
					case 20:
					case 30:
					case 50:
					case 60:
					case 70:
						tcharge = "VC";
						break;
					case 40:
						accharge = true;
						// Refrigerant 900 uses the N-letter codes instead of the V-letter ones at
						// the 40 step.
						if (rpin.Refno == 900) {
							tcharge = "NGA";
							tcharge1 = "NCP100";
						} else {
							tcharge = "VGA";
							tcharge1 = "VCP100";
						}
						break;
					}
				} else {
					nortemp = r22xtemp.GetLength (0);
					rtemp = r22xtemp;
					ctable = 5;
					tcharge = "VX";
				}
			} else if (RefProp.R410ATEVsub (rpin.Refno)) {
				if (tktemp > 70.0 || t0temp < -10.0) {
					flag = false;
					etemperr (70, -10, out i, out j);
				} else {
					nortemp = r22stemp.GetLength (0);
					rtemp = r22stemp;
					ctable = 1;
					// The range check limits k to the steps -10 through 70, so every accepted
					// temperature gets ZGA.
					tcharge = (k == -10 || k == 0 ||
						k == 10 || k == 20 || k == 30 || k == 40 ||
						k == 50 || k == 60 || k == 70) ? "ZGA" : tcharge;
				}
			} else if (RefProp.R502TEVsub(rpin.Refno)) {
				if (tktemp > 70.0 || t0temp < -80.0) {
					flag = false;
					etemperr (70, -80, out i, out j);
				} else if (tktemp >= -40.0) {
					nortemp = r502stemp.GetLength (0);
					rtemp = r502stemp;
					ctable = 3;
					switch (k) {
					case -40:
					case -30:
					case -20:
					case -10:
						tcharge = "SZ";
						tcharge1 = "SZP";
						break;
					case 0:
					case 10:
					case 20:
					case 30:
					case 50:
					case 60:
					case 70:
						tcharge = "SC";
						break;
					case 40:
						accharge = true;
						tcharge = "SCP115";
						break;
					}
				} else {
					nortemp = r502xtemp.GetLength (0);
					rtemp = r502xtemp;
					ctable = 6;
					tcharge = "SX";
				}

				// The R502 group shares one set of S-letter codes and swaps the letter per
				// refrigerant: for 502, SZ becomes RZ and SCP115 becomes RCP115; other members
				// keep S.
				if (rpin.Refno == 50)
					tcharge = tcharge.Replace ('S', 'P');
				else if (rpin.Refno == 502)
					tcharge = tcharge.Replace ('S', 'R');
				else if (rpin.Refno == 80)
					tcharge = tcharge.Replace ('S', 'L');

				if (!string.IsNullOrEmpty (tcharge1)) {
					if (rpin.Refno == 50)
						tcharge1 = tcharge1.Replace ('S', 'P');
					else if (rpin.Refno == 502)
						tcharge1 = tcharge1.Replace ('S', 'R');
					else if (rpin.Refno == 80)
						tcharge1 = tcharge1.Replace ('S', 'L');
				}

			} else if (rpin.Refno == 124) {
				if (tktemp > 70.0 || t0temp < 30.0) {
					flag = false;
					etemperr (70, 30, out i, out j);
				} else {
					nortemp = r124temp.GetLength (0);
					rtemp = r124temp;
					ctable = 7;
					tcharge = "ML";
				}
			} else if (rpin.Refno == 6001) {
				if (tktemp > 70.0 || t0temp < 0.0) {
					flag = false;
					etemperr (70, 0, out i, out j);
				} else {
					nortemp = r12stemp.GetLength (0);
					rtemp = r12stemp;
					ctable = 0;
					tcharge = "ML";
				}
			} else if (RefProp.R12TEVsub (rpin.Refno)) {
				if (rpin.Refno == 134 || rpin.Refno == 1234) {
					if (tktemp > 70.0 || t0temp < -20.0) {
						flag = false;
						etemperr (70, -20, out i, out j);
					} else {
						nortemp = r134atemp.GetLength (0);
						rtemp = r134atemp;
						ctable = 0;
						switch (k) {
						case -20:
						case -10:
							tcharge = "JZ";
							tcharge1 = "JZP";
							break;
						case 0:
						case 10:
						case 20:
						case 30:
						case 50:
						case 60:
						case 70:
							tcharge = "JC";
							break;
						case 40:
							accharge = true;
							tcharge = "JCP60";
							break;
						}
					}
				} else if (rpin.Refno == 12 || rpin.Refno == 66 || rpin.Refno == 4141 || rpin.Refno == 8207) {
					// Refrigerant 12 is accepted down to -60 and 66, 4141 and 8207 only down to
					// -40, so only 12 reaches the extended table: any tk low enough for it (at
					// most -40.99) gives t0temp -41 or less, which the second test rejects for the
					// others.
					if ((tktemp > 70.0 || t0temp < -60.0) && rpin.Refno == 12) {
						flag = false;
						etemperr (70, -60, out i, out j);
					} else if ((tktemp > 70.0 || t0temp < -40.0) &&
						(rpin.Refno == 66 || rpin.Refno == 4141 || rpin.Refno == 8207)) {
						flag = false;
						etemperr (70, -40, out i, out j);
					} else if (tktemp >= -40.0) {
						nortemp = r12stemp.GetLength (0);
						rtemp = r12stemp;
						ctable = 0;
						switch (k) {
						case -40:
						case -30:
						case -20:
						case -10:
							tcharge = "FZ";
							tcharge1 = "FZP";
							break;
						case 0:
						case 10:
						case 20:
						case 30:
						case 50:
						case 60:
						case 70:
							tcharge = "FC";
							break;
						case 40:
							accharge = true;
							tcharge = "FCP60";
							break;
						}
					} else {
						nortemp = r12xtemp.GetLength (0);
						rtemp = r12xtemp;
						ctable = 4;
						tcharge = "FX";
					}

					// The F codes belong to refrigerant 12; the other three get the same codes
					// with J, so FCP60 becomes JCP60 and FZP becomes JZP.
					if (rpin.Refno != 12) {
						tcharge = tcharge.Replace ('F', 'J');
						tcharge1 = tcharge1.Replace ('F', 'J');
					}
				} else {
					if (tktemp > 70.0 || t0temp < 0.0) {
						flag = false;
						etemperr (70, 0, out i, out j);
					} else {
						nortemp = r12stemp.GetLength (0);
						rtemp = r12stemp;
						ctable = 0;
						switch (k) {
						case 0:
						case 10:
						case 20:
						case 30:
						case 50:
						case 60:
						case 70:
							tcharge = "XC";
							break;
						case 40:
							accharge = true;
							tcharge = "XCP60";
							break;
						}
					}

					// Refrigerant 39 keeps the X codes; the rest of this group get J, so XC
					// becomes JC.
					if (rpin.Refno != 39)
						tcharge = tcharge.Replace ('X', 'J');
				}
			} else {
				if (rpin.Refno == 500) {
					if (tktemp > 70.0 || t0temp < 0.0) {
						flag = false;
						etemperr (70, 0, out i, out j);
					} else {
						nortemp = r500temp.GetLength (0);
						rtemp = r500temp;
						ctable = 2;
						switch (k) {
						case 0:
						case 10:
						case 20:
						case 30:
						case 50:
						case 60:
						case 70:
							tcharge = "DC";
							break;
						case 40:
							accharge = true;
							tcharge = "DCP70";
							break;
						}
					}
				} else if (rpin.Refno == 717) {
					if (tktemp > 40.0 || t0temp < -30.0) {
						flag = false;
						etemperr (40, -30, out i, out j);
					} else {
						nortemp = r717temp.GetLength (0);
						rtemp = r717temp;
						ctable = 11;
						// The range check leaves only the steps -30 to 40: 0 to 40 gives AC and
						// -10 to -30 gives AZ.
						tcharge = (k >= 0 && k <= 40) ? "AC" :
							(k == -10 || k == -20 || k == -30) ? "AZ" : tcharge;
					}
				} else if (RefProp.R12TEVcat (rpin.Refno)) {
					if (tktemp > -60.0 || t0temp < -120.0) {
						flag = false;
						etemperr (-60, -120, out i, out j);
					} else {
						nortemp = r13temp.GetLength (0);
						rtemp = r13temp;
						ctable = 8;
						// Refrigerants 23 and 170 have their own letters; every other member of
						// the group gets EGP.
						tcharge = rpin.Refno == 23 ? "GGP" :
							rpin.Refno == 170 ? "KGP" : "EGP";
					}
				} else if (rpin.Refno == 131) {
					if (tktemp > -40.0 || t0temp < -80.0) {
						flag = false;
						etemperr (-40, -80, out i, out j);
					} else {
						nortemp = r13b1temp.GetLength (0);
						rtemp = r13b1temp;
						ctable = 9;
						tcharge = "TGP";
					}
				}
			}

			if (!flag)
				tevtemperr = string.Format (" {0 :d} --> {1 :d}", i, j);

			return flag;
		}

		/// <summary>
		/// Sets the P1 charge and its rating table (the R22 steps, as etempchk gives ctable 1) for
		/// the R22 and R410A groups; any other refrigerant gets false and leaves tcharge and ctable
		/// unchanged.
		/// </summary>
		public bool p1chk () {
			bool flag = true;

			// Cleared as in etempchk; with tcharge1 empty, tevbld shows a single charge after this
			// call.
			accharge = false;
			tcharge1 = string.Empty;

			if (RefProp.R22TEVsub (rpin.Refno)) {
				tcharge = rpin.Refno == 900 ? "NGA" : "VGA";
				ctable = 1;
			} else if (RefProp.R410ATEVsub (rpin.Refno)) {
				tcharge = "ZGA";
				ctable = 1;
			} else {
				flag = false;
			}

			if (flag) {
				nortemp = r22stemp.GetLength (0);
				rtemp = r22stemp;
			}

			return flag;
		}

		/// <summary>
		/// csize chooses the size text (3 gives 0.429, 7 gives 7/8, 10 gives A for refrigerant 717
		/// and M/V otherwise) and ctype appends the SAE, ODM or flange text; an unlisted csize
		/// leaves only a space and the suffix, and an unlisted ctype leaves the size alone.
		/// </summary>
		private void dinlet (ref string s, int i) {
			s = string.Empty;

			switch (dmodel[i].csize) {
			case 3: s = "0.429"; break;
			case 4: s = "1/2"; break;
			case 5: s = "5/8"; break;
			case 6: s = "D"; break;
			case 7: s = "7/8"; break;
			case 8: s = "H"; break;
			case 9: s = "1-1/8"; break;
			case 10: s = rpin.Refno == 717 ? "A" : "M/V"; break;
			case 11: s = "1-3/8"; break;
			case 13: s = "1-5/8"; break;
			}

			switch (dmodel[i].ctype) {
			case 'S': s += " " + Resources.IDS_SAE; break;
			case 'O': s += " " + Resources.IDS_ODM; break;
			case 'F': s += " " + Resources.IDS_FLANGE; break;
			}
		}

		/// <summary>
		/// Maps the distributor's material letter to its name; any other letter gives an empty
		/// string, which still overwrites s.
		/// </summary>
		private void dmatl (ref string s, int i) {
			switch (dmodel[i].matl) {
			case 'B': s = Resources.IDDIST_BRASS; break;
			case 'S': s = Resources.IDDIST_STEEL; break;
			case 'A': s = Resources.IDDIST_ALUMINUM; break;
			default: s = string.Empty; break;
			}
		}

		/// <summary>
		/// Appends a space and the connection-type text for the current valve type; X adds the
		/// extended note to the SAE/ODF text, and an unlisted letter appends only the space.
		/// </summary>
		private void tctype (ref string s) {
			string c = string.Empty;

			switch (vtypes[intvtype].ctype) {
			case 'S': c = Resources.IDS_SAE; break;
			case 'O': c = Resources.IDS_ODF; break;
			case 'F': c = Resources.IDDIST_ODFFLANGE; break;
			case 'B':
			case 'X':
				c = Resources.IDS_SAEODF;
				if (vtypes[intvtype].ctype == 'X')
					c += " " + Resources.IDDIST_EXTENDED;
				break;
			case 'P': c = Resources.IDDIST_FPTFLANGE; break;
			}
			s += " " + c;
		}

		/// <summary>
		/// Appends the size for connection code i, such as 4 for 1/2 and 17 for 2-1/8, or the none
		/// text in brackets for 0; codes not listed append nothing.
		/// </summary>
		private void tconn (ref string s, int i) {
			switch (i) {
			case 0: s += "(" + Resources.ERR_NONE + ")"; break;
			case 2: s += "1/4"; break;
			case 3: s += "3/8"; break;
			case 4: s += "1/2"; break;
			case 5: s += "5/8"; break;
			case 6: s += "3/4"; break;
			case 7: s += "7/8"; break;
			case 9: s += "1-1/8"; break;
			case 11: s += "1-3/8"; break;
			case 13: s += "1-5/8"; break;
			case 17: s += "2-1/8"; break;
			}
		}

		/// <summary>
		/// Builds the model text for tvalve entry i from vdesc, its capacity string vcstr and the
		/// charge codes. vdesc must be non-empty, and at least two characters long when it starts
		/// with E, S or M, since the second letter is read then.
		/// </summary>
		private void tevbld (ref string s, int i) {
			s = vdesc;

			// Q, EQ and SQ prefixes carry the entry number and the capacity with a T in brackets,
			// then the full charge code and its alternate.
			if (vdesc[0] == 'Q' ||
                ((vdesc[0] == 'E' || vdesc[0] == 'S') && vdesc[1] == 'Q')) {
				s += i.ToString() + "(" + tvalve[i].vcstr + "T)-" + tcharge;
				if (!string.IsNullOrEmpty (tcharge1))
					s = s + " or " + tcharge1;
			} else {
				s += tvalve[i].vcstr + "-";

				if (vdesc[0] == 'M' && vdesc[1] == 'C' ||
                   (vdesc[0] == 'E' && vdesc[1] == 'M')) {
					s += tcharge;
					if (!string.IsNullOrEmpty (tcharge1))
						s = s + " or " + tcharge1;
				} else {
					// Other prefixes drop the first letter of each code, so VGA or VCP100 shows as
					// GA or CP100; MC and EM prefixes keep whole codes.
					s += tcharge.Substring (1);
					if (!string.IsNullOrEmpty (tcharge1))
						s = s + " or " + tcharge1.Substring (1);
				}
			}

			if (bp != 0)
				s += String.Format ("-BP/{0 :d}", bp);

			// The text is cut to 28 characters so it fits its column.
			if (s.Length > 28)
				s = s.Substring (0, 28);
		}

		/// <summary>
		/// Resets both outputs and writes the heading block: refrigerant and circuit count, valve
		/// model and tube size, valve outlet and nozzle, then two heading lines whose columns 14,
		/// 27, 39, 52 and 68 are the ones dmout fills in each row.
		/// </summary>
		private void distmodl () {
			tablabel = Resources.IDTAB_DISTMODEL;

			ScreenOut.Clear ();
			ListBoxOut.Clear ();

			ScreenOut.Add (string.Empty);
			ScreenOut.Add (PgmUtils.fmtstr (null, Resources.IDDIST_DISTMODEL, 40, 16));
			ScreenOut.Add (string.Empty);

			string str, ztemp;

			str = PgmUtils.fmtstr (null, Resources.IDS_REFR_R, 29,
				RefProp.getsname (rpin.Refno));
			ztemp = string.Format ("{0,3:d}", nc);
            ScreenOut.Add(this.fmtstr(str, Resources.IDDIST_NOCIRCUIT, 70, ' ', ztemp));

			if (rvar.indvc != 99) {
                tevbld(ref ztemp, rvar.indvc);
			}
			else ztemp = Resources.ERR_NA;
			str = this.fmtstr (null, Resources.IDDIST_TEVMODEL, 17, ' ', ztemp);
            ScreenOut.Add(this.fmtstr(str, Resources.IDDIST_DISTTUBEOD, 70, ' ', todf[rvar.indt].str));

			// The outlet text comes from the valve's second csize entry plus its connection type,
			// cut to 18 characters.
			if (rvar.indvc != 99) {
				ztemp = string.Empty;
				tconn (ref ztemp, tvalve[rvar.indvc].csize [1]);
				tctype (ref ztemp);
				if (ztemp.Length > 18)
					ztemp = ztemp.Substring (0, 18);
			}
			else
				ztemp = Resources.ERR_NA;
			str = this.fmtstr (null, Resources.IDDIST_STDOUT, 17, ' ', ztemp);

			string odm;

			// Refrigerant 717 takes its nozzle text from noz717, as dmsolve and dmout do.
			odm = rpin.Refno != 717 ? noz[rvar.indn].str : noz717[rvar.indn].str;
			ztemp = String.Format ("{0,3}", odm);
            ScreenOut.Add(this.fmtstr(str, Resources.IDDIST_NOZZLE, 70, ' ', ztemp));

			ScreenOut.Add (string.Empty);
			str = PgmUtils.fmtstr (null, Resources.IDDIST_DIST, 14, 16);
			str = PgmUtils.fmtstr (str, Resources.IDDIST_INLET, 27, 16);
			str = PgmUtils.fmtstr (str, Resources.IDDIST_NOZZLE2, 39, 16);
			ScreenOut.Add (PgmUtils.fmtstr (str, Resources.IDDIST_DIST, 52, 16));
			str = PgmUtils.fmtstr (null, Resources.IDDIST_TYPE, 14, 16);
			str = PgmUtils.fmtstr (str, Resources.IDS_SIZE, 27, 16);
			str = PgmUtils.fmtstr (str, Resources.IDDIST_TYPE, 39, 16);
			str = PgmUtils.fmtstr (str, Resources.IDDIST_MODELNO, 52, 16);
			ScreenOut.Add (PgmUtils.fmtstr (str, Resources.IDDIST_MATERIAL, 68, 16));
			ScreenOut.Add (string.Empty);
		}

		/// <summary>
		/// Fills ListBoxOut with one row per candidate in distsel up to index2 (model, inlet,
		/// nozzle type, the order number model-circuits-tube-nozzle, material), then preselects the
		/// first row whose inlet fits the valve outlet.
		/// </summary>
		private void dmout (int index2) {
			int i, j;
			string str = string.Empty;

			for (i = 0; i < index2; i++) {
				j = distsel [i];
				// Models flagged NoR410A_Dist are left out of the list for refrigerant code 20,
				// so a list position can differ from the distsel index.
				if (rpin.Refno == 20 && dmodel [j].NoR410A_Dist)
					continue;

				string s = PgmUtils.fmtstr (null, dmodel[j].model, 14, 16);

				dinlet (ref str, j);
				s = PgmUtils.fmtstr (s, str, 27, 16);
				s = PgmUtils.fmtstr (s, dmodel[j].noztype, 39, 16);
				if (rpin.Refno != 717)
					str = String.Format ("{0}-{1:d}-{2}-{3}",
						dmodel[j].model, nc, todf [rvar.indt].str, noz [rvar.indn].str);
				else
					str = String.Format ("{0}-{1:d}-{2}-{3}",
						dmodel[j].model, nc, tod717 [rvar.indt].str, noz717 [rvar.indn].str);
				s = PgmUtils.fmtstr (s, str, 52, 16);
				dmatl (ref str, j);
				ListBoxOut.Add (PgmUtils.fmtstr (s, str, 68, 16));
			}

			// 99 is used as the "none selected" value for both rvar.inddm and rvar.indvc.
			rvar.inddm = 99;
			lbSelIndex = -1;
			// Preselection is tried only when a valve is chosen; otherwise the list starts with
			// nothing selected.
			if (rvar.indvc != 99) {
				int d = tvalve [rvar.indvc].csize [1];
				int row = -1;
				char c = vtypes [intvtype].ctype;

				for (i = 0; i < index2; i++) {
					j = distsel [i];
					if (rpin.Refno == 20 && dmodel [j].NoR410A_Dist)
						continue;
					// row counts only shown rows, so it tracks the list position while i tracks
					// distsel: with distsel 3, 5, 8, model 5 hidden for refrigerant 20 and model 8
					// matching, lbSelIndex becomes 1 and rvar.inddm 8.
					row++;

					// SAE valves take SAE distributors of the same size and O or B valves take
					// O-type ones, passing over nozzle types starting with K. Other valve types
					// take a fixed inlet (H csize 8, D 6, M, V or A 10) or any distributor of the
					// valve's size; as && binds tighter than ||, the K exclusion there applies
					// only to the same-size test.
					if (c == 'S') {
						if (dmodel [j].ctype == 'S' &&
						    dmodel [j].csize == d &&
						    dmodel [j].noztype [0] != 'K') {
							break;
						}
					} else if (c == 'O' || c == 'B') {
						if (dmodel [j].ctype == 'O' &&
						    dmodel [j].csize == d &&
						    dmodel [j].noztype [0] != 'K') {
							break;
						}
					} else if (intvtype == TV_H && dmodel [j].csize == 8 ||
					           intvtype == TV_D && dmodel [j].csize == 6 ||
					           (intvtype == TV_M || intvtype == TV_V || intvtype == TV_A) &&
					           dmodel [j].csize == 10 ||
					           dmodel [j].csize == d &&
					           dmodel [j].noztype [0] != 'K') {
												break;
											}
				}

				// When the loop finishes without a break, i equals index2 and nothing is
				// preselected, leaving lbSelIndex at -1 and rvar.inddm at 99.
				if (i < index2) {
					lbSelIndex = row;
					rvar.inddm = distsel [i];
				}
			}
		}

		/// <summary>
		/// Turns a list position into a dmodel index by walking distsel and skipping the rows dmout
		/// hides; with distsel 3, 5, 8 and model 5 hidden, index 1 stops at i 2 and stores 8. The
		/// loop has no upper bound, so index must be below the number of shown rows.
		/// </summary>
		public void SetDistmrvar (int index) {
			int i;

			for (i = 0; ; i++) {
				if (rpin.Refno == 20 && dmodel [distsel [i]].NoR410A_Dist)
					continue;
				if (index-- == 0)
					break;
			}
			rvar.inddm = distsel [i];
		}

		/// <summary>
		/// Writes the heading, gathers in distsel the models that fit the refrigerant family,
		/// nozzle count and circuit count for the chosen tube, and lists them through dmout.
		/// Returns false, with the heading already written and the list empty, when none fit.
		/// </summary>
		public bool dmsolve () {
			bool r717type;
			char ctemp = ' ';
			int i, nz;
			int index2 = 0;
			int lsize = 0;

			distmodl ();

			if (rpin.Refno != 717) {
				r717type = false;
				nz = noz [rvar.indn].noznum;
			} else {
				r717type = true;
				nz = noz717 [rvar.indn].noznum;
			}

			// A model is kept only when its r717dist flag matches whether the refrigerant is 717,
			// and its minnoz to maxnoz range holds nz.
			for (i = 0; i < nodmodel; i++) {
				if (r717type == dmodel [i].r717dist) {
					if (nz <= dmodel [i].maxnoz && nz >= dmodel [i].minnoz) {
						// A model with the same inlet size and connection type as the last one
						// accepted is skipped, so each run of equal inlets in dmodel order gives
						// one row.
						if (lsize != dmodel[i].csize || ctemp != dmodel[i].ctype) {
							// rvar.indt picks the circuit limit: 0 max3_16, 1 max1_4, 2 max5_16, 3
							// max3_8; any other value accepts nothing.
							switch (rvar.indt) {
							case 0:
								if (dmodel [i].max3_16 >= nc) {
									distsel [index2++] = i;
									lsize = dmodel [i].csize;
									ctemp = dmodel [i].ctype;
								}
								break;
							case 1:
								if (dmodel [i].max1_4 >= nc) {
									distsel [index2++] = i;
									lsize = dmodel [i].csize;
									ctemp = dmodel [i].ctype;
								}
								break;
							case 2:
								if (dmodel [i].max5_16 >= nc) {
									distsel [index2++] = i;
									lsize = dmodel [i].csize;
									ctemp = dmodel [i].ctype;
								}
								break;
							case 3:
								if (dmodel [i].max3_8 >= nc) {
									distsel [index2++] = i;
									lsize = dmodel [i].csize;
									ctemp = dmodel [i].ctype;
								}
								break;
							}
							// lsize never stays 6, so consecutive models of csize 6 are each
							// listed instead of being collapsed.
							if (lsize == 6)
								lsize = 0;
						}
					}
				}
			}

			if (index2 == 0)
				return false;

			dmout (index2);

			return true;
		}
	}
}
