/*
 * Converts property values between a set of seven selectable unit systems and one internal unit
 * set, and wraps the external saturation, flash and transport routines (satpdll, sattdll,
 * thermdll, tpflshdll, tdflshdll, psflshdll, phflshdll, pqflshdll, tprhodll, trnprpdll) for the
 * rest of the program. ConvertUnits fills the unit tables on first use, then either converts one
 * result out of the internal units or converts up to two inputs into them. The property wrappers
 * share class fields: pressure p and temperature t, quality q and energy e, the phase compositions
 * xliq and xvap, the error code ierr and buffer herr, and the bubbleflag switch. Each call
 * overwrites these fields, so a value read from p or t after a call belongs to the most recent
 * routine. herrstr is only assigned when ierr is non-zero and is not cleared here, so it keeps the
 * last error text until another error replaces it.
 */
using System;

// RefProp.cs contains the class, called RefProp, which contains RefProp specific methods.

namespace Torlalia
{
  public partial class RefProp
  {
    #region Units and unit conversions

    /// <summary>
    /// Fills the unit-name tables that ConvertUnits indexes by system code: 0 SI, 1 MKS, 2 CGS, 3
    /// English, 4 regular ("M"), 5 SI with C, 6 molar SI. The "2" fields hold the internal unit for
    /// each quantity and are the other side of every conversion. The tables must be long enough for
    /// index 6.
    /// </summary>
    private void SetupUnits(int i)
    {
      // Units and unit conversions

      tUnits2 = "K";
      // The internal set uses kPa and molar bases (mol/dm^3, J/mol). Inputs are converted into
      // these units, and results are converted out of them.
      taUnits2 = "K";
      pUnits2 = "kPa";
      dUnits2 = "mol/dm^3";
      vUnits2 = "dm^3/mol";
      hUnits2 = "J/mol";
      sUnits2 = "J/mol-K";
      wUnits2 = "m/s";
      visUnits2 = "uPa-s";
      tcxUnits2 = "W/m-K";
      stUnits2 = "N/m";

      // SI

      tUnits[0] = "K";
      taUnits[0] = "K";
      pUnits[0] = "MPa";
      dUnits[0] = "kg/m^3";
      vUnits[0] = "m^3/kg";
      hUnits[0] = "kJ/kg";
      sUnits[0] = "kJ/kg-K";
      wUnits[0] = "m/s";
      visUnits[0] = "uPa-s";
      tcxUnits[0] = "mW/m-K";
      stUnits[0] = "mN/m";

      // SI with C

      tUnits[5] = "C";
      taUnits[5] = "K";
      pUnits[5] = "MPa";
      dUnits[5] = "kg/m^3";
      vUnits[5] = "m^3/kg";
      hUnits[5] = "kJ/kg";
      sUnits[5] = "kJ/kg-K";
      wUnits[5] = "m/s";
      visUnits[5] = "uPa-s";
      tcxUnits[5] = "mW/m-K";
      stUnits[5] = "mN/m";

      // SI molar

      tUnits[6] = "K";
      taUnits[6] = "K";
      pUnits[6] = "MPa";
      dUnits[6] = "mol/dm^3";
      vUnits[6] = "dm^3/mol";
      hUnits[6] = "J/mol";
      sUnits[6] = "J/mol-K";
      wUnits[6] = "m/s";
      visUnits[6] = "uPa-s";
      tcxUnits[6] = "mW/m-K";
      stUnits[6] = "mN/m";

      // MKS standard

      tUnits[1] = "K";
      taUnits[1] = "K";
      pUnits[1] = "kPa";
      dUnits[1] = "kg/m^3";
      vUnits[1] = "m^3/kg";
      hUnits[1] = "kJ/kg";
      sUnits[1] = "kJ/kg-K";
      wUnits[1] = "m/s";
      visUnits[1] = "uPa-s";
      tcxUnits[1] = "W/m-K";
      stUnits[1] = "mN/m";

      // CGS standard

      tUnits[2] = "K";
      taUnits[2] = "K";
      pUnits[2] = "MPa";
      dUnits[2] = "g/cm^3";
      vUnits[2] = "cm^3/g";
      hUnits[2] = "J/g";
      sUnits[2] = "J/g-K";
      wUnits[2] = "cm/s";
      visUnits[2] = "uPa-s";
      tcxUnits[2] = "mW/m-K";
      stUnits[2] = "dyn/cm";

      // English engineering

      tUnits[3] = "F";
      // The ambient temperature column (ta) is always absolute, K or R, even in systems whose
      // plain temperature is C or F.
      taUnits[3] = "R";
      pUnits[3] = "psia";
      dUnits[3] = "lbm/ft^3";
      vUnits[3] = "ft^3/lbm";
      hUnits[3] = "Btu/lbm";
      sUnits[3] = "Btu/lbm-R";
      wUnits[3] = "ft/s";
      visUnits[3] = "lbm/ft-s";
      tcxUnits[3] = "Btu/h-ft-F";
      stUnits[3] = "lbf/ft";

      // regular

      tUnits[4] = "K";
      taUnits[4] = "K";
      pUnits[4] = "psia";
      dUnits[4] = "g/cm^3";
      vUnits[4] = "cm^3/g";
      hUnits[4] = "J/g";
      sUnits[4] = "J/g-K";
      wUnits[4] = "m/s";
      visUnits[4] = "uPa-s";
      tcxUnits[4] = "mW/m-K";
      stUnits[4] = "mN/m";

    } // SetupUnits

