/*
 * Copies the members of each service response type into the matching WrapperTypes object, one
 * static method per response kind, with no shared state. Most members carry over under the same
 * name, but several conversions rename members, such as HealthInsured to sjukratryggdur and
 * FileContent to skra. The gtk conversion also replaces a missing dagsuppfaert with
 * DateTime.MinValue. No method checks input for null, so a null input throws
 * NullReferenceException at its first property read.
 */
using System;

using SI.service.si.sfr;

namespace SI
{
    class WrapperConverters
    {//Converting Wsclient library objects to wrapper object.

        /// <summary>
        /// The output member is sveitafelag here and in ConvertToStadaSjuklings, but sveitarfelag
        /// in ConvertToGtkGreidsluStada, so code reading the wrapper types must use each type's own
        /// spelling.
        /// </summary>
        public static WrapperTypes.GreidsluStada ConvertToGreidsluStada(GreidslustadaType input)
        {
            WrapperTypes.GreidsluStada output = new WrapperTypes.GreidsluStada()
            {
                dagsuppfaert = input.dagsuppfaert,
                heimilisfang = input.heimilisfang,
                hlutfall = input.hlutfall,
                inniliggjandi = input.inniliggjandi,
                kennitala = input.kennitala,
                ogreittgtk = input.ogreittgtk,
                postnumer = input.postnumer,
                radnumer_si = input.radnumer_si,
                sjukratryggdur = input.sjukratryggdur,
                skyringsjukratryggdur = input.skyringsjukratryggdur,
                stada = input.stada,
                sveitafelag = input.sveitafelag,
                tilvisun = input.tilvisun
            };

            return output;
        }

        /// <summary>
        /// Reads the gtk namespace's GreidslustadaType, not the sfr one used above, and only this
        /// conversion fills nafn, nafn_fjolskyldu, kennitala_fjolskyldu, afslattarkort and
        /// greidslumark.
        /// </summary>
        public static WrapperTypes.GtkGreidsluStada ConvertToGtkGreidsluStada(SI.service.si.gtk.GreidslustadaType input)
        {
            // Because of the ?? fallback, DateTime.MinValue in the output stands both for a null
            // dagsuppfaert and for a MinValue the service actually sent.
            WrapperTypes.GtkGreidsluStada output = new WrapperTypes.GtkGreidsluStada()
            {
                nafn = input.Name,
                nafn_fjolskyldu = input.FamilyName,
                kennitala_fjolskyldu = input.kennitala_fjolskyldu,
                afslattarkort = input.afslattarkort,
                heimilisfang = input.heimilisfang,
                greidslumark = input.greidslumark,
                dagsuppfaert = input.dagsuppfaert ?? DateTime.MinValue, //No null value for DateTime
                hlutfall = input.hlutfall,
                inniliggjandi = input.inniliggjandi,
                postnumer = input.postnumer,
                radnumer_si = input.radnumer_si,
                sjukratryggdur = input.HealthInsured,
                skyringsjukratryggdur = input.HealthInsuranceNote,
                stada = input.stada,
                sveitarfelag = input.sveitarfelag
            };

            return output;
        }

        /// <summary>
        /// Only radnumer_si is carried over; the result holds nothing else from the response.
        /// </summary>
        public static WrapperTypes.Profun ConvertToProfun(ProfunType input)
        {
            WrapperTypes.Profun output = new WrapperTypes.Profun()
            {
                radnumer_si = input.radnumer_si
            };

            return output;
        }

        /// <summary>
        /// HealthInsured and HealthInsuranceNote land in sjukratryggdur and skyringsjukratryggdur,
        /// the same targets the gtk conversion uses; the other members keep their names.
        /// </summary>
        public static WrapperTypes.StadaSjuklings ConvertToStadaSjuklings(StadaSjuklingsType input)
        {
            WrapperTypes.StadaSjuklings output = new WrapperTypes.StadaSjuklings()
            {
                afslattarkort = input.afslattarkort,
                heimilisfang = input.heimilisfang,
                inniliggjandi = input.inniliggjandi,
                kennitala = input.kennitala,
                postnumer = input.postnumer,
                radnumer_si = input.radnumer_si,
                sjukratryggdur = input.HealthInsured,
                skyringsjukratryggdur = input.HealthInsuranceNote,
                stada = input.stada,
                sveitafelag = input.sveitafelag
            };

            return output;
        }

        /// <summary>
        /// FileContent becomes skra and FileTitle becomes skraarheiti; the content is passed on as
        /// read from input, with no decoding here.
        /// </summary>
        public static WrapperTypes.TryggingaSkra ConvertToTryggingaSkra(TryggingaSkraType input)
        {
            WrapperTypes.TryggingaSkra output = new WrapperTypes.TryggingaSkra()
            {
                radnumer_si = input.radnumer_si,
                skra = input.FileContent,
                skraarheiti = input.FileTitle
            };

            return output;
        }
    }
}
