using System.Text;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	public class DktOAVParameters
	{
		public bool HasDefinitionId;
	}

	public class ObjectNames
	{
		private ObjectNames()
		{
		}

		/// <summary>
		/// The procedure's name, or "" when there is no procedure.
		/// </summary>
		public static string ProcedureFullName(ProcedureElement procedure)
		{
			if (procedure == null)
			{
				return "";
			}
			return procedure.Name;
		}
	}

	public class GlobalOAV
	{
		private GlobalOAV()
		{
		}

		/// <summary>
		/// Each definition attribute as a variable with its leading comma: ", &amp;A, &amp;B".
		/// </summary>
		public static string ParmDefinitionAttributesAsVariables(DefinitionElement definition)
		{
			StringBuilder result = new StringBuilder();
			foreach (string attribute in definition.Attributes)
			{
				result.Append(", &");
				result.Append(attribute);
			}
			return result.ToString();
		}
	}
}
