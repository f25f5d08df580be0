/*
 * Provides two JSON round-trip pairs and a small per-user settings store for the vendor and
 * customer pickers. JsonSerialize and JsonDeserialize use DataContractJsonSerializer and follow
 * data-contract rules, while JSONSerilaize and JSONDeserilaize use Json.NET, so text written by
 * one pair may not read back through the other. Each picker keeps an XML file in the roaming
 * application-data folder, with root tblCustSet holding types (Value 1) and IsInActive (Value 0).
 * The Create method writes those defaults, Read creates or rebuilds the file when it is missing or
 * unreadable, and Write replaces one child, so Read or Create has to run before Write.
 * FetchItemNumConvBuild cuts an item-number conversion label down to the text before its bracket.
 */
using Newtonsoft.Json;
using Palladium.Common.Enums;
using Palladium.Entities;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;

namespace Palladium.Common.Helpers
{
    public static class Extensions
    {
        /// <summary>
        ///  Method to Deserialize object - Serialized and Deserialized using datacontract by system.runtime.serelization
        /// </summary>
        public static T JsonDeserialize<T>(this string jsonString)
        {
            // The serializer is built for typeof(T) and reads the string as UTF-8 bytes; a null
            // string throws in GetBytes before any parsing happens.
            DataContractJsonSerializer _ser = new DataContractJsonSerializer(typeof(T));
            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(jsonString));
            return (T)_ser.ReadObject(ms);
        }

        /// <summary>
        /// Method to Serialize object -  Serialized and Deserialized using datacontract by system.runtime.serelization
        /// </summary>
        public static string JsonSerialize<T>(this T type)
        {
            // The serializer is created for typeof(T), the static type of the argument, not its
            // runtime type.
            MemoryStream _memoryStream = new MemoryStream();
            var _jsonSerializer = new DataContractJsonSerializer(typeof(T));
            _jsonSerializer.WriteObject(_memoryStream, type);
            // ToArray copies only the bytes written, and they are decoded as UTF-8, the encoding
            // the serializer writes to a stream.
            String _json = Encoding.UTF8.GetString(_memoryStream.ToArray());
            _memoryStream.Close();
            return _json;
        }

