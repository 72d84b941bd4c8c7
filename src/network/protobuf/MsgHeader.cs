/*
 * Parses a fixed 10-byte header from the start of a buffer into two 4-byte and one 2-byte
 * big-endian unsigned values, exposed read-only.
 */
namespace network.protobuf
{
    public class MsgHeader
    {
        private uint _sumLen = 0;
        private uint _dlsn = 0;

        private ProtoID _id = 0;

        public uint sumLen
        {
            get { return _sumLen; }
        }

        public uint dlsn
        {
            get { return _dlsn; }
        }

        public ProtoID id
        {
            get { return _id; }
        }

        public void ReadHeaderFromBuffer(byte[] buffer)
        {
            // A buffer shorter than 10 bytes leaves every field unchanged.
            if (buffer.Length < 10)
            {
                return;
            }	
		    // Each byte shifts the accumulator left by 8 bits, so bytes 00 00 01 02 give 258.
		    for(int i = 0; i < 4; i++){
			    _sumLen = _sumLen * 256 + buffer[i];	
		    }
		    for(int i = 4; i < 8; i++){
			    _dlsn = _dlsn * 256 + buffer[i];
            }  
		    uint id = 0;
		    for(int i = 8; i < 10; i++){
			    id = id * 256 + buffer[i];
		    }
		    _id = (ProtoID)(id);
        }
	}
}
