using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Torlalia
{
    public partial class RefProp
    {
        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="a"> First input property, as described by ab </param>
         * <param name="b"> Second input property, as described by ab </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="i"> Flag specifying inputs: (generally 2) 1 - pressure, quality known 2 - temperature, quality known </param>
         * <param name="ab"> Character string describing input state </param>
         * <param name="dmin"> Molar density in moles/liter of minimum liquid </param>
         * <param name="dmax"> Molar density in moles/liter of maximum vapor </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="d"> Overall mixture molar density in mol/L </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Text string containing error message if any </param>
         * <param name="ln1"> Length of ab </param>
         * <param name="ln2"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ABFL1dll(ref double a, ref double b, double[] x, ref int i, [In, Out] char[] ab, [In, Out] ref double dmin, [In, Out] ref double dmax, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double d, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="a"> First input property, as described by ab </param>
         * <param name="b"> Second input property, as described by ab </param>
         * <param name="x1"> Overall (feed) composition (mol fracs) </param>
         * <param name="kq"> Input flag for the quality basis </param>
         * <param name="ksat"> Flag indicating whether saturation properties are supplied </param>
         * <param name="ab"> 2-character string of a and b </param>
         * <param name="tbub"> Bubble temperature </param>
         * <param name="tdew"> Dew temperature </param>
         * <param name="pbub"> Bubble pressure </param>
         * <param name="pdew"> Dew pressure </param>
         * <param name="Dlbub"> Bubble density </param>
         * <param name="Dvdew"> Dew density </param>
         * <param name="ybub"> Vapor phase composition at bubble point </param>
         * <param name="xdew"> Liquid phase composition at dew point </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="D1"> Liquid mole density in mol/L </param>
         * <param name="Dv"> Vapor mole density in mol/L </param>
         * <param name="x"> Liquid composition </param>
         * <param name="y"> Vapor composition </param>
         * <param name="q"> Vapor fraction </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of ab </param>
         * <param name="ln2"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ABFL2dll(ref double a, ref double b, double[] x1, ref int kq, ref int ksat, [In, Out] char[] ab, [In, Out] ref double tbub, [In, Out] ref double tdew, [In, Out] ref double pbub, [In, Out] ref double pdew, [In, Out] ref double Dlbub, [In, Out] ref double Dvdew, [Out] double[] ybub, [Out] double[] xdew, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double D1, [In, Out] ref double Dv, [Out] double[] x, [Out] double[] y, [In, Out] ref double q, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Mole density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="g"> Gibbs free energy in J/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void AGdll(ref double t, ref double d, double[] x, [In, Out] ref double g);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="v"> Third input value </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="cs"> Speed of sound in m/s </param>
         * <param name="ts"> Temperature in K </param>
         * <param name="Ds"> Molar density in mol/L </param>
         * <param name="ps"> Pressure in kPa </param>
         * <param name="ws"> Enthalpy in J/mol </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CCRITdll(ref double t, ref double p, ref double v, double[] x, [In, Out] ref double cs, [In, Out] ref double ts, [In, Out] ref double Ds, [In, Out] ref double ps, [In, Out] ref double ws, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="tc"> Critical temperature in K </param>
         * <param name="pc"> Critical pressure in kPa </param>
         * <param name="dc"> Critical mole density in mol/L </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CRITPdll(double[] x, [In, Out] ref double tc, [In, Out] ref double pc, [In, Out] ref double dc, ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="icomp"> Component number in mixture (used if more than one phase present) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="kph"> Phase flag: 1 = Liquid 2 = Vapor </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="csat"> Saturation heat capacity in J/mol-K </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CSATKdll(ref int icomp, ref double t, ref int kph, [In, Out] ref double p, [In, Out] ref double rho, [In, Out] ref double csat, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="icomp"> Component number in mixture (used if more than one phase present) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="cv2p"> Isochoric heat capacity in the two-phase region in J/mol-K </param>
         * <param name="csat"> Saturation heat capacity in J/mol-K </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CV2PKdll(ref int icomp, ref double t, ref double rho, [In, Out] ref double cv2p, [In, Out] ref double csat, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="cv"> Constant volume heat capacity in J/mol-K </param>
         * <param name="cp"> Constant pressure heat capacity in J/mol-K </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CVCPdll(ref double t, ref double d, double[] x, [In, Out] ref double cv, [In, Out] ref double cp);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="dbt"> Derivative of the second virial coefficient with respect to temperature </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DBDTdll(ref double t, double[] x, [In, Out] ref double dbt);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="b"> Second input property, as described by ab </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="i"> Flag specifying inputs 1 - density, quality known 2 - temperature, quality known </param>
         * <param name="ab"> Character string describing input state </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="D1"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of ab </param>
         * <param name="ln2"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DBFL2dll(ref double d, ref double b, double[] x, ref int i, [In, Out] char[] ab, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double D1, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="dDdP"> Calculated derivative of density with respect to pressure </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DDDPdll(ref double t, ref double rho, double[] x, [In, Out] ref double dDdP);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="dDdT"> Calculated derivative of density with respect to temperature </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DDDTdll(ref double t, ref double rho, double[] x, [In, Out] ref double dDdT);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="Dl"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="h"> Enthalpy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DEFLSHdll(ref double d, ref double e, double[] x, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="dHdT_D"> dH/dT at constant density </param>
         * <param name="dHdT_P"> dH/dT at constant pressure </param>
         * <param name="dHdD_T"> dH/dD at constant temperature </param>
         * <param name="dHdD_P"> dH/dD at constant pressure </param>
         * <param name="dHdP_T"> dH/dP at constant temperature </param>
         * <param name="dHdP_D"> dH/dP at constant density </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DHD1dll(ref double t, ref double rho, double[] x, [In, Out] ref double dHdT_D, [In, Out] ref double dHdT_P, [In, Out] ref double dHdD_T, [In, Out] ref double dHdD_P, [In, Out] ref double dHdP_T, [In, Out] ref double dHdP_D);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="Dl"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DHFLSHdll(ref double d, ref double h, double[] x, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="de"> Mixture dielectric constant [-] </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DIELECdll(ref double t, ref double d, double[] x, [In, Out] ref double de);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="d2PdD2"> Calculated second derivative of pressure with respect to density </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DPDD2dll(ref double t, ref double rho, double[] x, [In, Out] ref double d2PdD2);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="dPdD"> Calculated derivative of pressure with respect to density </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DPDDdll(ref double t, ref double rho, double[] x, [In, Out] ref double dPdD);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="dPdT"> Calculated derivative of pressure with respect to temperature (at constant density) - ie, (dp/dt)rho </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DPDTdll(ref double t, ref double rho, double[] x, [In, Out] ref double dPdT);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="icomp"> Component number in mixture (used if more than one phase present) </param>
         * <param name="kph"> Phase flag: 1 = Liquid 2 = Vapor </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="rho"> Molar density in mol/L </param>
         * <param name="csat"> Saturation heat capacity in J/mol-K </param>
         * <param name="dpdtsat"> [dP/dT&#124;Rho]sat (Old wsat values for bubble point) </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DPTSATKdll(ref int icomp, ref int kph, [In, Out] ref double p, [In, Out] ref double rho, [In, Out] ref double csat, [In, Out] ref double dpdtsat, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="s"> Molar entropy in J/mol-K </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="Dl"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DSFLSHdll(ref double d, ref double s, double[] x, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="h"> Enthalpy in J/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ENTHALdll(ref double t, ref double d, double[] x, [In, Out] ref double h);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="s"> Entropy in J/mol-K </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ENTROdll(ref double t, ref double d, double[] x, [In, Out] ref double s);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="s"> Overall (bulk) molar entropy in J/mol-K </param>
         * <param name="z"> Overall (feed) composition (mol frac) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="d"> Overall (bulk) molar density in mol/L </param>
         * <param name="Dl"> Molar density of liquid in mol/L </param>
         * <param name="Dv"> Molar density of vapor in mol/L </param>
         * <param name="xliq"> Composition of the liquid phase (mol frac) </param>
         * <param name="xvap"> Composition of the vapor phase (mol frac) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Error flag: 0 = successful otherwise something is wrong </param>
         * <param name="herr"> Error string </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ESFLSHdll(ref double e, ref double s, double[] z, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double d, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double h, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="f"> Fugacity of mixture </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void FGCTYdll(ref double t, ref double d, double[] x, [In, Out] ref double f);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="f"> Supercompressibility factor Fpv </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void FPVdll(ref double t, ref double d, ref double p, double[] x, [In, Out] ref double f);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="nc"> Number of components in the mixture </param>
         * <param name="iflag"> iflag gets set to 1 if component(s) were not in the GERG-2004 database, otherwise 0 </param>
         * <param name="ierr"> Error flag: 0 = No problems </param>
         * <param name="herr"> Error string </param>
         * <param name="ln1"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void GERG04dll(ref int nc, [In, Out] ref int iflag, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="hmodij"> Mixing model for binary pair (GERG, NRUL, KUNZ, LJ1) </param>
         * <param name="fij"> Value of the adjustable parameter for the mixing model for binary pair </param>
         * <param name="hfij"> Copy of the coefficients for the model (only used for the user specified model) </param>
         * <param name="hmxrul"> Mixing model used if ksi=3 (NRUL, KUNZ, LJ1) </param>
         * <param name="ln1"> Length of hmodij </param>
         * <param name="ln2"> Length of hfij </param>
         * <param name="ln3"> Length of hmxrul </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void GETFIJdll(char[] hmodij, [In, Out] ref double fij, [In, Out] char[] hfij, [In, Out] char[] hmxrul, int ln1, int ln2, int ln3);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="icomp"> Index of the first component in the BIP (as entered in setup) </param>
         * <param name="jcomp"> Index of the second component in the BIP (as entered in setup) </param>
         * <param name="hmodij"> Mixing model for binary pair (GERG, NRUL, KUNZ, LJ1) </param>
         * <param name="fij"> Value of the adjustable parameter for the mixing model for binary pair </param>
         * <param name="hfmix"> Mixing rule for binary pair (RST, RST-XI, T, T-XI, T-YI, T-DE)</param>
		 * <param name="hfij"> Copy of the coefficients for the model (only used for the user specified model) </param>
         * <param name="hbinp"> File of additional coefficients </param>
         * <param name="hmxrul"> Mixing model used if ksi=3 (NRUL, KUNZ, LJ1) </param>
         * <param name="ln1"> Length of hmodij </param>
         * <param name="ln2"> Length of hfmix </param>
		 * <param name="ln3"> Length of hfij </param>
         * <param name="ln4"> Length of hbinp </param>
         * <param name="ln5"> Length of hmxrul </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void GETKTVdll(ref int icomp, ref int jcomp, char[] hmodij, [In, Out] ref double fij, [In, Out] char[] hfmix, [In, Out] char[] hfij, [In, Out] char[] hbinp, [In, Out] char[] hmxrul, int ln1, int ln2, int ln3, int ln4, int ln5);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="s"> Overall (bulk) molar entropy in J/mol-K </param>
         * <param name="z"> Overall (feed) composition (mol frac) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="d"> Overall (bulk) molar density in mol/L </param>
         * <param name="Dl"> Molar density of liquid in mol/L </param>
         * <param name="Dv"> Molar density of vapor in mol/L </param>
         * <param name="xliq"> Composition of the liquid phase (mol frac) </param>
         * <param name="xvap"> Composition of the vapor phase (mol frac) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Error flag: 0 = successful otherwise something is wrong </param>
         * <param name="herr"> Error string </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void HSFLSHdll(ref double h, ref double s, double[] z, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double d, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="icomp"> Component number in mixture given in call to setup  (if only 1 component in revised calculation, give it=1) </param>
         * <param name="wmm"> Molecular weight in g/mol </param>
         * <param name="ttrp"> Triple point temperature in K </param>
         * <param name="tnbpt"> Normal boiling point temperature in K </param>
         * <param name="tc"> Critical temperature in K </param>
         * <param name="pc"> Critical pressure in kPa </param>
         * <param name="dc"> Critical molar density in mol/L </param>
         * <param name="Zc"> Compressibility factor at the critical point </param>
         * <param name="acf"> Acentric factor </param>
         * <param name="dip"> Dipole moment in debye </param>
         * <param name="Rgas"> Gas constant in J/mol-K </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void INFOdll(ref int icomp, [In, Out] ref double wmm, [In, Out] ref double ttrp, [In, Out] ref double tnbpt, [In, Out] ref double tc, [In, Out] ref double pc, [In, Out] ref double dc, [In, Out] ref double Zc, [In, Out] ref double acf, [In, Out] ref double dip, [In, Out] ref double Rgas);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="htyp"> Type of model to check the limits of </param>
         * <param name="icomp"> Component number in mixture (used if more than one phase present) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="tmin"> Minimum temperature in K for which an equation of state is active </param>
         * <param name="tmax"> Maximum temperature in K for which an equation of state is active </param>
         * <param name="dmax"> Maximum density in mol/L </param>
         * <param name="pmax"> Maximum pressure in kPa </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of htyp </param>
         * <param name="ln2"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void LIMITKdll(string htyp, ref int icomp, ref double t, ref double d, ref double p, [In, Out] ref double tmin, [In, Out] ref double tmax, [In, Out] ref double dmax, [In, Out] ref double pmax, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="htyp"> Type of model to check the limits of </param>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="tmin"> Minimum temperature in K for which an equation of state is active </param>
         * <param name="tmax"> Maximum temperature in K for which an equation of state is active </param>
         * <param name="dmax"> Maximum density in mol/L </param>
         * <param name="pmax"> Maximum pressure in kPa </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of htyp </param>
         * <param name="ln2"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void LIMITXdll(string htyp, ref double t, ref double d, ref double p, double[] x, [In, Out] ref double tmin, [In, Out] ref double tmax, [In, Out] ref double dmax, [In, Out] ref double pmax, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="t"> Melting temperature in K </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void MELTPdll(ref double p, double[] x, [In, Out] ref double t, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="p"> Melting pressure in kPa </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void MELTTdll(ref double t, double[] x, [In, Out] ref double p, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="p1"> First melting pressure of water in kPa </param>
         * <param name="p2"> Second melting pressure of water in kPa </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void MLTH2Odll(ref double t, [In, Out] ref double p1, [In, Out] ref double p2);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="Dl"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void PDFLSHdll(ref double p, ref double d, double[] x, [In, Out] ref double t, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="Dl"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void PEFLSHdll(ref double p, ref double e, double[] x, [In, Out] ref double t, [In, Out] ref double d, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
		 * <param name="d"> Overall molar density in mol/L </param>
		 * <param name="Dl"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="q"> Vapor quality </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void PHFLSHdll(ref double p, ref double h, double[] x, [In, Out] ref double t, [In, Out] ref double d, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="q"> Vapor quality, on the basis given by kq </param>
         * <param name="x"> Mixture composition (mol fracs) </param>
         * <param name="kq"> Flag specifying units for vapor quality kq = 1 quality on MOLE basis (moles vapor/total moles) kq = 2 quality on MASS basis (mass vapor/total mass) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="Dl"> Liquid-phase molar density (in mol/L) </param>
         * <param name="Dv"> Vapor-phase molar density (in mol/L) </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void PQFLSHdll(ref double p, ref double q, double[] x, ref int kq, [In, Out] ref double t, [In, Out] ref double d, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="i"> Preos - Peng-Robinson option Default = 0 for alpha. </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void PREOSdll(ref int i);

        /* <summary> Function to delegate calls to RefProp library </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="d"> Molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="p"> Pressure, kPa </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void PRESSdll(ref double t, ref double d, double[] x, [In, Out] ref double p);
    }
}
