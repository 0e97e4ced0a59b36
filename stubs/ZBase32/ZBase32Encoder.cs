// Stand-in for the outside z-base-32 encoder (System.Text.ZBase32Encoder) that the invite keys
// use. The served package for this work (SimpleBase) targets netstandard2.1 and later only, so
// this one does the encoding itself: 5 bits a character, most significant bit first, no padding.
namespace System.Text
{
	public class ZBase32Encoder
	{
		const string Alphabet = "ybndrfg8ejkmcpqxot1uwisza345h769";

		public string Encode(byte[] data)
		{
			StringBuilder sb = new StringBuilder((data.Length * 8 + 4) / 5);
			int buffer = 0, bits = 0;
			foreach (byte b in data)
			{
				buffer = (buffer << 8) | b;
				bits += 8;
				while (bits >= 5)
				{
					bits -= 5;
					sb.Append(Alphabet[(buffer >> bits) & 31]);
				}
			}
			if (bits > 0) sb.Append(Alphabet[(buffer << (5 - bits)) & 31]);
			return sb.ToString();
		}

		// Bits left over after the last whole byte are dropped.
		public byte[] Decode(string data)
		{
			byte[] result = new byte[data.Length * 5 / 8];
			int buffer = 0, bits = 0, index = 0;
			foreach (char c in data)
			{
				int value = Alphabet.IndexOf(c);
				if (value < 0) throw new ArgumentException("Not a z-base-32 character: " + c);
				buffer = (buffer << 5) | value;
				bits += 5;
				if (bits >= 8)
				{
					bits -= 8;
					if (index < result.Length) result[index++] = (byte)(buffer >> bits);
				}
			}
			return result;
		}
	}
}
