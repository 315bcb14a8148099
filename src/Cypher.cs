/*
 * Encodes text with a shift cipher over Constant.RESOURCE. Each character found in that set is
 * replaced by the one radius places further on, wrapping past the end, and other characters pass
 * through unchanged. getStringCypher feeds the input one character at a time to getCharCypher.
 * getCharCypher uses getIndex to find the shifted position and ValueOf to look up a single
 * character without throwing.
 */
using UnityEngine;


public class Cypher {

	    static int radius = 6;
	
		public Cypher(int radius) {
		}
		
		public static int RADIUS_HEADER = 6;
		public static int RADIUS_DATA = 10;
		
		
		/*
		 * Convert a character
		 * **/
		private static string getCharCypher(string res, int radius) {			
				
			
			string baseString = res;			
			
			// A radius equal to or larger than the set's length makes every character, spaces
			// included, encode to an empty string.
			if (radius >= Constant.RESOURCE.Length) { return string.Empty; }
			
			if (res.Equals(" ") || res.Equals("\\")) { return res; }
			
			for (int i = 0; i < Constant.RESOURCE.Length; i++) {				
			
				if (ValueOf(Constant.RESOURCE, i).Trim().Equals(res.Trim())) {
					
					
					
					int index = Constant.RESOURCE.IndexOf(res.Trim());

					// The set has 62 characters. Example with radius 6: the character at index 0
					// moves to index 6, and the one at index 61 moves to 67, which wraps to 5.
					index = getIndex(index, radius);
					
					string output = ValueOf(Constant.RESOURCE, index);
						
					return output;
				}
			}
			
			return baseString;
		}
		
		private static string ValueOf(string res, int index) {
			char [] chars = res.ToCharArray();
			
			int length = chars.Length;
			
			// An out-of-range index yields an empty string instead of throwing.
			if (index < 0 || index >= length) {
				return string.Empty;
			}
			else {
				return chars[index].ToString();
			}
		}
		
		public static void Log(string msg) {
			Debug.Log(msg);
		}
		
		
		/*
		 * get new character base on radius (public key)
		 * **/
		private static int getIndex(int index, int radius) {
			
			index = index + radius;
			
			// Only one wrap is applied, which is enough because getCharCypher rejects any radius
			// at or above the length. A negative radius can give a negative index, which ValueOf
			// turns into an empty string.
			if (index >= Constant.RESOURCE.Length) {
				
				return index - Constant.RESOURCE.Length;
			}
			
			return index;
		}
		
		/*
		 * Ma hoa chuoi tra ve chuoi moi
		 * **/
		public static string getStringCypher(string resStr, int radius) {			
			string encrypted = string.Empty;		
			for (int i = 0; i < resStr.Length; i++) {	
				encrypted = encrypted + getCharCypher(ValueOf(resStr, i), radius);
			}			
			// The final Trim drops spaces that were passed through at the start or end of the
			// input.
			return encrypted.Trim();
		}  
}
