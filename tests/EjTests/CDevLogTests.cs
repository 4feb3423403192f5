/*
 * Checks CDevLog against a temporary file that Path.GetTempFileName creates for each test instance
 * and Dispose deletes, so every test starts from an empty file. Cases cover level filtering,
 * resource key lookup with and without a resource manager, appending versus restarting, and
 * flushing each message when the buffer size is 0.
 */
using System;
using System.IO;

using Telviro.Ej.EjPrinter;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

using Xunit;

namespace Telviro.Ej.EjTests {
	public class CDevLogTests : IDisposable {
		private readonly string m_sLogName = Path.GetTempFileName();

		public void Dispose() {
			File.Delete(m_sLogName);
		}

		private string ReadLog() {
			// FileShare.ReadWrite allows reading while a logger still holds the file open, as the
			// last test does.
			using (StreamReader oReader = new StreamReader(new FileStream(m_sLogName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
				return oReader.ReadToEnd();
			}
		}

		[Fact]
		public void Log_WritesBannerAndMessagesUpToTheMaximumLevel() {
			using (CDevLog oLog = new CDevLog(m_sLogName, false, 512, 2, new CCResourceManager_EjCommon())) {
				oLog.Log(1, true, "IDS_Parity_Even");
				oLog.Log(2, false, "Port {0} at {1}", "COM3", 19200);
				oLog.Log(3, false, "too detailed");
			}
			string sLog = ReadLog();
			Assert.Contains("\nLAUNCHED AT : ", sLog);
			// Newlines are normalised to \n here, and the level-3 line is absent because the
			// maximum level is 2.
			Assert.EndsWith("----------------------------------------\nEven\nPort COM3 at 19200\n", sLog.Replace(Environment.NewLine, "\n"));
		}

		[Fact]
		public void Log_WithoutResourceManagerWritesTheKey() {
			using (CDevLog oLog = new CDevLog(m_sLogName, false, 512, 2, null)) {
				oLog.Log(1, true, "IDS_Parity_Even");
			}
			Assert.Contains("IDS_Parity_Even", ReadLog());
		}

		[Fact]
		public void CDevLog_AppendKeepsEarlierLaunchesAndBufferZeroFlushesEachMessage() {
			new CDevLog(m_sLogName, true, 512, 2, null).Close();
			new CDevLog(m_sLogName, true, 512, 2, null).Close();
			Assert.Equal(2, ReadLog().Split("LAUNCHED AT").Length - 1);

			using (CDevLog oLog = new CDevLog(m_sLogName, false, 0, 2, null)) {
				oLog.Log(1, false, "flushed");
				string sLog = ReadLog();
				Assert.Equal(1, sLog.Split("LAUNCHED AT").Length - 1);
				Assert.Contains("flushed", sLog);
			}
		}
	}
}
