/// <summary> Sub-Routine-Klasse, die Byte-Folgen mit einem Schlüssel umwandelt. </summary>
static class StreamCipher {
	/// <summary>  Kapselt den Umwandlungsvorgang. </summary>
	/// <param name="key"> Schlüssel, mindestens drei Bytes lang. </param>
	/// <param name="data"> Betreffende Byte-Folge, sie wird direkt verändert. </param>
	/// <returns> Die umgewandelte Byte-Folge. </returns>
	public static byte[] Transform(byte[] key, byte[] data) {
		byte ki = key[1];	/// Schlüssel-Byte auslesen
		int num = data.Length;	/// Länge holen
		// + binds tighter than ^, so this is (length + 11) ^ (key[1] + 7) cut to a byte; key needs
		// at least three bytes.
		byte hashcode = (byte) (num + 11 ^ ki + 7);	/// Startwert erstellen

		/// Sub2 ist der Startwert der Zahlenfolge für die Byte-Folge
		uint sub2 = (uint) ((key[0] | ((uint) key[2] << 8)) + ((uint) hashcode << 3));
		ushort sub1 = 0;
		for (int i = 0; i < num; i++) {
			/// Bei jedem zweiten Byte wird sub2 weitergerechnet
			if ((i & 1) == 0) {
				sub2 = sub2 * 214013 + 2531011;
				// One step gives 16 bits: the low byte serves an even position, the high byte,
				// after the shift, the next odd one.
				sub1 = (ushort) (sub2 >> 16);
			}

			byte en = (byte) sub1;	/// Umrechnung zu Byte

			sub1 >>= 8;

			byte index = data[i];	/// Altes Byte zwischenspeichern
			data[i] = (byte) (index ^ ki ^ hashcode + 3 ^ en);
			// Chaining uses the byte before its change, so each output depends on the preceding
			// input byte.
			hashcode = index;
		}
		return data;
	}
}