    /// <summary>
    /// Uses the two letters of InpCode. If the first is '-', the second names one result in Prop1,
    /// which is converted from internal units to the chosen system and returned. Otherwise the
    /// first letter names Prop1 and the second names Prop2, each is converted in place from the
    /// chosen system to internal units, and "" is returned. If an earlier call left ierr positive,
    /// the stored error text is returned and nothing is converted.
    /// </summary>
    private object ConvertUnits(string InpCode, string strUnits, ref object Prop1, ref object Prop2)
    {
      // Convert internal units to units specified by InpCode and UnitsCode
      if (ierr > 0)
        return Trim2(new string(herr));

      // Lazily fills the tables the first time a conversion is asked for, so callers need not call
      // SetupUnits first.
      if (string.IsNullOrEmpty(tUnits2))
        SetupUnits(0);

      // Matching ignores case. An unrecognised system string leaves Code at 0, so it is treated as
      // SI, the same as null or empty.
      int Code = 0;
      if (string.IsNullOrEmpty(strUnits) || strUnits.ToUpper() == "SI")
        Code = 0;
      else if (strUnits.ToUpper() == "SI WITH C" || strUnits.ToUpper() == "C")
        Code = 5;
      else if (strUnits.ToUpper() == "M")
        Code = 4;
      else if (strUnits.ToUpper() == "MOLAR SI")
        Code = 6;
      else if (strUnits.ToUpper() == "MKS")
        Code = 1;
      else if (strUnits.ToUpper() == "CGS")
        Code = 2;
      else if (strUnits.ToUpper() == "E")
        Code = 3;

      Char InpCode2; Char UnitsCode;
      // An empty code gives 0 for both letters, which matches no branch below. Conversion then
      // goes through the two-property path, changes nothing and returns "".
      if (string.IsNullOrEmpty(InpCode))
      {
        InpCode2 = UnitsCode = (char)0;
      }
      else
      {
        InpCode2 = char.ToUpper(InpCode[0]);
        UnitsCode = InpCode.Length > 1 ? char.ToUpper(InpCode[1]) : (char)0;
      }

