using System;
using System.IO;
using System.IO.Ports;

using Telviro.Common.Base.Collections;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;

using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewerCommon.Defs_EjCommon {
	/// <summary>
	/// Classe de constantes, definições e utilidades do EJ.
	/// </summary>
	public abstract class CDefs_EjCommon {
		/// <summary>
		/// Tipos de SHA-2 que o EJ Viewer implementa.
		/// </summary>
		public enum ESHAType : int {
			/// <summary>
			/// The values are the character codes of '1' to '4', not 1 to 4, so casting to char
			/// gives the digit that marks the hash type.
			/// </summary>
			eData		= '1',
			eIndexFile	= '2',
			eFullCd		= '3',
			ePrintout	= '4'
		}

		/// <summary>
		/// Tabela interna de paridades da serial.
		/// </summary>
		public static readonly CUfxDictionary<Parity, string> def_dictParity;

		/// <summary>
		/// Tabela interna de stop bits da serial.
		/// </summary>
		public static readonly CUfxDictionary<StopBits, string> def_dictStopBits;
		
		private static CCResourceManager_EjCommon sm_oResourceManager;

		/// <summary>
		/// Inicializador estático da classe <see cref="CDefs_EjCommon"/>.
		/// </summary>
		static CDefs_EjCommon() {
			// This must run before the two maps are built, because InitParityMap reads
			// sm_oResourceManager; reordering would fail inside the static constructor.
			sm_oResourceManager = new CCResourceManager_EjCommon();
			def_dictParity = InitParityMap();
			def_dictStopBits = InitStopBitsMap();
		}

		/// <summary>
		/// Cria uma string no formato do EJ Reader a partir dos atributos das configurações seriais.
		/// </summary>
		/// <param name="i_sPortName">Nome da porta COM.</param>
		/// <param name="i_nBaudRate">BaudRate da porta COM.</param>
		/// <param name="i_eParity">Paridade da porta COM.</param>
		/// <param name="i_nDataBits">DataBits da porta COM.</param>
		/// <param name="i_eStopBits">StopBits da porta COM.</param>
		/// <param name="i_eHandshake">Handshake (tipo de controle de fluxo) da porta COM.</param>
		/// <param name="i_nWriteTimeout">Timeout de escrita da porta COM.</param>
		/// <param name="i_nReadTimeout">Timeout de leitura da porta COM.</param>
		/// <returns>
		/// String contendo os atributos das configurações seriais,
		/// no formato exigido pelo <code>CEjReader.ReadEj</code>.
		/// </returns>
		public static string GetPortConfig(string i_sPortName, int i_nBaudRate, Parity i_eParity, int i_nDataBits, StopBits i_eStopBits, Handshake i_eHandshake, int i_nWriteTimeout, int i_nReadTimeout) {
			StringWriter oStrWriter = new StringWriter();
			// NewLine is set to "; " so each WriteLine ends a field with a separator; the last
			// field uses Write so that no separator trails. The result looks like "COM1; 9600;
			// <parity text>; 8; 1; None; 500; 500".
			oStrWriter.NewLine = "; ";
			oStrWriter.WriteLine(i_sPortName);
			oStrWriter.WriteLine(i_nBaudRate);
			// Indexing throws for a value missing from the table; the stop-bits table has no entry
			// for StopBits.None, so that value cannot be formatted here.
			oStrWriter.WriteLine(def_dictParity[i_eParity]);
			oStrWriter.WriteLine(i_nDataBits);
			oStrWriter.WriteLine(def_dictStopBits[i_eStopBits]);
			// Handshake is written as its enum name, for example "None" or "RequestToSend".
			oStrWriter.WriteLine(i_eHandshake);
			oStrWriter.WriteLine(i_nWriteTimeout);
			oStrWriter.Write(i_nReadTimeout);

			return oStrWriter.ToString();
		}

		/// <summary>
		/// Constrói a tabela de paridades da serial.
		/// </summary>
		/// <returns>Tabela de paridades da serial no formato <code>CUfxDictionary</code>.</returns>
		private static CUfxDictionary<Parity, string> InitParityMap() {
			CUfxDictionary<Parity, string> dictParity = new CUfxDictionary<Parity,string>(1);
			// The parity texts come from resources, so the port string depends on the current
			// culture and on which keys exist.
			dictParity.Add(Parity.None, sm_oResourceManager.GetResourceString("IDS_Parity_None"));
			dictParity.Add(Parity.Even, sm_oResourceManager.GetResourceString("IDS_Parity_Even"));
			dictParity.Add(Parity.Odd, sm_oResourceManager.GetResourceString("IDS_Parity_Odd"));
			dictParity.Add(Parity.Mark, sm_oResourceManager.GetResourceString("IDS_Parity_Mark"));
			dictParity.Add(Parity.Space, sm_oResourceManager.GetResourceString("IDS_Parity_Space"));

			return dictParity;
		}

		/// <summary>
		/// Constrói a tabela de stop bits da serial.
		/// </summary>
		/// <returns>Tabela de stop bits da serial no formato <code>CUfxDictionary</code>.</returns>
		private static CUfxDictionary<StopBits, string> InitStopBitsMap() {
			CUfxDictionary<StopBits, string> dictStopBits = new CUfxDictionary<StopBits, string>(1);
			dictStopBits.Add(StopBits.One, "1");
			dictStopBits.Add(StopBits.OnePointFive, "1.5");
			dictStopBits.Add(StopBits.Two, "2");

			return dictStopBits;
		}
	}
}
