/*
 * COM-visible query input. The handler sends ssn and itemISO, while assistive is not passed on.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
    [Guid("5A3BE330-4C8E-4509-BEA6-35CA4F4ACF96")]
    [ComVisible(true)]
    public interface IQAInput
    {
        String ssn { get; set; }
        String itemISO { get; set; }
        int assistive { get; set; }
    }
}
