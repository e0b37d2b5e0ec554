/*
 * Defines value types that only hold data: each constructor copies its arguments into public
 * fields, with no checks, defaults or computation. TEVindices1, TEVindices2 and TEVindices3 take
 * long positional lists of ints and split them into named arrays whose lengths are fixed in the
 * constructor. The remaining structs are flat records, mostly pairing a vdesgn designation with
 * float coefficients, port values and flags. Because these are structs, assigning one copies its
 * fields, but any array field is a reference, so the copies still share one array. All fields are
 * public and mutable.
 */
namespace Torlalia
{
  /// <summary>
  /// Packs 135 positional ints into 18 arrays; callers must pass every value in exact parameter
  /// order, because nothing is named or defaulted.
  /// </summary>
  public struct TEVindices1
  {
    /// <summary>
    /// Parameter position decides which array and slot a value lands in, and the two-digit suffix
    /// is the index. For example, bicap takes arguments 1 to 12 and bbicap takes 13 to 24, so the
    /// 25th argument, icap00, becomes icap[0]. Inserting or dropping a parameter shifts every later
    /// value into the wrong slot without any compile error, as long as the count still matches the
    /// call.
    /// </summary>
    public TEVindices1(int bicap00,int bicap01,int bicap02,int bicap03,int bicap04,int bicap05,
                       int bicap06,int bicap07,int bicap08,int bicap09,int bicap10,int bicap11,
                       int bbicap00,int bbicap01,int bbicap02,int bbicap03,int bbicap04,int bbicap05,
                       int bbicap06,int bbicap07,int bbicap08,int bbicap09,int bbicap10,int bbicap11,
                       int icap00,int icap01,int icap02,int icap03,int icap04,int icap05,
                       int icap06,int icap07,int icap08,int icap09,int icap10,
                       int nicap00,int nicap01,int nicap02,int nicap03,
                       int fcap00,int fcap01,int fcap02,int fcap03,int fcap04,int fcap05,int fcap06,
                       int fbcap00,int fbcap01,int fbcap02,int fbcap03,int fbcap04,int fbcap05,
                       int fbcap06,int fbcap07,int fbcap08,int fbcap09,int fbcap10,
                       int fecap00,int fecap01,int fecap02,int fecap03,int fecap04,
                       int fecap05,int fecap06,int fecap07,int fecap08,
                       int bfcap00,int bfcap01,int bfcap02,int bfcap03,int bfcap04,
                       int qcap00,int qcap01,int qcap02,int qcap03,int qcap04,int qcap05,int qcap06,
                       int mccap00,int mccap01,int mccap02,int mccap03,int mccap04,int mccap05,int mccap06,int mccap07,
                       int bscap00,int bscap01,int bscap02,int bscap03,
                       int xcap00,int xcap01,int xcap02,int xcap03,
                       int xcap04,int xcap05,int xcap06,int xcap07,int xcap08,
                       int ocap00,int ocap01,int ocap02,int ocap03,int ocap04,
                       int ocap05,int ocap06,int ocap07,int ocap08,int ocap09,
                       int ocap10,int ocap11,int ocap12,int ocap13,
                       int mcap00,int mcap01,int mcap02,int mcap03,int mcap04,int mcap05,int mcap06,
                       int kvcap00,int kvcap01,int kvcap02, int wcap00, int wcap01,
                       int pccap00, int pccap01, int pccap02, int pccap03, int pccap04, int pccap05,
                       int pncap00, int pncap01, int pncap02, int pncap03 )
    {
      // Each array is sized exactly to its parameter group. Growing a group means changing both
      // this length and the parameter list, or an assignment past the end throws
      // IndexOutOfRangeException.
      bicap = new int[12];
      bicap[0] = bicap00;
      bicap[1] = bicap01;
      bicap[2] = bicap02;
      bicap[3] = bicap03;
      bicap[4] = bicap04;
      bicap[5] = bicap05;
      bicap[6] = bicap06;
      bicap[7] = bicap07;
      bicap[8] = bicap08;
      bicap[9] = bicap09;
      bicap[10] = bicap10;
      bicap[11] = bicap11;
      bbicap = new int[12];
      bbicap[0] = bbicap00;
      bbicap[1] = bbicap01;
      bbicap[2] = bbicap02;
      bbicap[3] = bbicap03;
      bbicap[4] = bbicap04;
      bbicap[5] = bbicap05;
      bbicap[6] = bbicap06;
      bbicap[7] = bbicap07;
      bbicap[8] = bbicap08;
      bbicap[9] = bbicap09;
      bbicap[10] = bbicap10;
      bbicap[11] = bbicap11;
      // icap holds 11 entries, one fewer than bicap and bbicap, so code that loops over these
      // arrays should use Length rather than a shared constant.
      icap = new int[11];
      icap[0] = icap00;
      icap[1] = icap01;
      icap[2] = icap02;
      icap[3] = icap03;
      icap[4] = icap04;
      icap[5] = icap05;
      icap[6] = icap06;
      icap[7] = icap07;
      icap[8] = icap08;
      icap[9] = icap09;
      icap[10] = icap10;
      // nicap and bscap each have only 4 entries.
      nicap = new int[4];
      nicap[0] = nicap00;
      nicap[1] = nicap01;
      nicap[2] = nicap02;
      nicap[3] = nicap03;
      fcap = new int[7];
      fcap[0] = fcap00;
      fcap[1] = fcap01;
      fcap[2] = fcap02;
      fcap[3] = fcap03;
      fcap[4] = fcap04;
      fcap[5] = fcap05;
      fcap[6] = fcap06;
      fbcap = new int[11];
      fbcap[0] = fbcap00;
      fbcap[1] = fbcap01;
      fbcap[2] = fbcap02;
      fbcap[3] = fbcap03;
      fbcap[4] = fbcap04;
      fbcap[5] = fbcap05;
      fbcap[6] = fbcap06;
      fbcap[7] = fbcap07;
      fbcap[8] = fbcap08;
      fbcap[9] = fbcap09;
      fbcap[10] = fbcap10;
      fecap = new int[9];
      fecap[0] = fecap00;
      fecap[1] = fecap01;
      fecap[2] = fecap02;
      fecap[3] = fecap03;
      fecap[4] = fecap04;
      fecap[5] = fecap05;
      fecap[6] = fecap06;
      fecap[7] = fecap07;
      fecap[8] = fecap08;
      bfcap = new int[5];
      bfcap[0] = bfcap00;
      bfcap[1] = bfcap01;
      bfcap[2] = bfcap02;
      bfcap[3] = bfcap03;
      bfcap[4] = bfcap04;
      qcap = new int[7];
      qcap[0] = qcap00;
      qcap[1] = qcap01;
      qcap[2] = qcap02;
      qcap[3] = qcap03;
      qcap[4] = qcap04;
      qcap[5] = qcap05;
      qcap[6] = qcap06;
      mccap = new int[8];
      mccap[0] = mccap00;
      mccap[1] = mccap01;
      mccap[2] = mccap02;
      mccap[3] = mccap03;
      mccap[4] = mccap04;
      mccap[5] = mccap05;
      mccap[6] = mccap06;
      mccap[7] = mccap07;
      bscap = new int[4];
      bscap[0] = bscap00;
      bscap[1] = bscap01;
      bscap[2] = bscap02;
      bscap[3] = bscap03;
      xcap = new int[9];
      xcap[0] = xcap00;
      xcap[1] = xcap01;
      xcap[2] = xcap02;
      xcap[3] = xcap03;
      xcap[4] = xcap04;
      xcap[5] = xcap05;
      xcap[6] = xcap06;
      xcap[7] = xcap07;
      xcap[8] = xcap08;
      // ocap is the largest group, with 14 entries, ocap00 through ocap13.
      ocap = new int[14];
      ocap[0] = ocap00;
      ocap[1] = ocap01;
      ocap[2] = ocap02;
      ocap[3] = ocap03;
      ocap[4] = ocap04;
      ocap[5] = ocap05;
      ocap[6] = ocap06;
      ocap[7] = ocap07;
      ocap[8] = ocap08;
      ocap[9] = ocap09;
      ocap[10] = ocap10;
      ocap[11] = ocap11;
      ocap[12] = ocap12;
      ocap[13] = ocap13;
      mcap = new int[7];
      mcap[0] = mcap00;
      mcap[1] = mcap01;
      mcap[2] = mcap02;
      mcap[3] = mcap03;
      mcap[4] = mcap04;
      mcap[5] = mcap05;
      mcap[6] = mcap06;
      // kvcap (3) and wcap (2) are the smallest groups in this struct.
      kvcap = new int[3];
      kvcap[0] = kvcap00;
      kvcap[1] = kvcap01;
      kvcap[2] = kvcap02;
      wcap = new int[2];
      wcap[0] = wcap00;
      wcap[1] = wcap01;
      pccap = new int[6];
      pccap[0] = pccap00;
      pccap[1] = pccap01;
      pccap[2] = pccap02;
      pccap[3] = pccap03;
      pccap[4] = pccap04;
      pccap[5] = pccap05;
      // pncap closes the list, so it is filled from the last four constructor arguments.
      pncap = new int[4];
      pncap[0] = pncap00;
      pncap[1] = pncap01;
      pncap[2] = pncap02;
      pncap[3] = pncap03;
    }
    /// <summary>
    /// These array fields stay null in default(TEVindices1) or a parameterless new TEVindices1(),
    /// because only the full constructor allocates them; reading them before that throws
    /// NullReferenceException.
    /// </summary>
    public int[] bicap;
    public int[] bbicap;
    public int[] icap;
    public int[] nicap;
    public int[] fcap;
    public int[] fbcap;
    public int[] fecap;
    public int[] bfcap;
    public int[] qcap;
    public int[] mccap;
    public int[] bscap;
    public int[] xcap;
    public int[] ocap;
    public int[] mcap;
    public int[] kvcap;
    public int[] wcap;
    public int[] pccap;
    public int[] pncap;
  }