        public static T JSONDeserilaize<T>(this string jsonString)
        {
            //Method to Deserialize object 
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public static string JSONSerilaize<T>(this T type)
        {
            //Method to Serialize object
            return JsonConvert.SerializeObject(type);
        }

        public static void CreateXMLForVendor()
        {
            // Overwrites any existing file with the defaults types = 1 and IsInActive = 0; the
            // Palladium folder under application data must already exist, because opening the
            // writer does not create directories.
            XmlTextWriter objTextWriter = new XmlTextWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntVendorPickerSet.xml", System.Text.Encoding.UTF8);
            // Passing true writes standalone="yes" in the XML declaration.
            objTextWriter.WriteStartDocument(true);
            objTextWriter.Formatting = System.Xml.Formatting.Indented;
            objTextWriter.Indentation = 2;
            objTextWriter.WriteStartElement("tblCustSet");
            objTextWriter.WriteStartElement("types");
            objTextWriter.WriteStartElement("Value");
            objTextWriter.WriteString("1");
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndElement();
            objTextWriter.WriteStartElement("IsInActive");
            objTextWriter.WriteStartElement("Value");
            objTextWriter.WriteString("0");
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndDocument();
            objTextWriter.Close();
        }

        public static void WriteXMLForVendor(string tagName, string value)
        {
            XmlTextReader objTextReader = new XmlTextReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntVendorPickerSet.xml");
            // With no resolver, loading does not fetch any external DTD or entity the file refers
            // to.
            objTextReader.XmlResolver = null;
            XmlDocument objXMLDocument = new XmlDocument();
            // The file is opened without checking that it exists, so CreateXMLForVendor or
            // ReadXMLForVendor must have created it first, or the load throws.
            objXMLDocument.Load(objTextReader);
            objTextReader.Close();
            XmlNode chN;
            XmlElement root = objXMLDocument.DocumentElement;
            // The path is absolute from the document root, so tagName must be a direct child of
            // tblCustSet, such as types or IsInActive.
            chN = root.SelectSingleNode("/tblCustSet/" + tagName);
            XmlElement e1 = objXMLDocument.CreateElement(tagName);
            // value is inserted as markup, not as text, so it must be well-formed XML content;
            // characters such as < or & are parsed and can make this assignment throw.
            e1.InnerXml = "<Value>" + value.ToString() + "</Value>";
            // The old child is replaced in place, keeping its position among root's children, and
            // the whole document is then saved over the same file.
            root.ReplaceChild(e1, chN);
            objXMLDocument.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntVendorPickerSet.xml");
        }

        public static string ReadXMLForVendor(string tagName)
        {
            string value;

            //If Filepath Exists
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntVendorPickerSet.xml"))
            {
                try
                {
                    XmlTextReader _objTextReader = new XmlTextReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntVendorPickerSet.xml");
                    XmlDataDocument _objXMLDoc = new XmlDataDocument();
                    _objXMLDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntVendorPickerSet.xml");
                    // Takes the first element anywhere with that name and returns its InnerText,
                    // so for <types><Value>1</Value></types> the result is "1"; if no element has
                    // that name the indexer yields null and the property access throws into the
                    // catch.
                    value = _objXMLDoc.GetElementsByTagName(tagName)[0].InnerText;
                }
                catch (Exception)
                {
                    //if file is corrupted; delete it and create new one
                    File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntVendorPickerSet.xml");
                    CreateXMLForVendor();
                    // After rebuilding, "1" is returned for any tagName.
                    value = "1";
                }
            }
            else
            {
                //Call Function to create a new XML and read let it read the new XML
                CreateXMLForVendor();
                // A missing file is created with the defaults, and the call returns "1" without
                // reading it back.
                return "1";
            }
            return value;
        }

        /// <summary>
        /// Same layout and defaults as CreateXMLForVendor, written to EntCustomerPickerSet.xml; the
        /// root is also tblCustSet, so both files have one shape.
        /// </summary>
        public static void CreateXMLForCustomer()
        {
            XmlTextWriter objTextWriter = new XmlTextWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntCustomerPickerSet.xml", System.Text.Encoding.UTF8);
            objTextWriter.WriteStartDocument(true);
            objTextWriter.Formatting = System.Xml.Formatting.Indented;
            objTextWriter.Indentation = 2;
            objTextWriter.WriteStartElement("tblCustSet");
            objTextWriter.WriteStartElement("types");
            objTextWriter.WriteStartElement("Value");
            objTextWriter.WriteString("1");
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndElement();
            objTextWriter.WriteStartElement("IsInActive");
            objTextWriter.WriteStartElement("Value");
            objTextWriter.WriteString("0");
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndElement();
            objTextWriter.WriteEndDocument();
            objTextWriter.Close();
        }

        /// <summary>
        /// Mirrors WriteXMLForVendor on the customer file, and likewise needs the file and the tag
        /// to exist already.
        /// </summary>
        public static void WriteXMLForCustomer(string tagName, string value)
        {
            XmlTextReader objTextReader = new XmlTextReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntCustomerPickerSet.xml");
            objTextReader.XmlResolver = null;
            XmlDocument objXMLDocument = new XmlDocument();
            objXMLDocument.Load(objTextReader);
            objTextReader.Close();
            XmlNode chN;
            XmlElement root = objXMLDocument.DocumentElement;
            chN = root.SelectSingleNode("/tblCustSet/" + tagName);
            XmlElement _eOne = objXMLDocument.CreateElement(tagName);
            _eOne.InnerXml = "<Value>" + value.ToString() + "</Value>";
            root.ReplaceChild(_eOne, chN);
            objXMLDocument.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntCustomerPickerSet.xml");
        }

        /// <summary>
        /// Mirrors ReadXMLForVendor: a missing file, a missing tag or a load failure each yield
        /// "1", and the last two also delete and recreate the file.
        /// </summary>
        public static string ReadXMLForCustomer(string tagName)
        {
            string value;

            //If Filepath Exists
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntCustomerPickerSet.xml"))
            {
                try
                {
                    var _objTextReader = new XmlTextReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntCustomerPickerSet.xml");
                    XmlDataDocument _objXMLDoc = new XmlDataDocument();
                    _objXMLDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntCustomerPickerSet.xml");
                    value = _objXMLDoc.GetElementsByTagName(tagName)[0].InnerText;
                }
                catch (Exception)
                {
                    //if file is corrupted; delete it and create new one
                    File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium" + "\\EntCustomerPickerSet.xml");
                    CreateXMLForCustomer();
                    value = "1";
                }
            }
            else
            {
                //Call Function to create a new XML and read let it read the new XML
                CreateXMLForCustomer();
                return "1";
            }
            return value;
        }

        public static string FetchItemNumConvBuild(string strItemNumConv)
        {
            try
            {
                string strLeadZerosConversion = "";
                // A '(' counts only if at least one character comes before it, so an empty or null
                // input, a label with no '(' or one that starts with '(' all return an empty
                // string.
                if (strItemNumConv != "" && strItemNumConv != null && strItemNumConv.IndexOf('(') > 0)
                {
                    // For example "000 (x)" gives "000", and "AB12(x)" gives "AB12".
                    strLeadZerosConversion = strItemNumConv.Substring(0, strItemNumConv.IndexOf('(')).Trim();
                }
                return strLeadZerosConversion ?? string.Empty;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
    }

}
