/*
 * Declares the late-bound COM surface of the program and the plain data types it passes around.
 * IJalnezaIDispatch lists each callable entry point with a fixed dispatch ID. Refrigerant property
 * lookups return a double, and valve and component selections take every input as a string and
 * return a string. Fluid property queries take and return COM variants, mostly in a two-input and
 * a one-input form. The second namespace block adds three delegate shapes and value-type records
 * for selection data, coefficient sets, state-point properties and a serializable project record.
 * The interface shape must stay stable because COM clients bind to its GUID and dispatch IDs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace Torlalia{
    /// <summary>
    /// InterfaceIsIDispatch exposes these members only through IDispatch, so clients map names to
    /// the DispId values below and call Invoke; the Guid fixes the interface identity for
    /// registration and the type library. Changing the Guid, renumbering a DispId or reusing one
    /// for another member breaks clients holding the old identity or cached IDs, so a new member
    /// needs the next unused number, 104 here.
    /// </summary>
    [ Guid("efe705e0-313b-11de-8c30-0800200c9a66"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IJalnezaIDispatch
    {

        //==============================================================   
       // Refrigerant Properties
        //==============================================================       
        [DispId(1)]
        double RefPropT(string refr, double t, string ptype);
        /// <summary>
        /// Same refrigerant and ptype inputs as RefPropT but keyed on pressure; these three lookups
        /// return a bare double, unlike the selection routines below, which return strings.
        /// </summary>
        [DispId(2)]
        double RefPropP(string refr, double p, string ptype);
        /// <summary>
        /// Takes both pressure and temperature, pressure first, after the refrigerant name.
        /// </summary>
        [DispId(3)]
        double RefPropPT(string refr, double p, double t, string ptype);
        //==============================================================
       // Valve Routines
        //==============================================================            
         [DispId(4)]
        string TEVSelect(string refr, string te, string tc, string tl, string dpdstr, string llpdstr, string vtype,string vncstr, string syscap, string pctload);    
       	
         /// <summary>
         /// Every selection argument is declared string, so numeric inputs cross the COM boundary
         /// as text and any conversion to numbers happens behind this interface.
         /// </summary>
         [DispId (5) ]
        string DistSelect(string refr, string te, string tl, string nc, string tod, string tlen, string non, string syscap, string iconn, string pctload);
		
		[DispId(6)]
        string EPRSelect(string refr, string te, string tcom, string tmin, string ts, string tl, string eprstr, string syscap, string pctload);
		
		/// <summary>
		/// Unlike EPRSelect, the solenoid selections take stdconn and no ts, except SSolSelect
		/// below, which adds ts after te.
		/// </summary>
		[DispId(7)]
        string LSolSelect(string refr, string te, string tl, string solstr, string syscap, string stdconn, string pctload);
		
		[DispId(8 )]
        string SSolSelect(string refr, string te,string ts, string tl, string solstr, string syscap,string stdconn,string pctload);
		
		/// <summary>
		/// Same shape as LSolSelect with tc added after te.
		/// </summary>
		[DispId(9)]
        string DSolSelect(string refr, string te,string tc, string tl, string solstr, string syscap,string stdconn,string pctload);
    //extra functions
		[DispId(10)]
        string TEVSelectHX(string refr, string te, string tc, string tl,string hhxs, string tltev,string dpdstr, string llpdstr, string vtype,string vncstr, string syscap, string pctload);
		
		/// <summary>
		/// Same inputs as DistSelect with hhxs and tltev inserted after tl, so a positional caller
		/// cannot reuse a DistSelect argument list unchanged.
		/// </summary>
		[DispId(11)]
        string DistSelectHX(string refr, string te, string tl, string hhxs, string tltev, string nc, string tod, string tlen, string non, string syscap, string iconn, string pctload);
		
		/// <summary>
		/// Returns a number rather than a selection string and takes no syscap or pctload.
		/// </summary>
		[DispId(12)]
        double EPRRate(string refr,string te,string tcom, string tmin, string ts, string tl, string eprstr);
		
		[DispId(13)]
        string GetUnits();
		
		/// <summary>
		/// Parameter list identical to DistSelect; only its own DispId makes it a separate entry
		/// point, since the arguments cannot tell the two apart.
		/// </summary>
		[DispId(14)]
        string DistNSelect(string refr, string te, string tl, string nc, string tod, string tlen, string non, string syscap, string iconn, string pctload);
		
		/// <summary>
		/// EPRSelect's inputs without tmin.
		/// </summary>
		[DispId(15)]
        string EEPRSelect(string refr, string te, string tcom, string ts, string tl, string eprstr, string syscap, string pctload);
		
		/// <summary>
		/// TEVSelect's inputs without vtype.
		/// </summary>
		[DispId(16)]
        string EEVSelect(string refr, string te, string tc, string tl, string dpdstr, string llpdstr,string vncstr, string syscap, string pctload);
		
		/// <summary>
		/// TEVSelectHX's inputs without vtype.
		/// </summary>
		[DispId(17)]
        string EEVSelectHX(string refr, string te, string tc, string tl,string hhxs, string tltev,string dpdstr, string llpdstr, string vncstr, string syscap, string pctload);
        
        /// <summary>
        /// LLODSelect takes rlvhstr; SLODSelect below drops it and DLODSelect adds tc instead. None
        /// of the three takes pctload.
        /// </summary>
        [DispId(18)]
        string LLODSelect(string refr, string te, string tl, string rlod, string rlelstr, string rlvhstr,string syscap);
        
        [DispId(19)]
        string SLODSelect(string refr, string te, string tl, string rlod, string rlelstr,string syscap);
        
        [DispId(20)]
        string DLODSelect(string refr, string te,string tc, string tl, string rlod, string rlelstr, string syscap);
        
        /// <summary>
        /// Same parameter list as EPRSelect, reached through its own DispId.
        /// </summary>
        [DispId(21)]
        string FCEPRSelect(string refr, string te, string tcom, string tmin, string ts, string tl, string eprstr, string syscap, string pctload);
        /// <summary>
        /// Same parameter list as DSolSelect.
        /// </summary>
        [DispId(22)]
        string ReclSelect(string refr, string te, string tc, string tl, string solstr, string syscap, string stdconn, string pctload);

        [DispId(23)]
        string Version();

        /// <summary>
        /// Takes no arguments; the bool result is its only output to the caller.
        /// </summary>
        [DispId(24)]
        bool	SetNIST();

        /// <summary>
        /// Ends with htype after pctload; DBVSelect's dtype is the only other selection argument
        /// placed after pctload.
        /// </summary>
        [DispId(25)]
        string HPCSelect(string refr, string te, string tc, string tl, string vset, string mamb, string vsize, string syscap, string pctload, string htype);

        //==============================================================   
       // Fluid properties
        //============================================================== 	
        [DispId(26)]
        object Temperature(string FluidName, string InpCode, string strUnits, object Prop1 , object Prop2);
				
				/// <summary>
				/// Each property comes as a pair: a two-input form and a one-input form with a
				/// separate DispId, since IDispatch has no overloading and the ID is what separates
				/// them. Prop1, Prop2 and the result are object, so they travel as VARIANTs and a
				/// script caller may pass numbers or text.
				/// </summary>
				[DispId(27)]
        object Temperature(string FluidName, string InpCode, string strUnits, object Prop1 );
        
        [DispId(28)]
        object Pressure(string FluidName, string InpCode, string strUnits , object Prop1 , object Prop2);
				
				[DispId(29)]
        object Pressure(string FluidName, string InpCode, string strUnits , object Prop1 );
        
        [DispId(30)]
        object Density(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2);
				
				[DispId(31)]
        object Density(string FluidName, string InpCode, string strUnits, object Prop1);
				
				[DispId(32)]
        object CompressibilityFactor(string FluidName, string InpCode, string strUnits , object Prop1 , object Prop2);
				
				[DispId(33)]
        object CompressibilityFactor(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(34)]
        object LiquidDensity(string FluidName, string InpCode, string strUnits , object Prop1 , object Prop2);
				
				[DispId(35)]
        object LiquidDensity(string FluidName, string InpCode, string strUnits , object Prop1 );
        
        [DispId(36)]
        object VaporDensity(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(37)]
        object VaporDensity(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(38)]
        object Volume(string FluidName, string InpCode, string strUnits , object Prop1 , object Prop2);
				
				[DispId(39)]
        object Volume(string FluidName, string InpCode, string strUnits , object Prop1 );
        
        [DispId(40)]
        object Energy(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(41)]
        object Energy(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(42)]
        object Enthalpy(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(43)]
        object Enthalpy(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(44)]
        object Entropy(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(45)]
        object Entropy(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(46)]
        object IsochoricHeatCapacity(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(47)]
        object IsochoricHeatCapacity(string FluidName, string InpCode, string strUnits , object Prop1);
        
        /// <summary>
        /// Cv and IsochoricHeatCapacity carry separate DispIds; nothing in the interface links one
        /// to the other, and the same holds for Cp, Sound, HeatOfVaporization and their
        /// longer-named neighbours.
        /// </summary>
        [DispId(48)]
        object Cv(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(49)]
        object Cv(string FluidName, string InpCode, string strUnits , object Prop1);
        
        /// <summary>
        /// The units parameter is named Units here, not strUnits as everywhere else, so a
        /// late-bound caller passing named arguments must use Units for this pair.
        /// </summary>
        [DispId(50)]
        object IsobaricHeatCapacity(string FluidName, string InpCode, string Units , object Prop1, object Prop2);
				
				[DispId(51)]
        object IsobaricHeatCapacity(string FluidName, string InpCode, string Units , object Prop1);
        
        [DispId(52)]
        object Cp(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(53)]
        object Cp(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(54)]
        object SpeedOfSound(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(55)]
        object SpeedOfSound(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(56)]
        object Sound(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(57)]
        object Sound(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(58)]
        object LatentHeat(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(59)]
        object LatentHeat(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(60)]
        object HeatOfVaporization(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(61)]
        object HeatOfVaporization(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(62)]       
        object JouleThompson(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(63)]
        object JouleThompson(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(64)]
        object IsentropicExpansionCoef(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(65)]
        object IsentropicExpansionCoef(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(66)]
        object IsothermalCompressibility(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(67)]
        object IsothermalCompressibility(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(68)]
        object VolumeExpansivity(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(69)]
        object VolumeExpansivity(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(70)]
        object AdiabaticCompressibility(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(71)]
        object AdiabaticCompressibility(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(72)]
        object AdiabaticBulkModulus(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(73)]
        object AdiabaticBulkModulus(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(74)]
        object IsothermalExpansionCoef(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(75)]
        object IsothermalExpansionCoef(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(76)]
        object IsothermalBulkModulus(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(77)]
        object IsothermalBulkModulus(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(78)]
        object Quality(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(79)]
        object Quality(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(80)]
        object Viscosity(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(81)]
        object Viscosity(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(82)]
        object ThermalConductivity(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(83)]
        object ThermalConductivity(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(84)]
        object Prandtl(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(85)]
        object Prandtl(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(86)]
        object SurfaceTension(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(87)]
        object SurfaceTension(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(88)]
        object DielectricConstant(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(89)]
        object DielectricConstant(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(90)]
        object MolarMass(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(91)]
        object MolarMass(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(92)]
        object EOSMax(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(93)]
        object EOSMax(string FluidName, string InpCode, string strUnits , object Prop1);
        
        [DispId(94)]
        object EOSmin(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2);
				
				[DispId(95)]
        object EOSmin(string FluidName, string InpCode, string strUnits , object Prop1);
        
        /// <summary>
        /// Takes only the fluid name and an int index i, with no state inputs or units.
        /// </summary>
        [DispId(96)]
         object MassFraction(string FluidName, int i);
				
				[DispId(97)]
         object MoleFraction(string FluidName, int i);
				
				/// <summary>
				/// The component index i comes last, after the state inputs; VaporMoleFraction
				/// below follows the same order.
				/// </summary>
				[DispId(98)]
         object LiquidMoleFraction(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2, int i);
				
				[DispId(99)]
         object LiquidMoleFraction(string FluidName, string InpCode, string strUnits , object Prop1, int i);
				
				[DispId(100)]
         object VaporMoleFraction(string FluidName, string InpCode, string strUnits , object Prop1, object Prop2, int i);
				
				[DispId(101)]
        object VaporMoleFraction(string FluidName, string InpCode, string strUnits , object Prop1, int i);   
        
        /// <summary>
        /// td takes the place of te, and pctload comes before syscap, the reverse of every other
        /// selection here, so positional arguments must follow this order.
        /// </summary>
        [DispId(102)]
		    string DBVSelect(string refr, string td, string tc,  string tl, string dbvstr, string pctload, string syscap, string dtype);	

        /// <summary>
        /// EPRSelect's parameter list with tmax in place of tmin.
        /// </summary>
        [DispId(103)]
        string CrankCaseSelect(string refr, string te, string tmax, string tmin, string ts, string tl, string eprstr, string syscap, string pctload);
        
    }
 
}
namespace Torlalia {
    

     /// <summary>
     /// funcrb maps a double to a double; funcchkf and funcchks below return an int for a double or
     /// a string input respectively.
     /// </summary>
     public delegate double funcrb ( double dnum);
    public delegate int funcchkf (double dnum);
    public delegate int funcchks (string s);




   
    /// <summary>
    /// Like every struct below, this is a value type: assignment and passing copy its fields, and
    /// an unassigned instance holds zeros, false and null references.
    /// </summary>
    public struct SolID
    {
        public int solind;
        public int solload;
        /// <summary>
        /// The only double field here; the other two are ints.
        /// </summary>
        public double soldps;
    }

    /// <summary>
    /// Holds three pairs of doubles, s, x and y, each with a 1 and a 2 member.
    /// </summary>
    public struct Eqn2data
    {
        public double vs1;
        public double vs2;
        public double vx1;
        public double vx2;
        public double vy1;
        public double vy2;
    }

    /// <summary>
    /// Same layout as SolID: two int fields followed by one double.
    /// </summary>
    public struct Eprdata
    {
        public int eprind;
        public int eprload;
        public double eprdps;
    }

    /// <summary>
    /// rcoef and csize are arrays, so copying a TEVID copies only the references and both copies
    /// share the same arrays; in a default TEVID both are null.
    /// </summary>
    public struct TEVID
    {
        public string vcstr;
        public int vnum;
        public int vtype;
        public int icoef;
        /// <summary>
        /// Declared float rather than double, so values stored here keep single precision.
        /// </summary>
        public float[] rcoef;
        public int[] csize;
        public string svalve;
    }
    /// <summary>
    /// Nine int fields followed by two float fields.
    /// </summary>
    public struct Results
    {
        public int indt;
        public int indn;
        public int nrate;
        public int inddm;
        public int indvc;
        public int tload;
        public int indcda;
        public int pln;
        public int plt;
        public float npd;
        public float tpd;
    }
    /// <summary>
    /// A start, end and interval for temperature, then the same three for pressure.
    /// </summary>
    public struct RefTDPData
    {
        public double tstart;
        public double tend;
        public double tinterval;
        public double pstart;
        public double pend;
        public double pinterval;
    }
    /// <summary>
    /// Every field is double except x, the only reference-type field; copies of a TdpVars share the
    /// same array, and it is null until assigned.
    /// </summary>
    public struct TdpVars
    {
        public double t;
        public double tb;

        public double p;
        public double pb;
        public double v;
        public double ldensity;
        public double hg;
        public double sg;
        public double hf;
        public double sf;
        public double cv;
        public double cp;
        public double vos;
        public double cvf;
        public double cpf;
        public double vosf;
        public double mul;
        public double muv;
        public double muvkm;
        public double tc;
        public double pc;
        public double vc;
        public double[] x;
    }
    /// <summary>
    /// Every field is double, so a default SysVars is all zeros; several names (tc, pc, vc,
    /// ldensity, hg, hf, sg, cv, cp) also appear in TdpVars, but the two structs are separate types
    /// with no conversion between them.
    /// </summary>
    public struct SysVars
    {
        public  double te;
        public  double pe;
        public  double ve;
        public  double ts;
        public  double tsc;
        public  double vs;
        public  double vsc;
        public  double tc;
        public  double pc;
        public  double vc;
        public  double ti;
        public  double vi;
        public  double td;
        public  double vd;
        public  double th;
        public  double vh;
        public  double tl;
        public  double pl;
        public  double ldensity;
        public  double vdensity;
        public  double hg;
        public  double hf;
        public  double vhf;
        public  double hgh;
        public  double sg;      
        public  double cv;
        public  double cp;
        public  double cvh;
        public  double cph; 
    };
    /// <summary>
    /// The project file: FileUtils writes this struct with BinaryFormatter, which records the field
    /// names, so renaming or removing a field stops older saved files from loading into it.
    /// </summary>
    [Serializable]
    public struct TORLALIAFileData
    {
        /// <summary>
        /// Six bool flags lead the record and default to false in a new instance.
        /// </summary>
        public bool PgmSel;
        public bool NISTcalcs;

        public bool eprflag;
        public bool hussflag;
        public bool intlflag;
        public bool pminamb;
        /// <summary>
        /// Unit selections are held as eight plain ints, one per quantity, and default to zero.
        /// </summary>
        public int tunit;
        public int punit;
        public int lunit;
        public int eunit;
        public int vunit;
        public int hunit;
        public int sunit;
        public int munit;
        /// <summary>
        /// fileversion is a float, so it carries single precision.
        /// </summary>
        public float fileversion;
        /// <summary>
        /// Every remaining field is a string, and several share names with selection parameters
        /// above (refr, dpdstr, llpdstr, vncstr, eprstr, solstr, rlelstr, rlvhstr, dbvstr); in a
        /// newly created record they are null, not empty.
        /// </summary>
        public string refr;
        public string etempstr;
        public string ctempstr;
        public string ltempstr;
        public string hhx;
        public string hhxltempstr;
        public string dpdstr;
        public string llpdstr;
        public string tevtype;
        public string vncstr;
        public string scapstr;
        public string ncstr;
        public string todstr;
        public string tlstr;
        public string nonstr;
        public string comtempstr;
        public string mintempstr;
        public string eprvtempstr;
        public string eprstr;
        public string maxtempstr;
        public string dbvstr;
        public string pctredstr;
        public string hstempstr;
        public string minambstr;
        public string hpcstr;
        public string solstr;
        public string solvtempstr;
        public string casstr;
        public string lsstr;
        public string casvtempstr;
        public string rlodstr;
        public string rlelstr;
        public string rlvhstr;
        public string trevvtempstr;
        public string trevbtempstr;
        public string trevstr;
        public string carvtempstr;
        public string iestr;
        public string opsuperstr;
        /// <summary>
        /// The two range fields are kept as text, unlike the numeric start, end and interval fields
        /// of RefTDPData.
        /// </summary>
        public string tdptrange;
        public string tdpprange;
        public string mainrtf;

    }


}
