using System;
using System.Xml;
using System.Globalization;

using LanlaNex.Platform.Security.Crypto;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Allows to crypt or decrypt a given node.
	/// </summary>
	internal class ConfigurationEncryptor
	{

		/// <summary>
		/// Hides the default constructor since this class only contains static methods
		/// </summary>
		/// <remarks>
		/// Having the constructor private means
		/// that you cannot create an instance of this class
		/// </remarks>
		private ConfigurationEncryptor() { }

		/// <summary>
		/// Encrypts all the nodes which are not already encrypted
		/// </summary>
		/// <param name="parentNode">The node that's being encrypted.</param>
		/// <remarks>If a node is already encrypted, nothing changes for that node</remarks>
		public static void Encrypt(XmlNode parentNode)
		{
			Encrypt(parentNode, null);
		}

		/// <summary>
		/// Encrypts all the nodes which are not already encrypted
		/// </summary>
		/// <param name="parentNode">The node that's being encrypted</param>
		/// <param name="nsmgr">The namesapce manager</param>
		/// <remarks>If a node is already encrypted, nothing changes for that node</remarks>
		public static void Encrypt(XmlNode parentNode, XmlNamespaceManager nsmgr)
		{

			const string encryptedAttributeName = "encrypted";
			const string saltAttributeName = "salt";
            const string cipherAlgorithmVersionAttributeName = "cipherAlgorithmVersion";

			//
			// Find all nodes with the encrypted attribute set to 'false'
			//
			string selectNonEncrypted =
				String.Format(CultureInfo.InvariantCulture, "//*[@{0}='false' or @{0}=false]",encryptedAttributeName);

			// The query starts with //, so it searches the whole owner document, not only the
			// descendants of parentNode.
			XmlNodeList nonEncryptedNodes=parentNode.SelectNodes(selectNonEncrypted,nsmgr);

			//
			// Encrypt the values of the nodes
			// Set the encrypted attribute to 'true'
			//
			foreach (XmlNode n in nonEncryptedNodes)
			{

                // salt is reset for each node and filled by CreateCipher through the ref argument.
                // It is stored beside the cipher text so that Decrypt can use it.
                string salt = "";
                n.InnerText = Cipher.CreateCipher(n.InnerText, ref salt);
                n.Attributes[encryptedAttributeName].Value = "true";

                //
                // If the salt or cipherAlgorithmVersion attribute doesn't exist, create it.
                //
                if (n.Attributes[saltAttributeName] == null)
                {
                    // Missing attributes are created empty here, and their values are set after
                    // both checks.
                    n.Attributes.Append(n.OwnerDocument.CreateAttribute(saltAttributeName));
                }
                if (n.Attributes[cipherAlgorithmVersionAttributeName] == null)
                {
                    n.Attributes.Append(n.OwnerDocument.CreateAttribute(cipherAlgorithmVersionAttributeName));
                }

                n.Attributes[saltAttributeName].Value = salt;
                // The stored version lets Decrypt call Decipher with the version that produced
                // this value, even if Cipher.CipherAlgorithmVersion changes later.
                n.Attributes[cipherAlgorithmVersionAttributeName].Value = Cipher.CipherAlgorithmVersion;
			}
		}


		/// <summary>
		/// Decrypts all the nodes which are not already decrypted
		/// </summary>
		/// <param name="parentNode">The node that's being decrypted.</param>
		/// <remarks>If a node is already decrypted, nothing changes for that node</remarks>
		public static void Decrypt(XmlNode parentNode)
		{
			Decrypt(parentNode, null);

		}

		/// <summary>
		/// Decrypts all the nodes which are not already decrypted
		/// </summary>
		/// <param name="parentNode">The node that's being decrypted</param>
		/// <param name="nsmgr">The namesapce manager</param>
		/// <remarks>If a node is already decrypted, nothing changes for that node</remarks>
		public static void Decrypt(XmlNode parentNode, XmlNamespaceManager nsmgr)
		{
			const string encryptedAttributeName = "encrypted";
			const string saltAttributeName = "salt";
            const string cipherAlgorithmVersionAttributeName = "cipherAlgorithmVersion";

			//
			// Find all nodes with the encrypted attribute set to 'true'
			//

			string SelectEncrypted = String.Format(CultureInfo.InvariantCulture,
				"//*[@{0}='true' or @{0}=true]",encryptedAttributeName);

			// As in Encrypt, // makes this search the whole owner document.
			XmlNodeList encryptedNodes = parentNode.SelectNodes(SelectEncrypted,nsmgr);

			
			//
			// Decrypt the values
			// Set the encrypted attribute to false
			// Remove the salt attribute
			//
			foreach (XmlNode n in encryptedNodes)
			{
				XmlAttribute saltAttribute = n.Attributes[saltAttributeName];
                XmlAttribute cipherAlgorithmVersionAttribute = n.Attributes[cipherAlgorithmVersionAttributeName];

				// A node marked encrypted without a salt stops the whole pass. Nodes handled
				// earlier in the loop stay decrypted.
				if (saltAttribute == null)
				{
					throw new Configuration.ConfigurationException(
						Configuration.ConfigurationExceptionMessages.Strings.MissingSaltAttr);
				}	

                string cipherAlgorithmVersion = "";
                if (cipherAlgorithmVersionAttribute != null)
                {
                    cipherAlgorithmVersion = cipherAlgorithmVersionAttribute.Value;
                }
                else
                {
                    // No cipherAlgorithmVersion stored with the value.
                    // Assume the current cipher algorithm version.
                    //
                    cipherAlgorithmVersion = Cipher.CipherAlgorithmVersion;
                }
				// Decipher runs before the flag changes, so if it throws, the node keeps its
				// cipher text and its true flag.
				n.InnerText = Cipher.Decipher(n.InnerText,saltAttribute.Value, cipherAlgorithmVersion);
				n.Attributes[encryptedAttributeName].Value = "false";

				// Only the salt is removed. The cipherAlgorithmVersion attribute stays, and the
				// next Encrypt overwrites it.
				n.Attributes.Remove(saltAttribute);
			}
		}
	}
}
