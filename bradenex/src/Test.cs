/*
 * COM-visible payload of TestResponse, carrying only serialNr, which reads 0 until assigned.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.Test")]
    [Guid("1A4230DE-28EB-4652-B0D6-9DD7FE76CC3B")]
    [ComVisible(true)]
    public class Test : ITest
    {
        public int serialNr { get; set; }
    }
}
