/*
 * Checks the byte formatting helpers and path joining of CEjCommonUtils,
 * CDefs_EjCommon.GetPortConfig, and resource lookup through CCResourceManager_EjCommon. The
 * expected strings fix the exact output formats, including the trailing space after each byte in
 * spaced hex and the difference between null and empty results.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;

using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

using Xunit;

namespace Telviro.Ej.EjTests {
	public class CEjViewerCommonTests {
		[Fact]
		public void BytesToString_FormatsEachByte() {
			byte[] btBytes = { 10, 255 };
			Assert.Equal("0A FF ", CEjCommonUtils.BytesToHexString(btBytes, true));
			Assert.Equal("0AFF", CEjCommonUtils.BytesToHexString(btBytes, false));
			// Format "D3" pads each byte to three decimal digits, so 10 gives 010 and 255 gives
			// 255.
			Assert.Equal("010255", CEjCommonUtils.BytesToString(btBytes, "D3", false));
			// The expected output maps each byte to the char with the same code, so 0xC3 becomes
			// U+00C3.
			Assert.Equal("A\u00C3", CEjCommonUtils.BytesToCharString(new byte[] { 0x41, 0xC3 }));
		}

		[Fact]
		public void BytesToString_NullGivesNullAndEmptyGivesEmpty() {
			Assert.Null(CEjCommonUtils.BytesToHexString(null, true));
			Assert.Null(CEjCommonUtils.BytesToCharString(null));
			Assert.Equal("", CEjCommonUtils.BytesToHexString(new byte[0], true));
			Assert.Equal("", CEjCommonUtils.BytesToCharString(new byte[0]));
		}

		[Fact]
		public void PathCombine_TurnsSlashesIntoBackslashes() {
			// Each slash inside the inputs is expected as a backslash, while the two parts are
			// joined with the platform separator.
			Assert.Equal("a\\b" + Path.DirectorySeparatorChar + "c\\d.ej", CEjCommonUtils.PathCombine("a/b", "c/d.ej"));
		}

		[Fact]
		public void GetPortConfig_DescribesThePort() {
			Assert.Equal("COM3; 19200; Even; 7; 1.5; RequestToSend; 250; 1000",
				CDefs_EjCommon.GetPortConfig("COM3", 19200, Parity.Even, 7, StopBits.OnePointFive, Handshake.RequestToSend, 250, 1000));
			Assert.Throws<KeyNotFoundException>(() =>
				CDefs_EjCommon.GetPortConfig("COM1", 9600, Parity.None, 8, StopBits.None, Handshake.None, 500, 500));
		}

		[Fact]
		public void ResourceManager_GivesTextOrNull() {
			CCResourceManager_EjCommon oResourceManager = new CCResourceManager_EjCommon();
			CultureInfo oCulture = CultureInfo.CurrentUICulture;
			// A culture with no resources of its own cascades to the neutral ones.
			CultureInfo.CurrentUICulture = new CultureInfo("pt-BR");
			try {
				Assert.Equal("Odd", oResourceManager.GetResourceString("IDS_Parity_Odd"));
				Assert.Null(oResourceManager.GetResourceString("IDS_Missing"));
			} finally {
				// CurrentUICulture is restored in finally so that later tests on this thread keep
				// their original culture.
				CultureInfo.CurrentUICulture = oCulture;
			}
		}
	}
}