      // The output path. Only Prop1 is read here, and Prop2 is ignored.
      if (InpCode2 == '-')
      {
        // One input property, other is probably NULL
        long inpcodenull;
        double xval;

        // Is this a NULL??
        double.TryParse(Prop1.ToString(), out xval);
        // A result counts as null only if it is a whole number from -9999999 to -9999900 that
        // parses both as a double and as a long. For example, -9999990 gives "Undefined", but
        // -9999990.5 fails the long parse and is converted as a normal value.
        if ((xval) >= -9.999999e+06 && (xval) <= -9.9999e+06 && long.TryParse(Prop1.ToString(), out inpcodenull) && xval == inpcodenull)
        {
          return Trim2("Undefined"); // It's null
        }

        // Each letter picks the internal unit and the target unit from the same table column.
        // Specific volume (V) is passed with kind "D" but uses the volume unit names. Both H and E
        // use the enthalpy units.
        if (UnitsCode == 'T') // Temperature
          return UnitConvert(Prop1, "T", tUnits2, tUnits[Code]);
        else if (UnitsCode == 'A') // Ambient Temperature
          return UnitConvert(Prop1, "T", taUnits2, taUnits[Code]);
        else if (UnitsCode == 'P') // Pressure
          return UnitConvert(Prop1, "P", pUnits2, pUnits[Code]);
        else if (UnitsCode == 'D') // Density
          return UnitConvert(Prop1, "D", dUnits2, dUnits[Code]);
        else if (UnitsCode == 'V') // Specific Volume
          return UnitConvert(Prop1, "D", vUnits2, vUnits[Code]);
        else if (UnitsCode == 'H' || UnitsCode == 'E') // Enthalpy or Energy
          return UnitConvert(Prop1, "H", hUnits2, hUnits[Code]);
        else if (UnitsCode == 'S') // Specific entropy
          return UnitConvert(Prop1, "S", sUnits2, sUnits[Code]);
        else if (UnitsCode == 'W') // Sonic velocity
          return UnitConvert(Prop1, "W", wUnits2, wUnits[Code]);
        else if (UnitsCode == 'U') // Viscosity
          return UnitConvert(Prop1, "U", visUnits2, visUnits[Code]);
        else if (UnitsCode == 'K') // Thermal conductivity
          return UnitConvert(Prop1, "K", tcxUnits2, tcxUnits[Code]);
        else if (UnitsCode == 'N') // Surface tension
          return UnitConvert(Prop1, "N", stUnits2, stUnits[Code]);
        else if (UnitsCode == 'J')  // Joule-Thompson Coeff
        {
          // Degrees per unit pressure
          double dtemp = 1;
          // Only the English system (code 3) has "F" as its temperature unit. There a kelvin-sized
          // step becomes 1.8 degree steps, while K and C keep a factor of 1.
          if (tUnits[Code] == "R" || tUnits[Code] == "F") dtemp = 1.7999999999999998;  // delta F = 1.8 delta T (K and C)
          double pDenom;
          // pDenom is one kPa expressed in the target pressure unit, so the internal per-kPa
          // coefficient is rescaled to per target unit. If the parse fails, pDenom stays 0 and the
          // double division yields infinity or NaN instead of throwing.
          double.TryParse(UnitConvert(1, "P", "kPa", pUnits[Code]).ToString(), out pDenom);
          // For each kPa of pressure increase
          return xval * dtemp / pDenom;
        }
        else
          return Prop1;  // Units unrecognized, return unchanged
      }
      else
      // This is for 2-property calls.
      {
        // The input path. Prop1 and Prop2 are rewritten in the caller's variables through ref. A
        // null argument is skipped, so a caller can convert just one of the two.
        if (Prop1 != null)
        {
          if (InpCode2 == 'T') // Temperature
            Prop1 = UnitConvert(Prop1, "T", tUnits[Code], tUnits2);

          if (InpCode2 == 'A') // Ambient Temperature
            Prop1 = UnitConvert(Prop1, "T", taUnits[Code], taUnits2);

          if (InpCode2 == 'P') // Pressure
            Prop1 = UnitConvert(Prop1, "P", pUnits[Code], pUnits2);

          if (InpCode2 == 'D') // Density
            Prop1 = UnitConvert(Prop1, "D", dUnits[Code], dUnits2);

          if (InpCode2 == 'V') // Specific Volume
            Prop1 = UnitConvert(Prop1, "D", vUnits[Code], vUnits2);

          if (InpCode2 == 'H' || InpCode2 == 'E') // Enthalpy or Energy
            Prop1 = UnitConvert(Prop1, "H", hUnits[Code], hUnits2);

          if (InpCode2 == 'S') // Specific entropy
            Prop1 = UnitConvert(Prop1, "S", sUnits[Code], sUnits2);

          if (InpCode2 == 'W') // Sonic velocity
            Prop1 = UnitConvert(Prop1, "W", wUnits[Code], wUnits2);

          if (InpCode2 == 'U') // Viscosity
            Prop1 = UnitConvert(Prop1, "U", visUnits[Code], visUnits2);

          if (InpCode2 == 'K') // Thermal conductivity
            Prop1 = UnitConvert(Prop1, "K", tcxUnits[Code], tcxUnits2);

          if (InpCode2 == 'N') // Surface tension
            Prop1 = UnitConvert(Prop1, "N", stUnits[Code], stUnits2);
        }
        // The second letter here picks the quantity for Prop2. In the output path above, the same
        // letter picks the single result.
        if (Prop2 != null)
        {

          if (UnitsCode == 'T') // Temperature
            Prop2 = UnitConvert(Prop2, "T", tUnits[Code], tUnits2);

          if (UnitsCode == 'A') // Ambient Temperature
            Prop2 = UnitConvert(Prop2, "T", taUnits[Code], taUnits2);

          if (UnitsCode == 'P') // Pressure
            Prop2 = UnitConvert(Prop2, "P", pUnits[Code], pUnits2);

          if (UnitsCode == 'D') // Density
            Prop2 = UnitConvert(Prop2, "D", dUnits[Code], dUnits2);

          if (UnitsCode == 'V') // Specific Volume
            Prop2 = UnitConvert(Prop2, "D", vUnits[Code], vUnits2);

          if (UnitsCode == 'H' || UnitsCode == 'E') // Enthalpy or Energy
            Prop2 = UnitConvert(Prop2, "H", hUnits[Code], hUnits2);

          if (UnitsCode == 'S') // Specific entropy
            Prop2 = UnitConvert(Prop2, "S", sUnits[Code], sUnits2);

          if (UnitsCode == 'W') // Sonic velocity
            Prop2 = UnitConvert(Prop2, "W", wUnits[Code], wUnits2);

          if (UnitsCode == 'U') // Viscosity
            Prop2 = UnitConvert(Prop2, "U", visUnits[Code], visUnits2);

          if (UnitsCode == 'K') // Thermal conductivity
            Prop2 = UnitConvert(Prop2, "K", tcxUnits[Code], tcxUnits2);

          if (UnitsCode == 'N') // Surface tension
            Prop2 = UnitConvert(Prop2, "N", stUnits[Code], stUnits2);

        }
        // An empty string means the inputs were converted. Callers tell this apart from an error
        // text returned at the top.
        return "";
      }

    } // ConvertUnits

    /// <summary>
    /// Boxes a single double and passes null for Prop2. With a '-' code this returns the converted
    /// result, while any other code only touches the boxed local copy and returns "".
    /// </summary>
    private object ConvertUnits(string InpCode, string strUnits, double Prop1)
    {
      // Another version with one double and no string output
      object a = Prop1;
      object b = null;
      return ConvertUnits(InpCode, strUnits, ref a, ref b);
    }

    #endregion

    #region REFPROP Calls

    //////////////////////////////////////////////////////////
    ///  Calls.
    /// 

