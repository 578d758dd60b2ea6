/*
 * Defines COM-visible, read-only interfaces for result records and mutable .NET classes that
 * implement them. .NET code creates a class, fills it through its setters, and hands it out typed
 * as the interface, so COM clients can only read it. Each *Nidurstada wrapper pairs one payload
 * record with an IResultItem. Its constructor always creates a default ResultItem, so Result is
 * not null unless code sets it to null. The payload property stays null until the caller assigns
 * it, so a failed call can return a wrapper with Success false and no payload.
 */
using System;
using System.Runtime.InteropServices;

namespace SI
{
    /// <summary>
    /// Serves only as a container for the nested types; it has no members of its own.
    /// </summary>
    public class WrapperTypes
    {
        /// <summary>
        /// Each interface carries a fixed GUID and is exposed as IUnknown-based, so COM clients
        /// bind early through the vtable and cannot use IDispatch late binding. Slot order follows
        /// declaration order, so reordering, inserting or removing members, or changing the GUID,
        /// breaks compiled clients that use the interface.
        /// </summary>
        [GuidAttribute("D4353646-A4E2-4647-B924-D01963A23736")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface ITryggingaSkra
        {
            int radnumer_si { get; }
            /// <summary>
            /// Byte[] and byte[] are the same type, so TryggingaSkra.skra implements this property
            /// directly.
            /// </summary>
            Byte[] skra { get; }
            string skraarheiti { get; }
        }

        [GuidAttribute("9DBB769C-5554-478F-8750-A506D0AB31FE")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IStadaSjuklings
        {
            /// <summary>
            /// Several of these fields are int rather than bool. Nothing in this code limits them
            /// to 0 or 1, so any int a caller sets passes through unchanged.
            /// </summary>
            int afslattarkort { get; }
            string heimilisfang { get;}
            int inniliggjandi { get;}
            string kennitala { get;}
            string postnumer { get;}
            int radnumer_si { get;}
            int sjukratryggdur { get;}
            string skyringsjukratryggdur { get; }
            string stada { get;}
            string sveitafelag { get;}
        }

        /// <summary>
        /// Only Inntak implements this interface, and it is not used as a property type in any
        /// wrapper here.
        /// </summary>
        [GuidAttribute("A15D4B1B-B616-42FF-B9C2-34AEED285C17")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IInntak
        {
            string sendandi { get; }
            string kennitala { get; }
            DateTime dagsetning { get; }
        }

        /// <summary>
        /// Shared status part of every wrapper. A fresh ResultItem has Success false and Message
        /// null until the caller sets them.
        /// </summary>
        [GuidAttribute("38D4CBA8-26A7-4AF6-B5BA-DBEE44A0DDD0")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IResultItem   
        {
            Boolean Success { get; }
            string Message { get; }
        }

        /// <summary>
        /// Has the same fields as IStadaSjuklings except afslattarkort, plus dagsuppfaert,
        /// hlutfall, ogreittgtk and tilvisun.
        /// </summary>
        [GuidAttribute("36BB0FA7-857E-4F17-B439-A46E195F9BDF")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IGreidsluStada
        {
            DateTime dagsuppfaert { get;}
            string heimilisfang { get;}
            int hlutfall { get;}
            int inniliggjandi { get;}
            string kennitala { get;}
            int ogreittgtk { get;}
            string postnumer { get;}
            int radnumer_si { get;}
            int sjukratryggdur { get;}
            string skyringsjukratryggdur { get;}
            string stada { get; }
            string sveitafelag { get;}
            int tilvisun { get;}
        }

        /// <summary>
        /// Has no kennitala property, only kennitala_fjolskyldu, and unlike IGreidsluStada it adds
        /// family, name and greidslumark fields.
        /// </summary>
        [GuidAttribute("1E151722-30A1-4DD9-88D2-4EB3AFE21B11")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IGtkGreidsluStada
        {
            int afslattarkort { get;}
            int greidslumark { get; }
            string kennitala_fjolskyldu { get;}
            string nafn { get;}
            string nafn_fjolskyldu { get;}
            DateTime dagsuppfaert { get;}
            string heimilisfang { get; }
            int hlutfall { get;}
            int inniliggjandi { get;}
            string postnumer { get; }
            int radnumer_si { get; }
            int sjukratryggdur { get; }
            string skyringsjukratryggdur { get;}
            string stada { get;}
            /// <summary>
            /// Named sveitarfelag here but sveitafelag in IStadaSjuklings and IGreidsluStada, so
            /// code that copies between these records has to use each name as it stands.
            /// </summary>
            string sveitarfelag { get;}

        }
        /// <summary>
        /// Carries only radnumer_si and is the payload of IProfunNidurstada.
        /// </summary>
        [GuidAttribute("BEA5C969-E141-4D89-BCE2-4D2CB016634E")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IProfun
        {
            int radnumer_si { get; }
        }

        /// <summary>
        /// Each *Nidurstada interface pairs exactly one payload interface with a Result.
        /// </summary>
        [GuidAttribute("BD5545E8-9051-42EB-A57D-F69872D6B7E9")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IGreidsluStadaNidurstada
        {
            IGreidsluStada GreidsluStada { get; }
            IResultItem Result { get; }
        }

        [GuidAttribute("6176E7A9-5B40-4937-B152-081D3556B467")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IGtkGreidsluStadaNidurstada
        {
            IGtkGreidsluStada GreidsluStada { get; }
            IResultItem Result { get; }
        }

        [GuidAttribute("4F2EBD40-A786-4B39-9123-30260BB682B8")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IStadaSjuklingsNidurstada
        {
            IStadaSjuklings StadaSjuklings { get; }
            IResultItem Result { get; }
        }

        [GuidAttribute("C570C0A7-8364-4F2E-94BF-6EB83B465CD8")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface ITryggingaskraNidurstada
        {
            ITryggingaSkra Tryggingaskra { get; }
            IResultItem Result { get; }
        }

        [GuidAttribute("6598566A-E064-4289-898D-F62457957677")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        public interface IProfunNidurstada
        {
            IProfun Profun { get; }
            IResultItem Result { get; }
        }

        /// <summary>
        /// The GreidsluStada setter takes any IGreidsluStada, not only the GreidsluStada class
        /// below.
        /// </summary>
        public class GreidsluStadaNidurstada : IGreidsluStadaNidurstada
        {
            public GreidsluStadaNidurstada()
            {
                // Creating Result here lets callers set Result.Success and Result.Message right
                // away without a null check.
                Result = new ResultItem();
            }
            public IGreidsluStada GreidsluStada { get; set; }
            public IResultItem Result { get; set; }
        }

        /// <summary>
        /// An unset DateTime is DateTime.MinValue, unset ints are 0 and unset strings are null. A
        /// client reading an unfilled record sees these defaults.
        /// </summary>
        public class GreidsluStada : IGreidsluStada
        {
            public DateTime dagsuppfaert { get; set;}
            public string heimilisfang { get; set; }
            public int hlutfall { get; set; }
            public int inniliggjandi { get; set; }
            public string kennitala { get; set; }
            public int ogreittgtk { get; set;}
            public string postnumer { get; set; }
            public int radnumer_si { get; set; }
            public int sjukratryggdur { get; set;}
            public string skyringsjukratryggdur { get; set; }
            public string stada { get; set; }
            public string sveitafelag { get; set;}
            public int tilvisun { get; set;}

        }

        /// <summary>
        /// Success defaults to false, so a wrapper that nobody marks as successful reads as a
        /// failure.
        /// </summary>
        public class ResultItem : IResultItem
        {
            public bool Success { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Works like GreidsluStadaNidurstada, but its GreidsluStada property has the
        /// IGtkGreidsluStada type.
        /// </summary>
        public class GtkGreidsluStadaNidurstada : IGtkGreidsluStadaNidurstada
        {
            public GtkGreidsluStadaNidurstada()
            {
                Result = new ResultItem();
            }
            public IGtkGreidsluStada GreidsluStada { get; set; }
            public IResultItem Result { get; set; }
        }

        /// <summary>
        /// Plain settable implementation of IGtkGreidsluStada. Each property name must match the
        /// interface exactly, including sveitarfelag.
        /// </summary>
        public class GtkGreidsluStada : IGtkGreidsluStada
        {
            public int afslattarkort { get; set;}
            public int greidslumark { get; set;}
            public string kennitala_fjolskyldu { get; set;}
            public string nafn { get; set;}
            public string nafn_fjolskyldu { get; set;}
            public DateTime dagsuppfaert { get; set;}
            public string heimilisfang { get; set;}
            public int hlutfall { get; set;}
            public int inniliggjandi { get; set;}
            public string postnumer { get; set;}
            public int radnumer_si { get; set;}
            public int sjukratryggdur { get; set;}
            public string skyringsjukratryggdur { get; set;}
            public string stada { get; set;}
            public string sveitarfelag { get; set;}
        }

        /// <summary>
        /// Profun stays null after construction, and Result starts with Success false.
        /// </summary>
        public class ProfunNidurstada : IProfunNidurstada
        {
            public ProfunNidurstada()
            {
                Result = new ResultItem();
            }

            public IProfun Profun { get; set; }
            public IResultItem Result { get; set; }
        }

        /// <summary>
        /// The only implementation of IProfun.
        /// </summary>
        public class Profun : IProfun
        {
            public int radnumer_si { get; set;}
        }

        /// <summary>
        /// The StadaSjuklings payload stays null until set, and Result is created in the
        /// constructor.
        /// </summary>
        public class StadaSjuklingsNidurstada : IStadaSjuklingsNidurstada
        {
            public StadaSjuklingsNidurstada()
            {
                Result = new ResultItem();
            }

            public IStadaSjuklings StadaSjuklings { get; set; }
            public IResultItem Result { get; set; }
        }

        /// <summary>
        /// Adds setters to every IStadaSjuklings property, so the record can be filled field by
        /// field before it is handed out.
        /// </summary>
        public class StadaSjuklings : IStadaSjuklings
        {
            public int afslattarkort { get; set;}
            public string heimilisfang { get; set;}
            public int inniliggjandi { get; set;}
            public string kennitala { get; set;}
            public string postnumer { get; set;}
            public int radnumer_si { get; set;}
            public int sjukratryggdur { get; set;}
            public string skyringsjukratryggdur { get; set;}
            public string stada { get; set;}
            public string sveitafelag { get; set;}
        }

        /// <summary>
        /// The Tryggingaskra payload stays null until set, and Result is created in the
        /// constructor.
        /// </summary>
        public class TryggingaskraNidurstada : ITryggingaskraNidurstada
        {
            public TryggingaskraNidurstada()
            {
                Result = new ResultItem();
            }

            public ITryggingaSkra Tryggingaskra { get; set; }
            public IResultItem Result { get; set; }
        }

        public class TryggingaSkra : ITryggingaSkra
        {
            public int radnumer_si { get; set;}
            /// <summary>
            /// Only holds the array reference that the caller assigns. Nothing here copies it, so
            /// later changes to that array show up through this property.
            /// </summary>
            public byte[] skra { get; set;}
            public string skraarheiti { get; set; }
        }

        /// <summary>
        /// The setters let .NET code build an Inntak. A client that holds it as IInntak can only
        /// read sendandi, kennitala and dagsetning.
        /// </summary>
        public class Inntak : IInntak
        {
            public string sendandi { get; set; }
            public string kennitala { get; set; }
            public DateTime dagsetning { get; set; }
        }
    }
    
}
