using System.ServiceModel;

using SI.service.si.sfr;

namespace SI
{
    class SIService
    {//Class that interprets the data given by the calling program and calls the functions in the wrapper for the Wsclient library.

        private SIHandler handler;

        #region StadaService

        /// <summary>
        /// Calls the suitable function in the wrapper-handling class.
        /// </summary>
        /// <returns>A GreidsluStadaNidurstada-clas object.</returns>
        public WrapperTypes.GreidsluStadaNidurstada GreidsluStada(string address, string username, string password, WrapperTypes.IInntak inntak)
        {
            handler = new SIHandler(address, username, password);
            return handler.GreidsluStada(inntak);
        }

        /// <summary>
        /// Calls the suitable function in the wrapper-handling class.
        /// </summary>
        /// <returns>A GtkGreidsluStadaNidurstada-clas object.</returns>
        public WrapperTypes.GtkGreidsluStadaNidurstada GtkGreidsluStada(string address, string username, string password, WrapperTypes.IInntak inntak)
        {
            handler = new SIHandler(address, username, password);
            return handler.GtkGreidsluStada(inntak);
        }

        /// <summary>
        /// Calls the suitable function in the wrapper-handling class.
        /// </summary>
        /// <returns>A ProfunNidurstada-class object.</returns>
        public WrapperTypes.ProfunNidurstada Profun(string address, string username, string password, string sendandi)
        {
            handler = new SIHandler(address, username, password);
            return handler.Profun(sendandi);
        }

        /// <summary>
        /// Calls the suitable function in the wrapper-handling class.
        /// </summary>
        /// <returns>A StadaSjuklingsNidurstada-clas object.</returns>
        public WrapperTypes.StadaSjuklingsNidurstada StadaSjuklings(string address, string username, string password, WrapperTypes.IInntak inntak)
        {
            handler = new SIHandler(address, username, password);
            return handler.StadaSjuklings(inntak);
        }

        /// <summary>
        /// Calls the suitable function in the wrapper-handling class.
        /// </summary>
        /// <returns>A TryggingaskraNidurstada-clas object.</returns>
        public WrapperTypes.TryggingaskraNidurstada Tryggingaskra(string address, string username, string password, string sendandi)
        {
            handler = new SIHandler(address, username, password);
            return handler.Tryggingaskra(sendandi);
        }

        #endregion
    }
}
