using System;
using System.Text;
using System.Collections.Generic;
using System.IO;

using Telviro.Common.Base.CoreUtils;

namespace Telviro.Ej.EjViewerCommon {

	/// <summary>
	/// Classe de utilidades para o EjViewer.
	/// </summary>
	public abstract class CEjCommonUtils {
		/// <summary>
		/// Converte uma seqüência de bytes em uma string, seguindo o formato especificado.
		/// </summary>
		/// <param name="i_btCollection">Coleção de bytes a serem convertidos em string.</param>
		/// <param name="i_sFormat">Formato padrão de codificação de bytes.</param>
		/// <param name="i_bSplitBytes">Indica se os bytes devem ser separados por um espaço em branco.</param>
		/// <returns>String contendo os bytes separados ou não por um espaço em branco.</returns>
		public static string BytesToString(IEnumerable<byte> i_btCollection, string i_sFormat, bool i_bSplitBytes) {
			// The assert reports a null collection, but the method does not rely on it and still
			// returns null below, so callers must handle a null result.
			CUfxAssert.IsNotNull(i_btCollection);

			if (i_btCollection == null) return null;

			StringBuilder oStringBuilder = new StringBuilder();
			// Each byte is right-aligned in a field of at least two characters; with "X2" the byte
			// 10 becomes "0A", and with split on, 10 and 255 become "0A FF ".
			string sStringEl = "{0,2}";

			// With splitting on, a trailing space follows every byte, including the last one, so
			// the result is never trimmed.
			if (i_bSplitBytes) {
				sStringEl += " ";
			}

			// An empty collection yields an empty string, not null.
			foreach (byte btByte in i_btCollection) {
				oStringBuilder.AppendFormat(sStringEl, btByte.ToString(i_sFormat));
			}

			return oStringBuilder.ToString();
		}

		/// <summary>
		/// Converte uma seqüência de bytes em uma string hexadecimal.
		/// </summary>
		/// <param name="i_btCollection">Coleção de bytes a serem convertidos em string.</param>
		/// <param name="i_bSplitBytes">Indica se os bytes devem ser separados por um espaço em branco.</param>
		/// <returns>String contendo os bytes separados ou não por um espaço em branco.</returns>
		public static string BytesToHexString(IEnumerable<byte> i_btCollection, bool i_bSplitBytes) {
			return BytesToString(i_btCollection, "X2", i_bSplitBytes);
		}

		/// <summary>
		/// Converte uma seqüência de bytes em uma string de caracteres.
		/// </summary>
		/// <param name="i_btCollection">Coleção de bytes a serem convertidos em string.</param>
		/// <returns>String contendo os bytes convertidos.</returns>
		public static string BytesToCharString(IEnumerable<byte> i_btCollection) {
			CUfxAssert.IsNotNull(i_btCollection);

			if (i_btCollection == null) return null;

			StringBuilder oStringBuilder = new StringBuilder();

			foreach (byte btByte in i_btCollection) {
				// Each byte maps straight to the char with the same code (0 to 255), with no
				// encoding, so multibyte text is not decoded and 0xC3 becomes 'Ã'.
				char chByte = (char) btByte;
				oStringBuilder.Append(chByte);
			}

			return oStringBuilder.ToString();
		}

		/// <summary>
		/// Cria uma string com o caminho da pasta e do arquivo especificados.
		/// </summary>
		/// <param name="i_sPathA">Caminho da pasta.</param>
		/// <param name="i_sPathB">Caminho do arquivo.</param>
		/// <returns>String contendo o caminho (absoluto ou relativo) da pasta e do arquivo especificados.</returns>
		public static string PathCombine(string i_sPathA, string i_sPathB) {
			//para que o caminho do arquivo funcione corretamente
			//temos de converter '/' para '\\', pq o '/' queima o o path
			string sPathA = NormalizePath(i_sPathA);
			// Path.Combine throws on a null argument, so a null from NormalizePath still fails
			// here.
			string sPathB = NormalizePath(i_sPathB);

			// If the second path is rooted, Path.Combine returns it and drops the first.
			return Path.Combine(sPathA, sPathB);
		}

		/// <summary>
		/// Converte todos os separadores de caminhos de arquivos ('/') (em desuso no Windows)
		/// em separadores do Windows ('\\').
		/// </summary>
		/// <param name="i_sPath">Caminho onde os separadores têm de ser substituídos.</param>
		/// <returns>
		/// Um caminho cujo(s) separadores de pasta que eram originalmente '/' são substituídos por '\\'.
		/// </returns>
		private static string NormalizePath(string i_sPath) {
			if (i_sPath == null) {
				return null;
			}

			// Only forward slashes are changed; doubled separators and ".." segments are left as
			// they are.
			return i_sPath.Replace('/', '\\');
		}
	}
}