  /// <summary>
  /// Same pattern as TEVindices1 on a smaller scale: 44 ints in parameter order are split into five
  /// arrays of lengths 8, 9, 9, 11 and 7.
  /// </summary>
  public struct TEVindices2
  {
    /// <summary>
    /// gcap takes arguments 1 to 8 and gecap takes 9 to 17. For example, the 18th argument, ccap00,
    /// ends up in ccap[0].
    /// </summary>
    public TEVindices2(int gcap00,int gcap01,int gcap02,int gcap03,int gcap04,int gcap05,int gcap06,int gcap07,
                       int gecap00,int gecap01,int gecap02,int gecap03,int gecap04,int gecap05,int gecap06,int gecap07,int gecap08,
                       int ccap00,int ccap01,int ccap02,int ccap03,int ccap04,int ccap05,int ccap06,int ccap07,int ccap08,
                       int scap00,int scap01,int scap02,int scap03,int scap04,int scap05,int scap06,int scap07,int scap08,int scap09,int scap10,
                       int phcap00,int phcap01,int phcap02,int phcap03,int phcap04,int phcap05,int phcap06 )
    {
      gcap = new int[8];
      gcap[0] = gcap00;
      gcap[1] = gcap01;
      gcap[2] = gcap02;
      gcap[3] = gcap03;
      gcap[4] = gcap04;
      gcap[5] = gcap05;
      gcap[6] = gcap06;
      gcap[7] = gcap07;
      gecap = new int[9];
      gecap[0] = gecap00;
      gecap[1] = gecap01;
      gecap[2] = gecap02;
      gecap[3] = gecap03;
      gecap[4] = gecap04;
      gecap[5] = gecap05;
      gecap[6] = gecap06;
      gecap[7] = gecap07;
      gecap[8] = gecap08;
      ccap = new int[9];
      ccap[0] = ccap00;
      ccap[1] = ccap01;
      ccap[2] = ccap02;
      ccap[3] = ccap03;
      ccap[4] = ccap04;
      ccap[5] = ccap05;
      ccap[6] = ccap06;
      ccap[7] = ccap07;
      ccap[8] = ccap08;
      // scap has 11 slots, the most in this struct; scap10 is the 37th argument.
      scap = new int[11];
      scap[0] = scap00;
      scap[1] = scap01;
      scap[2] = scap02;
      scap[3] = scap03;
      scap[4] = scap04;
      scap[5] = scap05;
      scap[6] = scap06;
      scap[7] = scap07;
      scap[8] = scap08;
      scap[9] = scap09;
      scap[10] = scap10;
      phcap = new int[7];
      phcap[0] = phcap00;
      phcap[1] = phcap01;
      phcap[2] = phcap02;
      phcap[3] = phcap03;
      phcap[4] = phcap04;
      phcap[5] = phcap05;
      phcap[6] = phcap06;
    }
    /// <summary>
    /// As in TEVindices1, these arrays are null unless this constructor ran. Copying the struct
    /// shares the arrays, so writing an element through one copy changes the others.
    /// </summary>
    public int[] gcap;
    public int[] gecap;
    public int[] ccap;
    public int[] scap;
    public int[] phcap;
  }

