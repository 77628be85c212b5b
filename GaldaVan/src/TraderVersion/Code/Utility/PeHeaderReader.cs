using System.IO;

namespace TraderVersion.Code.Utility
{
    /// <summary>
    /// Reads the optional header of a PE file (exe or dll) as far as the hash rule needs it: its
    /// kind (PE32 or PE32+) and the entry point address.
    /// </summary>
    public class PeHeaderReader
    {
        public struct IMAGE_OPTIONAL_HEADER32
        {
            public uint AddressOfEntryPoint;
        }

        public struct IMAGE_OPTIONAL_HEADER64
        {
            public uint AddressOfEntryPoint;
        }

        private const ushort PE32_MAGIC = 0x10B;
        private IMAGE_OPTIONAL_HEADER32 optionalHeader32;
        private IMAGE_OPTIONAL_HEADER64 optionalHeader64;
        private bool is32BitHeader;

        public PeHeaderReader(string filePath)
        {
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // The DOS header points at the "PE\0\0" signature; the optional header follows the
                // 20-byte file header, with the entry point 16 bytes in for both kinds.
                stream.Seek(0x3C, SeekOrigin.Begin);
                long optionalHeader = reader.ReadUInt32() + 4 + 20;
                stream.Seek(optionalHeader, SeekOrigin.Begin);
                is32BitHeader = reader.ReadUInt16() == PE32_MAGIC;
                stream.Seek(optionalHeader + 16, SeekOrigin.Begin);
                uint entryPoint = reader.ReadUInt32();
                if (is32BitHeader)
                {
                    optionalHeader32.AddressOfEntryPoint = entryPoint;
                }
                else
                {
                    optionalHeader64.AddressOfEntryPoint = entryPoint;
                }
            }
        }

        public bool Is32BitHeader
        {
            get { return is32BitHeader; }
        }

        public IMAGE_OPTIONAL_HEADER32 OptionalHeader32
        {
            get { return optionalHeader32; }
        }

        public IMAGE_OPTIONAL_HEADER64 OptionalHeader64
        {
            get { return optionalHeader64; }
        }
    }
}
