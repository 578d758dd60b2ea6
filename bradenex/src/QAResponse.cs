/*
 * Returned by GetQuantityAuthorization; success is an int rather than a bool, and qaOut and
 * ErrorMessage stay null unless assigned.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.QAResponse")]
    [Guid("15E66673-E8ED-4088-BC9C-984391AF43A1")]
    [ComVisible(true)]
    public class QAResponse : IQAResponse
    {
        public int success { get; set; }
        public QAOutput qaOut { get; set; }
        public String ErrorMessage { get; set; }
    }
}