  /// <summary>
  /// Ten ints split evenly: the first five go into dcap and the last five into acap, each indexed
  /// by its suffix.
  /// </summary>
  public struct TEVindices3
  {
    public TEVindices3(int dcap00,int dcap01,int dcap02,int dcap03,int dcap04,
                       int acap00,int acap01,int acap02,int acap03,int acap04)
    {
      dcap = new int[5];
      dcap[0] = dcap00;
      dcap[1] = dcap01;
      dcap[2] = dcap02;
      dcap[3] = dcap03;
      dcap[4] = dcap04;
      acap = new int[5];
      acap[0] = acap00;
      acap[1] = acap01;
      acap[2] = acap02;
      acap[3] = acap03;
      acap[4] = acap04;
    }
    /// <summary>
    /// Both arrays always have length 5 when built by the constructor, and are null in a default
    /// instance.
    /// </summary>
    public int[] dcap;
    public int[] acap;
  }

  /// <summary>
  /// Record of one design with a string vdesgn, an int coilsize, two connection ints and four float
  /// coefficients, plus three flags. The constructor stores every value unchanged, so a null vdesgn
  /// or out-of-range numbers are accepted here.
  /// </summary>
  public struct Solspec
  {
    public Solspec(string vdesgn,int coilsize,bool directacting, bool hp,
                   int stdconn, int altconn, float kayint, float arcoef,
                   float logwint, float rhocoef, bool solobsolete )
    {
      // The this-qualified assignments are needed because the parameters have the same names as
      // the fields. Without this., each line would assign a parameter to itself, and the struct
      // constructor would fail to compile because a field is left unassigned.
      this.vdesgn = vdesgn;
      this.coilsize = coilsize;
      this.directacting = directacting;
      this.hp = hp;
      this.stdconn = stdconn;
      this.altconn = altconn;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.logwint = logwint;
      this.rhocoef = rhocoef;
      this.solobsolete = solobsolete;
    }
    public string vdesgn;
    public int coilsize;
    public bool directacting;
    public bool hp;
    public int stdconn;
    public int altconn;
    public float kayint;
    public float arcoef;
    public float logwint;
    public float rhocoef;
    public bool solobsolete;
  }

