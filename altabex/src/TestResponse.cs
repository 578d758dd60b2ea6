using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.InteropServices;


namespace altabex
{
    /// <summary>
    /// This is a test
    /// </summary>
    [Guid("FB52081E-D4D7-4583-B8A9-5B3FC0BE4429")]
    [ComVisible(true)]
    public class TestResponse : ITestResponse
    {
        /// <summary>
        /// Success value
        /// </summary>
        public int success { get; set; }
        /// <summary>
        /// Test result
        /// </summary>
        public Test test { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        public string ErrorMessage { get; set; }

    }
}
