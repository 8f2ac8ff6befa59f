/*
 * Covers the security helpers. The cipher round trips and failures run for both version strings,
 * and the password hash and the user-name token hash are checked against changed inputs. The
 * signing key is compared across its three forms, and distinguished names are parsed with several
 * separators. The last two tests read the auth configuration section: one from a temporary file it
 * writes, the other from the started test application, whose auth section names the nested
 * PrincipalProvider.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Xml;
using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Security;
using LanlaNex.Platform.Security.Client;
using LanlaNex.Platform.Security.Crypto;
using LanlaNex.Platform.Security.Exceptions.Messages;
using LanlaNex.Platform.Utility;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class SecurityTests
	{
		/// <summary>
		/// Both rows run the same asserts, so every helper must round-trip under each version.
		/// </summary>
		[Theory]
		[InlineData("2.0")]
		[InlineData("3.0")]
		public void CipherRoundTripsWithGivenOrGeneratedSaltAndWithPassword(string version)
		{
			string salt = "3q2+7w==";
			// A non-empty salt passed by ref comes back unchanged, and Decipher must be given the
			// same salt.
			string cipher = Cipher.CreateCipher("secret text", ref salt, version);
			Assert.Equal("3q2+7w==", salt);
			Assert.Equal("secret text", Cipher.Decipher(cipher, salt, version));

			// An empty salt makes CreateCipher generate one and write it back: 8 bytes once
			// decoded. The new salt changes the ciphertext for the same text, and deciphering
			// needs it.
			string generated = "";
			string other = Cipher.CreateCipher("secret text", ref generated, version);
			Assert.Equal(8, Convert.FromBase64String(generated).Length);
			Assert.NotEqual(cipher, other);
			Assert.Equal("secret text", Cipher.Decipher(other, generated, version));

			// The accented character checks that text survives the conversion to bytes and back.
			string encrypted = Cipher.Encrypt("plain é", "pw", version);
			Assert.Equal("plain é", Cipher.Decrypt(encrypted, "pw", version));
			byte[] data = { 0, 1, 2, 250 };
			// The byte overloads are checked on their own, including a value above 127.
			Assert.Equal(data, Cipher.Decrypt(Cipher.Encrypt(data, "pw", version), "pw", version));
		}

		[Theory]
		[InlineData("2.0")]
		[InlineData("3.0")]
		public void WrongPasswordOrSaltGivesSecurityException(string version)
		{
			string encrypted = Cipher.Encrypt("plain", "right", version);
			// A wrong password must surface as SecurityException from both the string and the byte
			// overload, not as a format or padding error.
			Assert.Throws<SecurityException>(() => Cipher.Decrypt(encrypted, "wrong", version));
			Assert.Throws<SecurityException>(() => Cipher.Decrypt(Convert.FromBase64String(encrypted), "wrong", version));

			string salt = "AAAAAAAAAAA=";
			string cipher = Cipher.CreateCipher("plain", ref salt, "2.0");
			// Deciphering with a salt other than the one used for ciphering fails the same way.
			Assert.Throws<SecurityException>(() => Cipher.Decipher(cipher, "AQAAAAAAAAA=", "2.0"));
		}

		[Fact]
		public void PasswordHashDependsOnSaltAndPassword()
		{
			string salt = "c2FsdA==";
			// With the same salt the hash repeats exactly, and it decodes to 32 bytes.
			string hash = Cipher.PasswordHash("pw", ref salt, "3.0");
			Assert.Equal(hash, Cipher.PasswordHash("pw", ref salt, "3.0"));
			Assert.Equal(32, Convert.FromBase64String(hash).Length);
			Assert.NotEqual(hash, Cipher.PasswordHash("pw2", ref salt, "3.0"));

			string generated = "";
			// An empty salt is filled with a generated 8-byte salt, which gives a different hash
			// for the same password.
			Assert.NotEqual(hash, Cipher.PasswordHash("pw", ref generated, "3.0"));
			Assert.Equal(8, Convert.FromBase64String(generated).Length);
		}

		[Fact]
		public void UserNameTokenHashVerifiesOnlyTheSameSecretAndTime()
		{
			byte[] nonce = null;
			// A null nonce is created by the call, at 8 to 15 bytes. The digest decodes to 20
			// bytes plus the nonce, so a 12-byte nonce gives 32 bytes.
			string digest = Cipher.CreateUserNameTokenHash("pw", "2024-01-05T10:00:00Z", ref nonce);
			Assert.InRange(nonce.Length, 8, 15);
			Assert.Equal(20 + nonce.Length, Convert.FromBase64String(digest).Length);

			Assert.True(Cipher.VerifyUserNameTokenHash("pw", "2024-01-05T10:00:00Z", digest));
			Assert.False(Cipher.VerifyUserNameTokenHash("pw2", "2024-01-05T10:00:00Z", digest));
			// Moving the time string by one second is enough to fail verification.
			Assert.False(Cipher.VerifyUserNameTokenHash("pw", "2024-01-05T10:00:01Z", digest));
			// An empty password is rejected by parameter validation before any hashing.
			Assert.Throws<ParameterValidationException>(() => Cipher.VerifyUserNameTokenHash("", "2024", digest));
		}

		[Fact]
		public void CodeSigningGivesOnePublicKeyInBothForms()
		{
			byte[] key = CodeSigning.PublicKey;
			// The key is 160 bytes, and the hex string decodes to those same bytes. The blob's
			// text is compared ignoring case, so either hex case passes, and Assert.Same shows the
			// blob is one kept instance.
			Assert.Equal(160, key.Length);
			Assert.Equal(HexEncoding.ToByteArray(CodeSigning.PublicKeyString), key);
			Assert.Equal(CodeSigning.PublicKeyString, CodeSigning.PublicKeyBlob.ToString(), StringComparer.OrdinalIgnoreCase);
			Assert.Same(CodeSigning.PublicKeyBlob, CodeSigning.PublicKeyBlob);
		}

		[Fact]
		public void DistinguishedNameSplitsOnCommaAndSemicolon()
		{
			// Both separators split the name, and spaces around names and values are trimmed. A
			// repeated attribute keeps its last value, so CN is "Bob", not "Ann Lee".
			DistinguishedName name = new DistinguishedName("CN=Ann Lee, OU=Sales;O = Lanla ,CN=Bob");

			Assert.Equal("Bob", name["CN"]);
			Assert.Equal("Sales", name["OU"]);
			Assert.Equal("Lanla", name["O"]);
			Assert.True(name.HasAttribute("O"));
			// Attribute names are case-sensitive, and an absent attribute reads as an empty
			// string, not null.
			Assert.False(name.HasAttribute("o"));
			Assert.Equal(string.Empty, name["C"]);

			// A separator that is escaped or quoted stays in the value.
			Assert.Equal("Lee\\, Ann", new DistinguishedName("CN=Lee\\, Ann,OU=Sales,")["CN"]);
			Assert.Equal("\"Sales; North\"", new DistinguishedName("OU=\"Sales; North\"")["OU"]);
		}

		[Fact]
		public void SecurityConfigurationIsReadFromTheAuthSection()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
			File.WriteAllText(file,
				"<configuration><Platform.Settings ver='urn:www.lanlanex.com/Platform/Configuration/1.0'><applications>" +
				"<application name='SecApp'><auth xmlns='urn:www.lanlanex.com/Platform/Security/Authentication/1.0'>" +
				"<principalProvider assembly='LanlaNex.Platform.Tests' class='X'/></auth></application>" +
				"</applications></Platform.Settings></configuration>");
			IConfigurationReader reader = Config.GetConfigurationReader(file, "SecApp");
			// GetConfiguration can only find elements of the auth section once the security prefix
			// maps to its namespace.
			reader.AddNamespace("security", "urn:www.lanlanex.com/Platform/Security/Authentication/1.0");

			XmlNode node = SecurityConfigurationUtil.GetConfiguration(reader, "principalProvider");
			Assert.Equal("X", node.Attributes[ClassFactory.ClassAttributeName].Value);
			// A name with no element in the section gives null.
			Assert.Null(SecurityConfigurationUtil.GetConfiguration(reader, "provider"));
			File.Delete(file);
		}

		// The calling program's provider, named in the test application's auth section.
		public class PrincipalProvider : IWindowsPrincipalProvider
		{
			/// <summary>
			/// The settable property lets the test see which principal the library handed to the
			/// provider.
			/// </summary>
			public IPrincipal WindowsPrincipal { get; set; }
		}

		[Fact]
		public void WindowsPrincipalProviderIsCreatedFromConfiguration()
		{
			TestApplication.Start();
			IPrincipal principal = new GenericPrincipal(new GenericIdentity("ann"), new string[0]);
			// The principal set through Current is expected on the configured provider and from
			// GetRunningPrincipal.
			WindowsPrincipalProvider.Current = principal;

			Assert.IsType<PrincipalProvider>(WindowsPrincipalProvider.Provider);
			// Provider is created once and then handed out again.
			Assert.Same(WindowsPrincipalProvider.Provider, WindowsPrincipalProvider.Provider);
			Assert.Same(principal, WindowsPrincipalProvider.Provider.WindowsPrincipal);
			Assert.Same(principal, WindowsPrincipalProvider.GetRunningPrincipal());

			// A name with no entry in the auth section throws SecurityException, and the message
			// includes the name.
			SecurityException e = Assert.Throws<SecurityException>(() => SecurityConfigurationUtil.GetObjectFromConfiguration("provider"));
			Assert.Contains("provider", e.Message);
		}
	}
}
