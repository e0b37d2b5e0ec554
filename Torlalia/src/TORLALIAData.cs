/*
 * Holds the program's working state as public fields: switches, counts, numeric inputs, their
 * string forms and output collections, with no logic of its own. FileUtils derives from this class
 * and saves only some flags, the strings refr through tdpprange and the unit fields, copying each
 * one by name.
 */
using System.Collections.Specialized;

namespace Torlalia
{
	public class TORLALIAData : PgmUtils
	{



        /// <summary>
        /// autoflag, UseNIST and showpctload are not among the flags FileUtils saves, so opening a
        /// file leaves them unchanged.
        /// </summary>
        public bool autoflag;
        public bool eprflag;
        public bool hussflag;
        public bool intlflag;
        public bool NISTcalcs;
        public bool UseNIST;
        public bool PgmSel;
        public bool pminamb;
        public bool showpctload;
        /// <summary>
        /// None of the integer fields is saved; nc, pctred and ls come back only through ncstr,
        /// pctredstr and lsstr.
        /// </summary>
        public int nc;
        public int pctred;
        public int ls;
        public int TEVconn;
        public int TEVapp;
        public int TEVfeatures;
        public int TEVrefn;
        public int tabindex;
        public int lbSelIndex;
        /// <summary>
        /// The numeric fields from here down are not saved to the project file; only their string
        /// forms and the unit codes are, so they must be recomputed after a file is opened.
        /// </summary>
        public double hhxltemp;
        public double dpd;
        public double llpd;
        public double scap;
        public double tl;
        public double comtemp;
        public double mintemp;
        public double maxtemp;
        public double hstemp;
        public double minamb;
        public double rlel;
        public double rlvh;
        public double trevbtemp;
        public double ie;
        public double opsuper;
        public double dload;
        public double fr;
        /// <summary>
        /// Every string from refr through tdpprange is saved and restored by name, so renaming one
        /// here means changing both copy methods in FileUtils.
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
        public string tdptrange;
        public string tdpprange;
        /// <summary>
        /// autostr, ptstr and tablabel are not saved.
        /// </summary>
        public string autostr;
        public string ptstr;  //pump type string for output
        public string tablabel;
        /// <summary>
        /// These objects and collections are not saved and have no initializer in this class, so
        /// they stay null until something assigns them.
        /// </summary>
        public Results rvar;
        public SysVars svar;
        public RefProp rpin;
        public StringCollection ScreenOut;
        public StringCollection ListBoxOut;

	}
} // end namespace