    public void tdpNIST_p(ref TdpVars tp)
    {
      // Setup
      int MolarFlag = 1;
      // Pressure-driven saturation for the tp record. The bubble point at tp.p fills tb, the
      // liquid density and the liquid-side properties. When bubbleflag is set, a dew-point solve
      // supplies t and the vapor density; otherwise t equals tb. Vapor properties and v are then
      // taken at that state.
      int herrl = 255;
      double qsat = 0.0;
      double dvap = 0.0, pcalc = 0.0;
      double eliq = 0.0, evap = 0.0, hjtliq = 0.0, hjtvap = 0.0;
      // Conversions
      p = Units.mpa_kpa(tp.p);  // Convert incoming pressure
      // bubblepoint at p
      satpdll(ref p, tp.x, ref MolarFlag, ref tp.tb, ref tp.ldensity, ref dvap, xliq, xvap, ref ierr, herr, herrl);
      // Only a non-zero ierr copies the error text. The liquid properties below are still computed
      // from whatever satpdll returned.
      if (ierr != 0) herrstr = new string(herr);
      // Saturated liquid properties
      thermdll(ref tp.tb, ref tp.ldensity, xliq, ref pcalc, ref eliq, ref tp.hf, ref tp.sf, ref tp.cvf, ref tp.cpf, ref tp.vosf, ref hjtliq);
      // need dewpoint p
      if (bubbleflag)  // Bubble point calc
      {
        // Flag 2 asks satpdll for the dew side. The liquid density it returns goes to qsat and is
        // not used.
        MolarFlag = 2;
        // This call also refreshes xvap, which the vapor thermdll call below needs as the vapor
        // composition.
        satpdll(ref p, tp.x, ref MolarFlag, ref tp.t, ref qsat, ref dvap, xliq, xvap, ref ierr, herr, herrl);
        if (ierr != 0) herrstr = new string(herr);
      }
      else  // dew point calc
        tp.t = tp.tb;

      // When bubbleflag is false, dvap and xvap still hold the values from the bubble-point call,
      // which are the vapor side at the same temperature.
      thermdll(ref tp.t, ref dvap, xvap, ref pcalc, ref evap, ref tp.hg, ref tp.sg, ref tp.cv, ref tp.cp, ref tp.vos, ref hjtvap);
      // v is the reciprocal of the vapor density, so a zero density gives infinity, not an
      // exception.
      tp.v = 1.0 / dvap;
    } // p/NIST

