using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LanlaNex.Platform.Configuration;
using Microsoft.Win32;
using Xunit;
using Options = LanlaNex.Platform.Configuration.COMPlusRegistration.ComPlusUnRegistrationOptions;
using Strings = LanlaNex.Platform.Configuration.ConfigurationExceptionMessages.Strings;

namespace LanlaNex.Platform.Tests
{
	// The COM+ install itself needs Windows: these tests start from an entry that exists already.
	public class ComPlusRegistrationTests : IDisposable
	{
		// Deepest first; the ones this test creates are deleted again while empty.
		private static readonly string[] keys = { @"Software\LanlaNex\Framework\COMPlus", @"Software\LanlaNex\Framework", @"Software\LanlaNex" };
		/// <summary>
		/// Taken when the instance is built, before a test writes anything; Dispose deletes a
		/// parent key only where this is false, so keys that were already there are kept.
		/// </summary>
		private readonly bool[] existed = keys.Select(Exists).ToArray();
		private readonly string path = typeof(ComPlusRegistrationTests).Assembly.Location;
		private readonly string version;
		private readonly ComPlusRegistrationConfiguration entry;

		public ComPlusRegistrationTests()
		{
			// This string is the value name under the file key, so the raw write in
			// CorruptCountAndSecondRemovalAreRefused must use the same version to hit the same
			// entry.
			version = FileVersionInfo.GetVersionInfo(path).FileVersion;
			entry = new ComPlusRegistrationConfiguration(Path.GetFileName(path), version);
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(keys[0] + @"\" + Path.GetFileName(path), false);
			for (int i = 0; i < keys.Length; i++)
			{
				using (RegistryKey opened = Registry.LocalMachine.OpenSubKey(keys[i]))
				{
					// Stops at the first key that existed before, is gone, or still holds
					// anything; every key above it holds that key, so none of them could be empty
					// either.
					if (existed[i] || opened == null || opened.SubKeyCount + opened.ValueCount > 0) return;
				}
				Registry.LocalMachine.DeleteSubKey(keys[i]);
			}
		}

		private static bool Exists(string key)
		{
			using (RegistryKey opened = Registry.LocalMachine.OpenSubKey(key)) return opened != null;
		}

		[Fact]
		public void RegistrationsOfAnInstalledVersionCountReferencesDownToZero()
		{
			entry.CreateEntry(); // what the first RegisterComponent writes before its COM+ install
			COMPlusRegistration registration = new COMPlusRegistration();
			// The count starts at 1 from CreateEntry and goes to 2; the flags report an added
			// reference, not a new registration.
			Assert.Equal(2, registration.RegisterComponent(path));
			Assert.True(registration.ReferenceCountIncremented);
			Assert.False(registration.ComponentRegistered);

			registration.UnregisterComponent(path, Options.UseReferenceCount);
			// A new instance reads the registry again, so this shows the decrement was written,
			// not only counted in memory.
			Assert.Equal(1, new ComPlusRegistrationConfiguration(Path.GetFileName(path), version).ReferenceCount);
			registration.DecrementReferenceCount(path);
			Assert.Equal(0, entry.ReferenceCount);
			// At zero the value still exists; only RemoveRegistrationFromConfig deletes it.
			Assert.True(entry.DoesVersionExist());

			Assert.Equal(Strings.CantUninstallRefCountZero, Assert.Throws<ConfigurationException>(
				() => registration.UnregisterComponent(path, Options.UseReferenceCount)).MessageId);
			Assert.Equal(Strings.CantUninstallRefCountZero, Assert.Throws<ConfigurationException>(
				() => registration.DecrementReferenceCount(path)).MessageId);

			// At zero the component is not registered: the install is tried, which Mono lacks, and
			// the failed install adds no reference.
			Assert.IsType<NotImplementedException>(Record.Exception(() => registration.RegisterComponent(path)));
			Assert.Equal(0, entry.ReferenceCount);
		}

		[Fact]
		public void CorruptCountAndSecondRemovalAreRefused()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keys[0] + @"\" + Path.GetFileName(path)))
			{
				// A string value instead of a DWord makes ReferenceCount throw RefCountCorrupt,
				// with the file name in the message.
				key.SetValue(version, "two");
			}
			ConfigurationException e = Assert.Throws<ConfigurationException>(() => new COMPlusRegistration().RegisterComponent(path));
			Assert.Equal(Strings.RefCountCorrupt, e.MessageId);
			Assert.Contains(Path.GetFileName(path), e.Message);

			entry.RemoveRegistrationFromConfig();
			Assert.False(entry.DoesVersionExist());
			Assert.Equal(Strings.COMPlusAssemblyAlreadyRemoved,
				Assert.Throws<ConfigurationException>(() => entry.RemoveRegistrationFromConfig()).MessageId);
		}
	}
}
