/*
 * Saves and restores the program's input state as one binary record. SaveTORLALIAFile copies the
 * inherited fields into svcfd with LoadTORLALIAData, adds a version and the caller's text, and
 * serializes the record. OpenTORLALIAFile reads a record back through a binder that accepts only
 * TORLALIAFileData, then copies it onto the fields with UnloadTORLALIAData and returns the text.
 * svcfd is the staging copy that all four methods share. The caller supplies, positions and closes
 * the stream.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Torlalia
{

	/// <summary>
	/// variables and methods for find input/output methods
	/// </summary>
	public class FileUtils: TORLALIAData
	{



        // only the file data structure may be read back from a file
        private sealed class TORLALIAFileBinder : SerializationBinder
        {
            /// <summary>
            /// BinaryFormatter calls this for each type name it meets in the stream and creates
            /// whatever type is returned.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared and assemblyName is ignored, so a record
                // written by another build of the same type still matches.
                if (typeName == typeof(TORLALIAFileData).FullName)
                    return typeof(TORLALIAFileData);
                // OpenTORLALIAFile does not catch this exception, so it reaches the caller before
                // any inherited field has changed.
                throw new SerializationException("Unexpected type in file: " + typeName);
            }
        }

        /// <summary>
        /// Holds the last record read or written; each open and save resets it first.
        /// </summary>
        private TORLALIAFileData svcfd = default(TORLALIAFileData);


        //------------------------------------------------------------------
        // pack all property data to TORLALIAData structure
        //------------------------------------------------------------------
        public void LoadTORLALIAData()
        {
            // Copies the saved subset of fields into the record. The list must match
            // UnloadTORLALIAData field for field, because a field copied here but not there is
            // written to the file but never restored.
            svcfd.PgmSel = PgmSel;
            svcfd.NISTcalcs = NISTcalcs;
            svcfd.eprflag = eprflag;
            svcfd.hussflag = hussflag;
            svcfd.intlflag = intlflag;
            svcfd.pminamb = pminamb;
            svcfd.tunit = tunit;
            svcfd.punit = punit;
            svcfd.lunit = lunit;
            svcfd.eunit = eunit;
            svcfd.vunit  = vunit;
            svcfd.hunit = hunit;
            svcfd.sunit = sunit;
            svcfd.munit = munit;
            svcfd.refr = refr;
            svcfd.etempstr = etempstr;
            svcfd.ctempstr = ctempstr;
            svcfd.ltempstr  = ltempstr;
            svcfd.hhx = hhx;
            svcfd.hhxltempstr = hhxltempstr;
            svcfd.dpdstr = dpdstr;
            svcfd.llpdstr = llpdstr;
            svcfd.tevtype = tevtype;
            svcfd.vncstr = vncstr;
            svcfd.scapstr = scapstr;
            svcfd.ncstr = ncstr;
            svcfd.todstr = todstr;
            svcfd.tlstr = tlstr;
            svcfd.nonstr = nonstr;
            svcfd.comtempstr = comtempstr;
            svcfd.mintempstr = mintempstr;
            svcfd.eprvtempstr = eprvtempstr;
            svcfd.eprstr= eprstr;
            svcfd.maxtempstr = maxtempstr;
            svcfd.dbvstr = dbvstr;
            svcfd.pctredstr = pctredstr;
            svcfd.hstempstr = hstempstr;
            svcfd.minambstr = minambstr;
            svcfd.hpcstr = hpcstr;
            svcfd.solstr = solstr;
            svcfd.solvtempstr = solvtempstr;
            svcfd.casstr = casstr;
            svcfd.lsstr = lsstr;
            svcfd.casvtempstr = casvtempstr;
            svcfd.rlodstr = rlodstr;
            svcfd.rlelstr = rlelstr;
            svcfd.rlvhstr  = rlvhstr;
            svcfd.trevvtempstr = trevvtempstr;
            svcfd.trevbtempstr = trevbtempstr;
            svcfd.trevstr = trevstr;
            svcfd.carvtempstr = carvtempstr;
            svcfd.iestr = iestr;
            svcfd.opsuperstr = opsuperstr;
            svcfd.tdptrange = tdptrange;
            svcfd.tdpprange = tdpprange;
        }

        //------------------------------------------------------------------
        // unpack the data to properties from TORLALIAData structure
        //------------------------------------------------------------------ 
 
        public void UnloadTORLALIAData()
        {
            // Overwrites each listed field with the value from the last record read. Fields
            // missing from this list keep whatever they held before the open.
            PgmSel = svcfd.PgmSel;
            NISTcalcs = svcfd.NISTcalcs;
            eprflag = svcfd.eprflag;
            hussflag = svcfd.hussflag;
            intlflag = svcfd.intlflag;
            pminamb = svcfd.pminamb;
            tunit = svcfd.tunit;
            punit = svcfd.punit;
            lunit = svcfd.lunit;
            eunit = svcfd.eunit;
            vunit = svcfd.vunit;
            hunit = svcfd.hunit;
            sunit = svcfd.sunit;
            munit = svcfd.munit;
            refr = svcfd.refr;
            etempstr = svcfd.etempstr;
            ctempstr = svcfd.ctempstr;
            ltempstr = svcfd.ltempstr;
            hhx = svcfd.hhx;
            hhxltempstr = svcfd.hhxltempstr;
            dpdstr = svcfd.dpdstr;
            llpdstr = svcfd.llpdstr;
            tevtype = svcfd.tevtype;
            vncstr = svcfd.vncstr;
            scapstr = svcfd.scapstr;
            ncstr = svcfd.ncstr;
            todstr = svcfd.todstr;
            tlstr = svcfd.tlstr;
            nonstr = svcfd.nonstr;
            comtempstr = svcfd.comtempstr;
            mintempstr = svcfd.mintempstr;
            eprvtempstr = svcfd.eprvtempstr;
            eprstr = svcfd.eprstr;
            maxtempstr = svcfd.maxtempstr;
            dbvstr = svcfd.dbvstr;
            pctredstr = svcfd.pctredstr;
            hstempstr = svcfd.hstempstr;
            minambstr = svcfd.minambstr;
            hpcstr = svcfd.hpcstr;
            solstr = svcfd.solstr;
            solvtempstr = svcfd.solvtempstr;
            casstr = svcfd.casstr;
            lsstr = svcfd.lsstr;
            casvtempstr = svcfd.casvtempstr;
            rlodstr = svcfd.rlodstr;
            rlelstr = svcfd.rlelstr;
            rlvhstr = svcfd.rlvhstr;
            trevvtempstr = svcfd.trevvtempstr;
            trevbtempstr = svcfd.trevbtempstr;
            trevstr = svcfd.trevstr;
            carvtempstr = svcfd.carvtempstr;
            iestr = svcfd.iestr;
            opsuperstr = svcfd.opsuperstr;
            tdptrange = svcfd.tdptrange;
            tdpprange = svcfd.tdpprange;
        }

		/// <summary>
		/// The stream must be positioned at a record written by SaveTORLALIAFile, and rtf receives
		/// the text stored with that record.
		/// </summary>
		public void OpenTORLALIAFile(Stream svcstrm, ref string rtf)
		{
            // Because svcfd is reset first, a failed read leaves it empty rather than holding the
            // previous file.
            svcfd = default(TORLALIAFileData);
            BinaryFormatter smtfmtr = new BinaryFormatter();
            // The binder must be attached before Deserialize to limit which type the stream may
            // create.
            smtfmtr.Binder = new TORLALIAFileBinder();
            svcfd = (TORLALIAFileData)smtfmtr.Deserialize(svcstrm);
			UnloadTORLALIAData();
			// Returns the text that SaveTORLALIAFile stored in mainrtf.
			rtf = svcfd.mainrtf;
		}

        /// <summary>
        /// Writes at the stream's current position and leaves the stream open.
        /// </summary>
        public void SaveTORLALIAFile(Stream svcstrm, string rtf)
		{
            // Starting from the default clears any text or version left from an earlier open.
            svcfd = default(TORLALIAFileData);
            BinaryFormatter svcfmtr = new BinaryFormatter();
            // This must run before Serialize so that the record holds the current field values.
            LoadTORLALIAData();
            // Set after LoadTORLALIAData, which does not copy the version; every file saved here
            // is marked 1.0.
            svcfd.fileversion = (float)1.0;
            // The caller's text is stored with the fields and comes back through
            // OpenTORLALIAFile's rtf parameter.
            svcfd.mainrtf = rtf;
            // BinaryFormatter writes the struct's field names, so renaming or dropping a field in
            // TORLALIAFileData stops older files from loading into it.
            svcfmtr.Serialize(svcstrm, svcfd);
		}

    }

} // end namespace
