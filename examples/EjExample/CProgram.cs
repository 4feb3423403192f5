using System;
using System.IO.Ports;

using Telviro.Ej.EjPrinter;
using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjExample {
	/// <summary>
	/// Exemplo: grava um log de desenvolvimento e mostra a string da porta serial e bytes em hexadecimal.
	/// </summary>
	public static class CProgram {
		/// <summary>
		/// Ponto de entrada.
		/// </summary>
		/// <param name="i_sArgs">O primeiro argumento é o caminho do log.</param>
		public static void Main(string[] i_sArgs) {
			using (CDevLog oLog = new CDevLog(i_sArgs[0], false, 0, 2, new CCResourceManager_EjCommon())) {
				oLog.Log(1, true, "IDS_Parity_Even");
				oLog.Log(2, false, "Port {0} at {1} baud", "COM3", 19200);
				oLog.Log(3, false, "Above the maximum level");
			}

			Console.WriteLine(CDefs_EjCommon.GetPortConfig("COM3", 19200, Parity.Even, 7, StopBits.OnePointFive, Handshake.RequestToSend, 250, 1000));
			Console.WriteLine(CEjCommonUtils.BytesToHexString(new byte[] { 0x45, 0x4A, 0x0D, 0x0A }, true));
		}
	}
}
