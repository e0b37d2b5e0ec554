/*
 * Groups three integers, thirteen flags and three strings into one value type, so assigning it or
 * passing it by value copies every field.
 */
namespace Torlalia
{
    public struct RefArray
    {
        public int rno;
        public int srccode;
        public int rp;
        public bool rblend;
        public bool tev;
        public bool dist;
        public bool epr;
        public bool dbv;
        public bool sol;
        public bool recl;
        public bool cas;
        public bool sfs;
        public bool eev;
        public bool rl;
        public bool plattev;
        public bool parktev;
        public string sname;
        public string Nfile;
        public string rname;

        /// <summary>
        /// Copies each argument into the field of the same name, with the parameters in field
        /// declaration order, so every field is set by one call.
        /// </summary>
        public RefArray(int rno, int srccode, int rp, bool rblend, bool tev, bool dist, bool epr, bool dbv, bool sol, bool recl, bool cas, bool sfs, bool eev,
            bool rl, bool plattev, bool parktev, string sname, string Nfile, string rname)
        {
            this.rno=rno;
            this.srccode=srccode;
            this.rp=rp;
            this.rblend=rblend;
            this.tev=tev;
            this.dist=dist;
            this.epr=epr;
            this.dbv=dbv;
            this.sol=sol;
            this.recl=recl;
            this.cas=cas;
            this.sfs=sfs;
            this.eev=eev;
            this.rl=rl;
            this.sname=sname;
            this.Nfile=Nfile;
            this.rname=rname;
            this.plattev=plattev;
            this.parktev=parktev;
        }
    }
}