  /// <summary>
  /// Reclspec has the same layout as Solspec minus directacting, kayint and arcoef, with
  /// recobsolete in place of solobsolete.
  /// </summary>
  public struct Reclspec
  {
    public Reclspec(string vdesgn,int coilsize, bool hp,
                int stdconn, int altconn, float logwint, float rhocoef,
                bool recobsolete )
    {
      this.vdesgn = vdesgn;
      this.coilsize = coilsize;
      this.hp = hp;
      this.stdconn = stdconn;
      this.altconn = altconn;
      this.logwint = logwint;
      this.rhocoef = rhocoef;
      this.recobsolete = recobsolete;
    }
    public string vdesgn;
    public int coilsize;
    public bool hp;
    public int stdconn;
    public int altconn;
    public float logwint;
    public float rhocoef;
    public bool recobsolete;
  }

  /// <summary>
  /// SCVspec carries two logwint/rhocoef pairs (suffixes 1 and 2) instead of Solspec's single pair.
  /// The constructor keeps them in separate fields and never relates them.
  /// </summary>
  public struct SCVspec
  {
    public SCVspec(string vdesgn,int coilsize, bool hp,
               int stdconn, int altconn, float logwint1, float rhocoef1,float logwint2, float rhocoef2,
               bool scvobsolete)
    {
      this.vdesgn = vdesgn;
      this.coilsize = coilsize;
      this.hp = hp;
      this.stdconn = stdconn;
      this.altconn = altconn;
      this.logwint1 = logwint1;
      this.rhocoef1 = rhocoef1;
      this.logwint2 = logwint2;
      this.rhocoef2 = rhocoef2;
      this.scvobsolete = scvobsolete;
    }
    public string vdesgn;
    public int coilsize;
    public bool hp;
    public int stdconn;
    public int altconn;
    public float logwint1;
    public float rhocoef1;
    public float logwint2;
    public float rhocoef2;
    public bool scvobsolete;
  }

