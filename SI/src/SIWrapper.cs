/*
 * Exposes five static entry points whose parameters carry interop marshaling attributes, so
 * strings cross as BSTRs and the input and result as interface pointers. Each entry point builds a
 * fresh SIService, which in turn builds a new SIHandler from the address, username and password,
 * so no connection or state outlives a single call. The handler's concrete result is handed back
 * through an out parameter typed as the matching interface.
 */
using System;

using System.ServiceModel;
using System.Runtime.InteropServices;

using SI.service.si.sfr;

namespace SI
{//Wrapper for the WsClient library for SI. Version 1.0
    #region Classes

    /// <summary>
    /// Holds no fields, so the methods need no setup and may be called in any order.
    /// </summary>
    public class SIWrapper
    {
        #region StadaService

        /// <summary>
        /// The address, username and password are passed on every call rather than stored, since
        /// nothing here keeps them between calls.
        /// </summary>
        public static void GreidsluStada([MarshalAs(UnmanagedType.Interface)]out WrapperTypes.IGreidsluStadaNidurstada Nidurstada, [MarshalAs(UnmanagedType.BStr)]string address, [MarshalAs(UnmanagedType.BStr)]string username, [MarshalAs(UnmanagedType.BStr)]string password, [MarshalAs(UnmanagedType.Interface)]WrapperTypes.IInntak inntak)
        {
            // A new service object per call means its handler field is never shared between calls.
            SIService SIService = new SIService();
            // The concrete result is assigned to the interface-typed out parameter; an exception
            // from the handler propagates to the caller instead.
            Nidurstada = SIService.GreidsluStada(address, username, password, inntak);
        }

        public static void GtkGreidsluStada([MarshalAs(UnmanagedType.Interface)] out WrapperTypes.IGtkGreidsluStadaNidurstada Nidurstada, [MarshalAs(UnmanagedType.BStr)]string address, [MarshalAs(UnmanagedType.BStr)]string username, [MarshalAs(UnmanagedType.BStr)]string password, [MarshalAs(UnmanagedType.Interface)]WrapperTypes.IInntak inntak)
        {
            SIService SIService = new SIService();
            Nidurstada = SIService.GtkGreidsluStada(address, username, password, inntak);
        }

        /// <summary>
        /// Unlike the inntak-based calls, this one and Tryggingaskra send only the sendandi string,
        /// marshaled as a BSTR like the credentials.
        /// </summary>
        public static void Profun([MarshalAs(UnmanagedType.Interface)]out WrapperTypes.IProfunNidurstada Nidurstada, [MarshalAs(UnmanagedType.BStr)]string address, [MarshalAs(UnmanagedType.BStr)]string username, [MarshalAs(UnmanagedType.BStr)]string password, [MarshalAs(UnmanagedType.BStr)]string sendandi)
        {
            SIService SIService = new SIService();
            Nidurstada = SIService.Profun(address, username, password, sendandi);
        }

        public static void StadaSjuklings([MarshalAs(UnmanagedType.Interface)] out WrapperTypes.IStadaSjuklingsNidurstada Nidurstada, [MarshalAs(UnmanagedType.BStr)]string address, [MarshalAs(UnmanagedType.BStr)]string username, [MarshalAs(UnmanagedType.BStr)]string password, [MarshalAs(UnmanagedType.Interface)] WrapperTypes.IInntak inntak)
        {
            SIService SIService = new SIService();
            Nidurstada = SIService.StadaSjuklings(address, username, password, inntak);
        }

        public static void Tryggingaskra([MarshalAs(UnmanagedType.Interface)] out WrapperTypes.ITryggingaskraNidurstada Nidurstada, [MarshalAs(UnmanagedType.BStr)]string address, [MarshalAs(UnmanagedType.BStr)]string username, [MarshalAs(UnmanagedType.BStr)]string password, [MarshalAs(UnmanagedType.BStr)]string sendandi)
        {
            SIService SIService = new SIService();
            Nidurstada = SIService.Tryggingaskra(address, username, password, sendandi);
        }

        #endregion
    }

    #endregion
}
