/*
 * Reads a CD+G packet file one 24-byte packet at a time for the player, and estimates its play
 * time in milliseconds from the file length. Each readBytePacket call moves the shared file
 * position forward, so packets come out in file order until Reset seeks back to the start or Kill
 * closes the stream. A packet works out its instruction name as soon as its instruction byte is
 * set, so callers can switch on strInstructionString right after reading.
 */
using System;
using System.IO;

namespace CDG
{
    class CDGFile
    {
        /// <summary>
        /// Play time in milliseconds at 300 packets per second; for example a 720,000-byte file
        /// holds 30,000 packets and gives 100,000 ms.
        /// </summary>
        public double dblDuration;
        private FileStream fsFile;
        
        public CDGFile(string fileName)
        {
            // Opened read-only with FileShare.Read and kept open until Kill, so other readers can
            // still open the file meanwhile.
            fsFile = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            dblDuration = fsFile.Length / 24d * 1000d / 300d;
            System.Console.WriteLine(dblDuration);
        }

        /// <summary>
        /// Reads one packet in order: command, instruction, two Q parity bytes, sixteen data bytes,
        /// four P parity bytes. At end of file ReadByte returns -1, which Convert.ToByte rejects
        /// with an OverflowException.
        /// </summary>
        public CDGPacket readBytePacket()
        {
            CDGPacket p = new CDGPacket();
            p.bytCommand = Convert.ToByte(fsFile.ReadByte());
            p.bytInstruction = Convert.ToByte(fsFile.ReadByte());
            fsFile.Read(p.arBytParityQ, 0, 2);
            fsFile.Read(p.arBytData, 0, 16);
            fsFile.Read(p.arBytParityP, 0, 4);
            return p;
        }
        public void Reset()
        {
            fsFile.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Closes the stream and clears the caller's reference through ref, so the owner's field
        /// becomes null and a new CDGFile is needed before the next read.
        /// </summary>
        internal void Kill(ref CDGFile fileToKill)
        {
            fsFile.Close();
            fileToKill = null;
        }

        public class CDGPacket
        {
            //Private fields
            byte _bytCommand;
            byte _bytInstruction;
            byte[] _arBytParityQ;
            byte[] _arBytData;
            byte[] _arBytParityP;

            /// <summary>
            /// Kept in step with the instruction byte by that property's setter.
            /// </summary>
            string _strInstructionString;

            //public properties
            public byte bytCommand
            {
                get { return _bytCommand;}
                set { _bytCommand = value; }
            }
            public byte bytInstruction
            {
                get { return _bytInstruction; }
                set 
                {
                    _bytInstruction = value;
                    //after setting the instruction, set the relavent string
                    SetInstructionString();
                }
            }
            public String strInstructionString
            {
                get { return _strInstructionString; }
                set { _strInstructionString = value; }
            }
            public byte[] arBytParityQ
            {
                get { return _arBytParityQ;}
                set { _arBytParityQ = value; }
            }
            public byte[] arBytData
            {
                get { return _arBytData; }
                set { _arBytData = value; }
            }
            public byte[] arBytParityP
            {
                get { return _arBytParityP; }
                set { _arBytParityP = value; }
            }
            //Constructor
            public CDGPacket()
            {
                // Fixed-size buffers that readBytePacket fills in place; their lengths set how
                // many bytes each Read takes.
                _arBytParityQ = new Byte[2];
                _arBytData = new Byte[16];
                _arBytParityP = new Byte[4];
            }
            //private methods
            void SetInstructionString()
            {
                // Only the low six bits name the instruction; for example 0x46 masks to 6, a tile
                // block. Any code without a case gets UNSUPPORTED, which the player skips.
                int instruction = bytInstruction & 0x3F;
                switch (instruction)
                {
                    case 1:
                            strInstructionString = "CDG_INST_MEMORY_PRESET";
                            break;
                    case 2:
                            strInstructionString = "CDG_INST_BORDER_PRESET";
                            break;
                    case 6:
                            strInstructionString = "CDG_INST_TILE_BLOCK";
                            break;
                    case 20:
                            strInstructionString = "CDG_INST_SCROLL_PRESET";
                            break;
                    case 24:
                            strInstructionString = "CDG_INST_SCROLL_COPY";
                            break;
                    case 28:
                            strInstructionString = "CDG_INST_DEF_TRANSP_COL";
                            break;
                    case 30:
                            strInstructionString = "CDG_INST_LOAD_COL_TBL_LO";
                            break;
                    case 31:
                            strInstructionString = "CDG_INST_LOAD_COL_TBL_HIGH";
                            break;
                    case 38:
                            strInstructionString = "CDG_INST_TILE_BLOCK_XOR";
                            break;
                    default:
                            strInstructionString = "UNSUPPORTED";
                            break;
                }
            }
        }
    }
}
