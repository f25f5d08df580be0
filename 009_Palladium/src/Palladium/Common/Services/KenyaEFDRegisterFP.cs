// Stand-in for the Kenya fiscal printer driver (a device): no device answers here, so every call fails as an unreachable device does.
using System;
using Palladium.Entities;

namespace Palladium.Common.Services
{
    /// <summary>
    /// The fiscal device's error: STE1 and STE2 are its status bytes (STE2 0 is a connection error).
    /// </summary>
    public class SException : Exception
    {
        /// <summary>
        /// Both status bytes are stored as given; NoDevice passes 0 for each, which marks a
        /// connection error.
        /// </summary>
        public SException(string message, byte ste1, byte ste2) : base(message)
        {
            STE1 = ste1;
            STE2 = ste2;
        }

        public byte STE1 { get; }
        public byte STE2 { get; }
    }

    public class KenyaEFDRegisterFP
    {
        /// <summary>
        /// ServerAddress is only read into NoDevice's message; no call here connects to it.
        /// </summary>
        public string ServerAddress { get; set; }

        /// <summary>
        /// Holds "host:port" from ServerSetDeviceTcpSettings and is cleared by
        /// ServerCloseDeviceConnection; while null, messages show "(no device set)".
        /// </summary>
        private string device;

        /// <summary>
        /// Each call builds a new exception, with both status bytes 0, so callers that read STE2
        /// see a connection error.
        /// </summary>
        private SException NoDevice()
        {
            return new SException($"No fiscal device answers at {device ?? "(no device set)"} through {ServerAddress}.", 0, 0);
        }

        public void ServerSetDeviceTcpSettings(string ipAddress, int port, string password)
        {
            // The password is not kept; for example, port 4999 gives the host text followed by
            // ":4999".
            device = ipAddress + ":" + port;
        }

        public void ServerCloseDeviceConnection()
        {
            device = null;
        }

        /// <summary>
        /// Every read throws from NoDevice whatever the connection state, so none of these return
        /// types is ever produced.
        /// </summary>
        public StatusResEntity ReadStatus() { throw NoDevice(); }
        public CUnumbersRes ReadCUnumbers() { throw NoDevice(); }
        public decimal ReadHScodeNumber() { throw NoDevice(); }
        public HScodeRes ReadHScode(int lineNumber) { throw NoDevice(); }
        public void CancelReceipt() { throw NoDevice(); }
        public CloseReceiptRes CloseReceipt() { throw NoDevice(); }
        public CurrentReceiptInfoRes ReadCurrentReceiptInfo() { throw NoDevice(); }
        public DateTime ReadDateTime() { throw NoDevice(); }

        /// <summary>
        /// All arguments are ignored; the call throws before any receipt is opened, as the credit
        /// note and sale calls below do.
        /// </summary>
        public void OpenInvoiceWithFreeCustomerData(string companyName, string clientPINnum, string headQuarters, string address, string postCodeAndCity, string exemptionNum, string traderSystemInvNum)
        {
            throw NoDevice();
        }

        public void OpenCreditNoteWithFreeCustomerData(string companyName, string clientPINnum, string headQuarters, string address, string postCodeAndCity, string exemptionNum, string relatedInvoiceNum, string traderSystemInvNum)
        {
            throw NoDevice();
        }

        public void SellPLUfromExtDB(string namePLU, OptionVATClass vatClass, decimal price, string measureUnit, string hsCode, string hsName, decimal vatGrRate, decimal quantity, decimal discAddP)
        {
            throw NoDevice();
        }
    }
}
