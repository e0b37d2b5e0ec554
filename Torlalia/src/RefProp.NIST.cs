/*
 * Wraps the NIST fluid-property library for the rest of RefProp. The kernel32 imports and the
 * static delegate fields hold the loaded library and its routines. Instance fields keep the
 * library's error flag, message and phase compositions between calls. NISTfluid loads a pure fluid
 * or a mixture file from the folders beside the library path and records the molar mass in wmm,
 * which NISTsetup and UnitScale rely on. Each property method from Temperature on forwards to
 * NISTprop with a fixed output code; NISTprop sets up the fluid again, converts the inputs through
 * ConvertUnits, runs a saturation or flash routine chosen by the input code, then passes the
 * chosen value back through ConvertUnits.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

// RefProp.NIST.cs holds the declarations of the NIST property library path of RefProp: the
// kernel32 calls that DLLinit loads the library with, the delegates it binds, the library's error
// state, the unit labels of ConvertUnits and the fluid-property calls of the COM object.

namespace Torlalia
{
  public partial class RefProp
  {
    #region Library loading

    /// <summary>
    /// Win32 call; it returns IntPtr.Zero when the module can't be found or loaded.
    /// </summary>
    [DllImport("kernel32")]
    static extern IntPtr LoadLibrary(string lpFileName);

    /// <summary>
    /// Returns IntPtr.Zero when the module exports no routine of that name; a non-zero address is
    /// what a delegate field can be bound from.
    /// </summary>
    [DllImport("kernel32")]
    static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

    /// <summary>
    /// Releases a handle from LoadLibrary; after that, addresses taken from it with GetProcAddress
    /// must no longer be called.
    /// </summary>
    [DllImport("kernel32")]
    static extern bool FreeLibrary(IntPtr hModule);

    // lpFilePart is passed as null, so only the full path written into lpBuffer is returned.
    [DllImport("kernel32")]
    static extern int SearchPath(string lpPath, string lpFileName, string lpExtension, int nBufferLength, StringBuilder lpBuffer, string lpFilePart);

    const int WIN32MAXPATH = 260;

    // Handle of the loaded library and the path it was loaded from; pDLL stays IntPtr.Zero when
    // none was found.
    static IntPtr pDLL = IntPtr.Zero;
    /// <summary>
    /// NISTfluid cuts this path after its last slash or backslash to find the fluids and mixtures
    /// folders; while it is null, those folders are taken as relative paths.
    /// </summary>
    static string refpropPath;

    // Routines of the library, bound by DLLinit.
    static SETUPdll setupdll;
    static SETREFdll setrefdll;
    static SETMIXdll setmixdll;
    static SETMODdll setmoddll;
    static GERG04dll gerg04dll;
    static TPRHOdll tprhodll;
    static THERM2dll therm2dll;
    static THERM3dll therm3dll;
    static THERMdll thermdll;
    static THERM0dll therm0dll;
    static ENTROdll entrodll;
    static ENTHALdll enthaldll;
    static CVCPdll cvcpdll;
    static PRESSdll pressdll;
    static AGdll agdll;
    static DPDDdll dpdddll;
    static DPDD2dll dpdd2dll;
    static DPDTdll dpdtdll;
    static DDDPdll dddpdll;
    static DDDTdll dddtdll;
    static DHD1dll dhd1dll;
    static SATTdll sattdll;
    static SATPdll satpdll;
    static SATDdll satddll;
    static SATHdll sathdll;
    static SATEdll satedll;
    static SATSdll satsdll;
    static CV2PKdll cv2pkdll;
    static CSATKdll csatkdll;
    static DPTSATKdll dptsatkdll;
    static TPFLSHdll tpflshdll;
    static TDFLSHdll tdflshdll;
    static PDFLSHdll pdflshdll;
    static PHFLSHdll phflshdll;
    static PSFLSHdll psflshdll;
    static PEFLSHdll peflshdll;
    static THFLSHdll thflshdll;
    static TSFLSHdll tsflshdll;
    static TEFLSHdll teflshdll;
    static DHFLSHdll dhflshdll;
    static DSFLSHdll dsflshdll;
    static DEFLSHdll deflshdll;
    static HSFLSHdll hsflshdll;
    static ESFLSHdll esflshdll;
    static CCRITdll ccritdll;
    static FPVdll fpvdll;
    static TQFLSHdll tqflshdll;
    static PQFLSHdll pqflshdll;
    static ABFL1dll abfl1dll;
    static ABFL2dll abfl2dll;
    static DBFL2dll dbfl2dll;
    static CRITPdll critpdll;
    static VIRBdll virbdll;
    static DBDTdll dbdtdll;
    static VIRCdll vircdll;
    static TRNPRPdll trnprpdll;
    static FGCTYdll fgctydll;
    static DIELECdll dielecdll;
    static SURFTdll surftdll;
    static SURTENdll surtendll;
    static MELTTdll melttdll;
    static MLTH2Odll mlth2odll;
    static MELTPdll meltpdll;
    static SUBLTdll subltdll;
    static SUBLPdll sublpdll;
    static WMOLdll wmoldll;
    static XMASSdll xmassdll;
    static XMOLEdll xmoledll;
    static QMASSdll qmassdll;
    static QMOLEdll qmoledll;
    static INFOdll infodll;
    static LIMITXdll limitxdll;
    static LIMITKdll limitkdll;
    static SETKTVdll setktvdll;
    static GETKTVdll getktvdll;
    static GETFIJdll getfijdll;
    static PREOSdll preosdll;
    static SETAGAdll setagadll;

    #endregion

    #region Library state

    // Error flag and message of the last library call, and the message kept by the NIST routines.
    int ierr = 0;
    /// <summary>
    /// Fixed at 255 characters, the length passed as herrl, so new string(herr) always has 255
    /// characters, which Trim2 shortens.
    /// </summary>
    char[] herr = new char[255];
    /// <summary>
    /// Set by NISTfluid and NISTsetup when a call fails; NISTprop instead returns the message read
    /// straight from herr.
    /// </summary>
    string herrstr = string.Empty;

    // Phase compositions of the last saturation or flash call (the library holds up to 20
    // components), and its quality, energy, enthalpy and entropy.
    double[] xliq = new double[20];
    /// <summary>
    /// NISTprop clears xliq and xvap at the start of each call, so a value read from them comes
    /// from that call's saturation or flash routine; 20 is also the size of every composition array
    /// passed to the library here.
    /// </summary>
    double[] xvap = new double[20];
    double q, e, h, s;

    // Molar mass of the fluid last set up by NISTfluid, used by UnitConvert for mass-based units.
    double wmm = 0;

    // Unit labels: index 0..6 as chosen in ConvertUnits, the *Units2 labels are the library's.
    string[] tUnits = new string[7], taUnits = new string[7], pUnits = new string[7], dUnits = new string[7],
      vUnits = new string[7], hUnits = new string[7], sUnits = new string[7], wUnits = new string[7],
      visUnits = new string[7], tcxUnits = new string[7], stUnits = new string[7];
    string tUnits2, taUnits2, pUnits2, dUnits2, vUnits2, hUnits2, sUnits2, wUnits2, visUnits2, tcxUnits2, stUnits2;

    #endregion

    #region Fluid setup

    /// <summary>
    /// Loads a fluid file (*.FLD) or a predefined mixture (*.MIX) into the library from the
    /// fluids or mixtures folder beside refprop.dll; x receives the composition (mol fracs).
    /// Returns the library's error flag.
    /// </summary>
    private int NISTfluid(string fname, double[] x)
    {
      // Component count, 1 for a pure fluid; setmixdll replaces it with the count read from the
      // mixture file.
      int nc = 1;
      // The library takes each string's length as a separate trailing argument; this one matches
      // the 255-character herr.
      int herrl = 255;
      // Keeps the folder with its trailing separator: LastIndexOfAny gives the index of the last
      // slash or backslash and + 1 keeps it. With no separator the result is -1 + 1 = 0 and dir is
      // empty, as it is when refpropPath is null.
      string dir = refpropPath == null ? "" : refpropPath.Substring(0, refpropPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
      // Strings go as fixed-length char arrays padded with blanks; this one is 255 long, matching
      // the 255 passed for hfmix.
      char[] hfmix = (dir + "fluids\\HMX.BNC").PadRight(255).ToCharArray();
      // Three characters, matching the 3 passed as its length.
      char[] hrf = "DEF".ToCharArray();
      // Upper-casing makes the .MIX test case-insensitive; any other name, with or without an
      // extension, is treated as one fluid file.
      if (fname.ToUpper().EndsWith(".MIX"))
      {
        // Receives the component file names from the mixture file; its 10000 length is passed as
        // the fourth string length.
        char[] hfiles = new char[10000];
        // setmixdll fills x and nc from the file itself, so x must have room for every component;
        // the callers here pass 20-element arrays.
        setmixdll((dir + "mixtures\\" + fname).PadRight(255).ToCharArray(), hfmix, hrf, ref nc, hfiles, x, ref ierr, herr, 255, 255, 3, 10000, herrl);
      }
      else
      {
        // A pure fluid is one mole fraction of 1 at index 0; the callers pass fresh arrays, so the
        // other entries are 0.
        x[0] = 1.0;
        // The file name is padded to 10000 characters, the length passed first among the string
        // lengths.
        setupdll(ref nc, (dir + "fluids\\" + fname).PadRight(10000).ToCharArray(), hfmix, hrf, ref ierr, herr, 10000, 255, 3, herrl);
      }
      // On failure the message is kept and wmm keeps the molar mass of the fluid set up before; on
      // success wmm becomes the molar mass of composition x, which UnitScale uses for every
      // mass-based unit.
      if (ierr != 0)
        herrstr = new string(herr);
      else
        wmoldll(x, ref wmm);
      return ierr;
    }

    /// <summary>
    /// Sets up refrigerant rno (its NIST file in rtab) in the library for the NIST routines:
    /// tdpv.x, the molar mass and the critical point (K, MPa, L/mol). Returns the error flag.
    /// </summary>
    public int NISTsetup(int rno)
    {
      int herrl = 255;
      double tc = 0, pc = 0, dc = 0;
      // A fresh 20-element array, so NISTfluid's pure-fluid case leaves components 2 to 20 at 0.
      tdpv.x = new double[20];
      // getNISTfile supplies the file name for rno; on failure ierr and herrstr already hold the
      // error and no critical values are written.
      if (NISTfluid(getNISTfile(rno), tdpv.x) != 0)
        return ierr;
      // critpdll returns the critical point of composition x in K, kPa and mol/L.
      critpdll(tdpv.x, ref tc, ref pc, ref dc, ref ierr, herr, herrl);
      // The assignments below run in both cases; the returned flag tells whether they hold a
      // critical point.
      if (ierr != 0) herrstr = new string(herr);
      MW = wmm;
      tdpv.tc = TC = tc;
      // Units.kpa_mpa converts the library's pressure before it is stored in tdpv.pc and PC.
      tdpv.pc = PC = Units.kpa_mpa(pc);
      // Critical molar volume as the inverse of the density, e.g. dc = 5 mol/L gives 0.2 L/mol.
      tdpv.vc = VC = 1.0 / dc;
      return ierr;
    }

    #endregion

    #region Unit conversion

    // Strips the blanks and the nulls that the library pads its strings with.
    private string Trim2(string str)
    {
      // Cutting at the first null before trimming also drops blanks ahead of the null: "Undefined
      // " followed by nulls becomes "Undefined". A string with no null is only trimmed.
      int i = str.IndexOf('\0');
      return (i >= 0 ? str.Substring(0, i) : str).Trim();
    }

    // Factor f and offset o of a unit to the library unit of its kind (lib = f * val + o); a unit
    // of specific volume is inverted first (inv). Mass units use the molar mass wmm.
    private bool UnitScale(string unit, out double f, out double o, out bool inv)
    {
      // o and inv start at their neutral values, so only the cases that need an offset or an
      // inversion set them.
      o = 0; inv = false;
      switch (unit)
      {
        // Labels are matched exactly, case included; these are the library's own units, hence
        // factor 1 and no offset.
        case "K": case "kPa": case "mol/dm^3": case "J/mol": case "J/mol-K": case "m/s": case "uPa-s": case "W/m-K": case "N/m": f = 1; break;
        // Offset only: 25 C gives 1 * 25 + 273.15 = 298.15 K.
        case "C": f = 1; o = 273.15; break;
        // 77 F gives 77 / 1.8 + 459.67 / 1.8 = 536.67 / 1.8 = 298.15 K.
        case "F": f = 1 / 1.8; o = 459.67 / 1.8; break;
        case "R": f = 1 / 1.8; break;
        case "MPa": f = 1000; break;
        case "psia": f = 6.894757293168; break;
        // Mass units go through the molar mass of the last successful NISTfluid call: with wmm =
        // 20 g/mol, 2 kg/m^3 gives 2 / 20 = 0.1 mol/dm^3.
        case "kg/m^3": f = 1 / wmm; break;
        case "g/cm^3": f = 1000 / wmm; break;
        case "lbm/ft^3": f = 16.01846337396 / wmm; break;
        // Volume units are inverted to a density first, then scaled as that density unit would be.
        case "dm^3/mol": f = 1; inv = true; break;
        case "m^3/kg": f = 1 / wmm; inv = true; break;
        case "cm^3/g": f = 1000 / wmm; inv = true; break;
        case "ft^3/lbm": f = 16.01846337396 / wmm; inv = true; break;
        // With wmm = 20 g/mol, 100 kJ/kg gives 2000 J/mol; the entropy and heat-capacity labels
        // share the same factor.
        case "kJ/kg": case "J/g": case "kJ/kg-K": case "J/g-K": f = wmm; break;
        case "Btu/lbm": f = Units.BTUitLB_KJKG * wmm; break;
        case "Btu/lbm-R": f = Units.BTUitLBR_KJKGK * wmm; break;
        case "cm/s": f = 0.01; break;
        case "ft/s": f = Units.FT_M; break;
        case "lbm/ft-s": f = 1.488163943569e6; break;
        case "mW/m-K": case "mN/m": case "dyn/cm": f = 0.001; break;
        case "Btu/h-ft-F": f = 1.730734666; break;
        case "lbf/ft": f = 14.59390293721; break;
        // Any other label, an empty one included, reports false with f = 1, and the caller then
        // leaves the value as it was.
        default: f = 1; return false;
      }
      return true;
    }

    /// <summary>
    /// Converts Prop of kind utype (T, P, D, H, S, W, U, K, N) from unit ufrom to unit uto; a value
    /// that isn't a number, or a unit not known, is returned unchanged.
    /// </summary>
    private object UnitConvert(object Prop, string utype, string ufrom, string uto)
    {
      double val, f, o;
      bool inv;
      // Null, non-numeric values and identical labels go back untouched as the same object, not as
      // a double.
      if (Prop == null || !double.TryParse(Prop.ToString(), out val) || ufrom == uto)
        return Prop;
      // Step one brings the value into the library unit, lib = f * val + o, after inverting a
      // volume.
      if (!UnitScale(ufrom, out f, out o, out inv))
        return Prop;
      // 1 MPa gives 1 * 1000 + 0 = 1000 kPa; 0.5 m^3/kg with wmm = 20 becomes 1 / 0.5 = 2, then 2
      // / 20 = 0.1 mol/dm^3.
      val = (inv ? 1 / val : val) * f + o;
      // If the target label is unknown, the original Prop is returned, not the half-converted
      // library value.
      if (!UnitScale(uto, out f, out o, out inv))
        return Prop;
      // Step two undoes the target's scale: 1000 kPa to psia is 1000 / 6.894757293168, about
      // 145.04; 0.1 mol/dm^3 to dm^3/mol stays 0.1, then is inverted to 10.
      val = (val - o) / f;
      return inv ? 1 / val : val;
    }

    #endregion

    #region Fluid-property calls

    /// <summary>
    /// Computes property OutCode of FluidName (a refrigerant name of the program, or a NIST fluid
    /// or mixture file) at the state that InpCode names: two letters of T, P, D, V, H, S, E, Q
    /// for the two inputs Prop1 and Prop2, or T/P with LIQ/VAP (or alone) for the saturated liquid
    /// or vapour at Prop1. Inputs and result are in the units set strUnits; a library error
    /// returns its message, and a property not defined at the state returns "Undefined".
    /// Component i (from 1) is used by the composition outputs.
    /// </summary>
    private object NISTprop(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2, string OutCode, int i)
    {
      // kq = 1 asks the quality flashes for a molar-basis quality and kr = 1 asks the TH, TS and
      // TE flashes for the lower-density root, per the delegate notes; neither changes below.
      int src, kq = 1, kr = 1, herrl = 255;
      bool bflag;
      double[] x = new double[20];
      double tt = 0, pp = 0, dd = 0, dl = 0, dv = 0, qq = 0, ee = 0, hh = 0, ss = 0, cv = 0, cp = 0, w = 0, hjt = 0;
      // val starts at -9999990 and keeps it whenever no branch sets a value, e.g. a single-phase
      // property inside the two-phase region; that number then goes out through ConvertUnits like
      // any result.
      double val = -9999990, val2 = 0, a = 0, b = 0;
      char uc = ' ';
      object nul = null;

      // Reset so that a flag left by an earlier call can't be taken for one of this call.
      ierr = 0;
      Array.Clear(xliq, 0, 20); Array.Clear(xvap, 0, 20);
      // A name known to the program maps to its NIST file; otherwise FluidName itself is taken as
      // a file name.
      int rno = getrefid(FluidName, out src, out bflag);
      string fname = rno > 0 && getNISTfile(rno).Length > 0 ? getNISTfile(rno) : FluidName;
      // A name with no dot gets .FLD, so NITROGEN is looked up as NITROGEN.FLD in the fluids
      // folder, while a name ending in .MIX goes to the mixtures folder.
      if (fname.IndexOf('.') < 0)
        fname += ".FLD";
      // The fluid is set up afresh on every call, which also refreshes wmm for the conversions
      // below.
      if (NISTfluid(fname, x) != 0)
        return Trim2(new string(herr));
      // Returned as a plain double in g/mol, without going through ConvertUnits.
      if (OutCode == "MM")
        return wmm;
      if (OutCode == "MF" || OutCode == "XF")
      {
        // Mass or mole fraction of component i of the fluid as set up.
        double[] xkg = new double[20];
        // xmassdll turns the mole fractions in x into mass fractions in xkg; an index outside 1 to
        // 20 gives "Undefined".
        xmassdll(x, xkg, ref val2);
        // i counts from 1, so i = 1 reads index 0; for XF of a pure fluid any i from 2 to 20 reads
        // 0.
        return (i < 1 || i > 20) ? (object)Trim2("Undefined") : (OutCode == "MF" ? xkg[i - 1] : x[i - 1]);
      }
      if (OutCode == "TMAX" || OutCode == "TMIN")
      {
        double tmin = 0, tmax = 0, dmax = 0, pmax = 0;
        // limitxdll takes a state along with the limits; 300 K with zero density and pressure is
        // the one passed.
        tt = 300; dd = 0; pp = 0;
        limitxdll("EOS", ref tt, ref dd, ref pp, x, ref tmin, ref tmax, ref dmax, ref pmax, ref ierr, herr, 3, herrl);
        // Only the limits are wanted here, not the library's check of the state passed with them.
        ierr = 0;
        // The limit, in K, is boxed and converted as a temperature output.
        object lim = OutCode == "TMAX" ? tmax : tmin;
        return ConvertUnits("-T", strUnits, ref lim, ref nul);
      }

      // A null or empty InpCode becomes empty, which matches none of the cases below and ends as
      // "Undefined".
      string code = string.IsNullOrEmpty(InpCode) ? "" : InpCode.ToUpper();
      // Prop1 and Prop2 go by ref, so the values parsed next are whatever ConvertUnits leaves in
      // them.
      object res = ConvertUnits(code, strUnits, ref Prop1, ref Prop2);
      // A first input that is missing or not numeric gives "Undefined"; a missing second input
      // leaves b at 0.
      if (Prop1 == null || !double.TryParse(Prop1.ToString(), out a))
        return Trim2("Undefined");
      if (Prop2 != null)
        double.TryParse(Prop2.ToString(), out b);
      // A second input given as specific volume is passed on as density; an input pair is put in
      // the order the flash routines take it.
      if (code.Length == 2 && code[1] == 'V') { code = code.Substring(0, 1) + "D"; b = 1 / b; }
      // "VH" becomes "DH" with a inverted in the same way.
      if (code.Length > 1 && code[0] == 'V') { code = "D" + code.Substring(1); a = 1 / a; }
      // Letters are ordered by their place in TPDHEQS: "HP" has H at 3 and P at 1, so it becomes
      // "PH" with a and b swapped; "ST" becomes "TS" and "QT" becomes "TQ". A pair holding a
      // letter outside the list is left as it is.
      if (code.Length == 2 && "TPDHEQS".IndexOf(code[1]) >= 0 && "TPDHEQS".IndexOf(code[0]) > "TPDHEQS".IndexOf(code[1]))
      {
        code = new string(new char[] { code[1], code[0] });
        double c = a; a = b; b = c;
      }

      // "T" or "P" alone, or followed by LIQ or VAP, selects a saturation state at a; LIQ or no
      // suffix gives the bubble point (kph = 1), VAP the dew point (kph = 2). Any first letter
      // other than T takes a as a pressure.
      if (code == "T" || code == "P" || code.EndsWith("LIQ") || code.EndsWith("VAP"))
      {
        // Saturated liquid (bubble point) or vapour (dew point) at T or P.
        int kph = code.EndsWith("VAP") ? 2 : 1;
        if (code[0] == 'T')
        {
          tt = a;
          sattdll(ref tt, x, ref kph, ref pp, ref dl, ref dv, xliq, xvap, ref ierr, herr, herrl);
        }
        else
        {
          pp = a;
          satpdll(ref pp, x, ref kph, ref tt, ref dl, ref dv, xliq, xvap, ref ierr, herr, herrl);
        }
        // LH is only computed on this path and only when the first saturation call succeeded.
        if (OutCode == "LH" && ierr == 0)
        {
          // Latent heat: dew-point vapour less bubble-point liquid at the same T (or P).
          double p1 = 0, d1 = 0, d2 = 0, h1 = 0, h2 = 0;
          // k1 = 1 and k2 = 2 ask for the bubble and dew points; each enthalpy comes from thermdll
          // at that phase's own density and composition.
          int k1 = 1, k2 = 2;
          if (code[0] == 'T')
          {
            sattdll(ref tt, x, ref k1, ref p1, ref dl, ref d2, xliq, xvap, ref ierr, herr, herrl);
            thermdll(ref tt, ref dl, xliq, ref p1, ref ee, ref h1, ref ss, ref cv, ref cp, ref w, ref hjt);
            sattdll(ref tt, x, ref k2, ref p1, ref d1, ref dv, xliq, xvap, ref ierr, herr, herrl);
            thermdll(ref tt, ref dv, xvap, ref p1, ref ee, ref h2, ref ss, ref cv, ref cp, ref w, ref hjt);
          }
          else
          {
            // At a given pressure a mixture's bubble and dew temperatures differ, so each phase
            // gets its own t1 or t2; at a given temperature both use tt.
            double t1 = 0, t2 = 0;
            satpdll(ref pp, x, ref k1, ref t1, ref dl, ref d2, xliq, xvap, ref ierr, herr, herrl);
            thermdll(ref t1, ref dl, xliq, ref p1, ref ee, ref h1, ref ss, ref cv, ref cp, ref w, ref hjt);
            satpdll(ref pp, x, ref k2, ref t2, ref d1, ref dv, xliq, xvap, ref ierr, herr, herrl);
            thermdll(ref t2, ref dv, xvap, ref p1, ref ee, ref h2, ref ss, ref cv, ref cp, ref w, ref hjt);
          }
          // Enthalpies are in J/mol, e.g. 25000 - 5000 = 20000, and the difference is converted as
          // an enthalpy.
          res = h2 - h1;
          return ConvertUnits("-H", strUnits, ref res, ref nul);
        }
        // For the other outputs the state is the chosen saturated phase alone: its density, a
        // quality of 0 or 1, and its composition copied into x, so every later call that takes x
        // sees that phase.
        dd = kph == 1 ? dl : dv;
        qq = kph - 1;
        Array.Copy(kph == 1 ? xliq : xvap, x, 20);
        // thermdll fills p, e, h, s, cv, cp, w and hjt at that density; tt comes from the
        // saturation call when the input was a pressure.
        thermdll(ref tt, ref dd, x, ref pp, ref ee, ref hh, ref ss, ref cv, ref cp, ref w, ref hjt);
      }
      else
      {
        // Only the first two letters choose the flash, so "TPX" runs as "TP"; a single letter
        // other than T or P, or an unknown pair, returns "Undefined".
        switch (code.Length < 2 ? code : code.Substring(0, 2))
        {
          // Each case loads the two inputs into their state variables and lets the flash fill the
          // rest; TP and TD take no root flag, TH, TS and TE take kr, and TQ and PQ take kq.
          case "TP": tt = a; pp = b; tpflshdll(ref tt, ref pp, x, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "TD": tt = a; dd = b; tdflshdll(ref tt, ref dd, x, ref pp, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "TH": tt = a; hh = b; thflshdll(ref tt, ref hh, x, ref kr, ref pp, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "TS": tt = a; ss = b; tsflshdll(ref tt, ref ss, x, ref kr, ref pp, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref hh, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "TE": tt = a; ee = b; teflshdll(ref tt, ref ee, x, ref kr, ref pp, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "TQ": tt = a; qq = b; tqflshdll(ref tt, ref qq, x, ref kq, ref pp, ref dd, ref dl, ref dv, xliq, xvap, ref ee, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "PD": pp = a; dd = b; pdflshdll(ref pp, ref dd, x, ref tt, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "PH": pp = a; hh = b; phflshdll(ref pp, ref hh, x, ref tt, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "PS": pp = a; ss = b; psflshdll(ref pp, ref ss, x, ref tt, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref hh, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "PE": pp = a; ee = b; peflshdll(ref pp, ref ee, x, ref tt, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "PQ": pp = a; qq = b; pqflshdll(ref pp, ref qq, x, ref kq, ref tt, ref dd, ref dl, ref dv, xliq, xvap, ref ee, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "DH": dd = a; hh = b; dhflshdll(ref dd, ref hh, x, ref tt, ref pp, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "DS": dd = a; ss = b; dsflshdll(ref dd, ref ss, x, ref tt, ref pp, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref hh, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "DE": dd = a; ee = b; deflshdll(ref dd, ref ee, x, ref tt, ref pp, ref dl, ref dv, xliq, xvap, ref qq, ref hh, ref ss, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "HS": hh = a; ss = b; hsflshdll(ref hh, ref ss, x, ref tt, ref pp, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref ee, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          case "ES": ee = a; ss = b; esflshdll(ref ee, ref ss, x, ref tt, ref pp, ref dd, ref dl, ref dv, xliq, xvap, ref qq, ref hh, ref cv, ref cp, ref w, ref ierr, herr, herrl); break;
          default: return Trim2("Undefined");
        }
        // Inside the two-phase region cv, cp and w are replaced by the -9999990 marker. Otherwise
        // thermdll runs again at the flashed t and d with the overall composition, since the flash
        // routines return no hjt; it also refreshes the other properties.
        if (ierr == 0 && qq > 0 && qq < 1)
          cv = cp = w = -9999990;
        else if (ierr == 0)
          thermdll(ref tt, ref dd, x, ref pp, ref ee, ref hh, ref ss, ref cv, ref cp, ref w, ref hjt);
      }
      // Only a positive ierr counts as an error; zero and negative flags carry on to the output.
      if (ierr > 0)
        return Trim2(new string(herr));

      // Properties of a single phase only stay undefined inside the two-phase region.
      bool onephase = qq <= 0 || qq >= 1;
      // uc is the kind letter handed to ConvertUnits after a "-"; outputs that leave it at a
      // blank, such as Z, Q and the fractions, pass "- ".
      switch (OutCode)
      {
        case "T": val = tt; uc = 'T'; break;
        case "P": val = pp; uc = 'P'; break;
        case "D": val = dd; uc = 'D'; break;
        case "DL": val = dl; uc = 'D'; break;
        case "DV": val = dv; uc = 'D'; break;
        // Molar volume as 1 / d, in L/mol for the library units.
        case "V": val = 1 / dd; uc = 'V'; break;
        // p / (d R T) with p in kPa and d in mol/L, whose product is J/mol: p = 100, d = 0.04, T =
        // 300 gives 100 / (0.04 * 300 * 8.314472), about 1.002.
        case "Z": val = pp / (dd * tt * 8.314472); break;
        case "E": val = ee; uc = 'E'; break;
        case "H": val = hh; uc = 'H'; break;
        case "S": val = ss; uc = 'S'; break;
        // Heat capacities share the entropy units, J/mol-K, so they use kind S.
        case "CV": val = cv; uc = 'S'; break;
        case "CP": val = cp; uc = 'S'; break;
        case "W": val = w; uc = 'W'; break;
        case "Q": val = qq; break;
        // The coefficient is only taken outside the two-phase region; uc is set either way.
        case "JT": if (onephase) val = hjt; uc = 'J'; break;
        // Reaching here means LH was asked with a flash input pair, or after a saturation call
        // that ended with a negative ierr, so it stays at the marker.
        case "LH": val = -9999990; break;
        // An index outside 1 to 20 leaves the marker value.
        case "XL": if (i >= 1 && i <= 20) val = xliq[i - 1]; break;
        case "XV": if (i >= 1 && i <= 20) val = xvap[i - 1]; break;
        // dielecdll uses x, which on the saturation path holds that phase's composition.
        case "DE": dielecdll(ref tt, ref dd, x, ref val); break;
        case "ST":
          // Surface tension of the saturated liquid at the temperature of the state.
          int kph = 1;
          // A bubble-point call at the state's temperature gives the liquid density and
          // composition that surftdll needs; it overwrites pp, dl, dv and the phase arrays, which
          // nothing below reads.
          sattdll(ref tt, x, ref kph, ref pp, ref dl, ref dv, xliq, xvap, ref ierr, herr, herrl);
          if (ierr == 0) surftdll(ref tt, ref dl, xliq, ref val, ref ierr, herr, herrl);
          uc = 'N';
          break;
        case "VIS": case "TCX": case "PR":
          // Transport properties and the Prandtl number stay at the marker inside the two-phase
          // region.
          if (!onephase) break;
          double eta = 0, tcx = 0;
          trnprpdll(ref tt, ref dd, x, ref eta, ref tcx, ref ierr, herr, herrl);
          // The Prandtl number is cp / wmm in J/g-K times eta in uPa-s over tcx in W/m-K, and
          // 0.001 reconciles the units: cp / wmm = 1, eta = 10, tcx = 0.01 gives 1 * 10 / 0.01 *
          // 0.001 = 1.
          if (OutCode == "VIS") { val = eta; uc = 'U'; }
          else if (OutCode == "TCX") { val = tcx; uc = 'K'; }
          else val = cp / wmm * eta / tcx * 0.001;
          break;
        default:
          // THERM3 properties; compressibilities and bulk moduli are in 1/kPa and kPa.
          if (!onephase) break;
          double xkappa = 0, beta = 0, isenk = 0, kt = 0, betas = 0, bs = 0, kkt = 0, thrott = 0, pi = 0, spht = 0;
          // therm3dll runs for any other OutCode; a code not listed below leaves val at the
          // marker.
          therm3dll(ref tt, ref dd, x, ref xkappa, ref beta, ref isenk, ref kt, ref betas, ref bs, ref kkt, ref thrott, ref pi, ref spht);
          switch (OutCode)
          {
            case "ISENK": val = isenk; break;
            case "KAPPA": val = xkappa; break;
            case "BETA": val = beta; break;
            case "BETAS": val = betas; break;
            case "BS": val = bs; break;
            case "KT": val = kt; break;
            case "KKT": val = kkt; break;
          }
          break;
      }
      res = val;
      return ConvertUnits("-" + uc, strUnits, ref res, ref nul);
    }

    /// <summary>
    /// Like every wrapper below, passes a fixed output code and i = 0, which only the composition
    /// outputs read.
    /// </summary>
    public object Temperature(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "T", 0);
    }

    public object Pressure(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "P", 0);
    }

    public object Density(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "D", 0);
    }

    public object CompressibilityFactor(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "Z", 0);
    }

    public object LiquidDensity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "DL", 0);
    }

    public object VaporDensity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "DV", 0);
    }

    public object Volume(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "V", 0);
    }

    public object Energy(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "E", 0);
    }

    public object Enthalpy(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "H", 0);
    }

    public object Entropy(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "S", 0);
    }

    public object IsochoricHeatCapacity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "CV", 0);
    }

    /// <summary>
    /// Same output as IsochoricHeatCapacity; Cp and Sound likewise repeat IsobaricHeatCapacity and
    /// SpeedOfSound.
    /// </summary>
    public object Cv(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "CV", 0);
    }

    public object IsobaricHeatCapacity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "CP", 0);
    }

    public object Cp(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "CP", 0);
    }

    public object SpeedOfSound(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "W", 0);
    }

    public object Sound(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "W", 0);
    }

    public object LatentHeat(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      // Gives a value only when InpCode selects a saturation state (T or P, with or without LIQ or
      // VAP); a flash pair yields -9999990.
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "LH", 0);
    }

    public object HeatOfVaporization(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "LH", 0);
    }

    public object JouleThompson(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      // Gives -9999990 inside the two-phase region.
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "JT", 0);
    }

    public object IsentropicExpansionCoef(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "ISENK", 0);
    }

    public object IsothermalCompressibility(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "KAPPA", 0);
    }

    public object VolumeExpansivity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "BETA", 0);
    }

    public object AdiabaticCompressibility(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "BETAS", 0);
    }

    public object AdiabaticBulkModulus(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "BS", 0);
    }

    public object IsothermalExpansionCoef(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "KT", 0);
    }

    public object IsothermalBulkModulus(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "KKT", 0);
    }

    public object Quality(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "Q", 0);
    }

    public object Viscosity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "VIS", 0);
    }

    public object ThermalConductivity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "TCX", 0);
    }

    public object Prandtl(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      // Dimensionless, and -9999990 inside the two-phase region.
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "PR", 0);
    }

    public object SurfaceTension(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      // Taken at the saturated liquid at the state's temperature, whatever the second input.
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "ST", 0);
    }

    public object DielectricConstant(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "DE", 0);
    }

    public object MolarMass(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      // Unconverted g/mol; NISTprop returns it before InpCode, strUnits or the inputs are read.
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "MM", 0);
    }

    public object EOSMax(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      // Only strUnits matters here; the state inputs are not read before the limit is returned.
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "TMAX", 0);
    }

    public object EOSMin(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "TMIN", 0);
    }

    public object MassFraction(string FluidName, int i)
    {
      // The nulls are never read, since MF returns before the input code or units are looked at; i
      // counts from 1.
      return NISTprop(FluidName, null, null, null, null, "MF", i);
    }

    public object MoleFraction(string FluidName, int i)
    {
      return NISTprop(FluidName, null, null, null, null, "XF", i);
    }

    public object LiquidMoleFraction(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2, int i)
    {
      // Component i, from 1, of the liquid-phase composition left by the saturation or flash call
      // of this request.
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "XL", i);
    }

    public object VaporMoleFraction(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2, int i)
    {
      return NISTprop(FluidName, InpCode, strUnits, Prop1, Prop2, "XV", i);
    }

    #endregion
  }
}
