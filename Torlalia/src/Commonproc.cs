/*
 * Maps a text entry naming one value or a range of two into a pair of indexes, using a
 * caller-supplied lookup that turns a number, a name, or either into an index and signals failure
 * with a negative result. Each overload first sets both indexes to 0. An entry starting with "?"
 * or "\" is accepted without any lookup; any other entry is split into two parts by
 * PgmUtils.inpchk. A start given without an end yields the same index at both ends.
 */
using System.Windows.Forms;

namespace Torlalia
{
    public class Commonproc:Tpcproc
    {
        public Commonproc()
            : base()
        {
        }



        /// <summary>
        /// A start of 0 counts as absent, and an end of 0 or less counts as missing, in which case
        /// ind2 copies ind1.
        /// </summary>
        public bool finp(out int ind1, out int ind2, string s, funcchkf chkf)
        {
            bool rc=false;

            ind1=ind2=0;
            double rp1, rp2;
            // An empty string, such as a prefix with no size after it, finds no number and fails.
            if (!s.StartsWith("?")&&!s.StartsWith("\\"))
            {
                PgmUtils.inpchk(out rp1, out rp2, s);
                if (rp1!=0)
                {
                    // When the start maps but a positive end does not, the call returns false even
                    // though ind1 already holds a valid index.
                    if ((ind1=chkf(rp1))>=0&&rp2>0)
                    {
                        if ((ind2=chkf(rp2))>=0)
                        {
                            rc=true;
                        }
                    }
                    else if (ind1>=0)
                    {
                        ind2=ind1;
                        rc=true;
                    }
                }
            }
            else
            {
                rc=true;
            }

            return rc;
        }



        /// <summary>
        /// Follows the same rules with text parts, where a null or empty part counts as absent.
        /// </summary>
        public bool finp(out int ind1, out int ind2, string s, funcchks chks)
        {
            bool rc=false;

            ind1=ind2=0;
            string rp1, rp2;
            if (!s.StartsWith("?")&&!s.StartsWith("\\"))
            {
                PgmUtils.inpchk(out rp1, out rp2, s);
                if (!(string.IsNullOrEmpty(rp1)))
                {
                    if ((ind1=chks(rp1))>=0&&!string.IsNullOrEmpty(rp2))
                    {
                        if ((ind2=chks(rp2))>=0)
                        {
                            rc=true;
                        }
                    }
                    else if (ind1>=0)
                    {
                        ind2=ind1;
                        rc=true;

                    }
                }
            }
            else
            {
                rc=true;
            }

            return rc;
        }



        /// <summary>
        /// Each end is tried as a name first, then as a number from a second parse of the same
        /// entry; an end found neither way does not fail the call.
        /// </summary>
        public bool finp(out int ind1, out int ind2, string s, funcchkf chkf, funcchks chks)
        {
            bool rc=false;

            ind1=ind2=0;
            double rp1=0, rp2=0;
            string rs1, rs2;

            if (!s.StartsWith("?")&&!s.StartsWith("\\"))
            {
                PgmUtils.inpchk(out rs1, out rs2, s);
                if (!(string.IsNullOrEmpty(rs1)))
                {
                    // A start that is neither a known name nor a nonzero number that maps leaves
                    // rc false.
                    if ((ind1=chks(rs1))<0)
                    {
                        PgmUtils.inpchk(out rp1, out rp2, s);
                        if (rp1!=0)
                        {
                            if ((ind1=chkf(rp1))>=0)
                            {
                                rc=true;
                                // A named end wins over a numeric one, which is tried when the
                                // name is not found; an end found neither way is raised to ind1
                                // below.
                                if (!(string.IsNullOrEmpty(rs2)))
                                {
                                    ind2=chks(rs2);
                                }
                                if (ind2<0&&rp2>0)
                                {
                                    ind2=chkf(rp2);
                                }
                                // With ind1 at 5 and an end found at 2, or no end given so ind2 is
                                // still 0, ind2 becomes 5.
                                if (ind2<ind1)
                                {
                                    ind2=ind1;
                                }
                            }
                        }
                    }
                    else
                    {
                        rc=true;
                        if (!(string.IsNullOrEmpty(rs2)))
                        {
                            // This is reached only when a name was given for the end and that name
                            // was not found.
                            if ((ind2=chks(rs2))<0)
                            {
                                PgmUtils.inpchk(out rp1, out rp2, s);
                                if (rp2!=0)
                                {
                                    ind2=chkf(rp2);
                                }
                            }
                        }
                        if (ind2<ind1)
                        {
                            ind2=ind1;
                        }
                    }
                }
            }
            else
            {
                rc=true;
            }

            return rc;
        }
    }
}
