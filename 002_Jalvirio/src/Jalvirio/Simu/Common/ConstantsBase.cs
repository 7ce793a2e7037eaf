using System;

namespace Jalvirio.Simu.Common
{
	/// <summary>
	/// Classe contenant l ensemble des constantes.
	/// </summary>
	public static class ConstantsBase
	{
		/// <summary>Nom de la DLL.</summary>
		public const string sDLLName = "ENU00xA.DLL";

		/// <summary>Nombre maximal pour HW options.</summary>
		public const int MAX_HW_OPTIONS = 8;

		/// <summary>Nombre maximal pour SW options.</summary>
		public const int MAX_SW_OPTIONS = 16;

		/// <summary>Nombre maximal pour l'application.</summary>
		public const int MAX_APPLICATIONS = 16;

		/// <summary>Liste des options hardware de l'opérateur.</summary>
		public enum EN_HW_Options
		{
			/// <summary>
			/// Values run 0 to 7, one per hardware option, so the count equals MAX_HW_OPTIONS; a
			/// value can serve as an array index.
			/// </summary>
			hwopt_Opt1,
			hwopt_Opt2,
			hwopt_Opt3,
			hwopt_Opt4,
			hwopt_Opt5,
			hwopt_Opt6,
			hwopt_Opt7,
			hwopt_Opt8
		}

		/// <summary>Liste des options logiciel de l'opérateur.</summary>
		[Flags]
		public enum EN_SW_Options
		{
			/// <summary>
			/// Each option takes its own bit so options combine with |; the sixteen bits match
			/// MAX_SW_OPTIONS, and all set gives 0xFFFF.
			/// </summary>
			swopt_Opt1	= (1 << 0),
			swopt_Opt2	= (1 << 1),
			swopt_Opt3	= (1 << 2),
			swopt_Opt4	= (1 << 3),
			swopt_Opt5	= (1 << 4),
			swopt_Opt6	= (1 << 5),
			swopt_Opt7	= (1 << 6),
			swopt_Opt8	= (1 << 7),
			swopt_Opt9	= (1 << 8),
			swopt_Opt10	= (1 << 9),
			swopt_Opt11	= (1 << 10),
			swopt_Opt12	= (1 << 11),
			swopt_Opt13	= (1 << 12),
			swopt_Opt14	= (1 << 13),
			swopt_Opt15	= (1 << 14),
			/// <summary>
			/// Highest bit is 1 &lt;&lt; 15, so the whole set fits in 16 bits.
			/// </summary>
			swopt_Opt16	= (1 << 15)
		}
	}
}
