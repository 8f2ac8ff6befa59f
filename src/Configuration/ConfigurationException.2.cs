/*
 * Wraps configuration faults: the fault code, cast to int, looks up the message text and, with any
 * extra data, builds the PlatformFault that goes to the base exception.
 */
using System;
using LanlaNex.Platform;
using LanlaNex.Platform.Storage;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.Configuration
{
	public class ConfigurationException : LanlaNexException
	{
		public ConfigurationException()
		{
		}

		public ConfigurationException(ConfigurationExceptionMessages.Strings faultCode, params object[] faultData)
			:base(ConfigurationExceptionMessages.GetMessage((int)faultCode), new PlatformFault((int)faultCode, faultData))
		{
		}

        /// <summary>
        /// Also chains the exception that caused the fault, as ConfigurationUtils does when a load
        /// fails.
        /// </summary>
        public ConfigurationException(Exception innerException, ConfigurationExceptionMessages.Strings faultCode, params object[] faultData)
            : base(ConfigurationExceptionMessages.GetMessage((int)faultCode), innerException, new PlatformFault((int)faultCode, faultData))
		{
		}
	}
}
