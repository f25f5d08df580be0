/*
 * Sends JSON requests to a networked fiscal device over TCP and returns its decoded replies. Each
 * request is wrapped in a binary frame: two header bytes, a command byte, a 4-byte big-endian
 * length, the payload and a 16-bit checksum. The reply is read in chunks and re-parsed after each
 * chunk until a full, valid frame arrives. LoadEFDSettings must fill EFDIPAddress and EFDPort
 * before SignInvoice runs, because SignInvoice reads only those properties. The constructor
 * preloads item tax rows from the config service.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Palladium.Common.Enums;
using Palladium.Entities.CommonEntity;
using Palladium.Common.Shared;
using Palladium.Common.Helpers;
using Palladium.Common;
using System;


namespace Palladium.BusinessService.HelperService
{
    public class ZambiaEFDRegister
    {
        private ZambiaEFDRegisterConfigService _efdRegisterConfigService;
        private List<InvItemTaxEntity> _invItemTaxEntities;
        public List<InvItemTaxEntity> InvItemTaxEntities
        {
            get
            {
                return _invItemTaxEntities;
            }
            set
            {
                _invItemTaxEntities = value;
            }
        }
		
        public string PosDrawer { get; set; }
        public Int32 EFDPort { get; set; }
        public string EFDIPAddress { get; set; }


        public string DeviceSerialNumber { get; set; }
        public string PosSerialNumber { get;set;}
        public string PosSoftVersion { get; set; }
        public string PosModel { get; set; }
        public string PosVendor { get; set; } 


        /// <summary>
        /// Calling GetAllItemIds here means every construction queries the config service, and any
        /// failure there propagates out of the constructor.
        /// </summary>
        public ZambiaEFDRegister(string posDr = "")
        {
            _efdRegisterConfigService = new ZambiaEFDRegisterConfigService();
            InvItemTaxEntities = new List<InvItemTaxEntity>();
            PosDrawer = posDr;
            GetAllItemIds();

        }

        /// <summary>
        /// Frame layout is 0x1a 0x5d, command, length (high byte first), payload, CRC (high byte
        /// first), so there are 9 bytes of overhead. For example, command 73 with a 3-byte payload
        /// gives 12 bytes. A null buffer is sent as length 0 with no payload.
        /// </summary>
        public static byte[] PackInspireData(byte command,byte[] buffer) 

        {
            List<byte> bList = new List<byte>();
            bList.AddRange(new byte[] { 0x1a, 0x5d });
            bList.Add(command);
            int len = buffer == null ? 0 : buffer.Length;
            bList.Add((byte)(len >> 24 & 0xff));
            bList.Add((byte)(len >> 16 & 0xff));
            bList.Add((byte)(len >> 8 & 0xff));
            bList.Add((byte)(len & 0xff));
            if (len > 0)
            {
                bList.AddRange(buffer);
            }
            // The CRC covers everything written so far, header through payload, which matches the
            // range UnPackInspireData checks.
            ushort crc = CalcInspireCrc(bList.ToArray(), 0, bList.Count);
            bList.Add((byte)(crc >> 8 & 0xff));
            bList.Add((byte)(crc & 0xff));
            return bList.ToArray();
        }
        /// <summary>
        /// Returns UnExpected when no complete frame is buffered yet, so the caller keeps reading.
        /// It returns Format when the checksum or command does not match, or when the command is 3,
        /// and Success otherwise. bUnPacked receives the payload even on Format.
        /// </summary>
        public static RetCode UnPackInspireData(byte command, MemoryStream stream, ref byte[] bUnPacked)
        {
            bUnPacked = null;
            RetCode ret = RetCode.UnExpected;

            int dataSize = (int)stream.Length;
            int offset = -1;
            // Nine bytes is the smallest possible frame, one with an empty payload.
            if (dataSize < 9)
            {
                return ret;
            }
            stream.Position = 0;
            // Scans for the header bytes 26 and 93 (0x1a 0x5d). On a match, the stream is left
            // positioned just after them.
            for (int i = 0; i < dataSize - 1; i++)
            {
                if (stream.ReadByte() == 26 && stream.ReadByte() == 93)
                {
                    offset = i;
                    break;
                }
            }
            if (offset < 0 || dataSize - offset < 9)
                return ret;

            
            byte cmd = (byte)stream.ReadByte();
            int len = (stream.ReadByte() << 24) + (stream.ReadByte() << 16) + (stream.ReadByte() << 8) + stream.ReadByte();
            // Requires the whole payload plus overhead to be present. For example, with offset 0
            // and len 3, dataSize must be at least 12, or the frame is treated as still
            // incomplete.
            if (dataSize - offset - len < 9)
                return ret;
            if (len > 0)
            {
                bUnPacked = new byte[len];
                stream.Read(bUnPacked, 0, len);
            }
           
            // Recomputes over len + 7 bytes from the header start, that is header, command, length
            // and payload. The stream position now sits just after the payload, so the next two
            // reads take the received CRC.
            ushort calCrc = CalcInspireCrc(stream.ToArray(), offset, len + 7);
            ushort crc = (ushort)((stream.ReadByte() << 8) + stream.ReadByte());

            // Command 3 counts as a failure even when its checksum is correct. SendInspireByTcp
            // then surfaces its payload as the exception text.
            if (crc == calCrc && cmd == command && cmd != 3)
                ret = RetCode.Success;

            else
                ret = RetCode.Format;
            return ret;
        }

        /// <summary>
        /// Processes each byte most significant bit first. After each left shift, the value is
        /// XORed with 0x18005 if bit 15 was set, and again if the current data bit is set. The
        /// start value is 0. Only bit 15 is tested, so bits above 16 never affect the result, and
        /// the final mask keeps the low 16 bits.
        /// </summary>
        public static ushort CalcInspireCrc(byte[] bSource, int offset, int len)
        {
            uint crc = 0;

            while (len-- != 0) 
            {
                byte data = bSource[offset++]; 
                for (byte i = 0x80; i != 0; i /= 2)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        crc = (crc << 1)^ 0x18005;  
                    }
                    else
                    {
                        crc <<= 1; 
                    }
                    if ((data & i) != 0)
                    {
                        crc ^= 0x18005;  
                    }
                }
            }

            return (ushort)(crc & 0xffff);
        }

        /// <summary>
        /// Sends one frame and waits up to 10 seconds for the first data. After each burst, the
        /// window shrinks to 500 ms, so later fragments must follow quickly or a TimeoutException
        /// is thrown. The loop polls without sleeping.
        /// </summary>
        public static byte[] SendInspireByTcp(string Data,byte searchMode,int PortName,string IPAddress)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress, PortName);
                byte[] bUnpackData = null;
                byte[] buff = new byte[4096];
                NetworkStream stream = client.GetStream();
                using (MemoryStream mStream = new MemoryStream())
                {
                    // Text becomes bytes with Encoding.Default, and replies are decoded the same
                    // way, so both ends must agree on that encoding.
                    var input = PackInspireData(searchMode, Encoding.Default.GetBytes(Convert.ToString(Data)));
                    stream.Write(input, 0, input.Length);
                    mStream.SetLength(0);
                    DateTime sTime = DateTime.Now;
                    int waitMS = 10000;
                    while (sTime.AddMilliseconds(waitMS) >= DateTime.Now)
                    {
                        if (!stream.CanRead)
                            continue;
                        if (stream.DataAvailable)
                        {
                            while (stream.CanRead && stream.DataAvailable)
                            {
                                int offset = stream.Read(buff, 0, buff.Length);
                                // UnPackInspireData moves Position, so it is reset to the end
                                // before appending each new chunk.
                                mStream.Position = mStream.Length;
                                mStream.Write(buff, 0, offset);
                                // The whole buffer is parsed from the start on every chunk, so a
                                // frame split across reads is found once its last byte arrives.
                                RetCode ret = UnPackInspireData(searchMode, mStream, ref bUnpackData);
                                switch (ret)
                                {
                                    case RetCode.UnExpected:
                                        // This continue applies to the inner while loop, which
                                        // goes on to read more data for the incomplete frame.
                                        continue;
                                    case RetCode.Format:
                                        if (bUnpackData != null && bUnpackData.Length > 0)
                                        {

                                            throw new Exception(Encoding.Default.GetString(bUnpackData));
                                        }
                                        else
                                        {
                                            throw new Exception("Error");
                                        }
                                    default:
                                        return bUnpackData;
                                }
                            }
                            // Restarts the wait window after a burst that did not yet complete a
                            // frame.
                            sTime = DateTime.Now;
                            waitMS = 500;
                        }
                    }
                }
            }
            throw new TimeoutException();
        }

        /// <summary>
        /// Uses command 73 and the address loaded by LoadEFDSettings. A null deserialization result
        /// becomes an empty response object.
        /// </summary>
        public SignInvoiceResponseEntity SignInvoice(SignInvoiceRequestEntity request)
        {
            try
            {
                var bResponseData = SendInspireByTcp(JsonConvert.SerializeObject(request), 73, EFDPort, EFDIPAddress);
                var response = JsonConvert.DeserializeObject<SignInvoiceResponseEntity>(Encoding.Default.GetString(bResponseData));
                return response ?? new SignInvoiceResponseEntity();
            }
            catch (Exception ex)
            {
                // Socket and timeout failures are replaced with a single user-facing message.
                if (ex.GetBaseException() is System.Net.Sockets.SocketException || ex.GetBaseException() is TimeoutException)
                {
                    throw new Exception("Connection to ESD Device has failed. Please try again.");
                }
                else if(ex.Message.StartsWith("{"))
                {
                    // A message beginning with "{" is taken to be a JSON error payload from the
                    // device, and only its Description is rethrown.
                    throw new Exception(JsonConvert.DeserializeObject<EFDErrorEntity>(ex.Message).Description);
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Takes the port and address as parameters rather than the properties, so it can be called
        /// before LoadEFDSettings. It uses command 255.
        /// </summary>
        public GetStatusResponseEntity GetStatus(GetStatusRequestEntity request,int Port,string IPAddress)
        {
            try
            {
                var bResponseData = SendInspireByTcp(JsonConvert.SerializeObject(request), 255, Port, IPAddress);
                return JsonConvert.DeserializeObject<GetStatusResponseEntity>(Encoding.Default.GetString(bResponseData));
            }
            catch (Exception ex)
            {
                if (ex.GetBaseException() is System.Net.Sockets.SocketException || ex.GetBaseException() is TimeoutException)
                {
                    throw new Exception("Connection to ESD Device has failed. Please try again.");
                }
                throw ex;
            }
        }



        public void AddEFDInvoiceDetails(EFDInvoiceEntity invoiceEntity)
        {
            try
            {
                _efdRegisterConfigService.AddEFDInvoiceDetails(invoiceEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fails when the user has no settings or an empty stored address. The address is kept
        /// encrypted and is decrypted with the shared ownership key.
        /// </summary>
        public void LoadEFDSettings(string userName)
        {
            try
            {
                var invoiceEntity = _efdRegisterConfigService.GetESDSettingsByUser(userName);
                if(invoiceEntity==null || String.IsNullOrEmpty(invoiceEntity.IPAddress))
                {
                    throw new Exception("EFD device is not configured.");
                }
                PosSoftVersion = invoiceEntity.PosSoftVersion;
                PosSerialNumber = invoiceEntity.PosSerialNumber;
                PosVendor = invoiceEntity.PosVendor;
                PosModel = invoiceEntity.PosModel;
                // EFDIPAddress holds the decrypted form, which SignInvoice passes straight to
                // TcpClient.Connect.
                EFDIPAddress = EncryptionHelper.DecryptString(invoiceEntity.IPAddress, SystemVariables.PL_EncryptKeyOwnership);
                EFDPort = invoiceEntity.Port;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void GetAllItemIds()
        {
            try
            {
                // Wraps the service result in a new list, replacing the empty list set by the
                // constructor.
                InvItemTaxEntities = new List<InvItemTaxEntity>(_efdRegisterConfigService.GetInvItemTax());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up a stored device invoice record by document number through the config service.
        /// </summary>
        public EFDInvoiceEntity GetEFDInvoiceDoc(string invoiceDoc)
        {
            try
            {
                return _efdRegisterConfigService.GetEFDInvoiceDoc(invoiceDoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
