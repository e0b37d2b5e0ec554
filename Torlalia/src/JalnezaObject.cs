using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;

namespace Torlalia
{
    /// <summary>
    /// COM clients reach this class only through IJalnezaIDispatch, because
    /// ClassInterfaceType.None generates no class interface. The ProgId and Guid are the
    /// registration identity, so changing either breaks clients that already create the object by
    /// name or CLSID.
    /// </summary>
    [ProgId("Torlalia.JalnezaObject"), ClassInterface(ClassInterfaceType.None), Guid("fcaa4924-8fee-4a70-88cf-927f3e1906b8")]
    public class JalnezaObject : TEVproc, IJalnezaIDispatch 
    {
        /// <summary>
        /// Defaults are assigned before the settings file is read. A missing or unreadable file
        /// therefore leaves every unit code at its default, NIST property calculations off, dload
        /// at -1 and all three flags false.
        /// </summary>
        public JalnezaObject()
        /*
         * constructor
         * 
         * reads user defined settings, initializes REFPROP
         */
        {
            rvar = new Results();
            svar = new SysVars();
            // RefProp is given this instance, so it must be created after the object exists. The
            // entry points then share its single tdpv structure, which makes the object stateful
            // between calls.
            rpin = new RefProp(this);
            tunit = 1;
            punit = 2;
            lunit = 1;
            eunit = 1;
            vunit = 1;
            hunit = 1;
            sunit = 1;
            munit = 1;
            NISTcalcs = false;
            // Negative one is the value dload keeps when the settings file has no "dload" entry.
            // Note that a "dload" entry that fails to parse sets it to zero instead, because of
            // how TryParse behaves in UserSettings.
            dload = -1;
            eprflag = false;
            hussflag = false;
            intlflag = false;
            try
            {
                string currentelement, cetext;
                string svcpath = System.IO.Path.GetDirectoryName(
                    new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                // The CodeBase's local path is a plain file path. The first line of userpath.txt
                // in its directory names the per-user XML settings file.
                StreamReader sr = new StreamReader(System.IO.Path.Combine(svcpath, "userpath.txt"));
                string userfile = sr.ReadLine();
                sr.Close();
                // Any failure from here on falls into the empty catch: a missing userpath.txt, an
                // empty first line, a missing settings file or malformed XML. Settings already
                // applied before the failure stay in effect, and later ones are skipped silently.
                XmlTextReader reader = new XmlTextReader(userfile);
                // With a null resolver, the reader loads no external DTDs or entities referenced
                // by the settings file.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    // Only elements named "setting" that carry attributes are processed. Their
                    // value is taken from the first text node that follows the element, not from
                    // an attribute.
                    if (reader.NodeType == XmlNodeType.Element & reader.Name == "setting" & reader.AttributeCount > 0)
                    {
                        currentelement = "";
                        // If several attributes are named "name", the first one wins because of
                        // the break. If none is named "name", currentelement stays empty and
                        // UserSettings matches nothing.
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            if (reader.Name == "name")
                            {
                                currentelement = reader.Value;
                                break;
                            }
                        }
                        // This returns the reader from the attribute to the element node, so the
                        // inner Read continues into the element's content rather than off the
                        // attribute list.
                        reader.MoveToElement();
                        cetext = "";
                        // The inner loop reads forward to the next text node, wherever it lies. An
                        // empty <setting> element therefore takes the text of a later node as its
                        // value, and that node is consumed before the outer loop sees it.
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Text)
                            {
                                cetext = reader.Value;
                                break;
                            }
                            else
                            {
                                reader.MoveToElement();
                            }
                        }
                        // This runs even when no text was found; cetext is then empty and the
                        // TryParse calls in UserSettings reset the target field.
                        UserSettings(currentelement, cetext);
                    }
                    reader.MoveToElement();
                }
            }
            catch { }
            // The NIST library is loaded only when the settings file asked for it. The two result
            // codes handled below each show a message box and fall back to the built-in property
            // routines.
            if (NISTcalcs)
            {
                int res;
                // A result of 1 and a result of 2 are reported with different resources
                // (ERR_NISTDLL and ERR_NISTDLLV). Any other nonzero result leaves NISTcalcs true
                // here, whereas SetNIST accepts only zero as success.
                if ((res = RefProp.DLLinit()) == 1)
                {
                    // This shows a modal Windows Forms dialog from inside a COM constructor.
                    // Creation of the object blocks until a user dismisses it.
                    MessageBox.Show(Properties.Resources.ERR_NISTDLL,
                        Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    NISTcalcs = false;
                }
                else if (res == 2)
                {
                    MessageBox.Show(Properties.Resources.ERR_NISTDLLV,
                        Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    NISTcalcs = false;
                }
            }
        }

        /// <summary>
        /// The setting name is matched exactly and case-sensitively, and unknown names are ignored.
        /// Each TryParse writes its out argument even on failure: an unparsable value sets a unit
        /// code to 0, a flag to false, or dload to 0, replacing the constructor default.
        /// </summary>
        private void UserSettings(string setting, string value)
        /*
         * set user defined settings
         * 
         * Input:
         *   setting = name of the setting (as from the XML file)
         *   value   = value of the setting
         */
        {
            if (setting == "tunit")
            {
                int.TryParse(value, out tunit);
            }
            else if (setting == "punit")
            {
                int.TryParse(value, out punit);
            }
            else if (setting == "lunit")
            {
                int.TryParse(value, out lunit);
            }
            else if (setting == "eunit")
            {
                int.TryParse(value, out eunit);
            }
            else if (setting == "vunit")
            {
                int.TryParse(value, out vunit);
            }
            else if (setting == "hunit")
            {
                int.TryParse(value, out hunit);
            }
            else if (setting == "sunit")
            {
                int.TryParse(value, out sunit);
            }
            else if (setting == "munit")
            {
                int.TryParse(value, out munit);
            }
            else if (setting == "UseNIST")
            {
                // The "UseNIST" setting only requests the NIST library. The constructor later
                // turns NISTcalcs back off if the library fails to initialise.
                bool.TryParse(value, out NISTcalcs);
            }
            else if (setting == "dload")
            {
                // double.TryParse uses the current culture here. A value such as "1.5" can
                // therefore fail, leaving dload at zero, on a machine whose decimal separator is a
                // comma.
                double.TryParse(value, out dload);
            }
            else if (setting == "eprflag")
            {
                bool.TryParse(value, out eprflag);
            }
            else if (setting == "hussflag")
            {
                bool.TryParse(value, out hussflag);
            }
            else if (setting == "intlflag")
            {
                bool.TryParse(value, out intlflag);
            }
        }

        /// <summary>
        /// Returns properties for a refrigerant at a specified temperature.
        /// </summary>
        /// <param name="refr">Refrigerant number or common name.</param>
        /// <param name="t">Temperature.</param>
        /// <param name="ptype">Property name.</param>
        /// <remarks>
        /// The double precision property value for the temperature and property specified.  Pressures
        /// are specified in gauge units.  The value will be zero if an illegal refrigerant number or
        /// common name was entered.
        ///     
        /// Property names:
        /// 
        ///   T  = Temperature             P  = Pressure               Tb = Boiling temperature
        ///   Pb = Boiling pressure        Vg = Specific volume        Df = Liquid density
        ///   Hg = Vapor enthalpy          Sg = Vapor entropy          Hf = Liquid enthalpy
        ///   Sf = Liquid entropy          Cv = Vapor specific heat    Cp = Vapor specific heat
        ///   Vos= Speed of sound
        ///   Mul= Liquid viscosity        Muv= Vapor viscosity        Muvkm=Vapor thermi conductivity
        ///   TC = Critical temperature    PC = Critical pressure      VC = Critical volume
        ///   
        /// Property names are case insensitive.
        /// 
        /// For the transport properties (Mul, Muv, and Muvkm), the following units conversions should
        /// be used to obtain typical correlation units from the internal English unit property values
        /// returned by the function.
        /// 
        ///   Liquid Viscosity : Centipoise = 2.419x10^-3 * mul[Lbm/ft-s]
        ///  
        ///   Vapor  Viscosity : Micropoise = 6.720x10^-2 * muv[Lbm/ft-s]
        /// 
        ///   Vapor Thermal Conductivity (Btu/s-ft-F) = 5.668x10^-5 * muvkm[Btu/s-ft-F]
        ///   Vapor Thermal Conductivity (W/m-K)      = 1.730x10^-4 * muvkm[Btu/s-ft-F]
        /// </remarks>
        public double RefPropT(string refr, double t, string ptype)
            // PORT OBJECT ENTRY POINT
        {
            // Returns zero for an unknown refrigerant or an unknown property name. For known names
            // the value is in the user's units, including gauge pressure.
            int pcode;
            double res = 0;
            // This rewrite of punit is permanent for the object. After any property call, a stored
            // pressure unit of 3 becomes 2 for every later sizing call and for GetUnits.
            if (punit == 3) { punit = 2; } // suppress calculations in kPa-G
            // setref returns the refrigerant number, and zero means the name or number was not
            // recognised. In that case res stays 0 and no properties are computed.
            if (setref(refr, ref rpin.tdpv) > 0)
            {
                rpin.tdpv.t = t;
                pcode = retptype(ptype);
                // Codes 1 to 13 are thermodynamic properties and need the saturation routine.
                // Codes 14 to 16 are transport properties and need the transport routine. Codes 17
                // to 20 were already filled by setref or come from Molwt, so no routine runs for
                // them.
                if (pcode < 14)
                {
                    // An unrecognised property name gives code 0, which still runs the
                    // thermodynamic routine. retvar then returns 0 for it.
                    tdp_t1(ref rpin.tdpv);
                }
                else if (pcode < 17)
                {
                    tpp_t1(ref rpin.tdpv);
                }
                // The value read back has already been converted to user units by the routine
                // above.
                res = retvar(ref rpin.tdpv, pcode);
            }
            return res;
        }
        public double RefPropP(string refr, double p, string ptype)
        /*
         * This function is called by Port Object and returns properties
         * for a refrigerant at a specified pressure
         * 
         * refr    : refrigerant number or common name
         * p       : pressure
         * ptype   : property name
         * 
         * returns : the double precision property value for the pressure and
         *           property specified.  The properties are specified in
         *           gauge units.  The value will be zero if an illegal
         *           refrigerant number or
         *           common name was entered.
         *           
         *           Property Names:
         *              T  = Temperature		 P  = Pressure      Tb = Boiling temperature   
         *              Pb = Boiling pressure    Vg = Specific volume    Df = Liquid density     
         *              Hg = Vapor enthalpy      Sg = Vapor entropy      Hf = Liquid enthalpy     
         *              Sf = Liquid entropy      Cv = Vapor specific heat    Cp = Vapor specific heat  
         *              Vos= Speed of sound      Mul= Liquid viscosity       Muv= Vapor Viscosity 
         *              TC = critical temperature    PC = critical pressure      VC = Critical volume                  
         *              Muvkm = vapor thermal conductivity
         *              
         *           note:  names are not case dependent.
         *                  
         *           The transport properties are provided so that simple
         *           correlations that have fixed unit conversion factors can
         *           be attached to the object. In this manner, R134a can be
         *           used in existing heat pump and a cycle correlations that
         *           do not have provisions to input the unusual
         *           refrigerants in this
         *           library.  The unit conversion conversion factors are as
         *           follows:
         *           
         *           Liquid Viscosity: cp [centipoise] = 2.419e-03 * mul [lbm/ft-s]
         *           Vapor  Viscosity: MicroPoise      = 6.720e-02 * muv [lbm/ft-s]
         *           Vapor Thermal Conductivity: Btu/(sec-ft-F) = 5.668e-5  * Muvkm [Btu/s-ft-F]
         *           Vapor Thermal Conductivity W/m-K = 1.730e-4  * Muvkm [Btu/s-ft-F]
         */
        {
            int pcode;
            double res = 0;
            // This makes the same permanent change from a pressure unit of 3 to 2 as in RefPropT.
            if (punit == 3) { punit = 2; } // suppress calculations in kPa-G
            if (setref(refr, ref rpin.tdpv) > 0)
            {
                // The input pressure is taken in the user's pressure units. tdp_p1 converts it to
                // internal units before the property call.
                rpin.tdpv.p = p;
                pcode = retptype(ptype);
                if (pcode < 14)
                {
                    tdp_p1(ref rpin.tdpv);
                }
                else if (pcode < 17)
                {
                    tpp_p1(ref rpin.tdpv);
                }
                res = retvar(ref rpin.tdpv, pcode);
            }
            return res;
        }
        /// <summary>
        /// Unlike the saturation lookups, this one needs both pressure and temperature. The
        /// routines below compare t with the saturation temperature at p to decide between liquid
        /// and vapor properties, except when the NIST library is in use.
        /// </summary>
        public double RefPropPT(string refr, double p, double t, string ptype)
            // PORT OBJECT entry point
        {
            int pcode;
            double res = 0;
            // This makes the same permanent change from a pressure unit of 3 to 2 as in RefPropT.
            if (punit == 3) { punit = 2; } // suppress calculations in kPa-G
            if (setref(refr, ref rpin.tdpv) > 0)
            {
                // Both inputs must be in user units, and both are converted inside tdp_pt1 or
                // tpp_pt1.
                rpin.tdpv.p = p;
                rpin.tdpv.t = t;
                pcode = retptype(ptype);
                if (pcode < 14)
                {
                    tdp_pt1(ref rpin.tdpv);
                }
                else if (pcode < 17)
                {
                    tpp_pt1(ref rpin.tdpv);
                }
                res = retvar(ref rpin.tdpv, pcode);
            }
            return res;
        }
        /// <summary>
        /// Inputs are checked in a fixed order, and the first failure returns its error resource.
        /// Every check writes shared fields, so a failed call leaves part of the new inputs in the
        /// object's state.
        /// </summary>
        public string TEVSelect(string refr, string te, string tc, string tl, string dpdstr, string llpdstr,
                        string vtype, string vncstr, string syscap, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for a thermo
         * expansion valve
         * 
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number yor common name
         * te      = evaporating temperature
         * tc      = condensing temperature
         * tl      = temperature of liquid entering the TEV
         * dpdstr  = line pressure drop between receiver and vapor/liquid interface (distributor entry)
         * llpdstr = pressure drop between the vapor/liquid interface and the TEV inlet
         * vtype   = expansion valve type (A = Alco H,I,and W, S = Jalneza C,J,N,T, and V), E = Jalneza H,I,
         *           M,P,W,Y,Z, Y = flowpath
         * vncstr  = TEV name plate capacity in tons (R404A)[23.2F superheat]
         * syscap  = system capacity in tons
         * 
         * pctload = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize
            if (!RefProp.tevref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // Valve defaults are applied after the refrigerant is set and before the inputs
            // overwrite them. Moving this call later would undo the caller's values.
            tevdef();

            //  evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
                if (!etempchk(svar.te)) { return Properties.Resources.ERR_COM02; }
                
            }
            catch
            {
                return Properties.Resources.ERR_COM02;
            }

            //  condensing temperature
            ctempstr = tc;
            try
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                // The condensing temperature may equal the evaporating temperature but may not be
                // below it. The comparison is made after both are converted to internal units.
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch
            {
                return Properties.Resources.ERR_COM03;
            }

            //  liquid temperature
            ltempstr = tl;
            try
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
                if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM20; }
                // Without a heat exchanger, the liquid temperature at the TEV equals the measured
                // liquid temperature, and hhx is set to "n".
                hhxltemp = svar.tl;
                hhx = "n";
            }
            catch
            {
                return Properties.Resources.ERR_COM05;
            }

            //  distributor pressure drop
            this.dpdstr = dpdstr;
            try
            {
                // A pressure drop that does not parse defaults to zero and its echo string becomes
                // "0". A negative one is an error, so only an explicit negative value is rejected.
                dpd = pdi_uc(Convert.ToDouble(dpdstr));

                if (dpd < 0) { return Properties.Resources.ERR_COM07; }
            }
            catch
            {
                dpd = 0;
                this.dpdstr = "0";
            }

            //  line pressure drop
            this.llpdstr = llpdstr;
            try
            {
                // This follows the same rule as the distributor drop: unparsable gives zero and
                // "0", negative gives ERR_COM08.
                llpd = pdi_uc(Convert.ToDouble(llpdstr));

                if (llpd < 0) { return Properties.Resources.ERR_COM08; }
            }
            catch
            {
                llpd = 0;
                this.llpdstr = "0";
            }

            //  TEV type
            tevtype = vtype;
            // vlvchk reads the tevtype field just assigned. The assignment must come first.
            if (!vlvchk()) { return Properties.Resources.ERR_COM09; }

            // TEV sizing method
            if (string.IsNullOrEmpty(vncstr))
                this.vncstr = "?";
            else
                this.vncstr = vncstr;
            if (!vncinp()) { return Properties.Resources.ERR_COM10; }

            // system capacity
            scapstr = syscap;
            try
            {
                // System capacity is required and must be strictly positive. Zero is rejected with
                // ERR_COM12, and unparsable text with ERR_COM11.
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch
            {
                return Properties.Resources.ERR_COM11;
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // autoflag is true only around the calculation, which tevmain and its callees can
            // observe. The 'T' argument must match the one passed to toutex.
            tevmain('T');
            autoflag = false;

            // return output
            return toutex('T');
        }
        /// <summary>
        /// Unlike TEVSelect, no check is made here that the liquid temperature is at or below the
        /// condensing temperature, and the dew temperature is not passed through etempchk.
        /// </summary>
        public string DBVSelect(string refr, string td, string tc, string tl, string dbvstr,
                        string pctload, string syscap, string dtype)

        /*
         * this method is called by Port Object to perform the basic solution for a direct expansion
         * bulb valve (ISC)
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * td      = dew temperature
         * tc      = condensing temperature
         * tl      = temperature of liquid entering the TEV
         * dbvstr  = nameplate size or model (SGE10-5 or BDSE36-12)
         * DType   = E for Imperial, M for Metric
         * syscap  = system capacity in tons
         * 
         * pctload = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            // dtype must be non-empty because it is indexed before any check. E selects Imperial
            // and M selects Metric according to the header, and the same character is passed to
            // parsing, calculation and output.
            char DType = char.ToUpper(dtype[0]);
            // intialize: the refrigerant is checked per type, as the bypass dialog does
            int rno = rpin.allref(refr);
            if (DType == 'S' ? !RefProp.eevref(rno, NISTcalcs) : !RefProp.dbvref(rno, NISTcalcs, DType)) { return Properties.Resources.ERR_COM01; }

            // evaporating temperature
            etempstr = td;
            try 
            {
                // The dew temperature is stored in svar.te, where the bypass dialog stores it and
                // dbvmainex reads it. The condensing check below compares against it.
                svar.te = ti_uc(Convert.ToDouble(td));
            }
            catch
            {
                return Properties.Resources.ERR_COM02;
            }

            // condensing temperature
            ctempstr = tc;
            try
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch
            {
                return Properties.Resources.ERR_COM03;
            }

            // liquid temperature
            ltempstr = tl;
            try
            {
                // This chained assignment sets hhxltemp and svar.tl to the same converted value.
                hhxltemp = svar.tl = ti_uc(Convert.ToDouble(tl));
                hhx = "n";
            }
            catch
            {
                return Properties.Resources.ERR_COM05;
            }

            // unit size or model
            this.dbvstr = dbvstr;
            // dbvinpex reads the dbvstr field just assigned, together with the unit type.
            if (!dbvinpex(DType)) { return Properties.Resources.ERR_COM19; }

            // system capacity
            scapstr = syscap;
            try
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch
            {
                return Properties.Resources.ERR_COM11;
            }

            // bypassed share: the bypass dialog's default, as no argument gives it
            pctred = 100;

            // perform calculations
            autoflag = true;
            dbvmainex(DType);
            autoflag = false;

            // return output
            return dbvoutex(DType);
        }

        /// <summary>
        /// This is the shared path for the three distributor entry points. DistSelectHX adds a TEV
        /// liquid temperature, and DistNSelect parses the inlet code inline instead of calling
        /// distconn.
        /// </summary>
        public string DistSelect(string refr, string te,  string tl, string nc, string tod,
                        string tlen, string non, string syscap, string iconn, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for evaporator
         * capacity for a defined evaporator circuit
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tl      = temperature of liquid at the (existing) thermostatic expansion valve
         * nc      = number of evaporator circuits
         * tod     = tube outer diameter
         * tlen    = circuit length in feet
         * non     = number of 180-degree return bends plus 1
         * syscap  = system capacity in tons
         * iconn   = connection sizes-inlet (nominal size along with F for flare, O for ODF or HC.  Metric
         *           units are also possible.      -outlet (S for side "A" connections, F for all others)
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            // initialize and check temperatures
            if (!RefProp.distref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                // With no heat-exchanger input, the TEV liquid temperature equals the measured
                // liquid temperature.
                hhxltemp = svar.tl = ti_uc(Convert.ToDouble(tl));
                hhx = "n";
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // number of circuits
            ncstr = nc;
            try 
            {
                // The circuit count must be a whole number of at least two. A fractional string
                // such as "2.5" fails Convert.ToInt32 and returns ERR_COM25.
                this.nc = Convert.ToInt32(ncstr);
                if (this.nc < 2)
                { return Properties.Resources.ERR_COM13; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM25; 
            }
            
            // outer diameter
            if (string.IsNullOrEmpty(tod))
                todstr = "?";
            else 
                todstr = tod;
            if (!todinp()) { return Properties.Resources.ERR_COM14; }

            // coil overall length
            tlstr = tlen;
            try 
            {
                // The coil length is converted with lis_uc and must be at least 6 after
                // conversion. Unparsable text does not fail; disttldef supplies both the value and
                // its echo string.
                this.tl = lis_uc(Convert.ToDouble(tlstr));
                if (this.tl < 6) 
                {
                    return Properties.Resources.ERR_COM15; 
                }
            }
            catch 
            {
                // disttldef writes the field and the string together, so the report shows the
                // default it chose.
                disttldef(out this.tl, out tlstr); 
            }

            // number of 180-degree bends
            if (string.IsNullOrEmpty(non))
                nonstr = "?";
            else
                nonstr = non;
            if (!noninp()) { return Properties.Resources.ERR_COM16; }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // coil inlet connection code
            char iType;
            int iSize;
            // distconn also sets almodel, and sets sideconn for numeric codes, as side effects
            // read by distmain and dmsolveex.
            distconn(iconn, out iSize, out iType);

            // perform calculations
            autoflag = true;
            distmain();
            autoflag = false;

            // return output
            return dmsolveex(iSize, iType, false);
        }
        public string EPRSelect(string refr, string te, string tcom, string tmin, string ts, string tl, string eprstr, string syscap, string pctload)

        /*
         * This method is called by Port Object to perform the basic solution for a
         * pressure/suction/mass flow regulator.  Several parameters used previously involving 
         * outlet suction pressures and temperatures (Tcom, MinTemp') have been removed since they 
         * did not provide information directly usable in operating/service manuals.  Hopefully the 
         * user will realize the limitations of the absolute pressure regulator.  They limit the 
         * mass flow of all refrigerants to a maximum amount based on the saturated suction 
         * temperature, but cannot control the mass flow below this maximum or below a threshold 
         * based on the absolute pressure.  Thus, they cannot control below .85 tons on R22 
         * operating at 15F evaporating temperature or 135 PSI absolute regulator nameplate pressure.  
         * Also, compressors utilizing these regulators operate well below the manufacturer designed 
         * suction pressure.  Increased power consumption and overheated motors result.
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tcom    = temperature of evaporator outlet
         * tmin    = minimum temperature at regulator's valve
         * ts      = saturated temperature of fluid flowing thru regulator
         * tl      = temperature of liquid entering the TEV
         * eprstr  = nameplate capacity in tons (R404A)[tmin = TS and TLine = TS]
         * syscap  = system capacity in tons
         * 
         * pctload = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize
            initeprs(1);
            // initeprs runs before the refrigerant is set. The mode number 1 must match the ones
            // passed to eprmain and eoutex below.
            if (!RefProp.eprref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // comparison compressor suction temperature
            comtempstr = tcom;
            try
            {
                // The comparison suction temperature may not be above the evaporating temperature.
                // If it does not parse, it defaults to the evaporating temperature, and its echo
                // string is rebuilt in user units by to_uc.
                comtemp = ti_uc(Convert.ToDouble(tcom));
                if (svar.te < comtemp) { return Properties.Resources.ERR_COM17; }
            }
            catch 
            {
                // The string is built from to_uc(svar.te), so the report shows the default in the
                // caller's units rather than the internal ones.
                PgmUtils.eftoa(to_uc(svar.te), ref comtempstr);
                comtemp = svar.te;
            }

            // unit minimum temperature
            mintempstr = tmin;
            try
            {
                // This uses the same ordering rule as the comparison temperature: te below mintemp
                // returns ERR_COM17.
                mintemp = ti_uc(Convert.ToDouble(tmin));
                if (svar.te < mintemp) { return Properties.Resources.ERR_COM17; }
            }
            catch
            {
                // eprdt works in user units. Its result is formatted into mintempstr first and
                // only then converted to internal units. Swapping these two steps would put
                // internal units in the report.
                mintemp = eprdt(to_uc(svar.te));
                PgmUtils.eftoa(mintemp, ref mintempstr);
                mintemp = ti_uc(mintemp);
            }

            // saturated temperature of the vapor
            eprvtempstr = ts;
            try 
            {
                // The saturated vapor temperature through the regulator must be at or above the
                // evaporating temperature. If it does not parse, vtempdef derives both the value
                // and the string from te.
                svar.ts = ti_uc(Convert.ToDouble(ts));
                if (svar.ts < svar.te) { return Properties.Resources.ERR_COM18; }
            }
            catch 
            { 
                vtempdef(out svar.ts, out eprvtempstr, svar.te);
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            {
                return Properties.Resources.ERR_COM05;
            }

            // Regulator nameplate
            etype = eprstr.Length > 0 ? char.ToUpper(eprstr[0]) : ' ';
            // With a P or S prefix, the rest of the string is discarded. "P10" therefore reaches
            // eprinp as "?" and not as "10".
            if (etype == 'P' || etype == 'S')
            {
                this.eprstr = "?";
            }
            else
            {
                etype = ' ';
                this.eprstr = eprstr;
            }
            if (!eprinp()) { return Properties.Resources.ERR_COM19; }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }
            
            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // The mode number 1 must match the initeprs(1) call at the top of the method.
            eprmain(1);
            autoflag = false;

            // return output
            return eoutex(1);

        }
        public string LSolSelect(string refr, string te, string tl, string solstr, string syscap, string stdconn, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for a liquid line
         * solenoid valve
         * 
         * inputs:
         * ====================================
         * refr     = refrigerant number or common name
         * te       = evaporating temperature
         * tl       = temperature of liquid at the entrance to the solenoid
         * solstr   = nameplate capacity in tons (R404A)[tmax listed]
         * syscap   = system capacity in tons
         * stdconn  = (standard solenoid valve connections?)
         *            Y=3/8" SAE female flare inlet, 1/2" SAE female flare outlet
         *            N=user specified inlet/outlet tubes
         * 
         * pctload  = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize
            if (!RefProp.solref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            //  evaporating temperature
            etempstr = te;
            try
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch
            { 
                return Properties.Resources.ERR_COM02;
            }

            //  liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }
            
            //  existing solenoid valve
            solstrchk(solstr);
            if (!solinp(false)) { return Properties.Resources.ERR_COM19; }
            
            //  system capacity
            scapstr = syscap;
            try
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            //  solenoid valve inlet/outlet tubes
            solstdconn = (char.ToUpper(stdconn[0]) == 'Y');

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // Mode 1 is the liquid-line solenoid. The same number must go to soutex.
            solmain(1);
            autoflag = false;

            //  return output
            return soutex(1);
        }
        public string SSolSelect(string refr, string te, string ts, string tl, string solstr, 
                        string syscap, string stdconn, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for a suction line
         * solenoid valve
         * 
         * inputs:
         * ====================================
         * refr     = refrigerant number or common name
         * te       = evaporating temperature
         * ts       = temperature of vapor at the entrance to the solenoid
         * tl       = temperature of cooled liquid at the entrance to TEV
         * solstr   = nameplate capacity in tons (R404A)[tmax listed]
         * syscap   = system capacity in tons
         * stdconn  = (standard solenoid valve connections?)
         *            Y=3/8" SAE female flare inlet, 1/2" SAE female flare outlet
         *            N=user specified inlet/outlet tubes
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize
            if (!RefProp.solref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            //  evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            //  saturated temperature of the vapor phase
            solvtempstr = ts;
            try 
            {
                // The solenoid's vapor temperature may not be below the evaporating temperature.
                // If it does not parse, it defaults through vtempdef from te.
                svar.ts = ti_uc(Convert.ToDouble(ts));
                if (svar.ts < svar.te) { return Properties.Resources.ERR_COM18; }
            }
            catch 
            {
                vtempdef(out svar.ts, out solvtempstr, svar.te);
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // existing solenoid valve
            solstrchk(solstr);
            if (!solinp(false)) { return Properties.Resources.ERR_COM19; }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            //  solenoid valve inlet/outlet tubes
            solstdconn = (char.ToUpper(stdconn[0]) == 'Y');

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // Mode 2 is the suction-line solenoid, matched in soutex(2).
            solmain(2);
            autoflag = false;

            //  return output
            return soutex(2);
        }
        public string DSolSelect(string refr, string te, string tc, string tl, string solstr, 
                        string syscap, string stdconn, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for a liquid line
         * solenoid valve used during defrost cycles
         * 
         * inputs:
         * ====================================
         * refr     = refrigerant number or common name
         * te       = evaporating temperature
         * tc       = condensing temperature
         * tl       = temperature of liquid at the entrance to the solenoid
         * solstr   = nameplate capacity in tons (R404A)[tmax listed]
         * syscap   = system capacity in tons
         * stdconn  = (standard solenoid valve connections?)
         *            Y=3/8" SAE female flare inlet, 1/2" SAE female flare outlet
         *            N=user specified inlet/outlet tubes
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {

            //  initialize
            if (!RefProp.solref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            //  evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            //  condensing temperature
            ctempstr = tc;
            try 
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM03; 
            }

            //  liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
                // Here a liquid temperature above the condensing temperature returns ERR_COM06.
                // The TEV entry points use ERR_COM20 for the same condition.
                if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM06; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            //  existing solenoid valve
            solstrchk(solstr);
            if (!solinp(false)) { return Properties.Resources.ERR_COM19; }
            
            //  system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            //  solenoid valve inlet/outlet tubes
            solstdconn = (char.ToUpper(stdconn[0]) == 'Y');

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // Mode 3 is the defrost liquid solenoid, matched in soutex(3).
            solmain(3);
            autoflag = false;

            //  return output
            return soutex(3);
        }
        public string TEVSelectHX(string refr, string te, string tc, string tl, string hhxs, string tltev,
                        string dpdstr, string llpdstr, string vtype, string vncstr, string syscap,
                        string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for a thermo
         * expansion valve
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number yor common name
         * te      = evaporating temperature
         * tc      = condensing temperature
         * tl      = temperature of liquid entering the liquid line measured right after the condenser
         *           coil or at the vapor liquid heat exchanger inlet (no liquid line pressure drop)
         * hhxs    = is the section between the liquid line measurement location and the thermostatic
         *           expansion valve part of a thermal electric vapor-liquid heat exchanger (yes = y/no = n)
         * tltev   = temperature of the liquid entering the TEV.  Only used if HHXS is yes.
         * dpdstr  = line pressure drop between receiver and vapor/liquid interface (distributor entry)
         * llpdstr = pressure drop between the vapor/liquid interface and the TEV inlet
         * vtype   = expansion valve type (A = Alco H,I,and W, S = Jalneza C,J,N,T, and V), E = Jalneza H,I,
         *           M,P,W,Y,Z, Y = flowpath
         * vncstr  = TEV name plate capacity in tons (R404A)[23.2F superheat]
         * syscap  = system capacity in tons
         * 
         * pctload = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize
            if (!RefProp.tevref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            tevdef();

            //  evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
                if (!etempchk(svar.te)) { return Properties.Resources.ERR_COM02; }
            }
            catch 
            {
                return Properties.Resources.ERR_COM02;
            }

            //  condensing temperature
            ctempstr = tc;
            try 
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM03; 
            }

            //  liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
                // hhxltemp is not set in this block, unlike TEVSelect. It is set by the TEV liquid
                // temperature step that follows, which must stay after this one.
                if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM20; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            //  liquid temperature at TEV
            hhx = hhxs;
            hhxltempstr = tltev;
            // An explicit TEV liquid temperature always wins, whatever hhxs says. Only when it
            // does not parse does hhxs decide between tevliq's estimate and the measured liquid
            // temperature.
            try { hhxltemp = ti_uc(Convert.ToDouble(hhxltempstr)); }
            catch
            {
                // An empty hhxs counts as "no". A null hhxs reaching this line would throw.
                if (hhxs.Length > 0 && char.ToUpper(hhxs[0]) == 'Y')
                    hhxltemp = tevliq(svar.tl, svar.te);
                else
                    hhxltemp = svar.tl;
            }
            
            //  distributor pressure drop
            this.dpdstr = dpdstr;
            try 
            {
                dpd = pdi_uc(Convert.ToDouble(dpdstr));
                if (dpd < 0) { return Properties.Resources.ERR_COM07; }
            }
            catch 
            {
                dpd = 0;
                this.dpdstr = "0";
            }

            //  line pressure drop
            this.llpdstr = llpdstr;
            try 
            {
                llpd = pdi_uc(Convert.ToDouble(llpdstr));
                if (llpd < 0) 
                { 
                    return Properties.Resources.ERR_COM08; 
                }
            }
            catch 
            {
                llpd = 0;
                this.llpdstr = "0";
            }

            //  TEV type
            tevtype = vtype;
            if (!vlvchk()) { return Properties.Resources.ERR_COM09; }
            
            // TEV sizing method
            if (string.IsNullOrEmpty(vncstr))
                this.vncstr = "?";
            else
                this.vncstr = vncstr;
            if (!vncinp()) { return Properties.Resources.ERR_COM10; }
            
            // system capacity
            scapstr = syscap;
            try
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch
            {
                return Properties.Resources.ERR_COM11;
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            tevmain('T');
            autoflag = false;

            // return output
            return toutex('T');
        }
        public string DistSelectHX(string refr, string te, string tl, string hhxs, string tltev, string nc, 
                        string tod, string tlen, string non, string syscap, string iconn, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for evaporator
         * capacity for a defined evaporator circuit
         * tl is the temperature of the liquid measured at the entrance to the liquid line
         * before any heat exchanger (hhx)
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tl      = temperature of liquid at the (existing) thermostatic expansion valve.
         *           this can be the location where the liquid temperature is measured if no
         *           heat exchanger are involved. Otherwise, this temperature is the liquid
         *           temperature measurement immediately after the condenser at the entrance
         *           to the liquid line.
         * hhxs    = is a heat exchanger involved between the TL location and the TEV location.
         * tltev   = temperature of the liquid entering the TEV.  Only used if HHXS is yes.
         * nc      = number of evaporator circuits
         * tod     = tube outer diameter
         * tlen    = circuit length in feet
         * non     = number of 180-degree return bends plus 1
         * syscap  = system capacity in tons
         * iconn   = connection sizes-inlet (nominal size along with F for flare, O for ODF or HC.  Metric
         *           units are also possible.      -outlet (S for side "A" connections, F for all others)
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize and check temperatures
            if (!RefProp.distref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }
            
            // liquid temperature
            ltempstr = tl;
            try 
            {
                // This first assignment to hhxltemp is a default that the TEV liquid temperature
                // step below overwrites on every path.
                hhxltemp = svar.tl = ti_uc(Convert.ToDouble(tl));
                hhx = hhxs;
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            //  liquid temperature at TEV
            hhxltempstr = tltev;
            try { hhxltemp = ti_uc(Convert.ToDouble(hhxltempstr)); }
            catch
            {
                if (hhxs.Length > 0 && char.ToUpper(hhxs[0]) == 'Y')
                    hhxltemp = tevliq(svar.tl, svar.te);
                else
                    hhxltemp = svar.tl;
            }

            // number of circuits
            ncstr = nc;
            try 
            {
                this.nc = Convert.ToInt32(ncstr);
                if (this.nc < 2) 
                { 
                    return Properties.Resources.ERR_COM13; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM25; 
            }

            // outer diameter
            if (string.IsNullOrEmpty(tod))
                todstr = "?";
            else
                todstr = tod;
            if (!todinp()) { return Properties.Resources.ERR_COM14; }

            // coil overall length
            tlstr = tlen;
            try 
            {
                this.tl = lis_uc(Convert.ToDouble(tlstr));
                if (this.tl < 6) 
                { 
                    return Properties.Resources.ERR_COM15; 
                }
            }
            catch 
            {
                disttldef(out this.tl, out tlstr); 
            }

            // number of 180-degree bends
            if (string.IsNullOrEmpty(non))
                nonstr = "?";
            else
                nonstr = non;
            if (!noninp()) { return Properties.Resources.ERR_COM16; }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // coil inlet connection code
            char iType;
            int iSize;
            distconn(iconn, out iSize, out iType);

            // perform calculations
            autoflag = true;
            distmain();
            autoflag = false;

            // return output
            return dmsolveex(iSize, iType, false);
        }

        /// <summary>
        /// Returns -1 for any rejected input instead of an error message, so callers must test for
        /// a negative result. The calculation always assumes one ton of capacity.
        /// </summary>
        public double EPRRate(string refr, string te, string tcom, string tmin, string ts, string tl, string eprstr)
        /*
         * This method is called by Port Object to perform the basic solution for a
         * pressure regulator operating as a mass flow regulator.  Note that the mass flow is 
         * calculated based on a one ton system capacity.  All four input parameters are used since
         * appropriate values for each must be specified for EPR's with short set points that
         * are used in multiple compressor suction lines.  Hopefully the user will realize the 
         * limitations of the absolute pressure regulator.  They limit the mass flow of all refrigerants 
         * to a maximum amount based on the saturated suction temperature, but cannot control the mass 
         * flow below this maximum or below a threshold based on the absolute pressure.  Thus, they 
         * cannot control below .85 tons on R22 operating at 15F evaporating temperature or 135 PSI 
         * absolute regulator nameplate pressure.  Also, compressors utilizing these regulators operate 
         * well below the manufacturer designed suction pressure.  Increased power consumption and 
         * overheated motors result.
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tcom    = temperature of evaporator outlet
         * tmin    = minimum temperature at regulator
         * ts      = saturated temperature of fluid flowing thru regulator
         * tl      = temperature of liquid entering the TEV at the distributor
         * eprstr  = nameplate capacity in tons (R404A)[tmin = TS and TLine = TS]
         */
        {
            double res = -1;

            //  initialize
            initeprs(1);
            // The -1 sentinel also covers an unknown refrigerant.
            if (!RefProp.eprref(rpin.allref(refr), NISTcalcs)) { return res; }

            //  evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            {
                return res;
            }

            //  comparison compressor suction temperature
            comtempstr = tcom;
            try 
            {
                comtemp = ti_uc(Convert.ToDouble(tcom));
                if (svar.te < comtemp) { return res; }
            }
            catch 
            {
                PgmUtils.eftoa(to_uc(svar.te), ref comtempstr);
                comtemp = svar.te;
            }

            //  unit minimum temperature
            mintempstr = tmin;
            try 
            {
                mintemp = ti_uc(Convert.ToDouble(tmin));
                if (svar.te < mintemp) { return res; }
            }
            catch 
            {
                mintemp = eprdt( to_uc(svar.te) );
                PgmUtils.eftoa(mintemp, ref mintempstr);
                mintemp = ti_uc(mintemp);
            }
 
            eprvtempstr = ts;
            try 
            {
                svar.ts = ti_uc(Convert.ToDouble(ts));
                if (svar.ts < svar.te) 
                { 
                    return res; 
                }
            }
            catch 
            { 
                vtempdef(out svar.ts, out eprvtempstr, svar.te); 
            }

            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return res; 
            }

            //  evap. pressure regulator nameplate
            etype = eprstr.Length > 0 ? char.ToUpper(eprstr[0]) : ' ';
            if (etype == 'P' || etype == 'S')
            {
                this.eprstr = "?";
            }
            else
            {
                etype = ' ';
                this.eprstr = eprstr;
            }
            if (!eprinp()) { return res; }

            //  compute mass flow assuming a capacity of one ton
            scapstr = "1";
            // The system capacity is fixed at one ton in user units, with a matching "1" echo
            // string. The rate returned is therefore per ton.
            scap = ei_uc(1.0);
            autoflag = true;
            eprmain(1);
            autoflag = false;

            // This returns eprcapyex's value. No HTML report is produced on this path.
            return eprcapyex();

        }
        /// <summary>
        /// Returns eight characters, in the order t, p, h, s, v, l, m, e. This order differs from
        /// the order of the fields in the settings file.
        /// </summary>
        public string GetUnits()
        {
	        System.Text.StringBuilder res = new System.Text.StringBuilder(new string(' ', 8));

	        // Each character is the unit code's numeric value cast to a char, not its digit. A
	        // tunit of 1 becomes U+0001, not '1'. A code of 0 from an unparsable setting becomes
	        // U+0000.
	        res[0] = (char) tunit;
	        // A stored pressure code of 3 is reported as 2 once any RefProp call has run.
	        res[1] = (char) punit;
	        res[2] = (char) hunit;
	        res[3] = (char) sunit;
	        res[4] = (char) vunit;
	        res[5] = (char) lunit;
	        res[6] = (char) munit;
	        res[7] = (char) eunit;

	        return res.ToString();
        }
        public string DistNSelect(string refr, string te,  string tl, string nc, string tod,
                        string tlen, string non, string syscap, string iconn, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for evaporator
         * capacity for a defined evaporator circuit
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tl      = temperature of liquid at the (existing) thermostatic expansion valve
         * nc      = number of evaporator circuits
         * tod     = tube outer diameter
         * tlen    = circuit length in feet
         * non     = number of 180-degree return bends plus 1
         * syscap  = system capacity in tons
         * iconn   = connection sizes-inlet (nominal size along with F for flare, O for ODF or HC.  Metric
         *           units are also possible.      -outlet (S for side "A" connections, F for all others)
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize and check temperatures
            if (!RefProp.distref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }            

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                hhxltemp = svar.tl = ti_uc(Convert.ToDouble(tl));
                hhx = "n";
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // number of circuits
            ncstr = nc;
            try 
            {
                this.nc = Convert.ToInt32(ncstr);
                if (this.nc < 2) 
                { 
                    return Properties.Resources.ERR_COM13; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM25; 
            }
            
            // outer diameter
            if (string.IsNullOrEmpty(tod))
                todstr = "?";
            else
                todstr = tod;
            if (!todinp()) { return Properties.Resources.ERR_COM14; }

            // coil overall length
            tlstr = tlen;
            try 
            {
                this.tl = lis_uc(Convert.ToDouble(tlstr));
                if (this.tl < 6) 
                { 
                    return Properties.Resources.ERR_COM15; 
                }
            }
            catch 
            {
                disttldef(out this.tl, out tlstr); 
            }

            // number of 180-degree bends
            if (string.IsNullOrEmpty(non))
                nonstr = "?";
            else
                nonstr = non;
            if (!noninp()) { return Properties.Resources.ERR_COM16; }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // coil inlet connection code
            char iType, mType;
            int iSize;

            // This repeats distconn inline, with the same mapping: D gives size 6, H gives 8, and
            // A, M or V give 10. All three named codes are flare, and a second letter A marks
            // almodel.
            if (!string.IsNullOrEmpty(iconn))
            {
                iType = char.ToUpper(iconn[0]);
                mType = iconn.Length > 1 ? char.ToUpper(iconn[1]) : ' ';
            }
            else
            {
                mType = iType = ' ';
            }
            almodel = false;
            switch (iType)
            {
                case 'D':
                    iSize = 6;
                    iType = 'F';
                    if (mType == 'A') { almodel = true; }
                    break;
                case 'H':
                    iSize = 8;
                    iType = 'F';
                    if (mType == 'A') { almodel = true; }
                    break;
                case 'A':
                case 'M':
                case 'V':
                    iSize = 10;
                    iType = 'F';
                    if (mType == 'A') { almodel = true; }
                    break;
                default:
                    // A numeric inlet is scaled by eight and rounded to the nearest integer. For
                    // example, 0.625 gives 5 and 0.5 gives 4.
                    iSize = (int)(PgmUtils.inpchk(iconn) * 8 + 0.5);
                    iType = iconn.IndexOf('f') == -1 && iconn.IndexOf('F') == -1 ? 'O' : 'S';
                    // sideconn is assigned only for numeric codes. A named code leaves the value
                    // from an earlier call unchanged.
                    sideconn = (iconn.IndexOf('s') == -1 && iconn.IndexOf('S') == -1) ? false : true;
                    break;
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            distmain();
            autoflag = false;

            // return output
            return dmsolveex(iSize, iType, false);
        }
        public string EEPRSelect(string refr, string te, string tcom, string ts, string tl, string eprstr, 
                        string syscap, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for a
         * pressure/suction/flow regulator for the EPR type that does not require a suction 
         * temperature
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tcom    = temperature of evaporator outlet
         * ts      = saturated temperature of fluid flowing thru regulator
         * tl      = temperature of liquid entering the TEV at the distributor
         * eprstr  = nameplate capacity in tons (R22)[tmin = TS and TLine = TS]
         * syscap  = system capacity in tons
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize
            initeprs(3);
            // Mode 3 needs no suction minimum temperature, so there is no tmin step. eevref, not
            // eprref, sets up the refrigerant.
            if (!RefProp.eevref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            //  evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // comparison compressor suction temperature
            comtempstr = tcom;
            try
            {
                comtemp = ti_uc(Convert.ToDouble(tcom));
                if (svar.te < comtemp) { return Properties.Resources.ERR_COM17; }
            }
            catch 
            {
                PgmUtils.eftoa(to_uc(svar.te), ref comtempstr);
                comtemp = svar.te;
            }

            // set gas phase temperature
            eprvtempstr = ts;
            try 
            {
                svar.ts = ti_uc(Convert.ToDouble(ts));
                if (svar.ts < svar.te) 
                { 
                    return Properties.Resources.ERR_COM18; 
                }
            }
            catch 
            { 
                vtempdef(out svar.ts, out eprvtempstr, svar.te);
            }
            
            // liquid temperature at the distributor
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // regulator nameplate
            etype = eprstr.Length > 0 ? char.ToUpper(eprstr[0]) : ' ';
            // For this regulator family only a C prefix defers the choice to eprinp. P and S are
            // passed through as part of a size string.
            if (etype == 'C')
            {
                this.eprstr = "?";
            }
            else
            {
                etype = ' ';
                this.eprstr = eprstr;
            }
            if (!eprinp()) { return Properties.Resources.ERR_COM19; }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // Mode 3 must match initeprs(3) and eoutex(3).
            eprmain(3);
            autoflag = false;

            // return output
            return eoutex(3);

        }
        public string EEVSelect(string refr, string te, string tc, string tl, string dpdstr, string llpdstr,
                        string vncstr, string syscap, string pctload)
        /*
         * This method is called by Port Object to performs the basic solution for an electric
         * expansion valve.
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tc      = condensing temperature
         * tl      = temperature of liquid entering the TEV
         * dpdstr  = line pressure drop between receiver and vapor/liquid interface (distributor entry)
         * llpdstr = pressure drop between the vapor/liquid interface and the TEV inlet
         * vncstr  = TEV name plate capacity in tons (R404A)[23.2F superheat]
         * syscap  = system capacity in tons
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {

            //  initialize
            if (!RefProp.eevref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // EEV sizing reuses the TEV defaults and the same temperature and pressure-drop rules
            // as TEVSelect.
            tevdef();

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
                if (!etempchk(svar.te)) { return Properties.Resources.ERR_COM02; }
            }
            catch 
            {
                return Properties.Resources.ERR_COM02;
            }

            // condensing temperature
            ctempstr = tc;
            try 
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM03; 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
                if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM20; }
                hhxltemp = svar.tl;
                hhx = "n";
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // distributor pressure drop
            this.dpdstr = dpdstr;
            try 
            {
                dpd = pdi_uc(Convert.ToDouble(dpdstr));
                if (dpd < 0) { return Properties.Resources.ERR_COM07; }
            }
            catch 
            {
                dpd = 0;
                this.dpdstr = "0";
            }

            // line pressure drop
            this.llpdstr = llpdstr;
            try
            {
                llpd = pdi_uc(Convert.ToDouble(llpdstr));
                if (llpd < 0) { return Properties.Resources.ERR_COM08; }
            }
            catch
            {
                llpd = 0;
                this.llpdstr = "0";
            }

            // set EEV type from properties
            eevchk();

            // TEV sizing method
            if (string.IsNullOrEmpty(vncstr))
                this.vncstr = "?";
            else
                this.vncstr = vncstr;
            if (!eevinp()) { return Properties.Resources.ERR_COM10; }

            // system capacity
            scapstr = syscap;
            try
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch
            {
                return Properties.Resources.ERR_COM11;
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // The 'E' argument selects the electric-valve branch of the shared TEV calculation and
            // must match toutex('E').
            tevmain('E');
            autoflag = false;

            // return output
            return toutex('E');
        }
        public string EEVSelectHX(string refr, string te, string tc, string tl, string hhxs, string tltev,
                        string dpdstr, string llpdstr, string vncstr, string syscap, string pctload)
        /*
         * This method is called by Port Object to performs the basic solution for an electric
         * expansion valve. tl is the temperature of the liquid measured at the entrance to the liquid line
         * before any heat exchanger (hhx)
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tc      = condensing temperature
         * tl      = temperature of liquid entering the TEV
         * hhxs    = is the section between the liquid line measurement location and the electric
         *           expansion valve part of a thermal electric vapor-liquid heat exchanger (yes = y/no = n)
         * tltev   = temperature of the liquid entering the EEV.  Only used if HHXS is yes.
         * dpdstr  = line pressure drop between receiver and vapor/liquid interface (distributor entry)
         * llpdstr = pressure drop between the vapor/liquid interface and the TEV inlet
         * vncstr  = TEV name plate capacity in tons (R404A)[23.2F superheat]
         * syscap  = system capacity in tons
         * pctload = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {

            //  initialize
            if (!RefProp.eevref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            tevdef();

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
                if (!etempchk(svar.te)) { return Properties.Resources.ERR_COM02; }
            }
            catch 
            {
                return Properties.Resources.ERR_COM02;
            }

            // condensing temperature
            ctempstr = tc;
            try 
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM03; 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
                if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM20; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            //  liquid temperature at TEV
            hhx = hhxs;
            hhxltempstr = tltev;
            try { hhxltemp = ti_uc(Convert.ToDouble(hhxltempstr)); }
            catch
            {
                if (hhxs.Length > 0 && char.ToUpper(hhxs[0]) == 'Y')
                    hhxltemp = tevliq(svar.tl, svar.te);
                else
                    hhxltemp = svar.tl;
            }

            // distributor pressure drop
            this.dpdstr = dpdstr;
            try 
            {
                dpd = pdi_uc(Convert.ToDouble(dpdstr));
                if (dpd < 0) { return Properties.Resources.ERR_COM07; }
            }
            catch 
            {
                dpd = 0;
                this.dpdstr = "0";
            }

            // line pressure drop
            this.llpdstr = llpdstr;
            try
            {
                llpd = pdi_uc(Convert.ToDouble(llpdstr));
                if (llpd < 0) { return Properties.Resources.ERR_COM08; }
            }
            catch
            {
                llpd = 0;
                this.llpdstr = "0";
            }

            // set EEV type from properties
            eevchk();

            // TEV sizing method
            if (string.IsNullOrEmpty(vncstr))
                this.vncstr = "?";
            else
                this.vncstr = vncstr;
            if (!eevinp()) { return Properties.Resources.ERR_COM10; }

            // system capacity
            scapstr = syscap;
            try
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch
            {
                return Properties.Resources.ERR_COM11;
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            tevmain('E');
            autoflag = false;

            // return output
            return toutex('E');
        }
        public string LLODSelect(string refr, string te, string tl, string rlod, string rlelstr, 
                        string rlvhstr, string syscap)
        /*
         * This method is called by Port Object to Calcultes liquid line pressure drops
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tl      = liquid temperature
         * rlod    = tubing outer diameter
         * rlelstr = length of liquid line (ft)
         * rlvhstr = vertical rise in liquid line (ft)
         * syscap  = system capacity in tons
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            // initialize and check the refrigerant, evaporating temperature and liquid temperature
            if (!RefProp.rlpdref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }
            
            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // user input tubing outer diameter
            rlodstr = rlod;
            // rlodinp reads the rlodstr field just assigned.
            if (!rlodinp()) { return Properties.Resources.ERR_COM22; }
            
            // user input feet of liquid line tubing
            this.rlelstr = rlelstr;
            try 
            {
                // Line length may be zero but not negative. Unlike the pressure drops, unparsable
                // text is an error here, not a default.
                rlel = li_uc(Convert.ToDouble(this.rlelstr));
                if (rlel < 0) { return Properties.Resources.ERR_COM24; }
            }
            catch 
            {
                return Properties.Resources.ERR_COM23;
            }
            
            // vertical rise/fall within liquid line
            this.rlvhstr = rlvhstr;
            try 
            {
                // The vertical rise may be negative, meaning a fall, because no sign check is
                // made. Unparsable text defaults to zero.
                rlvh = li_uc(Convert.ToDouble(this.rlvhstr));
            }
            catch 
            {
                rlvh = 0;
                this.rlvhstr = "0";
            }
            
            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch 
            {
                return Properties.Resources.ERR_COM11;
            }

            // perform calculations
            autoflag = true;
            // Mode 1 is the liquid line, 2 the suction line and 3 the defrost line. All three
            // modes share rloutex.
            rlcalc(1);
            autoflag = false;

            // return output
            return rloutex();

        }
        public string SLODSelect(string refr, string te, string tl, string rlod, string rlelstr, string syscap)
        /*
         * This method is called by Port Object to Calcultes suction line pressure drops
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tl      = liquid temperature
         * rlod    = tubing outer diameter
         * rlelstr = length of liquid line (ft)
         * syscap  = system capacity in tons
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            // initialize and check the refrigerant, evaporating temperature and liquid temperature
            if (!RefProp.rlpdref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            {
                return Properties.Resources.ERR_COM02;
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // user input tubing outer diameter
            rlodstr = rlod;
            if (!rlodinp()) { return Properties.Resources.ERR_COM22; }

            // user input feet of suction line tubing
            this.rlelstr = rlelstr;
            try 
            {
                rlel = li_uc(Convert.ToDouble(this.rlelstr));
                if (rlel < 0) { return Properties.Resources.ERR_COM24; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM23; 
            }
            
            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // perform calculations
            autoflag = true;
            rlcalc(2);
            autoflag = false;

            // return output
            return rloutex();

        }
        public string DLODSelect(string refr, string te, string tc, string tl, string rlod, 
                        string rlelstr, string syscap)
        /*
         * This method is called by Port Object to Calcultes liquid line pressure drops
         * during defrost cycles
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tc      = condensing temperature
         * tl      = liquid temperature
         * rlod    = tubing outer diameter
         * rlelstr = length of vapor line (ft)
         * syscap  = system capacity in tons
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize and check the refrigerant and temperatures
            if (!RefProp.rlpdref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }
            
            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // condensing temperature
            ctempstr = tc;
            try 
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM03; 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
                // For the defrost line, the liquid temperature may not exceed the condensing
                // temperature. The other two line modes do not check this.
                if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM06; }
            }
            catch 
            {
                return Properties.Resources.ERR_COM05;
            }

            //  user input tubing outer diameter
            rlodstr = rlod;
            if (!rlodinp()) { return Properties.Resources.ERR_COM22; }

            // user input feet of vapor line tubing
            this.rlelstr = rlelstr;
            try 
            {
                rlel = li_uc(Convert.ToDouble(this.rlelstr));
                if (rlel < 0) { return Properties.Resources.ERR_COM24; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM23; 
            }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) { return Properties.Resources.ERR_COM12; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // perform calculations
            autoflag = true;
            rlcalc(3);
            autoflag = false;

            // return output
            return rloutex();

        }
        public string FCEPRSelect(string refr, string te, string tcom, string tmin, string ts, string tl, 
                        string eprstr, string syscap, string pctload)

        /*
         * This method is called by Port Object to perform the basic solution for a costant pressure
         * (Flooded Cooler - CP) regulator
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tcom    = temperature of evaporator outlet
         * tmin    = minimum temperature across regulator's valve
         * ts      = saturated temperature of fluid flowing thru regulator
         * tl      = temperature of liquid entering the TEV
         * eprstr  = nameplate capacity in tons (R404A)[23.2F superheat]
         * syscap  = system capacity in tons
         * pctload = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            //  initialize
            initeprs(4);
            // Mode 4 must match eprmain(4) and eoutex(4).
            if (!RefProp.eprref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            //  evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // comparison compressor suction temperature
            comtempstr = tcom;
            try
            {
                comtemp = ti_uc(Convert.ToDouble(tcom));
                if (svar.te < comtemp) { return Properties.Resources.ERR_COM17; }
            }
            catch 
            {
                PgmUtils.eftoa(to_uc(svar.te), ref comtempstr);
                comtemp = svar.te;
            }

            // unit minimum temperature
            mintempstr = tmin;
            try
            {
                mintemp = ti_uc(Convert.ToDouble(tmin));
                if (svar.te < mintemp) { return Properties.Resources.ERR_COM17; }
            }
            catch
            {
                mintemp = eprdt(to_uc(svar.te));
                PgmUtils.eftoa(mintemp, ref mintempstr);
                mintemp = ti_uc(mintemp);
            }

            // set gas phase temperature
            eprvtempstr = ts;
            try 
            {
                svar.ts = ti_uc(Convert.ToDouble(ts));
                if (svar.ts < svar.te) 
                { 
                    return Properties.Resources.ERR_COM18; 
                }
            }
            catch 
            { 
                vtempdef(out svar.ts, out eprvtempstr, svar.te);
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            //  regulator nameplate
            etype = eprstr.Length > 0 ? char.ToUpper(eprstr[0]) : ' ';
            if (etype == 'P' || etype == 'S') 
            { 
                this.eprstr = "?"; 
            }
            else 
            { 
                etype = ' ';
                this.eprstr = eprstr; 
            }
            if (!eprinp()) { return Properties.Resources.ERR_COM19; }

            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }
            
            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            eprmain(4);
            autoflag = false;

            // return output
            return eoutex(4);

        }
        public string ReclSelect(string refr, string te, string tc, string tl, string solstr, 
                        string syscap, string stdconn, string pctload)

        /*
         * this method is called by Port Object to perform the basic solution for a reclaim
         * heat exchanger (RECL)
         * 
         * inputs:
         * ====================================
         * refr     = refrigerant number or common name
         * te       = evaporating temperature
         * tc       = condensing temperature
         * tl       = temperature of liquid entering the TEV
         * solstr   = nameplate capacity in tons (R404A)[tmax listed]
         * syscap   = system capacity in tons
         * stdconn  = (standard reclaim valve connections?)
         *            Y=3/8" SAE female flare inlet, 1/2" SAE female flare outlet
         *            N=user specified inlet/outlet tubes
         * pctload  = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {

            //  initialize
            if (!RefProp.solref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            //  evaporating temperature
            etempstr = te;
            try { svar.te = ti_uc(Convert.ToDouble(te)); }
            catch { return Properties.Resources.ERR_COM02; }

            //  condensing temperature
            ctempstr = tc;
            try { svar.tc = ti_uc(Convert.ToDouble(tc)); if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; } }
            catch { return Properties.Resources.ERR_COM03; }

            //  liquid temperature
            ltempstr = tl;
            try { svar.tl = ti_uc(Convert.ToDouble(tl)); if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM06; } }
            catch { return Properties.Resources.ERR_COM05; }
            
            //  existing reclaim valve
            solstrchk(solstr);
            // reclinp validates the stripped nameplate from solstrchk, instead of solinp as in the
            // solenoid entry points.
            if (!reclinp()) { return Properties.Resources.ERR_COM19; }

            //  system capacity
            scapstr = syscap;
            try { scap = ei_uc(Convert.ToDouble(syscap)); if (scap <= 0) { return Properties.Resources.ERR_COM12; } }
            catch { return Properties.Resources.ERR_COM11; }

            //  solenoid valve inlet/outlet tubes
            solstdconn = (char.ToUpper(stdconn[0]) == 'Y');

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            // Mode 4 selects the reclaim calculation. Its output comes from recloutex, not soutex.
            solmain(4);
            autoflag = false;

            // return output
            return recloutex();
        }
        public string CrankCaseSelect(string refr, string te, string tmax, string tmin, string ts, string tl, 
                        string eprstr, string syscap, string pctload)

        /*
         * This method is called by Port Object to computes the pressure of the heat tape (color
         * coded on regulator as ...) as a function of environmental temperatures.  portOb is part of the
         * Port Object objects wrapper program which is ran under Visual Basic for Applications.
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = evaporating temperature
         * tmax    = maximum crankcase temperature
         * tmin    = minimum crankcase temperature
         * ts      = saturated temperature of fluid flowing through heat tape
         * tl      = temperature of liquid entering the TEV (not used)
         * eprstr  = crankcase/cylinder heat tape configuration
         * syscap  = system capacity in tons
         * pctload = Y/N for printing percent load results
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {

            //  initialize
            initeprs(2);
            // Mode 2 must match eprmain(2) and eoutex(2).
            if (!RefProp.eprref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // maximum crankcase temperature
            maxtempstr = tmax;
            // An unparsable maximum temperature is ignored, with no default and no error. maxtemp
            // then keeps whatever value an earlier call left, while maxtempstr holds the raw text.
            try 
            { 
                maxtemp = ti_uc(Convert.ToDouble(tmax)); 
            }
            catch 
            {
            }

            // unit minimum temperature
            mintempstr = tmin;
            try 
            {
                mintemp = ti_uc(Convert.ToDouble(tmin));
                if (svar.te < mintemp) { return Properties.Resources.ERR_COM17; }
            }
            catch 
            {
                mintemp = eprdt(to_uc(svar.te));
                PgmUtils.eftoa(mintemp, ref mintempstr);
                mintemp = ti_uc(mintemp);
            }

            //  set gas phase temperature
            eprvtempstr = ts;
            try 
            {
                svar.ts = ti_uc(Convert.ToDouble(ts));
                if (svar.ts < svar.te) 
                { 
                    return Properties.Resources.ERR_COM18; 
                }
            }
            catch 
            { 
                vtempdef(out svar.ts, out eprvtempstr, svar.te); 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }

            // regulator nameplate
            etype = eprstr.Length > 0 ? char.ToUpper(eprstr[0]) : ' ';
            if (etype == 'P' || etype == 'S') 
            { 
                this.eprstr = "?"; 
            }
            else
            { 
                etype = ' ';
                this.eprstr = eprstr; 
            }
            if (!eprinp()) { return Properties.Resources.ERR_COM19; }
            
            // system capacity
            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            eprmain(2);
            autoflag = false;

            // return output
            return eoutex(2);

        }
        public string Version()
        /*
         * return version of object - PageOut uses this for AutoUpdates
         */
        {
            // This is the assembly version from the compiled metadata, formatted as four parts.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return version.ToString();
        }

        /// <summary>
        /// This can be called at any time to switch the property library on or off. Only a zero
        /// result from DLLinit enables it, no message is shown, and the result is returned to the
        /// caller.
        /// </summary>
        public bool SetNIST()
        {
            //Port Object sets the calculations
            NISTcalcs = RefProp.DLLinit() == 0;
            return NISTcalcs;
        }

        public string HPCSelect(string refr, string te, string tc, string tl, string vset, string mamb, 
                        string vsize, string syscap, string pctload, string htype)

        /*
         * This method is called by Port Object to perform the basic solution for an Alco or
         * Jalneza Hot Gas Bypass or Pilot operated solenoid in the heating mode
         * 
         * inputs:
         * ====================================
         * refr    = refrigerant number or common name
         * te      = compressor suction temperature
         * tc      = condenser sat. temperature
         * tl      = liquid temperature
         * vset    = heat pump valve setdown temperature value
         * mamb    = minimum ambient temperature
         * vsize   = EPIV or Heat pump valve size
         * syscap  = system capacity in tons
         * pctload = Y/N for printing percent load results
         * htype   = H = Alco or Jalneza Hot Gas Bypass, P = Jalneza Pilot operated solenoid valve in heating mode
         * 
         * output:
         * ===================================
         * string containing html formatted results (or an error message if
         *  an error occurred)
         */
        {
            // htype must be non-empty. H selects the hot gas bypass path and P the pilot solenoid
            // path, and the same character drives parsing, calculation and output.
            char valveType = char.ToUpper(htype[0]);

            // initialize
            if (!RefProp.dbvref(rpin.allref(refr), NISTcalcs)) { return Properties.Resources.ERR_COM01; }

            // evaporating temperature
            etempstr = te;
            try 
            {
                svar.te = ti_uc(Convert.ToDouble(te));
            }
            catch 
            { 
                return Properties.Resources.ERR_COM02; 
            }

            // condensing temperature
            ctempstr = tc;
            try 
            {
                svar.tc = ti_uc(Convert.ToDouble(tc));
                if (svar.tc < svar.te) { return Properties.Resources.ERR_COM04; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM03; 
            }

            // liquid temperature
            ltempstr = tl;
            try 
            {
                svar.tl = ti_uc(Convert.ToDouble(tl));
                if (svar.tc < svar.tl) { return Properties.Resources.ERR_COM06; }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM05; 
            }
            
            // Heat pump valve setdown temperature
            hstempstr = vset;
            try 
            {
                hstemp = ti_uc(Convert.ToDouble(vset));
                // The setdown temperature may not exceed the condensing temperature. If it does
                // not parse, hpctempdef derives the value and its string from tc.
                if (hstemp > svar.tc) 
                { 
                    return Properties.Resources.ERR_COM27; 
                }
            }
            catch 
            { 
                hpctempdef(out hstemp, out hstempstr, svar.tc);
            }

            // Heat pump minimum ambient temperature
            minambstr = mamb;
            try 
            {
                minamb = ti_uc(Convert.ToDouble(mamb));
                // The minimum ambient may not exceed the setdown temperature. For that reason
                // hstemp must be settled, by input or default, before this step.
                if (minamb > hstemp ) { return Properties.Resources.ERR_COM28; }
            }
            catch 
            { 
                mintempdef(out minamb, out minambstr, hstemp);
            }

            // HGBP/PPVS size/type
            if (string.IsNullOrEmpty(vsize))
                hpcstr = "?";
            else
                hpcstr = vsize;
            if (!hpcinp(valveType)) { return Properties.Resources.ERR_COM19; }

            scapstr = syscap;
            try 
            {
                scap = ei_uc(Convert.ToDouble(syscap));
                if (scap <= 0) 
                { 
                    return Properties.Resources.ERR_COM12; 
                }
            }
            catch 
            { 
                return Properties.Resources.ERR_COM11; 
            }

            // print percent load?
            showpctload = (char.ToUpper(pctload[0]) == 'Y');

            // perform calculations
            autoflag = true;
            hpcmain(valveType);
            autoflag = false;

            // return output
            return hpcoutex(valveType);
        }
        public object Temperature(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            // All the fluid-property calls below return null when NIST calculations are off, so
            // COM callers receive an empty value instead of an error.
            if (NISTcalcs)
                return rpin.Temperature(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Temperature(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            // The single-property overloads pass a null second property to the two-property form.
            return Temperature(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Pressure(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Pressure(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Pressure(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Pressure(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Density(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Density(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Density(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Density(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object CompressibilityFactor(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.CompressibilityFactor(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object CompressibilityFactor(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return CompressibilityFactor(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object LiquidDensity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.LiquidDensity(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object LiquidDensity(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return LiquidDensity(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object VaporDensity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.VaporDensity(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object VaporDensity(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return VaporDensity(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Volume(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Volume(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Volume(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Volume(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Energy(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Energy(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Energy(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Energy(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Enthalpy(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Enthalpy(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Enthalpy(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Enthalpy(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Entropy(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Entropy(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Entropy(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Entropy(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object IsochoricHeatCapacity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.IsochoricHeatCapacity(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object IsochoricHeatCapacity(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return IsochoricHeatCapacity(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Cv(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Cv(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Cv(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Cv(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object IsobaricHeatCapacity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.IsobaricHeatCapacity(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object IsobaricHeatCapacity(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return IsobaricHeatCapacity(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Cp(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Cp(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Cp(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Cp(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object SpeedOfSound(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.SpeedOfSound(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object SpeedOfSound(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return SpeedOfSound(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Sound(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Sound(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Sound(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Sound(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object LatentHeat(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.LatentHeat(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object LatentHeat(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return LatentHeat(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object HeatOfVaporization(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.HeatOfVaporization(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object HeatOfVaporization(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return HeatOfVaporization(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object JouleThompson(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.JouleThompson(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object JouleThompson(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return JouleThompson(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object IsentropicExpansionCoef(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.IsentropicExpansionCoef(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object IsentropicExpansionCoef(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return IsentropicExpansionCoef(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object IsothermalCompressibility(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.IsothermalCompressibility(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object IsothermalCompressibility(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return IsothermalCompressibility(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object VolumeExpansivity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.VolumeExpansivity(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object VolumeExpansivity(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return VolumeExpansivity(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object AdiabaticCompressibility(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.AdiabaticCompressibility(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object AdiabaticCompressibility(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return AdiabaticCompressibility(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object AdiabaticBulkModulus(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.AdiabaticBulkModulus(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object AdiabaticBulkModulus(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return AdiabaticBulkModulus(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object IsothermalExpansionCoef(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.IsothermalExpansionCoef(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object IsothermalExpansionCoef(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return IsothermalExpansionCoef(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object IsothermalBulkModulus(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.IsothermalBulkModulus(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object IsothermalBulkModulus(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return IsothermalBulkModulus(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Quality(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Quality(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Quality(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Quality(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Viscosity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Viscosity(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Viscosity(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Viscosity(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object ThermalConductivity(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.ThermalConductivity(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object ThermalConductivity(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return ThermalConductivity(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object Prandtl(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.Prandtl(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object Prandtl(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return Prandtl(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object SurfaceTension(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.SurfaceTension(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object SurfaceTension(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return SurfaceTension(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object DielectricConstant(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.DielectricConstant(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object DielectricConstant(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return DielectricConstant(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object MolarMass(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.MolarMass(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object MolarMass(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return MolarMass(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object EOSMax(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            if (NISTcalcs)
                return rpin.EOSMax(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object EOSMax(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return EOSMax(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object EOSmin(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2)
        {
            // The lower-case COM name forwards to RefProp's EOSMin.
            if (NISTcalcs)
                return rpin.EOSMin(FluidName, InpCode, strUnits, Prop1, Prop2);
            else
                return null;
        }
        public object EOSmin(string FluidName, string InpCode, string strUnits, object Prop1)
        {
            return EOSmin(FluidName, InpCode, strUnits, Prop1, null);
        }
        public object MassFraction(string FluidName, int i)
        {
            if (NISTcalcs)
                return rpin.MassFraction(FluidName, i);
            else
                return null;
        }
        public object MoleFraction(string FluidName, int i)
        {
            if (NISTcalcs)
                return rpin.MoleFraction(FluidName, i);
            else
                return null;
        }
        public object LiquidMoleFraction(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2, int i)
        {
            if (NISTcalcs)
                return rpin.LiquidMoleFraction(FluidName, InpCode, strUnits, Prop1, Prop2, i);
            else
                return null;
        }
        public object LiquidMoleFraction(string FluidName, string InpCode, string strUnits, object Prop1, int i)
        {
            return LiquidMoleFraction(FluidName, InpCode, strUnits, Prop1, null, i);
        }
        public object VaporMoleFraction(string FluidName, string InpCode, string strUnits, object Prop1, object Prop2, int i)
        {
            if (NISTcalcs)
                return rpin.VaporMoleFraction(FluidName, InpCode, strUnits, Prop1, Prop2, i);
            else
                return null;
        }
        public object VaporMoleFraction(string FluidName, string InpCode, string strUnits, object Prop1, int i)
        {
            return VaporMoleFraction(FluidName, InpCode, strUnits, Prop1, null, i);
        }

        /*
         *             PRIVATE FUNCTIONS     =======================
         */


        void convtdp(ref TdpVars tp)
        /*
         * Convert tdp structure from SI units to the User-specified units
         * and save the results in the pform structure
         * Input:
         *    tp  = structure containing the dew-point variables
         */
        {
            tp.t = to_uc(tp.t);
            tp.tb = to_uc(tp.tb);
            tp.p = po_uc(tp.p);
            tp.pb = po_uc(tp.pb);
            // Volume, enthalpy, entropy and heat capacity conversions take the molar mass, which
            // implies internal values on a molar basis.
            tp.v = vo_uc(tp.v, rpin.Molwt);     // Vapor specific volume
            // Density is converted as the reciprocal of a specific volume. The guard skips a zero
            // or negative density, so those values are returned unchanged.
            if (tp.ldensity > 0) { tp.ldensity = 1 / vo_uc(1 / tp.ldensity, rpin.Molwt); }
            tp.hg = ho_uc(tp.hg, rpin.Molwt);
            tp.sg = so_uc(tp.sg, rpin.Molwt);
            tp.hf = ho_uc(tp.hf, rpin.Molwt);
            tp.sf = so_uc(tp.sf, rpin.Molwt);
            // Cv and Cp use the entropy conversion because they share its units.
            tp.cv = so_uc(tp.cv, rpin.Molwt);
            tp.cp = so_uc(tp.cp, rpin.Molwt);
            tp.vos = co_uc(tp.vos);
        }
        void convtpp(ref TdpVars tp)
        /*
         * Convert transport properties to user-specified units
         * Input:
         *    tp  = structure containing the dew-point variables
         */
        {
            tp.mul = mo_uc(tp.mul);
            tp.muv = mo_uc(tp.muv);
            tp.muvkm = mo_uc(tp.muvkm);
        }

        /// <summary>
        /// The input pressure is converted from user to internal units before the lookup. convtdp
        /// then converts everything back, so tp is in user units on both entry and exit.
        /// </summary>
        void tdp_p1(ref TdpVars tp)
        {
            /*
             * called by report functions and a few dll functions for PressureTemperature
             */
            tp.p = pi_uc(tp.p);
            if (NISTcalcs)
                rpin.tdpNIST_p(ref tp);
            else
                rpin.tdp_p(ref tp);
            convtdp(ref tp);
        }
        void tdp_t1(ref TdpVars tp)
        {
            /*
             * called by report functions dll functions for TemperaturePressure
             */
            tp.t = ti_uc(tp.t);
            if (NISTcalcs)
                rpin.tdpNIST_t(ref tp);
            else
                rpin.tdp_t(ref tp);
            convtdp(ref tp);
        }
        void tdp_pt1(ref TdpVars tp)
        {
            /*
             * called by report functions dll functions for TemperaturePressure
             */
            double tsatp;

            tp.p = pi_uc(tp.p);
            tp.t = ti_uc(tp.t);
            // With the built-in routines, a temperature below saturation at the given pressure
            // gives liquid properties, and one at or above it gives vapor properties.
            tsatp = NISTcalcs ? rpin.NISTtvsp(tp.p) : rpin.tvsp(tp.p);
            if (NISTcalcs)
                rpin.tdpNIST_pt(ref tp);
            else if (tp.t < tsatp)
                rpin.tdp_liq(ref tp);
            else
                rpin.tdp_vap(ref tp);
            convtdp(ref tp);
        }

        void tpp_p1(ref TdpVars tp)
        /*
         * called by report functions and some DLL functions for transport properties with Pressure
         */
        {
            tp.p = pi_uc(tp.p);
            if (NISTcalcs)
                rpin.tppNIST_p(ref tp);
            else
                rpin.tpp_p(ref tp);
            convtpp(ref tp);
        }
        void tpp_t1(ref TdpVars tp)
        /*
         * called by report functions and some dll functions for transport properties with Temperature
         */
        {
            tp.t = ti_uc(tp.t);
            if (NISTcalcs)
                rpin.tppNIST_t(ref tp);
            else
                rpin.tpp_t(ref tp);
            convtpp(ref tp);
        }
        void tpp_pt1(ref TdpVars tp)
        {
            /*
             * called by report functions and some dll functions for transport properties with P & T
             */
            double tsatp;

            tp.p = pi_uc(tp.p);
            tp.t = ti_uc(tp.t);
            tsatp = NISTcalcs ? rpin.NISTtvsp(tp.p) : rpin.tvsp(tp.p);
            if (NISTcalcs)
                rpin.tppNIST_pt(ref tp);
            else if (tp.t < tsatp)
            {
                // Below saturation, the vapor viscosity and conductivity are zeroed, so only
                // liquid transport values are returned.
                rpin.tpp_t(ref tp);
                tp.muv = 0;
                tp.muvkm = 0;
            }
            else
            {
                // In the vapor branch mul and muv are cleared, and muvkm is kept.
                rpin.tpp_vap(ref tp);
                tp.mul = tp.muv = 0;
            }
            convtpp(ref tp);
        }

        int setref(string refr, ref TdpVars tp)
        /*
         * This function is called to set the refrigerant number and the critical properties
         * Returns 0 if an undefined refrigerant was specified
         */
        {
            // Critical properties are filled only when the refrigerant is recognised. The built-in
            // data are first converted to SI by si_p, si_t and si_v, because the NIST values are
            // already SI.
            if (RefProp.tpcref(rpin.allref(refr), NISTcalcs))
            {
                if (!NISTcalcs)
                {
                    tp.pc = po_uc(rpin.si_p(rpin.Pc));
                    tp.tc = to_uc(rpin.si_t(rpin.Tc));
                    tp.vc = vo_uc(rpin.si_v(rpin.Vc), rpin.Molwt);
                }
                else
                {
                    tp.pc = po_uc(rpin.Pc);
                    tp.tc = to_uc(rpin.Tc);
                    tp.vc = vo_uc(rpin.Vc, rpin.Molwt);
                }
            }

            // The caller tests this number against zero, which stands for an unknown refrigerant.
            return rpin.Refno;
        }

        int retptype(string ptype)
        /*
         * Function to retrieve the number corresponding to the property type
         * Returns the property number
         * Input:
         *   ptype -  string containing the property name
         */
        {
            // The codes returned here must stay aligned with the case numbers in retvar and with
            // the ranges tested in RefPropT, RefPropP and RefPropPT.
            int res;

            res = 0;
            // Matching is case-insensitive and exact, so "t" matches but "T " does not. Unknown or
            // null names give 0.
            if (string.Compare(ptype, "T", true) == 0) { res = 1; }
            else if (string.Compare(ptype, "Tb", true) == 0) { res = 2; }
            else if (string.Compare(ptype, "P", true) == 0) { res = 3; }
            else if (string.Compare(ptype, "Pb", true) == 0) { res = 4; }
            else if (string.Compare(ptype, "Vg", true) == 0) { res = 5; }
            else if (string.Compare(ptype, "Df", true) == 0) { res = 6; }
            else if (string.Compare(ptype, "Hg", true) == 0) { res = 7; }
            else if (string.Compare(ptype, "Sg", true) == 0) { res = 8; }
            else if (string.Compare(ptype, "Hf", true) == 0) { res = 9; }
            else if (string.Compare(ptype, "Sf", true) == 0) { res = 10; }
            else if (string.Compare(ptype, "Cv", true) == 0) { res = 11; }
            else if (string.Compare(ptype, "Cp", true) == 0) { res = 12; }
            else if (string.Compare(ptype, "VOS", true) == 0) { res = 13; }
            else if (string.Compare(ptype, "Mul", true) == 0) { res = 14; }
            else if (string.Compare(ptype, "Muv", true) == 0) { res = 15; }
            else if (string.Compare(ptype, "Muvkm", true) == 0) { res = 16; }
            else if (string.Compare(ptype, "Tc", true) == 0) { res = 17; }
            else if (string.Compare(ptype, "Pc", true) == 0) { res = 18; }
            else if (string.Compare(ptype, "Vc", true) == 0) { res = 19; }
            else if (string.Compare(ptype, "Molwt", true) == 0) { res = 20; }
            return res;
        }
        double retvar(ref TdpVars tp, int ptype)
        /*
         * Function to return the thermophysical properties
         * Returns the value corresponding to the variable type entered
         * Input:
         * tp - structure containing the dew point variables
         * ptype - property number for the property to be returned
         */
        {
            double res;

            res = 0;
            switch (ptype)
            {
                case 1: res = tp.t; break;
                case 2: res = tp.tb; break;
                case 3: res = tp.p; break;
                case 4: res = tp.pb; break;
                case 5: res = tp.v; break;
                case 6: res = tp.ldensity; break;
                case 7: res = tp.hg; break;
                case 8: res = tp.sg; break;
                case 9: res = tp.hf; break;
                case 10: res = tp.sf; break;
                case 11: res = tp.cv; break;
                case 12: res = tp.cp; break;
                case 13: res = tp.vos; break;
                case 14: res = tp.mul; break;
                case 15: res = tp.muv; break;
                case 16: res = tp.muvkm; break;
                case 17: res = tp.tc; break;
                case 18: res = tp.pc; break;
                case 19: res = tp.vc; break;
                case 20: res = rpin.Molwt; break;
            }
            return res;
        }
        /// <summary>
        /// Named codes give fixed flare sizes: D gives 6, H gives 8, and A, M or V give 10.
        /// Anything else is read as a numeric diameter scaled by eight and rounded, so "0.625F"
        /// gives size 5, type 'S'.
        /// </summary>
        void distconn(string iconn, out int csize, out char ctype)
        /*
         * this method sets the connection size and type
         * 
         * inputs:
         * iconn = connection code
         * outputs:
         * csize = connection size
         * ctype = connection type
         */
        {
            char iType, mType;
            if (!string.IsNullOrEmpty(iconn))
            {
                iType = char.ToUpper(iconn[0]);
                mType = iconn.Length > 1 ? char.ToUpper(iconn[1]) : ' ';
            }
            else
            {
                // An empty or null code falls to the numeric branch below.
                mType = iType = ' ';
            }
            almodel = false;
            switch (iType)
            {
                case 'D':
                    csize = 6;
                    ctype = 'F';
                    if (mType == 'A') { almodel = true; }   // sketch #1 provided
                    break;
                case 'H':
                    csize = 8;
                    ctype = 'F';
                    if (mType == 'A') { almodel = true; }   // sketch #1 provided
                    break;
                case 'A':
                case 'M':
                case 'V':
                    csize = 10;
                    ctype = 'F';
                    if (mType == 'A') { almodel = true; }   // sketch #1 provided
                    break;
                default:
                    csize = (int)(PgmUtils.inpchk(iconn) * 8 + 0.5); // tube diameter    
                    // Liquid/Vapor Connect type
                    ctype = iconn.IndexOf('f') == -1 && iconn.IndexOf('F') == -1 ? 'O' : 'S';
                    // Is this side connect?
                    sideconn = (iconn.IndexOf('s') == -1 && iconn.IndexOf('S') == -1) ? false : true;
                    break;
            }
        }

        /// <summary>
        /// This strips a one- or two-letter type prefix and records the family in stype. For
        /// example, "OB10" gives stype 5 with "10", "ME10" gives stype 2 with "10", "M10" gives
        /// stype 2 with "10", "B10" gives stype 1 with "10", and "10" gives stype 0 with "10".
        /// </summary>
        void solstrchk(string solstr)
        /*
         * this method checks the existing solenoid valve name.
         * 
         * inputs:
         * globals
         * solstr  = the existing solenoid valve 
         * outputs:
         * globals
         * solstr  = the existing solenoid valve 
         * stype   = which file?  norsole, bsole, or norarsl
         */
        {
            // A null solstr would throw here, so callers must pass at least an empty string. An
            // empty one becomes "?".
            int strt = solstr.Length;
            int pos_offset;
            char type = ' ';
            char which = ' ';
            if (strt > 0) type = char.ToUpper(solstr[0]);
            if (strt > 1) which = char.ToUpper(solstr[1]);
            if (type == 'O')
            {
                if (which == 'B')
                { 
                    stype = 5;
                    pos_offset = 2;
                }
                else if (which == 'E')
                { 
                    stype = 4;
                    pos_offset = 2;
                }
                else
                { 
                    stype = 4;
                    pos_offset = 1;
                }
            }
            else if (type == 'M')
            {
                if (which == 'B')
                { 
                    stype = 3;
                    pos_offset = 2;
                }
                else if (which == 'E')
                { 
                    stype = 2;
                    pos_offset = 2;
                }
                else
                { 
                    stype = 2;
                    pos_offset = 1;
                }
            }
            else if (type == 'B')
            {
                stype = 1; pos_offset = 1;
            }
            else if (type == 'E')
            {
                stype = 0; pos_offset = 1;
            }
            else
            {
                stype = 0; pos_offset = 0;
            }
            // A string made only of its prefix, such as "OB", "ME", "O", "M", "B" or "E", has no
            // size left, so the nameplate becomes "?" for the input routine to choose.
            if (((stype == 3 || stype == 5) && strt == 2) || ((stype == 2 || stype == 4) && 
                (strt == 2 && which == 'E') || ((stype == 2 || stype == 4) && strt == 1) || 
                (stype == 1 && strt == 1) || (stype == 0 && strt == 1 && type == 'E') || strt == 0))
            { 
                this.solstr = "?"; 
            }
            else
            {
                this.solstr = solstr.Substring(pos_offset);
            }
        }
    }
}