    /// <summary>
    /// Temperature-driven counterpart of tdpNIST_p: the bubble pressure pb and the liquid
    /// properties come from tp.t, and p comes from the dew point when bubbleflag is set. The
    /// pressures arrive in internal units and are converted back only at the end.
    /// </summary>
    public void tdpNIST_t(ref TdpVars tp)
    {
      // Setup
      int MolarFlag = 1;
      int herrl = 255;
      double qsat = 0;
      double dvap = 0, pcalc = 0;
      double eliq = 0, evap = 0, hjtliq = 0, hjtvap = 0;

      sattdll(ref tp.t, tp.x, ref MolarFlag, ref tp.pb, ref tp.ldensity, ref dvap, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      // Saturated liquid properties
      thermdll(ref tp.t, ref tp.ldensity, xliq, ref pcalc, ref eliq, ref tp.hf, ref tp.sf, ref tp.cvf, ref tp.cpf, ref tp.vosf, ref hjtliq);
      if (bubbleflag)
      {  // need dewpoint p
        MolarFlag = 2;
        sattdll(ref tp.t, tp.x, ref MolarFlag, ref tp.p, ref qsat, ref dvap, xliq, xvap, ref ierr, herr, herrl);
        if (ierr != 0) herrstr = new string(herr);
      }
      else
        tp.p = tp.pb;

      thermdll(ref tp.t, ref dvap, xvap, ref pcalc, ref evap, ref tp.hg, ref tp.sg, ref tp.cv, ref tp.cp, ref tp.vos, ref hjtvap);
      tp.v = 1.0 / dvap;
      // These conversions must stay after every solver call, because the solver calls expect the
      // pressures in internal units.
      tp.p = Units.kpa_mpa(tp.p);
      tp.pb = Units.kpa_mpa(tp.pb);
    } // t/NIST

    /// <summary>
    /// Single temperature/pressure flash. The bulk density stays in the local rho, and the liquid
    /// density, the vapor density, q, e and the vapor-named energy fields come straight from
    /// tpflshdll. v is set from the vapor density whatever the phase.
    /// </summary>
    public void tdpNIST_pt(ref TdpVars tp)
    {
      // Setup
      int herrl = 255;
      double dvap = 0, rho = 0;

      // Conversions
      p = Units.mpa_kpa(tp.p);  // Convert incoming pressure
      tpflshdll(ref tp.t, ref p, tp.x, ref rho, ref tp.ldensity, ref dvap, xliq, xvap, ref q, ref e, ref tp.hg, ref tp.sg, ref tp.cv, ref tp.cp, ref tp.vos, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      tp.v = 1.0 / dvap;
    } // p/t NIST

    /// <summary>
    /// Viscosity at saturation for a given pressure. The liquid viscosity is taken at the bubble
    /// point and the vapor viscosity at the dew point (or the bubble temperature when bubbleflag is
    /// false). Both are divided by CJ, and muvkm is zeroed.
    /// </summary>
    public void tppNIST_p(ref TdpVars tp)
    {
      // Setup
      int MolarFlag = 1;
      int herrl = 255;
      double qsat = 0;
      double dvap = 0, muv = 0;
      // Conversions
      p = Units.mpa_kpa(tp.p);  // Convert incoming pressure
      satpdll(ref p, tp.x, ref MolarFlag, ref tp.tb, ref tp.ldensity, ref dvap, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      // trnprpdll writes its second output into the local muv, which is never read. Only tp.mul is
      // kept from this call.
      trnprpdll(ref tp.tb, ref tp.ldensity, xliq, ref tp.mul, ref muv, ref ierr, herr, herrl);
      // need dewpoint p for temperature at bubble pressure
      if (bubbleflag)  // Bubble point calc
      {
        MolarFlag = 2;
        satpdll(ref p, tp.x, ref MolarFlag, ref tp.t, ref qsat, ref dvap, xliq, xvap, ref ierr, herr, herrl);
        if (ierr != 0) herrstr = new string(herr);
      }
      else  // dew point calc
        tp.t = tp.tb;
      // Uses the vapor density and xvap from whichever saturation call ran last, in the same way
      // as the thermodynamic version.
      trnprpdll(ref tp.t, ref dvap, xvap, ref tp.muv, ref muv, ref ierr, herr, herrl);
      tp.v = 1.0 / dvap;
      tp.mul = tp.mul / CJ; tp.muv = tp.muv / CJ;
      tp.muvkm = 0; // no calc - thermal conductivity
    } // p/NIST

    /// <summary>
    /// Temperature-driven counterpart of tppNIST_p. The saturation pressures are converted back at
    /// the end, and the viscosities are scaled by CJ like the pressure version.
    /// </summary>
    public void tppNIST_t(ref TdpVars tp)
    {
      // Setup
      int MolarFlag = 1;
      int herrl = 255;
      double qsat = 0;
      double dvap = 0, muv = 0;
      // Conversions
      sattdll(ref tp.t, tp.x, ref MolarFlag, ref tp.pb, ref tp.ldensity, ref dvap, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      trnprpdll(ref tp.t, ref tp.ldensity, xliq, ref tp.mul, ref muv, ref ierr, herr, herrl);
      if (bubbleflag)  // Bubble point calc
      {
        MolarFlag = 2;
        sattdll(ref tp.t, tp.x, ref MolarFlag, ref tp.p, ref qsat, ref dvap, xliq, xvap, ref ierr, herr, herrl);
        if (ierr != 0) herrstr = new string(herr);
      }
      else  // dew point calc
        tp.p = tp.pb;

      trnprpdll(ref tp.t, ref dvap, xvap, ref tp.muv, ref muv, ref ierr, herr, herrl);
      tp.v = 1.0 / dvap;
      tp.p = Units.kpa_mpa(tp.p);
      tp.pb = Units.kpa_mpa(tp.pb);
      tp.mul = tp.mul / CJ; tp.muv = tp.muv / CJ;
      tp.muvkm = 0; // no calc - Thermal conductivity
    } // t/NIST

    /// <summary>
    /// Viscosity from a temperature/pressure flash, chosen by the quality q that the flash writes.
    /// q &lt;= 0 uses the liquid state, q &gt;= 1 uses the vapor state, and any value strictly
    /// between gives zero for both viscosities.
    /// </summary>
    public void tppNIST_pt(ref TdpVars tp)
    {
      // Setup
      int herrl = 255;
      double dvap = 0, rho = 0, tcx = 0;

      // Conversions
      p = Units.mpa_kpa(tp.p);  // Convert incoming pressure
      tpflshdll(ref tp.t, ref p, tp.x, ref rho, ref tp.ldensity, ref dvap, xliq, xvap, ref q, ref e, ref tp.hg, ref tp.sg, ref tp.cv, ref tp.cp, ref tp.vos, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      // In the liquid branch tp.v is not assigned here. It keeps whatever value the record already
      // held.
      if (q <= 0.0)
      {
        trnprpdll(ref tp.t, ref tp.ldensity, xliq, ref tp.mul, ref tcx, ref ierr, herr, herrl);
        if (ierr != 0) herrstr = new string(herr);
        tp.muv = 0;
      }
      else if (q >= 1.0)
      {
        trnprpdll(ref tp.t, ref dvap, xvap, ref tp.muv, ref tcx, ref ierr, herr, herrl);
        if (ierr != 0) herrstr = new string(herr);
        tp.v = 1.0 / dvap;
        tp.mul = 0;
      }
      else
        tp.muv = tp.mul = 0;

      // Zeroed viscosities stay zero after this division, provided CJ is non-zero.
      tp.mul = tp.mul / CJ; tp.muv = tp.muv / CJ;
      tp.muvkm = 0; // no calc - Thermal conductivity
    } // p/t NIST


    /// <summary>
    /// Dew-point pressure (flag 2) at t1 for the composition in tdpv.x. The result is left in the
    /// shared field p in internal units and returned after conversion.
    /// </summary>
    public double NISTpvst(double t1)
    {
      int MolarFlag = 2;
      int herrl = 255;
      double rhol = 0, rhov = 0;
      sattdll(ref t1, tdpv.x, ref MolarFlag, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return Units.kpa_mpa(p);
    } // NISTpvst

    /// <summary>
    /// Same as NISTpvst but with flag 1, so it gives the bubble-point pressure.
    /// </summary>
    public double NISTpvstbubble(double t1)
    {
      int MolarFlag = 1;
      int herrl = 255;
      double rhol = 0, rhov = 0;
      sattdll(ref t1, tdpv.x, ref MolarFlag, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return Units.kpa_mpa(p);
    } // NISTpvstbubble

    /// <summary>
    /// Dew-point temperature for pressure p1. The result is stored in the shared field t and
    /// returned without conversion, because temperature keeps the same unit here.
    /// </summary>
    public double NISTtvsp(double p1)
    {
      int MolarFlag = 2;
      int herrl = 255;
      double rhol = 0, rhov = 0;
      p1 = Units.mpa_kpa(p1);
      satpdll(ref p1, tdpv.x, ref MolarFlag, ref t, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return t;
    } // NISTtvsp

    /// <summary>
    /// Bubble-point (flag 1) counterpart of NISTtvsp. It also overwrites the field t.
    /// </summary>
    public double NISTtvspbubble(double p1)
    {
      int MolarFlag = 1;
      int herrl = 255;
      double rhol = 0, rhov = 0;
      p1 = Units.mpa_kpa(p1);
      satpdll(ref p1, tdpv.x, ref MolarFlag, ref t, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return t;
    } // NISTtvspbubble

    /// <summary>
    /// Density from temperature and pressure. Flag 2 asks tprhodll for the vapor-side root, and
    /// IDer 0 leaves it no initial guess to use. Returns the reciprocal as specific volume.
    /// </summary>
    public double NISTvvspt(double p1, double t1)
    {
      int Flag = 2;
      int IDer = 0;
      int herrl = 255;
      double dvap = 0;
      p1 = Units.mpa_kpa(p1);
      tprhodll(ref t1, ref p1, tdpv.x, ref Flag, ref IDer, ref dvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return 1.0 / dvap;
    } // NISTvvspt

    /// <summary>
    /// Liquid density at the bubble point for temperature t1. It also leaves the bubble pressure in
    /// field p.
    /// </summary>
    public double NISTrf(double t1)
    {
      int MolarFlag = 1;
      int herrl = 255;
      double rhol = 0, rhov = 0;
      sattdll(ref t1, tdpv.x, ref MolarFlag, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return rhol;
    } // NISTrf

    /// <summary>
    /// Liquid enthalpy at the bubble point. thermdll writes its computed pressure back into field
    /// p, replacing the saturation pressure.
    /// </summary>
    public double NISTqhf(double t1)
    {
      int MolarFlag = 1;
      int herrl = 255;
      double rhol = 0, rhov = 0, gll = 0, h = 0, s = 0, cv = 0, cp = 0, w = 0, hjt = 0;
      sattdll(ref t1, tdpv.x, ref MolarFlag, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      thermdll(ref t1, ref rhol, xliq, ref p, ref gll, ref h, ref s, ref cv, ref cp, ref w, ref hjt);
      return h;
    } // NISTqhf

    /// <summary>
    /// Heat capacities at a given temperature and specific volume, returned through the cp and cv
    /// refs. v is inverted to a density first, so v = 0 gives an infinite density. Fields p, q and
    /// e are overwritten.
    /// </summary>
    public void NISTcp_tv(double t1, double v, ref double cp, ref double cv)
    {
      int herrl = 255;
      double rhol = 0, rhov = 0;
      double h = 0, s = 0, w = 0;
      double r = 1.0 / v;
      tdflshdll(ref t1, ref r, tdpv.x, ref p, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref h, ref s, ref cv, ref cp, ref w, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
    } // NISTcp_tv

    /// <summary>
    /// Enthalpy from the same temperature/density flash as NISTcp_tv, and with the same side
    /// effects on p, q and e.
    /// </summary>
    public double NISThg_tv(double t1, double v)
    {
      int herrl = 255;
      double rhol = 0, rhov = 0;
      double s = 0, cv = 0, cp = 0, w = 0;
      double r = 1.0 / v;
      double hg = 0;
      tdflshdll(ref t1, ref r, tdpv.x, ref p, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref hg, ref s, ref cv, ref cp, ref w, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return hg;
    } // NISThg_tv

    /// <summary>
    /// Entropy from a temperature/pressure flash. Only the entropy is returned, and q and e are
    /// overwritten as a side effect.
    /// </summary>
    public double NISTsg_pt(double p1, double t1)
    {
      int herrl = 255;
      double rho = 0, rhol = 0, rhov = 0;
      double cp = 0, cv = 0, w = 0, h = 0, sg = 0;
      p1 = Units.mpa_kpa(p1);
      tpflshdll(ref t1, ref p1, tdpv.x, ref rho, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref h, ref sg, ref cv, ref cp, ref w, ref ierr, herr, herrl);
      if (ierr != 0) herrstr = new string(herr);
      return sg;
    } // NISTsg

    /// <summary>
    /// Steps run in a fixed order: set tsc from te, then get the bubble pressure at tc into p, then
    /// flash at tsc and pe to get the entropy sg and vsc. Finally, a pressure/entropy flash at p
    /// with that sg gives ti, vi, cv, cp and pc. Each step uses outputs of the one before.
    /// </summary>
    public void NISTisen_tv()
    {
      // saturation should have been called already
      int flg = 1;
      int er = 255;
      double rho = 0, rhol = 0, rhov = 0;
      double pp = Units.mpa_kpa(PgmData.svar.pe);  // actual pressure
      double hg = 0, cp = 0, cv = 0, w = 0;

      // saturation properties at test temperature
      PgmData.svar.tsc = PgmData.svar.te + 13.888889;
      // p is left in internal units because psflshdll below needs it that way. It is converted
      // only when copied into pc.
      sattdll(ref PgmData.svar.tc, tdpv.x, ref flg, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      // sonic velocity at isentropic
      tpflshdll(ref PgmData.svar.tsc, ref pp, tdpv.x, ref rho, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref hg, ref PgmData.svar.sg, ref cv, ref cp, ref w, ref ierr, herr, er);
      // vsc is computed before ierr is checked, so a failed flash still overwrites it.
      PgmData.svar.vsc = 1.0 / rho;
      if (ierr != 0) herrstr = new string(herr);

      // isentropic properties at pressure
      psflshdll(ref p, ref PgmData.svar.sg, tdpv.x, ref PgmData.svar.ti, ref rho, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref hg, ref PgmData.svar.cv, ref PgmData.svar.cp, ref w, ref ierr, herr, er);
      // psflshdll receives p by ref, so pc records the pressure as it stands after that call.
      PgmData.svar.pc = Units.kpa_mpa(p);
      PgmData.svar.vi = 1.0 / rho;
      if (ierr != 0) herrstr = new string(herr);

    } // NISTisen_tv

    /// <summary>
    /// Same sequence as NISTisen_tv but tsc is not recomputed. It reuses the tsc already stored in
    /// PgmData.svar, which must be set before this call.
    /// </summary>
    public void NISTisen_tv1()
    {
      // one loop calc done
      int flg = 1;
      int er = 255;
      double rho = 0, rhol = 0, rhov = 0;
      double pp = Units.mpa_kpa(PgmData.svar.pe); // actual pressure
      double hg = 0, cp = 0, cv = 0, w = 0;
      // saturation properties at test temperature
      sattdll(ref PgmData.svar.tc, tdpv.x, ref flg, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      // sonic velocity at isentropic
      tpflshdll(ref PgmData.svar.tsc, ref pp, tdpv.x, ref rho, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref hg, ref PgmData.svar.sg, ref cv, ref cp, ref w, ref ierr, herr, er);
      PgmData.svar.vsc = 1.0 / rho;
      if (ierr != 0) herrstr = new string(herr);
      // isentropic properties at pressure
      psflshdll(ref p, ref PgmData.svar.sg, tdpv.x, ref PgmData.svar.ti, ref rho, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref hg, ref PgmData.svar.cv, ref PgmData.svar.cp, ref w, ref ierr, herr, er);
      PgmData.svar.pc = Units.kpa_mpa(p);
      PgmData.svar.vi = 1.0 / rho;
      if (ierr != 0) herrstr = new string(herr);
    } // NISTisen_tv1

    /// <summary>
    /// Temperature reached at pressure p1 and entropy sg, from a pressure/entropy flash. The other
    /// outputs stay local, apart from the shared q and e.
    /// </summary>
    public double NISTisen_tv2(double p1, double sg)
    {
      // used only in gensteam
      int er = 255;
      double rho = 0, rhol = 0, rhov = 0, h = 0, cv = 0, cp = 0, w = 0;
      double tc = 0;
      p1 = Units.mpa_kpa(p1);
      psflshdll(ref p1, ref sg, tdpv.x, ref tc, ref rho, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref h, ref cv, ref cp, ref w, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      return tc;
    } // NISTisen_tv2

    /// <summary>
    /// Saturated entropies at svar.te. sf comes from the bubble-point liquid, and sg comes from the
    /// vapor at the dew point when bubbleflag is set, or at the bubble point otherwise.
    /// </summary>
    public void NISTsfsg_sat(ref double sg, ref double sf)
    {
      int flg = 1;
      int er = 255;
      double rhol = 0, rhov = 0, gll = 0, gvv = 0, h = 0, cv = 0, cp = 0, w = 0, hjt = 0;
      // saturation at t - bubble point
      sattdll(ref PgmData.svar.te, tdpv.x, ref flg, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      thermdll(ref PgmData.svar.te, ref rhol, xliq, ref p, ref gll, ref h, ref sf, ref cv, ref cp, ref w, ref hjt);
      if (bubbleflag)
      {
        // saturation at t - dew point
        flg = 2;
        sattdll(ref PgmData.svar.te, tdpv.x, ref flg, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, er);
        if (ierr != 0) herrstr = new string(herr);
      }
      // Without bubbleflag, rhov and xvap are the vapor side from the bubble-point call above.
      thermdll(ref PgmData.svar.te, ref rhov, xvap, ref p, ref gvv, ref h, ref sg, ref cv, ref cp, ref w, ref hjt);
    } // NISTsfsg_sat

    /// <summary>
    /// Pressure-based counterpart of NISTsfsg_sat. The saturation temperature lands in field t, and
    /// the liquid thermdll call writes its pressure into field p.
    /// </summary>
    public void NISTsfsg_sat1(double p1, ref double sg, ref double sf)
    {
      int flg = 1;
      int er = 255;
      double rhol = 0, rhov = 0, gll = 0, gvv = 0, h = 0, cv = 0, cp = 0, w = 0, hjt = 0;
      // saturation at p - bubble point
      p1 = Units.mpa_kpa(p1);
      satpdll(ref p1, tdpv.x, ref flg, ref t, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      thermdll(ref t, ref rhol, xliq, ref p, ref gll, ref h, ref sf, ref cv, ref cp, ref w, ref hjt);
      if (bubbleflag)
      {
        // saturation at p - dew point
        flg = 2;
        satpdll(ref p1, tdpv.x, ref flg, ref t, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, er);
        if (ierr != 0) herrstr = new string(herr);
      }
      // The vapor thermdll call writes its pressure into the local p1, so the field p is not
      // changed by this step.
      thermdll(ref t, ref rhov, xvap, ref p1, ref gvv, ref h, ref sg, ref cv, ref cp, ref w, ref hjt);
    } // NISTsfsg_sat1

    /// <summary>
    /// Two-phase flash at pressure p1 and quality q1. It returns the entropy left in field s, and
    /// also overwrites the fields t, e and h.
    /// </summary>
    public double NISTpqflsh(double p1, double q1)
    {
      int er = 255;
      int MolarFlag = 2;
      double rhol = 0, rhov = 0, cp = 0, cv = 0, gij = 0, w = 0;
      p1 = Units.mpa_kpa(p1);
      pqflshdll(ref p1, ref q1, tdpv.x, ref MolarFlag, ref t, ref gij, ref rhol, ref rhov, xliq, xvap, ref e, ref h, ref s, ref cv, ref cp, ref w, ref ierr, herr, er);
      // Q1 is molar quality
      if (ierr != 0) herrstr = new string(herr);
      return s;
    } // NISTpqflsh

    /// <summary>
    /// Pressure/enthalpy flash that returns entropy. It also updates the fields t, q and e.
    /// </summary>
    public double NISTphflsh(double p1, double hg)
    {
      int er = 255;
      double rho = 0, rhol = 0, rhov = 0, sg = 0;
      double cp = 0, cv = 0, w = 0;
      p1 = Units.mpa_kpa(p1);
      phflshdll(ref p1, ref hg, tdpv.x, ref t, ref rho, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref sg, ref cv, ref cp, ref w, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      return sg;
    } // NISTphflsh


    /// <summary>
    /// Bubble-point liquid density and enthalpy at svar.te. Despite their names, vdensity and vhf
    /// receive the liquid values, and the entropy output goes to the unused gij.
    /// </summary>
    public void NISTtwoph()
    {
      int flg = 1;
      int er = 255;
      double rhov = 0, eliq = 0, gij = 0, cp = 0, cv = 0, w = 0, hjt = 0;
      sattdll(ref PgmData.svar.te, tdpv.x, ref flg, ref p, ref PgmData.svar.vdensity, ref rhov, xliq, xvap, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      thermdll(ref PgmData.svar.te, ref PgmData.svar.vdensity, xliq, ref p, ref eliq, ref PgmData.svar.vhf, ref gij, ref cv, ref cp, ref w, ref hjt);
    } // NISTtwoph

    /// <summary>
    /// Saturation at pressure pm for the caller's refs. mdensity and mhf come from the bubble-point
    /// liquid, and mhg and vm come from the vapor side. When bubbleflag is set, tm is overwritten
    /// with the dew temperature, so on return tm is the dew temperature, otherwise the bubble
    /// temperature.
    /// </summary>
    public void NISTtwoph_p(double pm, ref double tm, ref double vm, ref double mdensity, ref double mhf, ref double mhg)
    {
      int flg = 1;
      int er = 255;
      double rhol = 0, rhov = 0, gll = 0, gvv = 0, cp = 0, cv = 0, w = 0, hjt = 0, ds = 0, pcalc = 0;
      pm = Units.mpa_kpa(pm);
      satpdll(ref pm, tdpv.x, ref flg, ref tm, ref mdensity, ref rhov, xliq, xvap, ref ierr, herr, er);
      if (ierr != 0) herrstr = new string(herr);
      thermdll(ref tm, ref mdensity, xliq, ref pcalc, ref gll, ref mhf, ref ds, ref cv, ref cp, ref w, ref hjt);
      if (bubbleflag)
      {
        flg = 2;
        satpdll(ref pm, tdpv.x, ref flg, ref tm, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, er);
        if (ierr != 0) herrstr = new string(herr);
      }
      thermdll(ref tm, ref rhov, xvap, ref pcalc, ref gvv, ref mhg, ref ds, ref cv, ref cp, ref w, ref hjt);
      // vm is the reciprocal of the vapor density from the last saturation call.
      vm = 1.0 / rhov;
    } // twoph_p
    #endregion
  } // class RefProp

} // namespace Torlalia
