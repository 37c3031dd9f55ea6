namespace Torrimex.Cip
{
	/// <summary>
	/// Provide utility methods for buffer (array) manipulation.
	/// </summary>
	internal class BufferUtil
	{
		// Check if two bytes arrays are equal
		internal static bool IsEqual(byte[] srcArray, int srcPos, byte[] dstArray, int dstPos, int length)
		{
			for (int i = 0; i < length; i++)
			{
				// No bounds checks; the caller must keep both ranges within their arrays.
				if (srcArray[srcPos + i] != dstArray[dstPos + i])
				{
					return false;
				}
			}

			return true;
		}

		internal static bool IsEqual(byte[] array1, byte[] array2)
		{
			// Arrays of different lengths never match; null arrays throw.
			if (array1.Length != array2.Length) return false;
			return IsEqual(array1, 0, array2, 0, array1.Length);
		}
	}
}