  /// <summary>
  /// Unlike the string vdesgn of the coil-based records, ORIspec stores vdesgn as an int. It also
  /// holds two gradient floats, vgradlr and vgradhr, plus a string svalve.
  /// </summary>
  public struct ORIspec
  {
    public ORIspec(int vdesgn, bool  r410A, float port,float kayint,
                   float arcoef, float skcoef,
                   float maxstroke, float vgradlr, float vgradhr,
                   string svalve)
    {
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.skcoef = skcoef;
      this.maxstroke = maxstroke;
      this.vgradlr = vgradlr;
      this.vgradhr = vgradhr;
      this.svalve = svalve;
    }
    public int vdesgn;
    public bool r410A;
    public float port;
    public float kayint;
    public float arcoef;
    public float skcoef;
    public float maxstroke;
    public float vgradlr;
    public float vgradhr;
    public string svalve;
  }

  /// <summary>
  /// CROspec matches ORIspec except that it has no svalve and adds a third gradient, vgradmr,
  /// stored between vgradlr and vgradhr in both the parameter list and the fields.
  /// </summary>
  public struct CROspec
  {
    public CROspec(int vdesgn, bool  r410A, float port,float kayint,
                   float arcoef, float skcoef,
                   float maxstroke, float vgradlr, float vgradmr, float vgradhr)
    {
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.skcoef = skcoef;
      this.maxstroke = maxstroke;
      this.vgradlr = vgradlr;
      this.vgradmr = vgradmr;
      this.vgradhr = vgradhr;
    }
    public int vdesgn;
    public bool r410A;
    public float port;
    public float kayint;
    public float arcoef;
    public float skcoef;
    public float maxstroke;
    public float vgradlr;
    public float vgradmr;
    public float vgradhr;
  }

  /// <summary>
  /// OROAspec has no r410A flag and no kayint/arcoef pair. Instead it holds rhocoef, logwint, a
  /// single vgrad and a strokeint alongside maxstroke.
  /// </summary>
  public struct OROAspec
  {
    public OROAspec(int vdesgn, float port,
                   float skcoef, float rhocoef, float logwint,
                   float maxstroke, float vgrad, float strokeint)
    {
      this.vdesgn = vdesgn;
      this.port = port;
      this.skcoef = skcoef;
      this.rhocoef = rhocoef;
      this.logwint = logwint;
      this.maxstroke = maxstroke;
      this.vgrad = vgrad;
      this.strokeint = strokeint;
    }
    public int vdesgn;
    public float port;
    public float skcoef;
    public float rhocoef;
    public float logwint;
    public float maxstroke;
    public float vgrad;
    public float strokeint;
  }

  /// <summary>
  /// SORITspec and a139spec have identical fields in the same order, but as separate struct types
  /// one cannot be assigned to the other without copying each field.
  /// </summary>
  public struct SORITspec
  {
    public SORITspec(int vdesgn, bool r410A, float port,float kayint, float arcoef, string svalve )
    {
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.svalve = svalve;
    }
    public int vdesgn;
    public bool r410A;
    public float port;
    public float kayint;
    public float arcoef;
    public string svalve;
  }

  /// <summary>
  /// Structural twin of SORITspec: the same six fields, stored the same way.
  /// </summary>
  public struct a139spec
  {
    public a139spec(int vdesgn, bool r410A, float port, float kayint, float arcoef, string svalve)
    {
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.svalve = svalve;
    }
    public int vdesgn;
    public bool r410A;
    public float port;
    public float kayint;
    public float arcoef;
    public string svalve;
  }

  /// <summary>
  /// CDSspec pairs a string vcstr with the int vdesgn and holds both the kayint/arcoef and the
  /// rhocoef/logwint coefficient pairs.
  /// </summary>
  public struct CDSspec
  {
    public CDSspec(string vcstr, int vdesgn, bool r410A, float port, float kayint, float arcoef, float rhocoef, float logwint, string svalve)
    {
      this.vcstr=vcstr;
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.rhocoef = rhocoef;
      this.logwint = logwint;
      this.svalve = svalve;
    }
    public string vcstr;
    public int vdesgn;
    public bool r410A;
    public float port;
    public float kayint;
    public float arcoef;
    public float rhocoef;
    public float logwint;
    public string svalve;
  }

