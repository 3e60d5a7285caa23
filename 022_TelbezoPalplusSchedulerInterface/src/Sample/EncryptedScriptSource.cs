/*
 * Holds an encrypted script with its signatures and key data, and serializes it as one element.
 * The key numbers and Base64 signature arrays are attributes, and the Base64 encrypted body is the
 * element's text. The constructor and ReadXml each build a fresh EncryptedScriptData. The hashable
 * data is the encrypted bytes as stored, not any decrypted form. EncryptedScriptData and
 * ScriptEncryptionInfo are plain mutable holders that the two paths fill.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// A script given encrypted, with its signatures and key data. It is kept and handed on as it
    /// is; only the instrument decrypts it.
    /// </summary>
    public class EncryptedScriptSource : IScriptSource
    {
        /// <summary>
        /// Leaves Data and EntryPoint null. ReadXml must fill them before GetHashableData,
        /// ContainsHashableData or WriteXml dereference Data.
        /// </summary>
        private EncryptedScriptSource()
        {
        }

        public EncryptedScriptSource(uint keyId, int encryptionKeyType, uint encryptionKeyVersion, uint signatureKeyVersion,
            byte[] data, byte[] dataSignature, byte[] encryptedHash, byte[] encryptedHashSignature,
            byte[] encryptedSessionKey, byte[] sessionKeySignature, string entryPoint)
        {
            // The arrays are stored as passed and not copied, so later changes the caller makes to
            // them show through here.
            Data = new EncryptedScriptData
            {
                EncryptionInfo = new ScriptEncryptionInfo
                {
                    KeyId = keyId,
                    EncryptionKeyType = encryptionKeyType,
                    EncryptionKeyVersion = encryptionKeyVersion,
                    SignatureKeyVersion = signatureKeyVersion
                },
                Data = data,
                DataSignature = dataSignature,
                EncryptedHash = encryptedHash,
                EncryptedHashSignature = encryptedHashSignature,
                EncryptedSessionKey = encryptedSessionKey,
                SessionKeySignature = sessionKeySignature
            };
            EntryPoint = entryPoint;
        }

        /// <summary>The encrypted script and what goes with it.</summary>
        public EncryptedScriptData Data { get; private set; }

        public string EntryPoint { get; private set; }

        /// <summary>The encrypted script bytes.</summary>
        public byte[] GetHashableData()
        {
            // A null body gives an empty array, so callers that hash always receive an array.
            return Data.Data ?? new byte[0];
        }

        public bool ContainsHashableData()
        {
            // Agrees with GetHashableData: a null body and a zero-length body both count as having
            // nothing to hash.
            return Data.Data != null && Data.Data.Length > 0;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // uint.Parse throws when the attribute is missing or is not a non-negative integer.
            // encryptionKeyType is parsed as uint too and then cast to int, so in the XML it must
            // be a non-negative number.
            Func<string, uint> number = name => uint.Parse(reader.GetAttribute(name), CultureInfo.InvariantCulture);
            // A missing attribute or invalid Base64 throws. An empty attribute gives an empty
            // array.
            Func<string, byte[]> bytes = name => Convert.FromBase64String(reader.GetAttribute(name));
            var info = new ScriptEncryptionInfo
            {
                KeyId = number("keyId"),
                EncryptionKeyType = (int)number("encryptionKeyType"),
                EncryptionKeyVersion = number("encryptionKeyVersion"),
                SignatureKeyVersion = number("signatureKeyVersion")
            };
            Data = new EncryptedScriptData
            {
                EncryptionInfo = info,
                DataSignature = bytes("dataSignature"),
                EncryptedHash = bytes("encryptedHash"),
                EncryptedHashSignature = bytes("encryptedHashSignature"),
                EncryptedSessionKey = bytes("encryptedSessionKey"),
                SessionKeySignature = bytes("sessionKeySignature")
            };
            // entryPoint is optional: it is null when absent, which matches WriteXml leaving it
            // out when null.
            EntryPoint = reader.GetAttribute("entryPoint");
            // This must come last. ReadElementContentAsString consumes the element and moves past
            // its end tag, so no attribute could be read after it. It throws if the element has
            // child elements.
            Data.Data = Convert.FromBase64String(reader.ReadElementContentAsString());
        }

        public void WriteXml(XmlWriter writer)
        {
            var info = Data.EncryptionInfo;
            writer.WriteAttributeString("keyId", info.KeyId.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("encryptionKeyType", info.EncryptionKeyType.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("encryptionKeyVersion", info.EncryptionKeyVersion.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("signatureKeyVersion", info.SignatureKeyVersion.ToString(CultureInfo.InvariantCulture));
            // Convert.ToBase64String throws on a null array, so all five signature arrays and Data
            // must be set before writing.
            writer.WriteAttributeString("dataSignature", Convert.ToBase64String(Data.DataSignature));
            writer.WriteAttributeString("encryptedHash", Convert.ToBase64String(Data.EncryptedHash));
            writer.WriteAttributeString("encryptedHashSignature", Convert.ToBase64String(Data.EncryptedHashSignature));
            writer.WriteAttributeString("encryptedSessionKey", Convert.ToBase64String(Data.EncryptedSessionKey));
            writer.WriteAttributeString("sessionKeySignature", Convert.ToBase64String(Data.SessionKeySignature));
            if (EntryPoint != null)
            {
                writer.WriteAttributeString("entryPoint", EntryPoint);
            }
            // The text is written after every attribute because an XmlWriter cannot add attributes
            // once element content has started.
            writer.WriteString(Convert.ToBase64String(Data.Data));
        }
    }

    /// <summary>
    /// An encrypted script: the data, its signature, the encrypted hash and session key with their
    /// signatures, and the keys they were made with.
    /// </summary>
    public class EncryptedScriptData
    {
        /// <summary>
        /// Settable because ReadXml fills it only after the other properties, once the attributes
        /// have been read.
        /// </summary>
        public byte[] Data { get; set; }

        public ScriptEncryptionInfo EncryptionInfo { get; set; }

        public byte[] DataSignature { get; set; }

        public byte[] EncryptedHash { get; set; }

        public byte[] EncryptedHashSignature { get; set; }

        public byte[] EncryptedSessionKey { get; set; }

        public byte[] SessionKeySignature { get; set; }
    }

    /// <summary>
    /// The keys an encrypted script was made with.
    /// </summary>
    public class ScriptEncryptionInfo
    {
        public uint KeyId { get; set; }

        public int EncryptionKeyType { get; set; }

        public uint EncryptionKeyVersion { get; set; }

        public uint SignatureKeyVersion { get; set; }
    }
}
