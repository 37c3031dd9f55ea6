using System;

namespace Torrimex.Cip
{
	internal class BufferBuilder
	{
		internal BufferBuilder() : this(4096)
		{
		}

		internal BufferBuilder(int initialSize)
		{
			mBuf = new byte[initialSize];
		}

		// Appended a part of byte array to the buffer. Increade the buffer size if necessary
		internal void Append(byte[] data, int start, int length)
		{
			if (data == null) throw new ArgumentNullException("data");

			// Growth at least doubles the capacity, e.g. 4096 bytes holding 4000 plus 200 new
			// bytes grows to 8192.
			if (mLength + length > mBuf.Length)
			{
				// We need more space, duplicate the current buffer twice as large
				byte[] newBuf = new byte[Math.Max(mBuf.Length * 2, mLength + length)];
				// Copies the whole old array; only the first mLength bytes hold data.
				Array.Copy(mBuf, newBuf, mBuf.Length);
				mBuf = newBuf;
			}

			// We have enough space now
			Array.Copy(data, start, mBuf, mLength, length);
			mLength += length;
		}

		internal void Append(byte[] data)
		{
			Append(data, 0, data.Length);
		}

		// Remove n bytes starting from offset
		internal void Remove(int removeStart, int removeLength)
		{
			// Removing from an empty buffer always throws, because removeStart must be below
			// mLength.
			if (removeStart < 0 || removeStart >= mLength) throw new ArgumentOutOfRangeException("removeStart");
			if (removeLength < 0 || removeStart + removeLength > mLength) throw new ArgumentOutOfRangeException("removeLength");

			int copyStart = removeStart + removeLength;
			int copyLength = mLength - copyStart;
			// Shifts the tail left over the removed range; copyLength is zero when the range
			// reaches the end.
			System.Array.Copy(mBuf, copyStart, mBuf, removeStart, copyLength);
			mLength -= removeLength;
		}
		
		// Find the position of specified bytes and return the position
		internal int IndexOf(byte[] value)
		{
			return IndexOf(value, 0);
		}

		// Find the position of the bytes starting from start and return the position
		internal int IndexOf(byte[] value, int start)
		{
			// Throws when the buffer is empty, even if value is empty.
			if (start < 0 || start >= mLength) throw new ArgumentOutOfRangeException("start");
			if (value == null) throw new ArgumentNullException("value");
			// An empty pattern matches at 0 whatever start is.
			if (value.Length == 0) return 0;

			int possibleMaxStart = mLength - value.Length;
			for (int i = start; i <= possibleMaxStart; i++)
			{
				if (mBuf[i] == value[0])
				{
					if (BufferUtil.IsEqual(mBuf, i, value, 0, value.Length))
					{
						// Found the match
						return i;
					}
				}
			}
			
			// Not found
			return -1;
		}

		internal byte[] ToArray()
		{
			byte[] result = new byte[mLength];
			System.Array.Copy(mBuf, result, mLength);

			return result;
		}

		#region Internal Properties

		/// <summary>
		/// Exposes the internal array, whose length is the capacity; only the first Length bytes
		/// are valid.
		/// </summary>
		internal byte[] Buf
		{
			get { return mBuf; }
		}

		internal int Length
		{
			get { return mLength; }
		}

		#endregion // Internal Properties

		#region Private Data Members

		byte[] mBuf;
		int mLength;

		#endregion // Private Data Members
	}
}
