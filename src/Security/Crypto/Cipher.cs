using System;
using System.Configuration;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using LanlaNex.Platform.Security.Exceptions.Messages;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.Security.Crypto
	{
	/// <summary>
	/// Provides cryptography functions used to encrypt, decipher, and hash data.
	/// </summary>
	public class Cipher
		{
		/// <summary>
		/// Public properties used to set the version of the cipher algorithm.  Valid values are "2.0" and "3.0".  Default value is "3.0".
		/// </summary>
		public static string CipherAlgorithmVersion
			{
			// Only "2.0" and "3.0" are stored. Any other value goes to
			// ParameterValidator.Verify(false) and is not stored. The setting is static, so it
			// changes every overload that omits a version, process-wide.
			set
				{
				switch( value )
					{
					case "2.0":	
					case "3.0":
						cipherAlgorithmVersion = value;
						break;
					default:
						ParameterValidator.Verify(false);
						break;
					}
				}
			get
				{
				return cipherAlgorithmVersion;
				}
			}
		private static string cipherAlgorithmVersion = "3.0";

		/// <summary>
		/// A static function to generate a random 32 bit unsigned integer.  It is safe to call
		/// this from multiple threads concurrently.
		/// </summary>
		/// <param name="lowBound">The low bound of the range of allowed results (inclusive).</param>
		/// <param name="hiBound">The high bound of the range of allowed results (exclusive, interpreted modulo 2^32).  Note if lowBound is greater than hiBound they are automatically swapped.</param>
		/// <returns>Returns a uniformly distributed random value X such that lowBound &lt;= X &lt; hiBound’ for possible value of ‘hiBound’.  If normal use all of these rules are met; but in all other cases behavior is undefined (doesn't throw an exception).</returns>
		public static uint GenRnd(uint lowBound, uint hiBound)
			{
			// The swap makes argument order irrelevant. Equal bounds make the divisor zero, and
			// the unsigned modulo then throws DivideByZeroException.
			if(lowBound > hiBound)
				{
				// Swap values
				uint temp = lowBound;
				lowBound = hiBound;
				hiBound = temp;
				}
			byte[] ranByte = new byte[4];
			// rngCsp is one static instance shared by every caller of GenRnd.
			rngCsp.GetBytes(ranByte);
			uint ranNum = BitConverter.ToUInt32(ranByte, 0);
			// Example: bounds 10 and 20 give ranNum % 10 in 0..9, so the result is 10..19 and 20
			// is never returned.
			uint retVal = (ranNum % (hiBound - lowBound)) + lowBound;
			return retVal;
			}

		/// <summary>
		/// Creates a Cipher object of plainText. Uses a combination of the salt and a globally defined key string to encrypt plainText.   
		/// The returned string contains the encrypted message, and the salt used to encrypt the message.
		/// </summary>
		/// <param name="plainText">The string to be encrypted</param>
		/// <param name="saltString">A ref parameter - to be used as the salt in the encryption process.
		/// To permit an application to provide the salt to encrypt the plainText:
		///<code>
		///	<para>
		///		string saltString = "3q2+7w=="; // 8 byte salt
		///		string ciphertext = Cipher.CreateCipher(plainText, ref saltString);
		///	</para>
		///</code>
		/// To permit an application to use a new salt when encrypting the plainText:
		///<code>
		///	<para>
		///		string saltString = "";
		///		string ciphertext = Cipher.CreateCipher(plainText, ref saltString);
		///	</para>
		///</code>
		///	Note:
		///	<list type="bullet">
		///	<item>If the application does not provide a value for the salt in the saltString variable a random salt will be generated.</item>
		///	<item>A 64 bit salt size is supported.</item>
		///	</list>
		///</param>
		/// <returns>returns cipherText - the encrypted string from the plainText using the salt, and the key string (global)</returns>
		/// <seealso cref="Decipher(string, string, string)"/>
		/// <seealso cref="Encrypt(string, string)"/>
		/// <seealso cref="Encrypt(byte[], string)"/>
		/// <seealso cref="PasswordHash(string, ref string, string)"/>
		/// <seealso cref="Decrypt(string, string)"/>
		/// <seealso cref="Decrypt(byte[], string)"/>
		/// <exception cref="T:LanlaNex.Platform.Security.Exceptions.Messages.SecurityException">
		/// Exception thrown with the following message if <paramref name="plainText"/> is a null reference:
		///		<para><see cref="T:LanlaNex.Platform.Utility.ParameterValidator.Strings"/>.VerifyString</para>
		/// </exception>
		public static string CreateCipher(string plainText, ref string saltString)
			{
			// Uses the current static CipherAlgorithmVersion, so ciphertext must be deciphered
			// with the same version that was in effect here.
			return CreateCipher( plainText, ref saltString, CipherAlgorithmVersion );
			}

		/// <summary>
		/// Creates a Cipher object of plainText. Uses a combination of a salt and a globally defined string to encrypt plainText.   
		/// The returned string contains the encrypted message and the salt used to encrypt the message.
		/// </summary>
		/// <param name="plainText">The string to be encrypted</param>
		/// <returns>returns cipherText - the encrypted string from the plainText using the salt, and the global key string (global)</returns>
		/// <seealso cref="Decipher(string, string, string)"/>
		/// <seealso cref="Encrypt(string, string)"/>
		/// <seealso cref="Encrypt(byte[], string)"/>
		/// <seealso cref="PasswordHash(string, ref string, string)"/>
		/// <seealso cref="Decrypt(string, string)"/>
		/// <seealso cref="Decrypt(byte[], string)"/>
		/// <exception cref="T:LanlaNex.Platform.Security.Exceptions.Messages.SecurityException">
		/// Exception thrown with the following message if <paramref name="plainText"/> is a null reference:
		///		<para><see cref="T:LanlaNex.Platform.Utility.ParameterValidator.Strings"/>.VerifyString</para>
		/// </exception>
		public static string CreateCipher(string plainText)
			{
			// With no caller salt, the built-in key string itself serves as salt. Decipher(string)
			// derives the same value, which is what lets the two single-argument overloads pair
			// up.
			string saltString = GenerateKey(cipherAlgorithmVersion);
			return CreateCipher( plainText, ref saltString, CipherAlgorithmVersion );
			}

		/// <summary>
		/// Creates a Cipher object of plainText.
		/// </summary>
		/// <param name="plainText">The string to be encrypted</param>
		/// <param name="saltString">A ref parameter - to be used as the salt in the encryption process.</param>
		/// <param name="cipherAlgorithmVersion">Specifies the encryption mechanism to use.
		/// If a saltString is provided that is larger than the key length required by the specified cipher 
		/// algorithm version then only the required bytes are used by the cipher algorithm.  If the saltString 
		/// is smaller than the key length required by the specified cipher algorithm version then the salt string 
		/// is padded with bytes from the cipher's global key.</param>
		/// <returns>returns cipherText - the encrypted string from the plainText using the salt, and the key string (global)</returns>
		/// <seealso cref="Decipher(string, string, string)"/>
		/// <seealso cref="Encrypt(string, string)"/>
		/// <seealso cref="Encrypt(byte[], string)"/>
		/// <seealso cref="PasswordHash(string, ref string, string)"/>
		/// <seealso cref="Decrypt(string, string)"/>
		/// <seealso cref="Decrypt(byte[], string)"/>
		/// <exception cref="T:LanlaNex.Platform.Security.Exceptions.Messages.SecurityException">
		/// Exception thrown with the following message if <paramref name="plainText"/> is a null reference:
		///		<para><see cref="T:LanlaNex.Platform.Utility.ParameterValidator.Strings"/>.VerifyString</para>
		/// </exception>
		public static string CreateCipher(string plainText, ref string saltString, string cipherAlgorithmVersion)
			{
			ParameterValidator.VerifyString(plainText);
			// saltString must not be null, because reading Length on null throws
			// NullReferenceException. An empty salt is replaced by 8 random bytes, a 12-character
			// Base64 string, and passed back through ref so the caller can keep it for Decipher.
			if (saltString.Length == 0)
				{
				byte[] saltBytes = new byte[8];
				RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
				rng.GetBytes(saltBytes);
				saltString = Convert.ToBase64String(saltBytes);
				}
			switch( cipherAlgorithmVersion )
				{
				// In 3.0 the salt is prefixed to the plain text and the key is the global one, and
				// Decipher strips salt.Length characters back off. In 2.0 the salt is prefixed to
				// the password instead, so each salt yields a different key.
				case "3.0":
					return Encrypt( saltString + plainText, Cipher.GenerateKey( cipherAlgorithmVersion ), cipherAlgorithmVersion );
				case "2.0":
					return Encrypt( plainText, saltString + Cipher.GenerateKey( cipherAlgorithmVersion ), cipherAlgorithmVersion );
				// Unknown versions fall back to 2.0, matching the default branch of Decipher.
				default:
					return Encrypt( plainText, saltString + Cipher.GenerateKey( "2.0" ), "2.0" );
				}
			}

		/// <summary>
		/// Encrypts plainText returning the encrypted result as a Base64 encoded string.
		/// </summary>
		/// <param name="plainText">Text to be encrypted</param>
		/// <param name="password">Password used to encrypt plainText.  If password is unspecified a 
		/// default password will be used.</param>
		/// <returns>The encrypted text in plainText as a Base64 encoded string.</returns>
		/// <seealso cref="Decipher(string, string, string)"/>
		/// <seealso cref="CreateCipher(string, ref string)"/>
		/// <seealso cref="Encrypt(byte[], string)"/>
		/// <seealso cref="PasswordHash(string, ref string, string)"/>
		/// <seealso cref="Decrypt(string, string)"/>
		/// <seealso cref="Decrypt(byte[], string)"/>
		/// <exception cref="T:LanlaNex.Platform.Security.Exceptions.Messages.SecurityException">
		/// Exception thrown with the following message if <paramref name="plainText"/> is a null reference:
		///		<para><see cref="T:LanlaNex.Platform.Utility.ParameterValidator.Strings"/>.VerifyString</para>
		/// </exception>
		public static string Encrypt(string plainText, string password)
			{
			return Encrypt( plainText, password, CipherAlgorithmVersion );
			}

		/// <summary>
		/// Encrypts plainText returning the encrypted result as a Base64 encoded string.
		/// </summary>
		/// <param name="plainText">Text to be encrypted.</param>
		/// <param name="password">Password used to encrypt plainText.  If password is unspecified a 
		/// default password will be used.</param>
		/// <param name="cipherAlgorithmVersion">Setting to determine cipher algorithm.</param>
		/// <returns>The encrypted text in plainText as a Base64 encoded string.</returns>
		/// <seealso cref="Decipher(string, string, string)"/>
		/// <seealso cref="CreateCipher(string, ref string)"/>
		/// <seealso cref="Encrypt(byte[], string)"/>
		/// <seealso cref="PasswordHash(string, ref string, string)"/>
		/// <seealso cref="Decrypt(string, string)"/>
		/// <seealso cref="Decrypt(byte[], string)"/>
		/// <exception cref="T:LanlaNex.Platform.Security.Exceptions.Messages.SecurityException">
		/// Exception thrown with the following message if <paramref name="plainText"/> is a null reference:
		///		<para><see cref="T:LanlaNex.Platform.Utility.ParameterValidator.Strings"/>.VerifyString</para>
		/// </exception>
		public static string Encrypt(string plainText, string password, string cipherAlgorithmVersion)
			{
			ParameterValidator.VerifyString(plainText);
			// UTF-8 here pairs with the UTF-8 decoding in Decrypt(string, ...); changing one side
			// breaks round-tripping.
			byte[] buff = System.Text.Encoding.UTF8.GetBytes(plainText);
			byte[] cipherBuff = Encrypt( buff, password, cipherAlgorithmVersion);
			return Convert.ToBase64String(cipherBuff);
			}

		/// <summary>
		/// Converts a string to a byte[].
		/// Employs unicode encoding
		/// </summary>
		/// <param name="str">string to convert</param>
		/// <returns>the converted string</returns>
		private static byte[] GetBytes(string str)
			{
			return Encoding.Unicode.GetBytes(str);
			}

		/// <summary>
		/// Converts a byte[] to a string.
		/// Employs Base64 encoding
		/// </summary>
		/// <param name="bytes">byte[] to convert</param>
		/// <returns>the converted byte[]</returns>
		private static string GetString(byte[] bytes)
			{
			return Convert.ToBase64String(bytes);
			}

		/// <summary>
		/// Accepts a string, converts it to a byte array, encrypts using the
		/// global key, then converts to a string and returns. The string is
		/// not UTF-8 encoded. Useful for string binary data.
		/// </summary>
		/// <param name="str">string to encrypt</param>
		/// <returns>encrypted string</returns>
		public static string EncryptStringToString(string str)
			{
			// A null password selects the global key. The bytes are UTF-16, so the decrypted
			// output must be decoded with Encoding.Unicode, not through Decrypt(string, string),
			// which decodes UTF-8.
			byte[] encrypted = Encrypt(GetBytes(str), null);
			return GetString(encrypted);
			}

		/// <summary>
		/// Encrypts data using the global key and returns encrypted bits.
		/// </summary>
		/// <param name="data">byte[] to encrypt (length &gt; 1)</param>
		/// <returns>encrypted cipherData based on data</returns>
		public static byte[] Encrypt(byte[] data)
			{
			return Encrypt(data, null);
			}
		  
		/// <summary>
		/// Accepts byte unencrypted data and a password then
		/// encrypts and returns cipherData.
		/// </summary>
		public static byte[] Encrypt(byte[] data, string password)
			{
			return Encrypt( data, password, CipherAlgorithmVersion );
			}

		/// <summary>
		/// Encrypts data using an arbitray password and the given cipher algorithm version
		/// </summary>
		public static byte[] Encrypt(byte[] data, string password, string cipherAlgorithmVersion)
			{
			// From here on, password holds the derived key: Base64 key bytes for 3.0, plain key
			// text for 2.0. Decrypt must derive it the same way.
			password = Cipher.GenerateKey( password, cipherAlgorithmVersion );

			SymmetricAlgorithm cryptoAlgorithm;

			switch( cipherAlgorithmVersion )
				{
				case "3.0":
					// Without SetEncryptionKey the key is a 32-byte SHA-256 hash, giving AES-256.
					// A key set through SetEncryptionKey must itself be a valid AES key length.
					cryptoAlgorithm = new AesCryptoServiceProvider();
					cryptoAlgorithm.Key = Convert.FromBase64String( password );
					cryptoAlgorithm.IV = Convert.FromBase64String( Cipher.GenerateIV( cipherAlgorithmVersion ) );
					break;
				// This branch serves "2.0" and every unrecognised version.
				default:	
					// 2.0
					TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
					MD5CryptoServiceProvider hash = new MD5CryptoServiceProvider();
					// MD5 yields 16 bytes, a two-key TripleDES key. The 2.0 IV string must give
					// exactly 8 ASCII bytes, the TripleDES block size.
					des.Key = hash.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
					des.IV = System.Text.Encoding.ASCII.GetBytes( Cipher.GenerateIV( "2.0" ) );

					cryptoAlgorithm = des;
					break;
				}

			using ( MemoryStream ms = new MemoryStream() )
				{
				CryptoStream stream = null;
				try
					{
					stream = new CryptoStream( ms, cryptoAlgorithm.CreateEncryptor(), CryptoStreamMode.Write );
					stream.Write(data, 0, data.Length);
					// FlushFinalBlock writes the padded last block; without it the output would
					// lack its final block and fail to decrypt.
					stream.FlushFinalBlock();
					}
				finally
					{
					if( stream != null )
						{
						stream.Close();
						}
					}
				// Closing the CryptoStream also closes ms, but MemoryStream.ToArray still returns
				// the contents after close.
				return ms.ToArray();
				}
			}

		/// <summary>
		/// Accepts a cipher text and salt then deciphers returning 
		/// the original plain text. The salt must be the same salt
		/// originally used to create the cipher.
		/// </summary>
		/// <param name="cipherText">text to decipher</param>
		/// <param name="salt">Should be the same salt originally used to create the cipher</param>
		/// <param name="cipherAlgorithmVersion">Setting to determine cipher algorithm.</param>
		/// <returns>deciphered plain text</returns>
		public static string Decipher(string cipherText, string salt, string cipherAlgorithmVersion)
			{
			ParameterValidator.VerifyString(cipherText);
			ParameterValidator.VerifyString(salt);

			switch( cipherAlgorithmVersion )
				{
				case "3.0":
					{
					string ret = Decrypt( cipherText, Cipher.GenerateKey( cipherAlgorithmVersion ), cipherAlgorithmVersion );
					// The decrypted text still starts with the salt. The salt given here must have
					// the same length as the one used to encrypt, and a decrypted string shorter
					// than the salt makes Substring throw ArgumentOutOfRangeException.
					return ret.Substring( salt.Length );
					}
				default:
					// 2.0
					return Decrypt( cipherText, salt + Cipher.GenerateKey( "2.0" ), "2.0" );
				}
			}

		/// <summary>
		/// Accepts a cipher text then deciphers returning 
		/// the original plain text.
		/// </summary>
		/// <param name="cipherText">text to decipher</param>
		/// <returns>deciphered plain text</returns>
		public static string Decipher(string cipherText)
			{
			// Mirrors CreateCipher(string): the built-in key string stands in as the salt.
			string saltString = GenerateKey( cipherAlgorithmVersion );
			return Decipher(cipherText, saltString, cipherAlgorithmVersion);
			}

		/// <summary>
		/// Decrypts a Base64 encoded cipher text using the password.
		/// </summary>
		/// <param name="cipherText">Encrypted text that should be decrypted.</param>
		/// <param name="password">Password needed to decrypt cipherText.</param>
		/// <returns>The decrypted string equivalent of cipherText.</returns>
		public static string Decrypt(string cipherText, string password)
			{
			byte[] data = Convert.FromBase64String(cipherText);
			byte[] buff = Decrypt(data, password);
			// Output is decoded as UTF-8, matching Encrypt(string, string).
			return System.Text.Encoding.UTF8.GetString(buff);
			}

		/// <summary>
		/// Decrypts a Base64 encoded cipher text using the password.
		/// </summary>
		/// <param name="cipherText">Encrypted text that should be decrypted.</param>
		/// <param name="password">Password needed to decrypt cipherText.</param>
		/// <param name="cipherAlgorithmVersion">Setting to determine cipher algorithm.</param>
		/// <returns>The decrypted string equivalent of cipherText.</returns>
		public static string Decrypt(string cipherText, string password, string cipherAlgorithmVersion)
			{
			ParameterValidator.VerifyString(cipherText);
			// Input that is not valid Base64 throws FormatException before any decryption is
			// attempted.
			byte[] data = Convert.FromBase64String(cipherText);
			byte[] buff = Decrypt(data, password, cipherAlgorithmVersion );
			return System.Text.Encoding.UTF8.GetString(buff);
			}

		/// <summary>
		/// Accepts encrypted byte data and decrypts using
		/// the global key and salt.
		/// </summary>
		/// <param name="cipherData">encrypted data</param>
		/// <returns>decrypted data</returns>
		/// <seealso cref="Platform.Security.Exceptions.Messages.SecurityException">Thrown if data was not encrypted using global key and salt </seealso>
		public static byte[] Decrypt(byte[] cipherData)
			{
			return Decrypt(cipherData, null);
			}

		/// <summary>
		/// Accepts encrypted byte data and password 
		/// and decrypts.
		/// </summary>
		/// <param name="cipherData">encrypted data</param>
		/// <param name="password">password used to encrypt</param>
		/// <returns>returns decrypted data</returns>
		/// <seealso cref="Platform.Security.Exceptions.Messages.SecurityException">Thrown if data was not encrypted using global key and salt </seealso>
		public static byte[] Decrypt(byte[] cipherData, string password)
			{
			return Decrypt( cipherData, password, CipherAlgorithmVersion );
			}

		/// <summary>
		/// Decrypts the cipherData permitting the application to select the cipher algorithm version
		/// </summary>
		public static byte[] Decrypt(byte[] cipherData, string password, string cipherAlgorithmVersion)
			{
			// Key and IV derivation must stay identical to Encrypt(byte[], string, string), or
			// data encrypted there cannot be read back here.
			password = Cipher.GenerateKey( password, cipherAlgorithmVersion );

			SymmetricAlgorithm cryptoAlgorithm;

			switch( cipherAlgorithmVersion )
				{
				case "3.0":
					cryptoAlgorithm = new AesCryptoServiceProvider();
					cryptoAlgorithm.Key = Convert.FromBase64String( password );
					cryptoAlgorithm.IV = Convert.FromBase64String( Cipher.GenerateIV( cipherAlgorithmVersion ) );
					break;
				default:
					// 2.0
					TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
					MD5CryptoServiceProvider hash = new MD5CryptoServiceProvider();
					des.Key = hash.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
					des.IV = System.Text.Encoding.ASCII.GetBytes( Cipher.GenerateIV( "2.0" ) );

					cryptoAlgorithm = des;
					break;
				}

			try
				{
				// A read-only stream over the caller's buffer; cipherData itself is not modified.
				using ( MemoryStream ms = new MemoryStream(cipherData, false ) )
					{
					using( CryptoStream stream = new CryptoStream ( ms, cryptoAlgorithm.CreateDecryptor(), CryptoStreamMode.Read ) )
						{
						return ReadToEnd(stream);
						}
					}
				}
			catch(Exception e)
				{
				// A CryptographicException, such as a wrong key or bad padding, is published and
				// then falls through to the UnableToDecrypt throw below. Any other exception is
				// rethrown unchanged.
				if (e is CryptographicException)
					{
					SecurityException ex = new SecurityException(e,Platform.Security.Exceptions.Messages.SecurityExceptionMessages.Strings.GenericDecryptException);
					ex.Publish();
					}
				else
					{
					throw;
					}
				}
			// This line is reached only after a CryptographicException; the success path returns
			// inside the using blocks.
			throw new SecurityException(Platform.Security.Exceptions.Messages.SecurityExceptionMessages.Strings.UnableToDecrypt);
			}
		
		/// <summary>
		/// Both values are null until SetEncryptionKey is called, and they only affect version 3.0.
		/// They are static and shared by all threads. Data encrypted under one Key/IV pair can only
		/// be decrypted while the same pair is set, and passing null restores the built-in
		/// derivation.
		/// </summary>
		private static byte[] Key = null;
		private static byte[] IV = null;
		// To force the cipher object to use a new key and initialization vector.
		public static void SetEncryptionKey( byte[] key, byte[] iv )
			{
			Key = key;
			IV = iv;
			}

		/// <summary>
		/// The password will be replaced by a value generated by the key/salt and hashing algorithm
		/// </summary>
		/// <param name="password">Password in clear text</param>
		/// <param name="saltString">Salt to use; if empty a random salt is generated and returned</param>
		/// <param name="algorithmVersion">Version of the hashing algorithm</param>
		/// <returns>The Base64 encoded hash</returns>
		public static string PasswordHash(string password, ref string saltString, string algorithmVersion)
			{
			// saltString must not be null. An empty salt is replaced by 8 random bytes in Base64
			// and handed back through ref so the caller can store it with the hash.
			if(saltString.Length == 0)
				{
				byte[] saltBytes = new byte[8];
				RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
				rng.GetBytes(saltBytes);
				saltString = Convert.ToBase64String(saltBytes);
				}
			string saltedPassword = saltString + password;
			SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
			byte[] hashedPassword = sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(saltedPassword));
			// Starting at 1 makes 1000 SHA-256 computations in all, counting the first over the
			// salted text. Changing the count invalidates every stored hash.
			for(int i=1; i<1000; i++)
				{
				hashedPassword = sha.ComputeHash(hashedPassword);
				}
			return Convert.ToBase64String(hashedPassword);
			}

		//Method to create the hash value for UsernameToken Profile Password Digest.
		/// <summary>
		/// Creates a SHA1 hash using the following algorithm
		/// Digest = Base64( SHA1( nonce + date(created) + password ) )

		/// </summary>
		/// <param name="secret">A secret (password) in clear text</param>
		/// <param name="created">Timestamp when this nonce was created in UTC ISO DateTime format (Date.to_iso8601_string())</param>
		/// <param name="nonceBytes">The random data to use when generating the digest (leave undefined to have this function chose a nonce for you)</param>
		/// <returns>A SOAP/UsernameToken password digest which is a B64 encoded SHA1 hash of the combination of (nonce + created + secret)</returns>
		public static string CreateUserNameTokenHash(string secret, string created, ref byte[] nonceBytes)
			{
			ParameterValidator.VerifyString(secret);
			ParameterValidator.VerifyString(created);

			//Nonce if client does not specify. If nonce is less than 8 bytes vendors do not deem
			//this interoperable
			if(nonceBytes == null)
				{
				Random rand = new Random();
				// Random.Next excludes its upper bound, so generated nonces are 8 to 15 bytes
				// long.
				int nonceSize = rand.Next(MinNonceSize, MaxNonceSize);
				nonceBytes = new byte[nonceSize];
				
				RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
				rng.GetNonZeroBytes(nonceBytes);
				}

			// The Nonce and password digest combination is designed to enhance security through making sure the password
			//is only known to server and requester. The server can store salts and the digest to verify the requestor
			//password. The combination of the nonce and Created will mean the result cannot be replayed as both the
			//cryptohash and nonce will be different each time a client and server talk with each other.
			String catString = created + secret;
			byte[] cat = System.Text.Encoding.UTF8.GetBytes(catString);

			// The hash input is the nonce bytes followed by the UTF-8 bytes of created + secret.
			// Example: a 12-byte nonce and 30 bytes of text give 42 bytes.
			byte[] digestPriHash = new byte[cat.Length+nonceBytes.Length];

			//Concat the bytes.
			int i;
			for(i = 0; i < nonceBytes.Length; i++)
				{
				digestPriHash[i] = nonceBytes[i];
				}
			for(i = 0; i < cat.Length; i++)
				{
				digestPriHash[i + nonceBytes.Length] = cat[i];
				}

			//Create the hash.
			SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
			byte[] digestPostHash = sha.ComputeHash(digestPriHash);

			//Hash+nonce - Concatenate it with the nonce before doing the base64 conversion
			byte[] digestPWHash = new byte[digestPostHash.Length + nonceBytes.Length];

			for(i = 0; i < digestPostHash.Length; i++)
				{
				digestPWHash[i] = digestPostHash[i];
				}

			for(i = 0; i < nonceBytes.Length; i++)
				{
				digestPWHash[digestPostHash.Length + i] = nonceBytes[i];
				}

			//Convert the post-hash to base64.
			return Convert.ToBase64String(digestPWHash);
			}

		//<summary>
		//Method to verify the hash value for UsernameToken Profile Password Digest.
		//</summary>
		//<param name="secret"> given password</param>
		//<param name="created">NotOnOrAfter time</param>
		//<param name="hashValue">PasswordDigest</param>
		//<returns>true if the digest matches the secret and created time</returns>
		public static bool VerifyUserNameTokenHash(string secret, string created, string hashValue)
			{
			ParameterValidator.VerifyString(secret);
			ParameterValidator.VerifyString(created);
			ParameterValidator.VerifyString(hashValue);

			// A malformed hashValue throws FormatException rather than returning false.
			byte[] fullHash = Convert.FromBase64String(hashValue);

			// This relies on the layout written by CreateUserNameTokenHash: the digest comes first
			// and the nonce is everything after it.
			int shaSize = 160 / 8; //Sha1 is 160 bits or 20 bytes

			// Exactly 20 bytes yields an empty nonce array. Being non-null, it is used as-is
			// instead of prompting a random nonce.
			if (fullHash.Length < shaSize)
				{
				return false;
				}

			byte[] nonceBytes = new byte[fullHash.Length - shaSize];

			int i;
			for(i = 0; i < nonceBytes.Length; i++)
				{
				nonceBytes[i] = fullHash[shaSize + i];
				}

			// The recomputed value is compared as a Base64 string, so hashValue must be in the
			// same form that Convert.ToBase64String produces.
			string testDigest = CreateUserNameTokenHash(secret, created, ref nonceBytes);

			if (hashValue == testDigest)
				{
				return true;
				}
			return false;
			}

		/// <summary>
		/// A simple read to end stream to return all of the data in the stream into a buffer.
		/// </summary>
		/// <param name="stream">The stream to read</param>
		/// <returns>All of the data read from the stream</returns>
		private static byte[] ReadToEnd(Stream stream)
			{
			// Reads in 32 KB chunks until Read returns 0, so the whole decrypted payload is
			// buffered in memory.
			byte[] buffer = new byte[1024 * 32];
			using( MemoryStream ms = new MemoryStream() )
				{
				int rdCount = 0;
				while ((rdCount = stream.Read(buffer, 0, buffer.Length)) > 0)
					{
					ms.Write(buffer, 0, rdCount);
					}

				return ms.ToArray();
				}
			}

		/// <summary>
		/// Generates the key used by the 2.0 encryption algorithm.
		/// </summary>
		private static string GenerateKeyV2()
			{
			// Capacity is one character for each word except the last, plus the full length of the
			// last word.
			StringBuilder stringBuilder = new StringBuilder( CCoolWords.Count - 1 + CCoolWords.Data[ CCoolWords.Count - 1].Length );
			int i = 0;
			// Every word except the last must be non-empty, or indexing [0] throws
			// IndexOutOfRangeException.
			for( int stop = CCoolWords.Count - 1; i < stop; i++ )			// this takes the first character from every word but the last one
				{
				stringBuilder.Append( CCoolWords.Data[i][0] );
				}
			stringBuilder.Append( CCoolWords.Data[CCoolWords.Count - 1] );	// append the last word

			return stringBuilder.ToString();
			}

		/// <summary>
		/// Based on the version of the encryption algorithm, generate a key based on the input,
		/// and add entropy since introducing AES encryption.
		/// </summary>
		private static string GenerateKey(string password, string cipherAlgorithmVersion)
			{
			switch( cipherAlgorithmVersion )
				{
				case "3.0":
					SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
					// With a key set, a null password returns the key unchanged. Otherwise the
					// SHA-256 of the password is added bytewise to a clone over the shorter
					// length, wrapping at 256, and the stored Key is not altered. Example: 0xF0 +
					// 0x20 gives 0x10.
					if( Cipher.Key != null)
						{
						if( password == null )
							{
							return Convert.ToBase64String( Cipher.Key );
							}
						else
							{ 
							// Include the password in the algorithm used to generate keys.
							byte[] performHash = (byte[])Cipher.Key.Clone();
							byte[] shaHash = sha.ComputeHash( System.Text.Encoding.ASCII.GetBytes( password) );

							int minLen = Math.Min(Cipher.Key.Length, shaHash.Length);
							int start = 0;
							while (start < minLen)
								{
								performHash[start] = (byte)(performHash[start] + shaHash[start]);
								start++;
								}
							return Convert.ToBase64String( performHash );
							}
						}
					else
						{
						// A null password concatenates as an empty string, so the result then
						// equals GenerateKey("3.0") when no key is set.
						return Convert.ToBase64String( sha.ComputeHash( System.Text.Encoding.ASCII.GetBytes( GenerateKeyV2() + password ) ) );
						}
				case "2.0":
					// For 2.0 the password text is used directly, and a null password selects the
					// built-in string; Encrypt and Decrypt apply MD5 to it later.
					return password ?? GenerateKey( cipherAlgorithmVersion );
				default:
					return password ?? GenerateKey( "2.0" );
				}
			}

		/// <summary>
		/// Based on the version of the encryption algorithm, generate a key.
		/// </summary>
		private static string GenerateKey(string cipherAlgorithmVersion)
			{
			switch( cipherAlgorithmVersion )
				{
				case "3.0":
					SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
					if( Cipher.Key != null)
						{
						// Without SetEncryptionKey, both GenerateKey overloads derive the same 3.0
						// key from the built-in string.
						return Convert.ToBase64String( Cipher.Key );
						}
					else
						{
						return Convert.ToBase64String( sha.ComputeHash( System.Text.Encoding.ASCII.GetBytes( GenerateKeyV2() ) ) );
						}
				default:
					return GenerateKeyV2();
				}
			}

		/// <summary>
		/// Based on the version of the encryption algorithm, generate a fixed IV.
		/// </summary>
		private static string GenerateIV( string cipherAlgorithmVersion ) 
			{
			byte[] aesIV = { 0x87, 0xda, 0xa3, 0x0b, 0xf6, 0xfa, 0x9e, 0x66, 0x9e, 0x3d, 0xcf, 0x1d, 0xd9, 0x1e, 0xd8, 0x17 };

			switch( cipherAlgorithmVersion )
				{
				case "3.0":
					// Only 3.0 honours an IV set through SetEncryptionKey; every other version
					// always gets the fixed 2.0 IV string.
					if( Cipher.IV != null )
						{
						return Convert.ToBase64String( Cipher.IV );
						}
					else
						{
						return Convert.ToBase64String( aesIV );
						}
				default:
					return "Q^3Rasd9";
				}
			}

		private static RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider();
		private static readonly int MinNonceSize = 8;
		/// <summary>
		/// MaxNonceSize is the exclusive bound passed to Random.Next, so generated nonces never
		/// reach 16 bytes.
		/// </summary>
		private static readonly int MaxNonceSize = 16;

		/// <summary>
		/// These words make up the built-in key string. Changing any entry or its order changes
		/// every derived key, and data already encrypted without SetEncryptionKey can then no
		/// longer be decrypted.
		/// </summary>
		private sealed class CCoolWords
			{
			static internal int Count
				{
				get
					{
					return Data.Length;
					}
				}

			static internal string[] Data
				{
				get
					{
					return data;
					}
				}

			private static string[] data = new string[] { "KEY_PART_1", "KEY_PART_2", "KEY_PART_3", "KEY_PART_4", "KEY_PART_5", "KEY_PLACEHOLDER"};
			}
		}
	}
