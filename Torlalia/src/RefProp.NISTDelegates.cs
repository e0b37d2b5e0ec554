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
        public delegate void DPTSATKdll(ref int icomp, ref double t, ref int kph, [In, Out] ref double p, [In, Out] ref double rho, [In, Out] ref double csat, [In, Out] ref double dpdtsat, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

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

        /* <summary> Flash calculation given pressure and entropy </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="z"> Overall (bulk) composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="D"> Overall molar density in mol/L </param>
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
        public delegate void PSFLSHdll(ref double p, ref double s, double[] z, [In, Out] ref double t, [In, Out] ref double D, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Converts a molar quality and phase compositions to a mass basis </summary>
         * <param name="qmol"> Vapor quality on a molar basis </param>
         * <param name="xl"> Liquid composition (mol fracs) </param>
         * <param name="xv"> Vapor composition (mol fracs) </param>
         * <param name="qkg"> Vapor quality on a mass basis </param>
         * <param name="xlkg"> Liquid composition (mass fracs) </param>
         * <param name="xvkg"> Vapor composition (mass fracs) </param>
         * <param name="wliq"> Molar mass of the liquid phase in g/mol </param>
         * <param name="wvap"> Molar mass of the vapor phase in g/mol </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void QMASSdll(ref double qmol, double[] xl, double[] xv, [In, Out] ref double qkg, [Out] double[] xlkg, [Out] double[] xvkg, [In, Out] ref double wliq, [In, Out] ref double wvap, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Converts a mass quality and phase compositions to a molar basis </summary>
         * <param name="qkg"> Vapor quality on a mass basis </param>
         * <param name="xlkg"> Liquid composition (mass fracs) </param>
         * <param name="xvkg"> Vapor composition (mass fracs) </param>
         * <param name="qmol"> Vapor quality on a molar basis </param>
         * <param name="xl"> Liquid composition (mol fracs) </param>
         * <param name="xv"> Vapor composition (mol fracs) </param>
         * <param name="wliq"> Molar mass of the liquid phase in g/mol </param>
         * <param name="wvap"> Molar mass of the vapor phase in g/mol </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void QMOLEdll(ref double qkg, double[] xlkg, double[] xvkg, [In, Out] ref double qmol, [Out] double[] xl, [Out] double[] xv, [In, Out] ref double wliq, [In, Out] ref double wvap, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Saturation state given density </summary>
         * <param name="d"> Overall molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="kph"> Phase flag: 1 = liquid (bubble point) 2 = vapor (dew point) </param>
         * <param name="kr"> Phase flag: 1 = root with the lower density 2 = root with the higher density </param>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="rhol"> Liquid molar density in mol/L </param>
         * <param name="rhov"> Vapor molar density in mol/L </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SATDdll(ref double d, double[] x, ref int kph, [In, Out] ref int kr, [In, Out] ref double t, [In, Out] ref double p, [In, Out] ref double rhol, [In, Out] ref double rhov, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Saturation state given internal energy </summary>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="kph"> Phase flag: 1 = liquid (bubble point) 2 = vapor (dew point) </param>
         * <param name="nroot"> Number of roots found </param>
         * <param name="k1"> Phase of the first root </param>
         * <param name="t1"> Temperature of the first root in K </param>
         * <param name="p1"> Pressure of the first root in kPa </param>
         * <param name="d1"> Density of the first root in mol/L </param>
         * <param name="k2"> Phase of the second root </param>
         * <param name="t2"> Temperature of the second root in K </param>
         * <param name="p2"> Pressure of the second root in kPa </param>
         * <param name="d2"> Density of the second root in mol/L </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SATEdll(ref double e, double[] x, ref int kph, [In, Out] ref int nroot, [In, Out] ref int k1, [In, Out] ref double t1, [In, Out] ref double p1, [In, Out] ref double d1, [In, Out] ref int k2, [In, Out] ref double t2, [In, Out] ref double p2, [In, Out] ref double d2, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Saturation state given enthalpy </summary>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="kph"> Phase flag: 1 = liquid (bubble point) 2 = vapor (dew point) </param>
         * <param name="nroot"> Number of roots found </param>
         * <param name="k1"> Phase of the first root </param>
         * <param name="t1"> Temperature of the first root in K </param>
         * <param name="p1"> Pressure of the first root in kPa </param>
         * <param name="d1"> Density of the first root in mol/L </param>
         * <param name="k2"> Phase of the second root </param>
         * <param name="t2"> Temperature of the second root in K </param>
         * <param name="p2"> Pressure of the second root in kPa </param>
         * <param name="d2"> Density of the second root in mol/L </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SATHdll(ref double h, double[] x, ref int kph, [In, Out] ref int nroot, [In, Out] ref int k1, [In, Out] ref double t1, [In, Out] ref double p1, [In, Out] ref double d1, [In, Out] ref int k2, [In, Out] ref double t2, [In, Out] ref double p2, [In, Out] ref double d2, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Saturation state given pressure </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="kph"> Phase flag: 1 = liquid (bubble point) 2 = vapor (dew point) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="rhol"> Liquid molar density in mol/L </param>
         * <param name="rhov"> Vapor molar density in mol/L </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SATPdll(ref double p, double[] x, ref int kph, [In, Out] ref double t, [In, Out] ref double rhol, [In, Out] ref double rhov, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Saturation state given entropy </summary>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="kph"> Phase flag: 1 = liquid (bubble point) 2 = vapor (dew point) </param>
         * <param name="nroot"> Number of roots found </param>
         * <param name="k1"> Phase of the first root </param>
         * <param name="t1"> Temperature of the first root in K </param>
         * <param name="p1"> Pressure of the first root in kPa </param>
         * <param name="d1"> Density of the first root in mol/L </param>
         * <param name="k2"> Phase of the second root </param>
         * <param name="t2"> Temperature of the second root in K </param>
         * <param name="p2"> Pressure of the second root in kPa </param>
         * <param name="d2"> Density of the second root in mol/L </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SATSdll(ref double s, double[] x, ref int kph, [In, Out] ref int nroot, [In, Out] ref int k1, [In, Out] ref double t1, [In, Out] ref double p1, [In, Out] ref double d1, [In, Out] ref int k2, [In, Out] ref double t2, [In, Out] ref double p2, [In, Out] ref double d2, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Saturation state given temperature </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="kph"> Phase flag: 1 = liquid (bubble point) 2 = vapor (dew point) </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="rhol"> Liquid molar density in mol/L </param>
         * <param name="rhov"> Vapor molar density in mol/L </param>
         * <param name="xliq"> Liquid-phase composition (mol fracs) </param>
         * <param name="xvap"> Vapor-phase composition (mol fracs) </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SATTdll(ref double t, double[] x, ref int kph, [In, Out] ref double p, [In, Out] ref double rhol, [In, Out] ref double rhov, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Switches to the AGA8 model </summary>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SETAGAdll([In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Sets the mixing rule and parameters of a binary pair </summary>
         * <param name="icomp"> Index of the first component (as entered in setup) </param>
         * <param name="jcomp"> Index of the second component (as entered in setup) </param>
         * <param name="hmodij"> Mixing rule for the binary pair </param>
         * <param name="fij"> Binary mixture parameters </param>
         * <param name="hfmix"> Mixture coefficient file name </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of the first string argument </param>
         * <param name="ln2"> Length of the second string argument </param>
         * <param name="ln3"> Length of the third string argument </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SETKTVdll(ref int icomp, ref int jcomp, char[] hmodij, double[] fij, char[] hfmix, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2, int ln3);

        /* <summary> Sets up a predefined mixture from a mixture file </summary>
         * <param name="hmxnme"> Mixture file name (*.MIX) </param>
         * <param name="hfmix"> Mixture coefficient file name </param>
         * <param name="hrf"> Reference state for thermodynamic calculations </param>
         * <param name="nc"> Number of components </param>
         * <param name="hfiles"> Component file names read from the mixture file </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of the first string argument </param>
         * <param name="ln2"> Length of the second string argument </param>
         * <param name="ln3"> Length of the third string argument </param>
         * <param name="ln4"> Length of the fourth string argument </param>
         * <param name="ln5"> Length of the fifth string argument </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SETMIXdll(char[] hmxnme, char[] hfmix, char[] hrf, [In, Out] ref int nc, [In, Out] char[] hfiles, [Out] double[] x, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2, int ln3, int ln4, int ln5);

        /* <summary> Sets the models used by SETUP </summary>
         * <param name="nc"> Number of components </param>
         * <param name="htype"> Model type to change </param>
         * <param name="hmix"> Mixture model </param>
         * <param name="hcomp"> Component model </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of the first string argument </param>
         * <param name="ln2"> Length of the second string argument </param>
         * <param name="ln3"> Length of the third string argument </param>
         * <param name="ln4"> Length of the fourth string argument </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SETMODdll(ref int nc, char[] htype, char[] hmix, char[] hcomp, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2, int ln3, int ln4);

        /* <summary> Sets the reference state of enthalpy and entropy </summary>
         * <param name="hrf"> Reference state for thermodynamic calculations </param>
         * <param name="ixflag"> Composition flag for a mixture reference state </param>
         * <param name="x0"> Composition of the reference state </param>
         * <param name="h0"> Reference enthalpy in J/mol </param>
         * <param name="s0"> Reference entropy in J/mol-K </param>
         * <param name="t0"> Reference temperature in K </param>
         * <param name="p0"> Reference pressure in kPa </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of the first string argument </param>
         * <param name="ln2"> Length of the second string argument </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SETREFdll(char[] hrf, ref int ixflag, double[] x0, [In, Out] ref double h0, [In, Out] ref double s0, [In, Out] ref double t0, [In, Out] ref double p0, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2);

        /* <summary> Loads the fluid files and initialises the models </summary>
         * <param name="nc"> Number of components </param>
         * <param name="hfld"> Fluid file names, separated by | </param>
         * <param name="hfmix"> Mixture coefficient file name </param>
         * <param name="hrf"> Reference state for thermodynamic calculations </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln1"> Length of the first string argument </param>
         * <param name="ln2"> Length of the second string argument </param>
         * <param name="ln3"> Length of the third string argument </param>
         * <param name="ln4"> Length of the fourth string argument </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SETUPdll(ref int nc, char[] hfld, char[] hfmix, char[] hrf, [In, Out] ref int ierr, [In, Out] char[] herr, int ln1, int ln2, int ln3, int ln4);

        /* <summary> Sublimation temperature given pressure </summary>
         * <param name="p"> Pressure in kPa </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="t"> Temperature in K </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SUBLPdll(ref double p, double[] x, [In, Out] ref double t, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Sublimation pressure given temperature </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SUBLTdll(ref double t, double[] x, [In, Out] ref double p, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Surface tension given temperature and liquid density </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rhol"> Liquid molar density in mol/L </param>
         * <param name="xl"> Liquid composition (mol fracs) </param>
         * <param name="sigma"> Surface tension in N/m </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SURFTdll(ref double t, ref double rhol, double[] xl, [In, Out] ref double sigma, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Surface tension of a mixture given both phases </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="rhol"> Liquid molar density in mol/L </param>
         * <param name="rhov"> Vapor molar density in mol/L </param>
         * <param name="xl"> Liquid composition (mol fracs) </param>
         * <param name="xv"> Vapor composition (mol fracs) </param>
         * <param name="sigma"> Surface tension in N/m </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void SURTENdll(ref double t, ref double rhol, ref double rhov, double[] xl, double[] xv, [In, Out] ref double sigma, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Flash calculation given temperature and density </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="D"> Overall molar density in mol/L </param>
         * <param name="z"> Overall (bulk) composition (mol fracs) </param>
         * <param name="p"> Pressure in kPa </param>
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
        public delegate void TDFLSHdll(ref double t, ref double D, double[] z, [In, Out] ref double p, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Flash calculation given temperature and internal energy </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="z"> Overall (bulk) composition (mol fracs) </param>
         * <param name="kr"> Phase flag: 1 = root with the lower density 2 = root with the higher density </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="D"> Overall molar density in mol/L </param>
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
        public delegate void TEFLSHdll(ref double t, ref double e, double[] z, ref int kr, [In, Out] ref double p, [In, Out] ref double D, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Thermodynamic properties and Helmholtz and Gibbs energies given temperature and density </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="D"> Overall molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="a"> Helmholtz energy in J/mol </param>
         * <param name="g"> Gibbs free energy in J/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void THERM0dll(ref double t, ref double D, double[] x, [In, Out] ref double p, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref double a, [In, Out] ref double g);

        /* <summary> Thermodynamic properties and their derivatives given temperature and density </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="D"> Overall molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="Z"> Compressibility factor </param>
         * <param name="hjt"> Isenthalpic Joule-Thompson coefficient in K/kPa </param>
         * <param name="A"> Helmholtz energy in J/mol </param>
         * <param name="G"> Gibbs free energy in J/mol </param>
         * <param name="xkappa"> Isothermal compressibility in 1/kPa </param>
         * <param name="beta"> Volume expansivity in 1/K </param>
         * <param name="dPdD"> Derivative dP/dD in kPa-L/mol </param>
         * <param name="d2PdD2"> Derivative d^2P/dD^2 in kPa-(L/mol)^2 </param>
         * <param name="dPdT"> Derivative dP/dT in kPa/K </param>
         * <param name="dDdT"> Derivative dD/dT in mol/(L-K) </param>
         * <param name="dDdP"> Derivative dD/dP in mol/(L-kPa) </param>
         * <param name="spare1"> Spare output </param>
         * <param name="spare2"> Spare output </param>
         * <param name="spare3"> Spare output </param>
         * <param name="spare4"> Spare output </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void THERM2dll(ref double t, ref double D, double[] x, [In, Out] ref double p, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref double Z, [In, Out] ref double hjt, [In, Out] ref double A, [In, Out] ref double G, [In, Out] ref double xkappa, [In, Out] ref double beta, [In, Out] ref double dPdD, [In, Out] ref double d2PdD2, [In, Out] ref double dPdT, [In, Out] ref double dDdT, [In, Out] ref double dDdP, [In, Out] ref double spare1, [In, Out] ref double spare2, [In, Out] ref double spare3, [In, Out] ref double spare4);

        /* <summary> Miscellaneous derived properties given temperature and density </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="D"> Overall molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="xkappa"> Isothermal compressibility in 1/kPa </param>
         * <param name="beta"> Volume expansivity in 1/K </param>
         * <param name="isenk"> Isentropic expansion coefficient </param>
         * <param name="kt"> Isothermal expansion coefficient </param>
         * <param name="betas"> Adiabatic compressibility in 1/kPa </param>
         * <param name="bs"> Adiabatic bulk modulus in kPa </param>
         * <param name="kkt"> Isothermal bulk modulus in kPa </param>
         * <param name="thrott"> Isothermal throttling coefficient in L/mol </param>
         * <param name="pi"> Internal pressure in kPa </param>
         * <param name="spht"> Specific heat input in J/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void THERM3dll(ref double t, ref double D, double[] x, [In, Out] ref double xkappa, [In, Out] ref double beta, [In, Out] ref double isenk, [In, Out] ref double kt, [In, Out] ref double betas, [In, Out] ref double bs, [In, Out] ref double kkt, [In, Out] ref double thrott, [In, Out] ref double pi, [In, Out] ref double spht);

        /* <summary> Thermodynamic properties given temperature and density </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="D"> Overall molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="e"> Molar internal energy in J/mol </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="cv"> Isochoric heat capacity in J/mol-K </param>
         * <param name="cp"> Isobaric heat capacity in J/mol-K </param>
         * <param name="w"> Speed of sound in m/s </param>
         * <param name="hjt"> Isenthalpic Joule-Thompson coefficient in K/kPa </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void THERMdll(ref double t, ref double D, double[] x, [In, Out] ref double p, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref double hjt);

        /* <summary> Flash calculation given temperature and enthalpy </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="h"> Molar enthalpy in J/mol </param>
         * <param name="z"> Overall (bulk) composition (mol fracs) </param>
         * <param name="kr"> Phase flag: 1 = root with the lower density 2 = root with the higher density </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="D"> Overall molar density in mol/L </param>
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
        public delegate void THFLSHdll(ref double t, ref double h, double[] z, ref int kr, [In, Out] ref double p, [In, Out] ref double D, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Flash calculation given temperature and pressure </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="z"> Overall (bulk) composition (mol fracs) </param>
         * <param name="D"> Overall molar density in mol/L </param>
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
        public delegate void TPFLSHdll(ref double t, ref double p, double[] z, [In, Out] ref double D, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Density given temperature and pressure </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="kph"> Phase flag: 1 = liquid (bubble point) 2 = vapor (dew point) </param>
         * <param name="kguess"> Flag: 0 = no initial guess for the density 1 = D holds a first guess </param>
         * <param name="D"> Overall molar density in mol/L </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TPRHOdll(ref double t, ref double p, double[] x, ref int kph, ref int kguess, [In, Out] ref double D, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Flash calculation given temperature and quality </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="q"> Vapor quality </param>
         * <param name="z"> Overall (bulk) composition (mol fracs) </param>
         * <param name="kq"> Flag specifying units for vapor quality kq = 1 quality on MOLE basis kq = 2 quality on MASS basis </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="D"> Overall molar density in mol/L </param>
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
        public delegate void TQFLSHdll(ref double t, ref double q, double[] z, ref int kq, [In, Out] ref double p, [In, Out] ref double D, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double s, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Transport properties given temperature and density </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="D"> Overall molar density in mol/L </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="eta"> Viscosity in uPa-s </param>
         * <param name="tcx"> Thermal conductivity in W/m-K </param>
         * <param name="ierr"> Success flag: 0 = Successful </param>
         * <param name="herr"> Error message if ierr non-zero </param>
         * <param name="ln"> Length of herr </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TRNPRPdll(ref double t, ref double D, double[] x, [In, Out] ref double eta, [In, Out] ref double tcx, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Flash calculation given temperature and entropy </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="s"> Entropy in J/mol-K </param>
         * <param name="z"> Overall (bulk) composition (mol fracs) </param>
         * <param name="kr"> Phase flag: 1 = root with the lower density 2 = root with the higher density </param>
         * <param name="p"> Pressure in kPa </param>
         * <param name="D"> Overall molar density in mol/L </param>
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
        public delegate void TSFLSHdll(ref double t, ref double s, double[] z, ref int kr, [In, Out] ref double p, [In, Out] ref double D, [In, Out] ref double Dl, [In, Out] ref double Dv, [Out] double[] xliq, [Out] double[] xvap, [In, Out] ref double q, [In, Out] ref double e, [In, Out] ref double h, [In, Out] ref double cv, [In, Out] ref double cp, [In, Out] ref double w, [In, Out] ref int ierr, [In, Out] char[] herr, int ln);

        /* <summary> Second virial coefficient </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="b"> Second virial coefficient in L/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void VIRBdll(ref double t, double[] x, [In, Out] ref double b);

        /* <summary> Third virial coefficient </summary>
         * <param name="t"> Temperature in K </param>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="c"> Third virial coefficient in (L/mol)^2 </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void VIRCdll(ref double t, double[] x, [In, Out] ref double c);

        /* <summary> Molar mass of a composition </summary>
         * <param name="x"> Composition (mol fracs) </param>
         * <param name="wmm"> Molar mass in g/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WMOLdll(double[] x, [In, Out] ref double wmm);

        /* <summary> Converts mole fractions to mass fractions </summary>
         * <param name="xmol"> Composition in mole fractions </param>
         * <param name="xkg"> Composition in mass fractions </param>
         * <param name="wmix"> Molar mass of the mixture in g/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void XMASSdll(double[] xmol, [Out] double[] xkg, [In, Out] ref double wmix);

        /* <summary> Converts mass fractions to mole fractions </summary>
         * <param name="xkg"> Composition in mass fractions </param>
         * <param name="xmol"> Composition in mole fractions </param>
         * <param name="wmix"> Molar mass of the mixture in g/mol </param>
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void XMOLEdll(double[] xkg, [Out] double[] xmol, [In, Out] ref double wmix);
    }
}
