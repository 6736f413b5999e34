// Stand-in declarations for the type libraries of the Blaze ADO database server, standard (ADOSrvr) and
// Enterprise (ADOSrvrEnt) editions: the interfaces and delegates their interop declarations name and that the
// imports lack, and the server coclass cBlazeSrvr (there is no server: its members throw). The two libraries have
// the same shapes: this file is built into Interop.ADOSrvr, and into Interop.ADOSrvrEnt with ADOSRVRENT defined.
using System;
using System.Runtime.InteropServices;

#if ADOSRVRENT
namespace ADOSrvrEnt
#else
namespace ADOSrvr
#endif
{
    /// <summary>Coclass interface of the Blaze server (the code creates it with new).</summary>
#if ADOSRVRENT
    [ComImport, Guid("9E3EA883-6498-4FA4-AC7E-5B625E6354ED"), CoClass(typeof(cBlazeSrvrClass))]
#else
    [ComImport, Guid("AE3B2F1F-A432-4233-A13C-F344D12684E8"), CoClass(typeof(cBlazeSrvrClass))]
#endif
    public interface cBlazeSrvr
    {
        string ErrorMsg { get; }
        int ErrorNum { get; }
        ADODB.Recordset GetWebRecset(string strWhere, string strUdl, string strSort, string strUser, string strPassword);
        bool ValidateLogin(string strUdl, string strUser, string strPassword);
    }

    /// <summary>The Blaze server, which runs queries against a document repository; every member needs the server.</summary>
    public class cBlazeSrvrClass : cBlazeSrvr
    {
        public string ErrorMsg => throw new NotImplementedException("cBlazeSrvrClass.ErrorMsg");
        public int ErrorNum => throw new NotImplementedException("cBlazeSrvrClass.ErrorNum");

        public ADODB.Recordset GetWebRecset(string strWhere, string strUdl, string strSort, string strUser, string strPassword)
            => throw new NotImplementedException("cBlazeSrvrClass.GetWebRecset");

        public bool ValidateLogin(string strUdl, string strUser, string strPassword)
            => throw new NotImplementedException("cBlazeSrvrClass.ValidateLogin");
    }

    /// <summary>Version information of the server module.</summary>
    public interface _ModuleInfo
    {
        string get_ModulePath();
        int get_FileVersion(VELRONOR.VERSION_CONST eValue);
        string get_FileVersionString();
        int get_ProductVersion(VELRONOR.VERSION_CONST eValue);
        string get_ProductVersionString();
        int get_FileSize();
        System.DateTime get_DateLastModified();
        System.DateTime get_DateCreated();
    }

    /// <summary>Coclass interface of ModuleInfoClass.</summary>
    public interface ModuleInfo : _ModuleInfo
    {
    }

    /// <summary>Events of the UDL/ADO connection object.</summary>
    public interface __cUDLADO
    {
        void AsyncProgress(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar);
        void AsyncComplete(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime);
        void SortProgress(int Cur, ref bool Cancel);
        void ConflictDone(string strReturn);
    }

    public delegate void __cUDLADO_AsyncProgressEventHandler(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar);
    public delegate void __cUDLADO_AsyncCompleteEventHandler(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime);
    public delegate void __cUDLADO_SortProgressEventHandler(int Cur, ref bool Cancel);
    public delegate void __cUDLADO_ConflictDoneEventHandler(string strReturn);
#if ADOSRVRENT

    /// <summary>Coclass interface of cUDLADOClass.</summary>
    public interface cUDLADO : _cUDLADO, __cUDLADO_Event
    {
    }

    public interface __cUDLADO_Event
    {
    }

    public delegate void __cBlazeSrvr_AsyncProgressEventHandler(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar);
    public delegate void __cBlazeSrvr_SortProgressEventHandler(int Cur, ref bool Cancel);
    public delegate void __cBlazeSrvr_ConflictDoneEventHandler(string strReturn);
#endif
}
