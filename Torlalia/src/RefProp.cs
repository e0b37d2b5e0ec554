/*
 * Finds a native refprop.dll at run time, loads it, and binds its exports to the delegate fields
 * of the partial RefProp class. DLLinit tries several sources in a fixed order: the RPPrefix
 * environment variable, a registry APPROOT value, the REFPROP folder under Program Files (x86) and
 * then Program Files, and finally the Windows search path. Each later source is tried only while
 * pDLL is still zero. Once a handle exists, each named export is looked up with GetProcAddress and
 * wrapped as the matching delegate type. DLLinit must return 0 before any of those delegates are
 * called, and DLLend releases the handle kept in pDLL.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Torlalia
{
public partial class RefProp 
{
  //Method to load the DLL dynamically.  The RPPREFIX environment variable can be
  //set to override the path (e.g. set RPPREFIX=d:\myfiles\refprop) prior to
  //starting the program.  Otherwise the registry, the Program Files folders and
  //the path are searched.

  public static Int32 DLLinit()
  {
    // temp stays null and is passed as SearchPath's last argument, so the found path is read only
    // from buf.
    string temp = null;
    // rpenv is read again by the registry step's condition, so whether the variable was set
    // decides, together with pDLL, whether that step runs.
    string rpenv;
    // The capacity given here is the same WIN32MAXPATH passed to SearchPath as the buffer length,
    // so the length SearchPath is told matches what buf can hold.
    StringBuilder buf = new StringBuilder(WIN32MAXPATH);

    //Check to see if the refprop environment variable exists (use rpenv instead of RPPATH
    //because GAMS has extended it to be a list of potential paths separated by ;)
    rpenv = System.Environment.GetEnvironmentVariable("RPPrefix");
    // An absent or empty variable skips this step entirely. A set value is treated as a folder and
    // "\refprop.dll" is appended, so d:\myfiles\refprop becomes d:\myfiles\refprop\refprop.dll.
    if(rpenv != null && rpenv.Length > 0)
    {
       // refpropPath is overwritten by every attempt, so after DLLinit it names the last path
       // tried. When a load succeeds, that is the path that was loaded, because every later step
       // is skipped.
       refpropPath = rpenv + "\\refprop.dll";
      // LoadLibrary returns a zero handle on failure, and every later step uses that zero as its
      // "not found yet" test.
      pDLL = LoadLibrary(refpropPath);
    }


    //If refprop was not found in the environment space, look in the registry.
    //SVD used to deliver REFPROP with it as Refprop 7, and SVD sets the 
    //installation path to that location in the registry.

    if((rpenv == null || rpenv.Length <= 0) || pDLL ==(IntPtr) 0) 
    {
      // Reached when the environment variable was absent or empty, or when loading from it
      // returned zero. The empty catch turns any exception from the registry read into a silent
      // move to the next source.
      try{
        // The key path includes the HKEY_LOCAL_MACHINE root, which Registry.GetValue parses to
        // choose the hive.
        string rkeystub="HKEY_LOCAL_MACHINE\\SOFTWARE\\Seldelio Fennotor - Jalneza Division";
        // APPROOT is joined to the file name with no separator, so the stored value must end with
        // a backslash. If the value or key is missing, GetValue yields null and the string becomes
        // just "refprop.dll", which LoadLibrary then resolves through its normal DLL search order.
        refpropPath = (string)Registry.GetValue(rkeystub, "APPROOT", null) + "refprop.dll";
        // On failure pDLL is set to zero again, which lets the Program Files step run.
        pDLL = LoadLibrary(refpropPath);
      }
      catch
      {
      }
    }

    //Look for refprop.dll in the Program Files (x86) folder first, then in the
    //Program Files folder.

    if(pDLL == IntPtr.Zero)
    {
      // One try covers both Program Files probes, so an exception in the first abandons the second
      // and leaves pDLL as it was.
      try{
        // GetFolderPath returns an empty string, not null, when the folder is unavailable, so in
        // practice the length test is what skips this probe.
        if( (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)!=null) && 
            (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86).Length>0) )
        {
          // GetFolderPath is called again instead of reusing the value tested just above.
          refpropPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
          // The same REFPROP subfolder layout is expected under both Program Files roots.
          refpropPath  += "\\REFPROP\\refprop.dll";
          // If this load succeeds, the Program Files probe below is skipped, so the x86 folder
          // wins whenever both folders hold the file.
          pDLL = LoadLibrary(refpropPath);
        }
        //If not found there, check the Program Files location
        if(pDLL==IntPtr.Zero)
        {
          // Runs when the x86 probe was skipped or its load returned zero. No emptiness check is
          // made here, so an empty result would give the relative path "\REFPROP\refprop.dll".
          refpropPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
          refpropPath += "\\REFPROP\\refprop.dll";
          pDLL = LoadLibrary(refpropPath);
        }
      } catch 
      {
      }
    }

    //If refprop wasn't found above, look in the path.
    if(pDLL == IntPtr.Zero && (SearchPath(null, "refprop.dll", null, WIN32MAXPATH, buf, temp)>0))
    {     
      // Reached only when every earlier source left pDLL zero and SearchPath reported a positive
      // length, meaning a match was found. Its full path in buf also becomes refpropPath.
      refpropPath = buf.ToString();
      // Loading by the full path found in buf fixes the file to that match.
      pDLL = LoadLibrary(refpropPath);
    }

    // Return code 1 means no source produced a handle; in that case no delegate field has been
    // assigned by this call.
    if (pDLL == IntPtr.Zero) 
    {
      // refpropPath still holds the last candidate tried, which can help report where the search
      // ended.
      return 1;
    }
    
    // Every export from here on is bound with the same three steps. The first missing export
    // returns 2 at once. Delegates bound before it stay set, later ones stay unassigned, and pDLL
    // stays loaded, so DLLend can still free it.
    IntPtr func = GetProcAddress(pDLL,"SETUPdll");
    if (func == IntPtr.Zero) 
    {
      // Return code 2 means the DLL loaded but lacks at least one expected export, for example an
      // older build without one of these names.
      return 2;
    }  
    // GetDelegateForFunctionPointer builds a managed callable over the native entry point.
    // Argument marshaling and calling convention come entirely from the SETUPdll delegate
    // declaration, so it must match the export's real signature.
    setupdll = (SETUPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SETUPdll));  
    
    
    // GetProcAddress matches export names case-sensitively, so each string here must match the
    // DLL's export table exactly.
    func = GetProcAddress(pDLL,"SETREFdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }  
    // Each delegate type is named after its export, so the type, the string and the field change
    // together when an export is renamed.
    setrefdll = (SETREFdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SETREFdll));  

    
    func = GetProcAddress(pDLL,"SETMIXdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    setmixdll = (SETMIXdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SETMIXdll));

    func = GetProcAddress(pDLL,"SETMODdll");
    if (func == IntPtr.Zero)
    {
      return 2;
    }
    // A new export is added by declaring its delegate type and field and copying one of these
    // blocks. A DLL lacking that export then fails initialization with 2.
    setmoddll = (SETMODdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SETMODdll));

    func = GetProcAddress(pDLL,"GERG04dll");
    if (func == IntPtr.Zero)
    {
      return 2;
    }
    gerg04dll = (GERG04dll) Marshal.GetDelegateForFunctionPointer(func,typeof(GERG04dll));

    
    func = GetProcAddress(pDLL,"TPRHOdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    // Order among these blocks only decides which missing export is hit first. No binding depends
    // on an earlier one.
    tprhodll = (TPRHOdll) Marshal.GetDelegateForFunctionPointer(func,typeof(TPRHOdll));

    
    func = GetProcAddress(pDLL,"THERM2dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    therm2dll = (THERM2dll) Marshal.GetDelegateForFunctionPointer(func,typeof(THERM2dll));

    
    func = GetProcAddress(pDLL,"THERM3dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    therm3dll = (THERM3dll) Marshal.GetDelegateForFunctionPointer(func,typeof(THERM3dll));

    
    func = GetProcAddress(pDLL,"THERMdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    thermdll = (THERMdll) Marshal.GetDelegateForFunctionPointer(func,typeof(THERMdll));  

    
    func = GetProcAddress(pDLL,"THERM0dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    therm0dll = (THERM0dll) Marshal.GetDelegateForFunctionPointer(func,typeof(THERM0dll));

    
    func = GetProcAddress(pDLL,"ENTROdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    entrodll = (ENTROdll) Marshal.GetDelegateForFunctionPointer(func,typeof(ENTROdll));

    
    func = GetProcAddress(pDLL,"ENTHALdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    enthaldll = (ENTHALdll) Marshal.GetDelegateForFunctionPointer(func,typeof(ENTHALdll));

    
    func = GetProcAddress(pDLL,"CVCPdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    cvcpdll = (CVCPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(CVCPdll));

    
    func = GetProcAddress(pDLL,"PRESSdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    pressdll = (PRESSdll) Marshal.GetDelegateForFunctionPointer(func,typeof(PRESSdll));
    
    func = GetProcAddress(pDLL,"AGdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    agdll = (AGdll) Marshal.GetDelegateForFunctionPointer(func,typeof(AGdll));
    
    func = GetProcAddress(pDLL,"DPDDdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dpdddll = (DPDDdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DPDDdll));

    
    func = GetProcAddress(pDLL,"DPDD2dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dpdd2dll = (DPDD2dll) Marshal.GetDelegateForFunctionPointer(func,typeof(DPDD2dll));

    
    func = GetProcAddress(pDLL,"DPDTdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dpdtdll = (DPDTdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DPDTdll));

    
    func = GetProcAddress(pDLL,"DDDPdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dddpdll = (DDDPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DDDPdll));

    
    func = GetProcAddress(pDLL,"DDDTdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dddtdll = (DDDTdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DDDTdll));

    
    func = GetProcAddress(pDLL,"DHD1dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dhd1dll = (DHD1dll) Marshal.GetDelegateForFunctionPointer(func,typeof(DHD1dll));

    
    func = GetProcAddress(pDLL,"SATTdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    sattdll = (SATTdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SATTdll));

    
    func = GetProcAddress(pDLL,"SATPdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    satpdll = (SATPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SATPdll));

    
    func = GetProcAddress(pDLL,"SATDdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    satddll = (SATDdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SATDdll));
    
    func = GetProcAddress(pDLL,"SATHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    sathdll = (SATHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SATHdll));

    
    func = GetProcAddress(pDLL,"SATEdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    satedll = (SATEdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SATEdll));
    
    func = GetProcAddress(pDLL,"SATSdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    satsdll = (SATSdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SATSdll));
    
    func = GetProcAddress(pDLL,"CV2PKdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    cv2pkdll = (CV2PKdll) Marshal.GetDelegateForFunctionPointer(func,typeof(CV2PKdll));
    
    func = GetProcAddress(pDLL,"CSATKdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    csatkdll = (CSATKdll) Marshal.GetDelegateForFunctionPointer(func,typeof(CSATKdll));
    
    func = GetProcAddress(pDLL,"DPTSATKdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dptsatkdll = (DPTSATKdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DPTSATKdll));

    
    // The remaining blocks follow the same pattern with no extra checks. None calls into the DLL,
    // so initialization never runs native code beyond what LoadLibrary runs itself.
    func = GetProcAddress(pDLL,"TPFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    tpflshdll = (TPFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(TPFLSHdll));
    
    func = GetProcAddress(pDLL,"TDFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    tdflshdll = (TDFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(TDFLSHdll));
    
    func = GetProcAddress(pDLL,"PDFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    pdflshdll = (PDFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(PDFLSHdll));

    
    func = GetProcAddress(pDLL,"PHFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    phflshdll = (PHFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(PHFLSHdll));

    
    func = GetProcAddress(pDLL,"PSFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    psflshdll = (PSFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(PSFLSHdll));

    
    func = GetProcAddress(pDLL,"PEFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    peflshdll = (PEFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(PEFLSHdll));

    func = GetProcAddress(pDLL,"THFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    thflshdll = (THFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(THFLSHdll));

    
    func = GetProcAddress(pDLL,"TSFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    tsflshdll = (TSFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(TSFLSHdll));

    
    func = GetProcAddress(pDLL,"TEFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    teflshdll = (TEFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(TEFLSHdll));

    
    func = GetProcAddress(pDLL,"DHFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dhflshdll = (DHFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DHFLSHdll));

    
    func = GetProcAddress(pDLL,"DSFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dsflshdll = (DSFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DSFLSHdll));

    
    func = GetProcAddress(pDLL,"DEFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    deflshdll = (DEFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DEFLSHdll));

    
    func = GetProcAddress(pDLL,"HSFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    hsflshdll = (HSFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(HSFLSHdll));
    
    func = GetProcAddress(pDLL,"ESFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    esflshdll = (ESFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(ESFLSHdll));

    
    // A zero handle here means the name is absent from the export table; no further reason is
    // available from this method.
    func = GetProcAddress(pDLL,"CCRITdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    ccritdll = (CCRITdll) Marshal.GetDelegateForFunctionPointer(func,typeof(CCRITdll));

    
    func = GetProcAddress(pDLL,"FPVdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    fpvdll = (FPVdll) Marshal.GetDelegateForFunctionPointer(func,typeof(FPVdll));

    
    func = GetProcAddress(pDLL,"TQFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    tqflshdll = (TQFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(TQFLSHdll));

    
    func = GetProcAddress(pDLL,"PQFLSHdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    pqflshdll = (PQFLSHdll) Marshal.GetDelegateForFunctionPointer(func,typeof(PQFLSHdll));

    // Binding continues strictly in sequence, so a DLL missing an export near the end still gets
    // every earlier delegate assigned before DLLinit returns 2.
    func = GetProcAddress(pDLL,"ABFL1dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    abfl1dll = (ABFL1dll) Marshal.GetDelegateForFunctionPointer(func,typeof(ABFL1dll));

    
    func = GetProcAddress(pDLL,"ABFL2dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    abfl2dll = (ABFL2dll) Marshal.GetDelegateForFunctionPointer(func,typeof(ABFL2dll));

    
    func = GetProcAddress(pDLL,"DBFL2dll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dbfl2dll = (DBFL2dll) Marshal.GetDelegateForFunctionPointer(func,typeof(DBFL2dll));

    
    func = GetProcAddress(pDLL,"CRITPdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    critpdll = (CRITPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(CRITPdll));

    
    func = GetProcAddress(pDLL,"VIRBdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    virbdll = (VIRBdll) Marshal.GetDelegateForFunctionPointer(func,typeof(VIRBdll));

    
    func = GetProcAddress(pDLL,"DBDTdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dbdtdll = (DBDTdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DBDTdll));

    
    func = GetProcAddress(pDLL,"VIRCdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    vircdll = (VIRCdll) Marshal.GetDelegateForFunctionPointer(func,typeof(VIRCdll));

    
    func = GetProcAddress(pDLL,"TRNPRPdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    trnprpdll = (TRNPRPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(TRNPRPdll));

    
    func = GetProcAddress(pDLL,"FGCTYdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    fgctydll = (FGCTYdll) Marshal.GetDelegateForFunctionPointer(func,typeof(FGCTYdll));

    
    func = GetProcAddress(pDLL,"DIELECdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    dielecdll = (DIELECdll) Marshal.GetDelegateForFunctionPointer(func,typeof(DIELECdll));

    
    func = GetProcAddress(pDLL,"SURFTdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    surftdll = (SURFTdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SURFTdll));

    
    func = GetProcAddress(pDLL,"SURTENdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    surtendll = (SURTENdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SURTENdll));

    
    func = GetProcAddress(pDLL,"MELTTdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    melttdll = (MELTTdll) Marshal.GetDelegateForFunctionPointer(func,typeof(MELTTdll));

    
    func = GetProcAddress(pDLL,"MLTH2Odll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    mlth2odll = (MLTH2Odll) Marshal.GetDelegateForFunctionPointer(func,typeof(MLTH2Odll));

    
    func = GetProcAddress(pDLL,"MELTPdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    meltpdll = (MELTPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(MELTPdll));

    
    func = GetProcAddress(pDLL,"SUBLTdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    subltdll = (SUBLTdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SUBLTdll));

    
    func = GetProcAddress(pDLL,"SUBLPdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    sublpdll = (SUBLPdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SUBLPdll));

    
    func = GetProcAddress(pDLL,"WMOLdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    wmoldll = (WMOLdll) Marshal.GetDelegateForFunctionPointer(func,typeof(WMOLdll));

    
    func = GetProcAddress(pDLL,"XMASSdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    xmassdll = (XMASSdll) Marshal.GetDelegateForFunctionPointer(func,typeof(XMASSdll));

    
    func = GetProcAddress(pDLL,"XMOLEdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    xmoledll = (XMOLEdll) Marshal.GetDelegateForFunctionPointer(func,typeof(XMOLEdll));

    
    func = GetProcAddress(pDLL,"QMASSdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    qmassdll = (QMASSdll) Marshal.GetDelegateForFunctionPointer(func,typeof(QMASSdll));

    
    func = GetProcAddress(pDLL,"QMOLEdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    qmoledll = (QMOLEdll) Marshal.GetDelegateForFunctionPointer(func,typeof(QMOLEdll));

    
    // As above, the cast to the specific delegate type is required because
    // GetDelegateForFunctionPointer returns a plain Delegate.
    func = GetProcAddress(pDLL,"INFOdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    infodll = (INFOdll) Marshal.GetDelegateForFunctionPointer(func,typeof(INFOdll));

    
    func = GetProcAddress(pDLL,"LIMITXdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    limitxdll = (LIMITXdll) Marshal.GetDelegateForFunctionPointer(func,typeof(LIMITXdll));

    
    func = GetProcAddress(pDLL,"LIMITKdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    limitkdll = (LIMITKdll) Marshal.GetDelegateForFunctionPointer(func,typeof(LIMITKdll));

    
    // Each assignment replaces any delegate left in the field by an earlier DLLinit call with one
    // bound to the newly loaded handle.
    func = GetProcAddress(pDLL,"SETKTVdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    setktvdll = (SETKTVdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SETKTVdll));

    
    func = GetProcAddress(pDLL,"GETKTVdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    getktvdll = (GETKTVdll) Marshal.GetDelegateForFunctionPointer(func,typeof(GETKTVdll));

    func = GetProcAddress(pDLL,"GETFIJdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    getfijdll = (GETFIJdll) Marshal.GetDelegateForFunctionPointer(func,typeof(GETFIJdll));

    
    func = GetProcAddress(pDLL,"PREOSdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    preosdll = (PREOSdll) Marshal.GetDelegateForFunctionPointer(func,typeof(PREOSdll));

    
    // This is the last export checked; reaching it means every earlier name was found.
    func = GetProcAddress(pDLL,"SETAGAdll");
    if (func == IntPtr.Zero) 
    {
      return 2;
    }
    // After this assignment every delegate field set by DLLinit points into the module held by
    // pDLL.
    setagadll = (SETAGAdll) Marshal.GetDelegateForFunctionPointer(func,typeof(SETAGAdll));


    // Return code 0 means a library was loaded and every listed export was bound to its delegate.
    return 0;
  }
  
  //Method to clean up before closing the DLL.
  public static bool DLLend()
  {
    // false is returned when no library is loaded, so a caller can tell "nothing to free" from a
    // successful release only together with pDLL.
    bool retval = false;
    // A zero handle means DLLinit never loaded anything, and FreeLibrary is not called.
    if(pDLL != IntPtr.Zero)
    {
      // FreeLibrary returns true on success. pDLL keeps its value afterwards, so the delegates
      // bound by DLLinit must not be called after this point.
      retval = FreeLibrary(pDLL);
    }

    // The result comes straight from FreeLibrary, or stays false when there was nothing to free.
    return retval;
  }


}
}
