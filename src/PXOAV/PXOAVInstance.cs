using System.Collections;

namespace PuntoExe.Patterns.PXOAV
{
	public class PXOAVInstance
	{
		public ValuesElement Values = new ValuesElement();
		public DefinitionElement Definition = new DefinitionElement();
	}

	/// <summary>
	/// The update procedures that write an attribute's value, one for each kind of value.
	/// </summary>
	public class ValuesElement
	{
		public ProcedureElement UpdateAttributeString;
		public ProcedureElement UpdateAttributeNumericInteger;
		public ProcedureElement UpdateAttributeNumericDecimals;
		public ProcedureElement UpdateAttributeDate;
		public ProcedureElement UpdateAttributeMemo;
	}

	public class DefinitionElement
	{
		/// <summary>
		/// The definition's attribute names, in order.
		/// </summary>
		public ArrayList Attributes = new ArrayList();
	}

	public class ProcedureElement
	{
		public string Name;

		public ProcedureElement(string name)
		{
			Name = name;
		}
	}
}