  /// <summary>
  /// The smallest record here: beside the shared vcstr, vdesgn, r410A and port fields it carries
  /// only a single float cv.
  /// </summary>
  public struct FloConspec
  {
    public FloConspec(string vcstr, int vdesgn, bool r410A, float port, float cv)
    {
      this.vcstr = vcstr;
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.cv = cv;
    }
    public string vcstr;
    public int vdesgn;
    public bool r410A;
    public float port;
    public float cv;
  }

  /// <summary>
  /// Holds one pair of floats, logrhop and logw. PIspec keeps an array of these.
  /// </summary>
  public struct logWvlogRhoP
  {
    public logWvlogRhoP(float logrhop, float logw)
    {
      this.logrhop = logrhop;
      this.logw = logw;
    }
    public float logrhop;
    public float logw;
  }

  /// <summary>
  /// Besides its scalar coefficients, PIspec holds an int swrhop and an array WRhoP. The
  /// constructor does not check that swrhop matches WRhoP.Length, or that WRhoP is non-null.
  /// </summary>
  public struct PIspec
  {
    public PIspec(int vdesgn, bool r410A, float port,float kayint, float arcoef, float rhocoef, float logwint, float fsdp, int swrhop, logWvlogRhoP[] WRhoP, string svalve)
    {
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.rhocoef = rhocoef;
      this.logwint = logwint;
      this.fsdp = fsdp;
      this.swrhop = swrhop;
      // The array reference is stored as given, not copied. Later changes the caller makes to that
      // array, or changes made through any copy of this struct, are visible through WRhoP.
      this.WRhoP = WRhoP;
      this.svalve = svalve;
    }
    public int vdesgn;
    public bool r410A;
    public float port;
    public float kayint;
    public float arcoef;
    public float rhocoef;
    public float logwint;
    public float fsdp;
    public int swrhop;
    public logWvlogRhoP[] WRhoP;
    public string svalve;
  }

  /// <summary>
  /// DBVspec identifies a design by both a char dbvtype and a string vstr, in addition to the int
  /// vdesgn. Any char, including '\0', is stored as is.
  /// </summary>
  public struct DBVspec
  {
    public DBVspec( char dbvtype, string vstr, int vdesgn, bool r410A, float port,float kayint,
                   float arcoef, float skcoef,
                   float maxstroke)
    {
      this.dbvtype = dbvtype;
      this.vstr = vstr;
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.port = port;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.skcoef = skcoef;
      this.maxstroke = maxstroke;
    }
    public char dbvtype;
    public string vstr;
    public int vdesgn;
    public bool r410A;
    public float port;
    public float kayint;
    public float arcoef;
    public float skcoef;
    public float maxstroke;
  }

  /// <summary>
  /// Holds only two floats, vgslope and vgyint. Nothing here computes with them.
  /// </summary>
  public struct DBVgrad
  {
    public DBVgrad(float vgslope,float vgyint)
    {
      this.vgslope = vgslope;
      this.vgyint = vgyint;
    }
    public float vgslope;
    public float vgyint;
  }

  /// <summary>
  /// DBVdrgrad is DBVgrad plus an int psid; the two types are distinct and not convertible.
  /// </summary>
  public struct DBVdrgrad
  {
    public DBVdrgrad(float vgslope, float vgyint, int psid)
    {
      this.vgslope = vgslope;
      this.vgyint = vgyint;
      this.psid = psid;
    }
    public float vgslope;
    public float vgyint;
    public int psid;
  }

  /// <summary>
  /// PRVID combines a string vstr, a char etype and an int eprload with the usual vdesgn, r410A,
  /// coefficient and svalve fields, copying each value unchanged.
  /// </summary>
  public struct PRVID
  {
    public PRVID(string vstr, char etype, int vdesgn, bool  r410A,
                 float kayint, float arcoef, float rhocoef,
                 float logwint, int eprload, string svalve)
    {
      this.vstr = vstr;
      this.etype = etype;
      this.vdesgn = vdesgn;
      this.r410A = r410A;
      this.kayint = kayint;
      this.arcoef = arcoef;
      this.rhocoef = rhocoef;
      this.logwint = logwint;
      this.eprload = eprload;
      this.svalve = svalve;
    }
    public string vstr;
    public char etype;
    public int vdesgn;
    public bool r410A;
    public float kayint;
    public float arcoef;
    public float rhocoef;
    public float logwint;
    public int eprload;
    public string svalve;
  }
}
